using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine.Advertisements;

/// <summary>
/// The start: plays the role of the Unity player. It loads the first scene and reads typed commands
/// that touch, press buttons and let time pass, and prints what the game logs.
/// Settings (environment): GAME_PREFS (PlayerPrefs file), GAME_FB_NAME (the Facebook account's first
/// name; empty, no account), GAME_GPG_PLAYER (the Google Play Games player id; empty, no account),
/// GAME_CLOUD (the saved-games folder), GAME_ADS (unset: every ad is watched; none, skipped, failed).
/// </summary>
public static class Program
{
	public static void Main()
	{
		Engine.Reset();
		PlayerPrefs.Open(Environment.GetEnvironmentVariable("GAME_PREFS") ?? "OBSANO.prefs");
		FB.AccountFirstName = Environment.GetEnvironmentVariable("GAME_FB_NAME") ?? "Player";
		PlayGamesPlatform.PlayerId = Environment.GetEnvironmentVariable("GAME_GPG_PLAYER") ?? "local-player";
		PlayGamesPlatform.StoreFolder = Environment.GetEnvironmentVariable("GAME_CLOUD") ?? "cloud";
		Advertisement.Ads = Environment.GetEnvironmentVariable("GAME_ADS");
		SceneTable.Register();
		Engine.LoadFirstScene(SceneTable.FirstScene);
		Engine.Frame();
		Console.WriteLine("Commands: press Type.Method | tap TAG | hold TAG | move TAG | release | enter TAG | back | wait SECONDS | prefs KEY | show | scene | quit");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			if (line.Trim() == "quit") break;
			Console.WriteLine(Command(line));
		}
		PlayerPrefs.Save();
	}

	/// <summary>Carries out one typed command and returns what it has to say.</summary>
	public static string Command(string line)
	{
		string[] word = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		if (word.Length == 0) return "";
		string arg = word.Length > 1 ? word[1].Trim() : null;
		switch (word[0])
		{
			case "press": return Press(arg);
			case "tap": Input.Press(arg); Engine.Frame(); Input.Release(); Engine.Frame(); return "tapped " + arg;
			case "hold": Input.Press(arg); Engine.Frame(); return "holding " + arg;
			case "move": Input.Move(arg); Engine.Frame(); return "moved to " + arg;
			case "release": Input.Release(); Engine.Frame(); return "released";
			case "enter":
				GameObject rig = GameObject.FindGameObjectWithTag("GameOver");
				if (rig == null) return "no rig (tag GameOver) in this scene";
				// Both sides of a trigger hear of it: the rig, and the objects with that tag.
				Engine.Contact(rig, arg);
				foreach (GameObject touched in GameObject.FindGameObjectsWithTag(arg)) Engine.Contact(touched, "GameOver");
				Engine.Frame(); return "entered " + arg;
			case "back": Input.Back(); Engine.Frame(); return "back";
			case "wait":
				Engine.Run(float.Parse(arg ?? "1", CultureInfo.InvariantCulture));
				return "scene " + Engine.ActiveScene;
			case "prefs": return arg == null ? "" : arg + " = " + Pref(arg);
			case "show": return Show();
			case "scene": return "scene " + Engine.ActiveScene;
			default: return "unknown command: " + word[0];
		}
	}

	static string Pref(string key)
	{
		if (!PlayerPrefs.HasKey(key)) return "(none)";
		string s = PlayerPrefs.GetString(key, null);
		return s ?? (PlayerPrefs.GetFloat(key, float.NaN) is float f && !float.IsNaN(f) ? f.ToString(CultureInfo.InvariantCulture) : PlayerPrefs.GetInt(key).ToString());
	}

	/// <summary>A UI button: calls the public method on the scene's script of that type.</summary>
	public static string Press(string target)
	{
		int dot = target?.LastIndexOf('.') ?? -1;
		if (dot < 0) return "press Type.Method";
		Type type = typeof(FacebookManager).Assembly.GetType(target.Substring(0, dot));
		MethodInfo method = type?.GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
		if (method == null) return "no public method " + target;
		Component script = Engine.Objects.Where(go => go.activeInHierarchy).SelectMany(Engine.ComponentsOf).FirstOrDefault(type.IsInstanceOfType);
		if (script == null) return "no active " + type.Name + " in scene " + Engine.ActiveScene;
		try { method.Invoke(script, null); }
		catch (TargetInvocationException e) { Debug.LogError(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
		Engine.Frame();
		return "pressed " + target;
	}

	/// <summary>The active objects, with their texts; a hidden renderer is marked.</summary>
	public static string Show()
	{
		var lines = Engine.Objects.Where(go => go.activeInHierarchy).Select(go =>
		{
			Text text = Engine.ComponentsOf(go).OfType<Text>().FirstOrDefault();
			Renderer renderer = Engine.ComponentsOf(go).OfType<Renderer>().FirstOrDefault();
			return go.name + (go.tag != "Untagged" ? " [" + go.tag + "]" : "") + (text != null && text.text != "" ? ": \"" + text.text + "\"" : "")
				+ (renderer != null && !renderer.enabled ? " (hidden)" : "");
		});
		return string.Join(Environment.NewLine, lines);
	}
}

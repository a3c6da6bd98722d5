using System.IO;
using System.Linq;
using Assets.SimpleAndroidNotifications;
using Facebook.Unity;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, on a fresh player with its own PlayerPrefs.</summary>
static class Play
{
	public static StringWriter Log;

	/// <summary>A new player: no objects, the given prefs file (null: empty prefs), the stand-ins reset.</summary>
	public static void Boot(string prefsFile = null)
	{
		Engine.Reset();
		Log = new StringWriter();
		Engine.Output = Log;
		PlayerPrefs.Open(prefsFile);
		NotificationManager.Sent.Clear();
		ShareSheet.Shared.Clear();
		PlayGamesPlatform.Instance.SignOut();
		PlayGamesPlatform.PlayerId = "local-player";
		PlayGamesPlatform.StoreFolder = Path.Combine(Path.GetTempPath(), "obsano-cloud-" + System.Guid.NewGuid());
		PlayGamesPlatform.Reported.Clear();
		Advertisement.Ads = null;
		FB.AccountFirstName = "Player";
		UnityPurchasing.Paying = false;
		if (FB.IsLoggedIn) FB.LogOut();
		SceneTable.Register();
	}

	/// <summary>Boots and loads a scene, then runs its first frame.</summary>
	public static void Start(string scene = SceneTable.FirstScene, string prefsFile = null)
	{
		Boot(prefsFile);
		Engine.LoadFirstScene(scene);
		Engine.Frame();
	}

	public static string Do(string command) { return Program.Command(command); }

	/// <summary>The object of that name, an active one first.</summary>
	public static GameObject Find(string name) { return Engine.Objects.Where(go => go.name == name).OrderByDescending(go => go.activeInHierarchy).FirstOrDefault(); }

	public static T Script<T>() where T : Component { return Engine.Objects.SelectMany(Engine.ComponentsOf).OfType<T>().FirstOrDefault(); }

	public static FacebookManager FM { get { return FacebookManager.Instance; } }
}

static class Menu
{
	/// <summary>A player past the first run, with these prefs, from the splash to the main menu.</summary>
	public static void Open(params (string key, int value)[] prefs)
	{
		Play.Boot();
		PlayerPrefs.SetInt("PrimeraVezJuego", 1);
		foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
		Engine.LoadFirstScene(SceneTable.FirstScene);
		Engine.Run(3f);
		Assert.Equal("OBSANOMainMenu", Engine.ActiveScene);
		Engine.Run(3f);
	}

	public static void Press(string method) { Assert.StartsWith("pressed", Play.Do("press Main_Menu." + method)); }

	public static string Text(string name) { return Play.Find(name).GetComponent<UnityEngine.UI.Text>().text; }
}

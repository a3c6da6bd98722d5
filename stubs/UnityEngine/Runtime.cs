// Stand-in for Unity's runtime services (not Unity itself): time, logging, application, device,
// PlayerPrefs (a real key/value store, kept in a file when the start opens one) and scene loading.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; } = Engine.FrameTime;
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Output.WriteLine(message); }
		public static void LogError(object message) { Engine.Output.WriteLine("Error: " + message); }
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; } = -1;
		/// <summary>
		/// Only writes the URL to Engine.Output; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Engine.Output.WriteLine("Application.OpenURL: " + url); }
		/// <summary>
		/// Only logs and sets Engine.QuitRequested; unlike Unity, nothing shuts down here.
		/// </summary>
		public static void Quit() { Engine.Output.WriteLine("Application.Quit"); Engine.QuitRequested = true; }
	}

	public static class Handheld
	{
		/// <summary>
		/// Logs a line; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Engine.Output.WriteLine("Handheld.Vibrate"); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		static bool dirty;

		/// <summary>Starts from the values in the file, or from none when the path is null or new.</summary>
		public static void Open(string path)
		{
			values.Clear();
			file = path;
			dirty = false;
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t');
				if (part.Length != 3) continue;
				string text = Encoding.UTF8.GetString(Convert.FromBase64String(part[2]));
				values[part[1]] = part[0] == "i" ? int.Parse(text, CultureInfo.InvariantCulture)
					: part[0] == "f" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
			}
		}

		public static void Save()
		{
			// Writes only when a value changed since Open or the last Save and a file was given.
			if (!dirty || file == null) return;
			var lines = new List<string>();
			foreach (var pair in values)
			{
				string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				lines.Add(kind + "\t" + pair.Key + "\t" + Convert.ToBase64String(Encoding.UTF8.GetBytes(text)));
			}
			File.WriteAllLines(file, lines);
			dirty = false;
		}

		static void Set(string key, object value) { values[key] = value; dirty = true; }
		static T Get<T>(string key, T defaultValue) { return values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static int GetInt(string key) { return Get(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static string GetString(string key) { return Get(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { if (values.Remove(key)) dirty = true; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Takes effect at the end of the frame, through the start's scene table.</summary>
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
	}
}

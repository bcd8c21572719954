// Stand-in for Unity's runtime services (Time, Input, Screen, Application, PlayerPrefs, Resources, Debug, WWW),
// written from the game's callers. Input is what the host sets; PlayerPrefs live in a plain file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		internal const float step = 0.02f;
		internal static bool inFixedStep;
		static float frameDelta;
		public static float time;
		public static float fixedTime;
		public static float timeScale = 1;
		public static int frameCount;
		public static float fixedDeltaTime { get { return step; } }
		public static float deltaTime { get { return inFixedStep ? step : frameDelta; } internal set { frameDelta = value; } }
	}

	public static class Input
	{
		internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static string inputString = "";

		public static bool GetButton(string name) { return held.Contains(name); }
		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static bool GetButtonUp(string name) { return up.Contains(name); }
		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		public static bool GetKeyUp(string name) { return up.Contains(name); }
		public static float GetAxis(string name) { return axes.TryGetValue(name, out float v) ? v : 0; }
		public static bool anyKey { get { return held.Count > 0 || down.Count > 0 || inputString != ""; } }
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
		public static bool showCursor = true, lockCursor, fullScreen;
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, LinuxPlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static string loadedLevelName { get { return Engine.level; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void Quit() { Engine.Quit(); }
		// No browser here: the address is printed.
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.messages.Add(message == null ? "Null" : message.ToString()); }
	}

	public static class Resources
	{
		// Missing art and sound: a blank placeholder of the asked name and type.
		public static Object Load(string path, Type type)
		{
			Object o = type == typeof(AudioClip) ? new AudioClip() : type == typeof(Font) ? new Font() : (Object)new Texture2D(1, 1);
			o.name = path;
			return o;
		}
		public static Object Load(string path) { return Load(path, typeof(Texture2D)); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		// The file the options are kept in; the TURRET_PREFS environment variable or the host may point it elsewhere.
		public static string path = Environment.GetEnvironmentVariable("TURRET_PREFS") ?? "turret.prefs";

		static Dictionary<string, string> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, string>();
			if (File.Exists(path))
				foreach (var line in File.ReadAllLines(path))
				{
					int eq = line.IndexOf('=');
					if (eq > 0) values[line.Substring(0, eq)] = Uri.UnescapeDataString(line.Substring(eq + 1));
				}
			return values;
		}
		static void Set(string key, string value)
		{
			Values()[key] = value;
			var lines = new List<string>();
			foreach (var kv in values) lines.Add(kv.Key + "=" + Uri.EscapeDataString(kv.Value));
			File.WriteAllLines(path, lines);
		}
		internal static void Reload() { values = null; }

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Values().TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Values().TryGetValue(key, out string v) ? v : defaultValue; }
		public static void SetString(string key, string value) { Set(key, value); }
		public static bool HasKey(string key) { return Values().ContainsKey(key); }
	}

	// A real HTTP GET through .NET's client, made at once so that a headless run stays deterministic.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public string url;
		public string data = "";
		public string error;
		public bool isDone = true;
		public string text { get { return data; } }

		public WWW(string url)
		{
			this.url = url;
			try
			{
				using var response = client.GetAsync(url).GetAwaiter().GetResult();
				data = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) { error = e.Message; }
		}

		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s.Replace('+', ' ')); }
	}
}

// Stand-in for the Unity engine: the application, the screen, quality settings, saved preferences and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int targetFrameRate = -1;

		/// <summary>Loads the scene at the end of this frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }

		public static void Quit() { Engine.quitRequested = true; }

		/// <summary>Nothing is opened: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Screen
	{
		static readonly Resolution[] modes = {
			Mode(800, 600), Mode(1024, 768), Mode(1280, 720), Mode(1280, 800), Mode(1366, 768),
			Mode(1600, 900), Mode(1680, 1050), Mode(1920, 1080)
		};

		static Resolution Mode(int w, int h) { Resolution r = new Resolution(); r.width = w; r.height = h; return r; }

		static Resolution current = Mode(1920, 1080);

		public static bool fullScreen = true;
		public static bool showCursor = true;
		public static int width { get { return current.width; } }
		public static int height { get { return current.height; } }
		public static Resolution currentResolution { get { return current; } }
		public static Resolution[] resolutions { get { return (Resolution[])modes.Clone(); } }

		/// <summary>A size the display cannot show (zero or less) leaves the mode as it is.</summary>
		public static void SetResolution(int width, int height, bool fullscreen)
		{
			if (width > 0 && height > 0) current = Mode(width, height);
			fullScreen = fullscreen;
		}
	}

	public static class QualitySettings
	{
		public static int antiAliasing;
		public static int vSyncCount = 1;
	}

	/// <summary>Preferences kept in memory and in a plain text file ("key\ttype\tvalue" lines).</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		static string path = "PlayerPrefs.txt";

		/// <summary>Reads the preferences from a file (none yet: empty); later saves go there.</summary>
		public static void Load(string file)
		{
			path = file;
			values.Clear();
			if (!File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
			}
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> p in values) lines.Add(p.Key + "\t" + p.Value);
			File.WriteAllLines(path, lines);
		}

		public static int GetInt(string key, int defaultValue)
		{
			string v;
			int i;
			return values.TryGetValue(key, out v) && v.StartsWith("i\t") && int.TryParse(v.Substring(2), out i) ? i : defaultValue;
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static void SetInt(string key, int value) { values[key] = "i\t" + value; }

		public static string GetString(string key, string defaultValue)
		{
			string v;
			return values.TryGetValue(key, out v) && v.StartsWith("s\t") ? v.Substring(2) : defaultValue;
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static void SetString(string key, string value) { values[key] = "s\t" + value; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir) { }
	}

	public static class Gizmos
	{
		public static void DrawIcon(Vector3 center, string name) { }
	}
}

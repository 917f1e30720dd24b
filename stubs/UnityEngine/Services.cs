// Stand-in for the Unity engine's services: Time, Debug, Application, Screen, Input, Physics,
// PlayerPrefs (kept in a file the host names) and Resources. The host sets the
// debug build, the system language, the screen size and the prefs file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		/// <summary>
		/// Returns the same value as time, unlike Unity, where this is real elapsed time that
		/// ignores timeScale and pauses.
		/// </summary>
		public static float realtimeSinceStartup { get { return time; } }
	}

	public static class Debug
	{
		internal static List<string> s_Lines = new List<string>();
		public static bool isDebugBuild { get; set; }
		/// <summary>Also writes each line to the console when true.</summary>
		public static bool echo;

		public static IReadOnlyList<string> Lines { get { return s_Lines; } }

		internal static void Write(string line)
		{
			s_Lines.Add(line);
			if (echo) Console.WriteLine(line);
		}
		public static void Log(object message) { Write(Convert.ToString(message, CultureInfo.InvariantCulture)); }
		public static void LogError(object message) { Write("Error: " + message); }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian,
		Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian,
		SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
		ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		/// <summary>
		/// Only writes the URL to the log; nothing is opened, unlike Unity.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 750;
		public static int height { get; set; } = 1334;
	}

	public static class Input
	{
		internal static GameObject s_Tapped;
		public static bool multiTouchEnabled { get; set; }
		/// <summary>
		/// Always the centre of the screen size set above, unlike Unity, where this follows the
		/// real pointer.
		/// </summary>
		public static Vector3 mousePosition { get { return new Vector3(Screen.width / 2f, Screen.height / 2f, 0f); } }
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_Tapped != null; }
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		/// <summary>No geometry: the object the host tapped is what the ray hits, if it has a collider.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			// origin, direction and maxDistance are ignored, so any ray the script builds hits the
			// tapped object's enabled collider, however far or however aimed.
			hit = new RaycastHit();
			GameObject g = Input.s_Tapped;
			Collider c = g != null && g.activeInHierarchy ? g.GetComponent<Collider>() : null;
			if (c == null || !c.enabled) return false;
			hit.collider = c;
			return true;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> s_Values = new Dictionary<string, string>();
		static string s_Path;

		/// <summary>Host: where the prefs live; loads them from there.</summary>
		public static string path {
			get { return s_Path; }
			set {
				s_Path = value;
				s_Values.Clear();
				if (value != null && File.Exists(value)) {
					foreach (string line in File.ReadAllLines(value)) {
						int i = line.IndexOf('\t');
						if (i > 0) s_Values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
					}
				}
			}
		}

		public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
		public static void DeleteKey(string key) { s_Values.Remove(key); }
		public static void SetInt(string key, int v) { s_Values[key] = v.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float v) { s_Values[key] = v.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string v) { s_Values[key] = v; }
		public static int GetInt(string key, int def = 0) { int r; return s_Values.ContainsKey(key) && int.TryParse(s_Values[key], NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : def; }
		public static float GetFloat(string key, float def = 0f) { float r; return s_Values.ContainsKey(key) && float.TryParse(s_Values[key], NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : def; }
		public static string GetString(string key, string def = "") { return s_Values.ContainsKey(key) ? s_Values[key] : def; }

		public static void Save()
		{
			if (s_Path == null) return;
			List<string> lines = new List<string>();
			foreach (var kv in s_Values) lines.Add(Uri.EscapeDataString(kv.Key) + "\t" + Uri.EscapeDataString(kv.Value));
			File.WriteAllLines(s_Path, lines);
		}
	}

	public static class Resources
	{
		static Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
		/// <summary>Host: puts an asset where Resources.Load finds it.</summary>
		public static void Add(string path, Object asset) { s_Assets[path] = asset; }
		public static Object Load(string path) { Object o; return s_Assets.TryGetValue(path, out o) ? o : null; }
	}
}

// Stand-in for the Unity engine (no Unity here): saved preferences, input, time, logging, the
// application, the screen, audio and the coroutine yields that the scripts in src/ use.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	/// <summary>Kept in memory and written to a file on Save and on quit, so a later start finds them.</summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData), "unity3d", "PlayerPrefs.txt");
		static Dictionary<string, object> prefs;

		static Dictionary<string, object> Prefs {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, object> ();
					if (File.Exists (path)) {
						foreach (string line in File.ReadAllLines (path)) {
							string[] parts = line.Split ('\t');
							prefs [parts [0]] = parts [1] == "int" ? int.Parse (parts [2]) : parts [2];
						}
					}
				}
				return prefs;
			}
		}

		internal static void Reload ()
		{
			prefs = null;
		}

		public static bool HasKey (string key)
		{
			return Prefs.ContainsKey (key);
		}

		public static int GetInt (string key, int defaultValue = 0)
		{
			return Prefs.TryGetValue (key, out object value) && value is int number ? number : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			Prefs [key] = value;
		}

		public static string GetString (string key, string defaultValue = "")
		{
			return Prefs.TryGetValue (key, out object value) && value is string text ? text : defaultValue;
		}

		public static void SetString (string key, string value)
		{
			Prefs [key] = value;
		}

		public static void DeleteAll ()
		{
			Prefs.Clear ();
		}

		public static void Save ()
		{
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, object> pref in Prefs) {
				lines.Add (pref.Key + "\t" + (pref.Value is int ? "int" : "string") + "\t" + pref.Value);
			}
			Directory.CreateDirectory (Path.GetDirectoryName (Path.GetFullPath (path)));
			File.WriteAllLines (path, lines);
		}
	}

	public static class Input
	{
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keysDown.Contains (key);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>The frame's seconds, scaled by timeScale: 0 while time is stopped.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Engine.Log (message.ToString ());
		}
	}

	public static class Application
	{
		/// <summary>Saves the preferences and ends the host's loop.</summary>
		public static void Quit ()
		{
			PlayerPrefs.Save ();
			Engine.quit = true;
		}

		public static void OpenURL (string url)
		{
			Engine.Log ("open url: " + url);
		}
	}

	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	/// <summary>Plays nothing: each play is printed, marked muted while AudioListener.volume is 0.</summary>
	public class AudioSource : Behaviour
	{
		public void Play ()
		{
			Engine.Log ("sound: " + gameObject.name + (AudioListener.volume == 0 ? " (muted)" : string.Empty));
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class WaitForEndOfFrame
	{
	}
}

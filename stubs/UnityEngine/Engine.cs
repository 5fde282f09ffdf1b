// Stand-in for the Unity engine's player loop (no Unity here). The host example and the tests load a
// scene built in code, then run frames, send focus changes and press keys through this class.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Seconds of one frame before Time.timeScale: eight frames a second.</summary>
		public static float frameTime = 0.125f;
		public static int frameCount { get; private set; }
		public static bool quit { get; internal set; }
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode> ();
		static readonly List<string> log = new List<string> ();
		static bool loaded;

		/// <summary>Wakes the scripts of the objects active now, in scene order.</summary>
		public static void Load ()
		{
			loaded = true;
			AwakePending ();
		}

		/// <summary>Drops the scene and the engine state, so that a new scene starts as on a new launch.</summary>
		public static void Unload ()
		{
			objects.Clear ();
			behaviours.Clear ();
			keysDown.Clear ();
			log.Clear ();
			loaded = false;
			quit = false;
			frameCount = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			PlayerPrefs.Reload ();
		}

		internal static void AwakePending ()
		{
			if (!loaded) {
				return;
			}
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy) {
					behaviour.awoken = true;
					Send (behaviour, "Awake");
				}
			}
		}

		/// <summary>One frame: Start for scripts not started yet, Update, then the coroutines that are due.</summary>
		public static void Frame ()
		{
			frameCount++;
			Time.deltaTime = frameTime * Time.timeScale;
			MonoBehaviour[] frame = behaviours.ToArray ();
			foreach (MonoBehaviour behaviour in frame) {
				if (behaviour.awoken && !behaviour.started && behaviour.isActiveAndEnabled) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			}
			foreach (MonoBehaviour behaviour in frame) {
				if (behaviour.started && behaviour.isActiveAndEnabled) {
					Send (behaviour, "Update");
				}
			}
			foreach (MonoBehaviour behaviour in frame) {
				if (!behaviour.gameObject.activeInHierarchy) {
					behaviour.coroutines.Clear ();
				}
				foreach (Coroutine coroutine in behaviour.coroutines.ToArray ()) {
					if (coroutine.frame == frameCount) {
						continue;
					}
					coroutine.secondsLeft -= Time.deltaTime;
					if (coroutine.secondsLeft <= 0 && !Step (coroutine)) {
						behaviour.coroutines.Remove (coroutine);
					}
				}
			}
			keysDown.Clear ();
		}

		/// <summary>Resumes a coroutine up to its next yield; false once it has ended.</summary>
		internal static bool Step (Coroutine coroutine)
		{
			try {
				if (!coroutine.routine.MoveNext ()) {
					return false;
				}
			} catch (Exception e) {
				Report (e);
				return false;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.secondsLeft = wait == null ? 0 : wait.seconds;
			return true;
		}

		/// <summary>The key reads as pressed through Input.GetKeyDown during the next frame.</summary>
		public static void PressKey (KeyCode key)
		{
			keysDown.Add (key);
		}

		public static void Focus (bool hasFocus)
		{
			foreach (MonoBehaviour behaviour in behaviours.ToArray ()) {
				if (behaviour.gameObject.activeInHierarchy) {
					Send (behaviour, "OnApplicationFocus", hasFocus);
				}
			}
		}

		/// <summary>Calls a script's method by name, private or public, as Unity calls its messages and
		/// as a tap calls a button's handler; an exception is printed and the loop goes on.</summary>
		public static void Send (MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo info = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info == null) {
				return;
			}
			try {
				info.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException);
			}
		}

		static void Report (Exception e)
		{
			Log ("Exception " + e.GetType ().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		/// <summary>What the engine printed: Debug.Log, sounds, opened addresses, ads, shares, exceptions.</summary>
		public static void Log (string line)
		{
			log.Add (line);
		}

		public static List<string> TakeLog ()
		{
			List<string> lines = new List<string> (log);
			log.Clear ();
			return lines;
		}
	}
}

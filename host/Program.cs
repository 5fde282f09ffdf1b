// The host example: Unity's part. It loads the scene, runs the player loop at a fixed frame time
// and reads one command a line from standard input until its end or Application.Quit.
using System;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		if (args.Length == 2 && args [0] == "--prefs") {
			PlayerPrefs.path = args [1];
		}
		Scene.Load ();
		Engine.Frame ();
		Console.Write (Commands.Help + "\n" + Commands.Status ());
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Console.Write ("> " + line + "\n" + Commands.Run (line));
		}
		if (!Engine.quit) {
			Application.Quit ();
		}
		Console.WriteLine ("quit: progress saved to " + PlayerPrefs.path);
	}
}

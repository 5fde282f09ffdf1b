using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as the host does, with its own saved preferences, and drives it with
/// the host's commands.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected GameTest ()
	{
		PlayerPrefs.path = Path.Combine (Path.GetTempPath (), "prefs-" + Guid.NewGuid () + ".txt");
		Engine.Unload ();
		Advertisement.result = ShowResult.Finished;
	}

	public void Dispose ()
	{
		File.Delete (PlayerPrefs.path);
	}

	/// <summary>Loads the scene and runs its first frame; preferences set before it are what it finds saved.</summary>
	protected static void Start ()
	{
		Scene.Load ();
		Engine.Frame ();
	}

	/// <summary>Quits, as the player would, and starts again.</summary>
	protected static void Restart ()
	{
		Application.Quit ();
		Engine.Unload ();
		Start ();
	}

	protected static string Run (string command)
	{
		return Commands.Run (command);
	}

	protected static void Fly (float seconds)
	{
		Run ("frames " + (int)(seconds / Engine.frameTime));
	}

	/// <summary>The same flight event, raised count times, a frame each.</summary>
	protected static void Raise (string flightEvent, int count)
	{
		for (int i = 0; i < count; i++) {
			Run (flightEvent);
		}
	}

	/// <summary>From the main menu into a story round, closing the tutorial that level 1 opens.</summary>
	protected static void PlayStory ()
	{
		Run ("MainMenuGUI.OnPlayButtonClick");
		Run ("PreGameGUI.OnPlayButtonClick");
		if (TutorialGUI.instance.isActiveAndEnabled) {
			Run ("TutorialGUI.OnCloseButtonClick");
		}
	}

	/// <summary>Level 1 asks for 10 seconds: a round of 20 seconds wins it with a score of 20.</summary>
	protected static void WinLevelOne ()
	{
		PlayStory ();
		Fly (20);
		Run ("crash");
	}

	protected static GameOverGUI GameOver {
		get { return GUIManager.instance.gameOverGUI; }
	}
}

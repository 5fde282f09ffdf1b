using UnityEngine;

/// <summary>
/// Round flow: the game state, the pre-mission screen, the start of a round and its end, which the
/// plane's crash raises.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager instance;
	public enum GameState { intro, pregame, game, gameover }
	public GameState gameState = GameState.intro;
	/// <summary>
	/// "true" once ads are removed, else "false"; loaded from PlayerPrefs.
	/// </summary>
	public static string ads = "false";
	// GameOverGUI's own Start runs CheckWin the first time the screen shows; later rounds run it here.
	private bool gameOverShownBefore = false;

	void Awake () {
		instance = this;
		ads = PlayerPrefs.GetString ("ads", "false");
	}

	public void StartPreMissions () {
		GUIManager.instance.ShowPreGameGUI ();
		PreGameGUI.instance.GetPlayerLevel ();
		PreGameGUI.instance.showTips ();
	}

	/// <summary>
	/// resetScore starts the timer and score from zero; resetMissions clears the round's mission
	/// counts and the HUD's objective flags.
	/// </summary>
	public void StartGame (bool resetScore, bool resetMissions) {
		gameState = GameState.game;
		Time.timeScale = 1;
		if (resetScore) {
			Timer.instance.timer = 0;
			ScoreHandler.instance.score = 0;
		}
		if (resetMissions) {
			MissionManager.instance.ResetAllMissionGoalsCount ();
			InGameGUI.instance.ResetMissionBools ();
		}
		GUIManager.instance.ShowInGameGUI ();
		InGameGUI.instance.resetObj1Text ();
		// The HUD checks this level's objectives, which a win since its last showing has raised.
		InGameGUI.instance.GetPlayerLevel ();
		Plane.instance.gameObject.SetActive (true);
	}

	/// <summary>
	/// The plane crashed: the round ends and the game-over screen judges it.
	/// </summary>
	public void GameOver () {
		gameState = GameState.gameover;
		GUIManager.instance.inGameGUI.gameObject.SetActive (false);
		ScoreHandler.instance.RecordRound ((int)Timer.instance.timer);
		GUIManager.instance.ShowGameOverGUI ();
		GameOverGUI.instance.GetPlayerLevel ();
		if (gameOverShownBefore) {
			GameOverGUI.instance.CheckWin ();
		}
		gameOverShownBefore = true;
	}
}

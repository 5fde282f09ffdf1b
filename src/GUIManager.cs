using UnityEngine;

/// <summary>
/// Shows the screens. Every screen is active when the scene loads, so each one's Awake sets its
/// instance; Start then hides all but the main menu. Callers hide their own screen.
/// </summary>
public class GUIManager : MonoBehaviour {

	public static GUIManager instance;
	public TutorialGUI tutorialGUI;
	public ShopGUI shopGUI;
	public PreGameGUI preGameGUI;
	public CoinsGUI coinshopGUI;
	public InGameGUI inGameGUI;
	public PauseGUI pauseGUI;
	public GameOverGUI gameOverGUI;
	public MainMenuGUI mainMenuGUI;

	void Awake () {
		instance = this;
	}

	void Start () {
		tutorialGUI.gameObject.SetActive (false);
		shopGUI.gameObject.SetActive (false);
		preGameGUI.gameObject.SetActive (false);
		coinshopGUI.gameObject.SetActive (false);
		inGameGUI.gameObject.SetActive (false);
		pauseGUI.gameObject.SetActive (false);
		gameOverGUI.gameObject.SetActive (false);
		ShowMainMenuGUI ();
	}

	public void ShowMainMenuGUI () {
		GameManager.instance.gameState = GameManager.GameState.intro;
		mainMenuGUI.gameObject.SetActive (true);
	}

	public void ShowPreGameGUI () {
		GameManager.instance.gameState = GameManager.GameState.pregame;
		preGameGUI.gameObject.SetActive (true);
	}

	public void ShowShopGUI () {
		shopGUI.gameObject.SetActive (true);
	}

	public void ShowCoinsShopGUI () {
		coinshopGUI.gameObject.SetActive (true);
	}

	public void ShowTutorialGUI () {
		tutorialGUI.gameObject.SetActive (true);
	}

	/// <summary>
	/// Stops time: BackHomeManager reads a time scale of 0 in play as the pause screen showing.
	/// </summary>
	public void ShowPauseGUI () {
		Time.timeScale = 0;
		pauseGUI.gameObject.SetActive (true);
	}

	public void ShowInGameGUI () {
		inGameGUI.gameObject.SetActive (true);
	}

	public void ShowGameOverGUI () {
		gameOverGUI.gameObject.SetActive (true);
	}
}

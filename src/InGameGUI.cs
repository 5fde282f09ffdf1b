/*
 * Drives the in-game HUD and decides when the current level's objectives are all met. Each frame,
 * Update refreshes the timer, special points and level label from Timer, ScoreHandler and
 * MissionManager, and syncs the flare button with the stored purchase flag. It then copies the
 * elapsed whole seconds into MissionManager.timeSurvived before calling CheckWin, which reads that
 * value. The five completion flags persist across frames, so each objective's notice appears at
 * most once until ResetMissionBools clears them. Awake publishes a static instance so other
 * scripts can reach this HUD.
 */
using UnityEngine;
using UnityEngine.UI;

public class InGameGUI : MonoBehaviour {

	public Text scoreText;
	public Text specialPointsText;
	public Text currentLevel;
	public Text Obj1Text;
	public Image levelbg;
	public Image coinImage;
	public Image timerImage;
	public Button pauseButton;
	public Text plusText;
	public GameObject TutorialScreen;
	/// <summary>
	/// Player level, starting at 1. CheckWin indexes the per-level objective arrays with cLevel -
	/// 1, so level 1 reads element 0; a value below 1 or past the array length throws. It is read
	/// in Awake and Start and refreshed again by GetPlayerLevel.
	/// </summary>
	private int cLevel;

	private GameObject[] miss;

	private string obj1string;
	private string obj2string;
	private string obj3string;
	private string obj4string;
	private string obj5string;

	private bool Obj1Completed;
	private bool Obj2Completed;
	private bool Obj3Completed;
	private bool Obj4Completed;
	private bool Obj5Completed;
	public static InGameGUI instance;

	/// <summary>
	/// Read-only views of the completion flags, so other scripts can see progress without changing
	/// it.
	/// </summary>
	public bool Obj1C {
		get {
			return Obj1Completed;
		}
	}
	public bool Obj2C {
		get {
			return Obj2Completed;
		}
	}
	public bool Obj3C {
		get {
			return Obj3Completed;
		}
	}
	public bool Obj4C {
		get {
			return Obj4Completed;
		}
	}
	public bool Obj5C {
		get {
			return Obj5Completed;
		}
	}

	/// <summary>
	/// Needs MissionManager.instance to be assigned already, because cLevel is read here.
	/// </summary>
	void Awake(){
		instance = this;
		cLevel = MissionManager.instance.GetPlayerLevel ();
	}

	void Start () {
		// Showing an empty notice clears any leftover text; the label disables itself once its
		// fade ends.
		ObjectiveCompleteText.instance.Show (string.Empty);
		cLevel = MissionManager.instance.GetPlayerLevel ();
		MissionManager.instance.flaresBought = MissionManager.instance.GetFlaresPlayerPrefs ();
		// flaresBought is a string flag; any value other than "true" or "false" leaves the flare
		// button as the scene set it.
		if (MissionManager.instance.flaresBought == "false") {
			PlayerManager.instance.FlareButton.gameObject.SetActive (false);
		} else if (MissionManager.instance.flaresBought == "true") {
			PlayerManager.instance.FlareButton.gameObject.SetActive (true);
			PlayerManager.instance.flareCountText.text = PlayerManager.instance.flaresCount.ToString ();
		}
		// On level 1 the tutorial screen opens, is reset, and then goes through the main menu's
		// tutorial handler with menu type 1.
		if (cLevel == 1) {
			TutorialScreen.SetActive (true);
			TutorialGUI.instance.ResetTutorial ();
			MainMenuGUI.instance.OnTutorialButtonClick (1);
		}
	}

	/// <summary>
	/// Moves HUD elements down only at a 1125x2436 screen; every other resolution keeps the scene
	/// layout. Nothing calls it.
	/// </summary>
	void SetupIPhoneX(){
		if (Screen.width == 1125 && Screen.height == 2436) {

			// anchoredPosition returns a Vector2 copy, so each element is read, changed and
			// written back. Only y changes; x keeps its scene value.
			Vector2 scoreTextTemp = scoreText.rectTransform.anchoredPosition;
			scoreTextTemp.y = -31;
			scoreText.rectTransform.anchoredPosition = scoreTextTemp;

			Vector2 specialPointsTextTemp = specialPointsText.rectTransform.anchoredPosition;
			specialPointsTextTemp.y = -53;
			specialPointsText.rectTransform.anchoredPosition = specialPointsTextTemp;

			Vector2 levelbgTemp = levelbg.rectTransform.anchoredPosition;
			levelbgTemp.y = -64;
			levelbg.rectTransform.anchoredPosition = levelbgTemp;

			Vector2 currentLevelTemp = currentLevel.rectTransform.anchoredPosition;
			currentLevelTemp.y = -68;
			currentLevel.rectTransform.anchoredPosition = currentLevelTemp;

			Vector2 Obj1TextTemp = Obj1Text.rectTransform.anchoredPosition;
			Obj1TextTemp.y = -150;
			Obj1Text.rectTransform.anchoredPosition = Obj1TextTemp;

			Vector2 plusTextTemp = plusText.rectTransform.anchoredPosition;
			plusTextTemp.y = -91;
			plusText.rectTransform.anchoredPosition = plusTextTemp;

			Vector2 coinImageTemp = coinImage.rectTransform.anchoredPosition;
			coinImageTemp.y = -40;
			coinImage.rectTransform.anchoredPosition = coinImageTemp;

			Vector2 timerImageTemp = timerImage.rectTransform.anchoredPosition;
			timerImageTemp.y = -26;
			timerImage.rectTransform.anchoredPosition = timerImageTemp;

			Vector2 pauseButtonTemp = pauseButton.GetComponent<RectTransform>().anchoredPosition;
			pauseButtonTemp.y = -40;
			pauseButton.GetComponent<RectTransform>().anchoredPosition = pauseButtonTemp;

		}
	}
	void Update () {
		scoreText.text = Timer.FloatToTime (Timer.instance.timer,"#00:00");
		specialPointsText.text = ScoreHandler.instance.specialPoints.ToString ();
		// Outside campaign mode the level label is cleared and its background hidden, and this
		// repeats every frame.
		if (MissionManager.instance.freePlay == "false") {
			currentLevel.text = LocalizationManager.MainMenuLevelTextString + cLevel.ToString ();
		}
		else {
			currentLevel.text = string.Empty;
			levelbg.gameObject.SetActive (false);
		}
		// The purchase flag is re-read from prefs every frame, so a purchase made elsewhere shows
		// up without reloading the scene.
		MissionManager.instance.flaresBought = MissionManager.instance.GetFlaresPlayerPrefs ();
		if (MissionManager.instance.flaresBought == "false") {
			PlayerManager.instance.FlareButton.gameObject.SetActive (false);
		} else if (MissionManager.instance.flaresBought == "true" && PlayerManager.instance.flaresCount > 0) {
			PlayerManager.instance.FlareButton.gameObject.SetActive (true);
			PlayerManager.instance.flareCountText.text = PlayerManager.instance.flaresCount.ToString ();
		}
		// The cast truncates toward zero: 59.9 s becomes 59. This must run before CheckWin,
		// because objective 1 compares against timeSurvived.
		MissionManager.instance.timeSurvived = (int)Timer.instance.timer;
		CheckWin ();
	}

	/// <summary>
	/// Leaves a single space in the text and hides the label.
	/// </summary>
	public void resetObj1Text(){
		Obj1Text.text = " ";
		Obj1Text.enabled = false;
	}

	/// <summary>
	/// Call this after the player's level changes, so that CheckWin indexes the new level's
	/// objectives and the label matches.
	/// </summary>
	public void GetPlayerLevel(){
		cLevel = MissionManager.instance.GetPlayerLevel ();
		currentLevel.text = LocalizationManager.MainMenuLevelTextString + cLevel.ToString ();
	}

	/// <summary>
	/// Returns false in free play, after refreshing the flag from prefs. For each objective, a
	/// target of "0" means no requirement, so its flag is set at once. Otherwise the target is
	/// parsed with int.Parse and compared with &gt;=, and a non-numeric string throws. The flag is
	/// set even when the game state is not "game"; in that case the notice is simply skipped.
	/// </summary>
	public bool CheckWin(){
		MissionManager.instance.CheckPlayerPrefsForFreePlay ();
		if (MissionManager.instance.freePlay == "true") {
			return false;
		}
		//CHECK OBJECTIVE 1
		if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] != "0") {
			// Example: with a target of "30", 29 seconds survived leaves the flag false. At 30
			// seconds the flag is set and the notice shows once, because the == false test blocks
			// any repeat.
			if (MissionManager.instance.timeSurvived >= int.Parse (MissionManager.instance.missionsObjectives1Time [cLevel - 1]) && Obj1Completed == false) {
				Debug.Log ("Obj 1 Completed");
				if (GameManager.instance.gameState == GameManager.GameState.game) {
					ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective1TextString);
				}
				Obj1Completed = true;
			}
		} 
		else if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] == "0") {
			Obj1Completed = true;
		}
			
		//CHECK OBJECTIVE 2
		if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "0") {
			if (MissionManager.instance.powersCollected >= int.Parse (MissionManager.instance.missionsObjectives2Power [cLevel - 1]) && Obj2Completed == false) {
				Debug.Log ("Obj 2 Completed");
				if (GameManager.instance.gameState == GameManager.GameState.game) {
					// A target of exactly "1" shows the second objective-2 string; any other
					// nonzero target shows the first.
					if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "1") {
						ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective2Text1String);
					} else {
						ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective2Text2String);
					}
				}
				Obj2Completed = true;
			}
		} 
		else if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] == "0") {
			Obj2Completed = true;
		}
			
		//CHECK OBJECTIVE 3
		if (MissionManager.instance.missionsObjectives3Flares [cLevel - 1] != "0") {
			if (MissionManager.instance.missilesDestroyByFlares >= int.Parse (MissionManager.instance.missionsObjectives3Flares [cLevel - 1]) && Obj3Completed == false) {
				Debug.Log ("Obj 3 Completed");
				if (GameManager.instance.gameState == GameManager.GameState.game) {
					ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective3TextString);
				}
				Obj3Completed = true;
			}
		} 
		else if (MissionManager.instance.missionsObjectives3Flares [cLevel - 1] == "0") {
			Obj3Completed = true;
		}
			
		//CHECK OBJECTIVE 4
		if (MissionManager.instance.missionsObjectives4Evades [cLevel - 1] != "0") {
			// Objective 4 compares missilesDestroyed against the Evades target array.
			if (MissionManager.instance.missilesDestroyed >= int.Parse (MissionManager.instance.missionsObjectives4Evades [cLevel - 1]) && Obj4Completed == false) {
				Debug.Log ("Obj 4 Completed");
				if (GameManager.instance.gameState == GameManager.GameState.game) {
					ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective4TextString);
				}
				Obj4Completed = true;
			}
		} else if (MissionManager.instance.missionsObjectives4Evades [cLevel - 1] == "0") {
			Obj4Completed = true;
		}
		//CHECK OBJECTIVE 5
		if (MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1] != "0") {
			if (MissionManager.instance.coinPointsCollected >= int.Parse (MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]) && Obj5Completed == false) {
				Debug.Log ("Obj 5 Completed");
				if (GameManager.instance.gameState == GameManager.GameState.game) {
					ObjectiveCompleteText.instance.Show (LocalizationManager.InGameObjective5TextString);
				}
				Obj5Completed = true;
			}
		} 
		else if (MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1] == "0") {
			Obj5Completed = true;

		}

		// True only when all five flags are set. Because the flags stay set until
		// ResetMissionBools, the result stays true on every later frame.
		if (Obj1Completed && Obj2Completed && Obj3Completed && Obj4Completed && Obj5Completed) {
			return true;
		} else {
			return false;
		}
	}

	/// <summary>
	/// Call this before a new mission starts; otherwise earlier completions carry over and their
	/// notices never reappear.
	/// </summary>
	public void ResetMissionBools(){
		Obj1Completed = false;
		Obj2Completed = false;
		Obj3Completed = false;
		Obj4Completed = false;
		Obj5Completed = false;
	}

	/// <summary>
	/// Unlike MainMenuGUI's handler, this one does not reset the tutorial before setting its menu
	/// type.
	/// </summary>
	public void OnTutorialButtonClick(int num){
		SoundsManager.instance.PlayMenuButtonSound ();
		GUIManager.instance.ShowTutorialGUI ();
		TutorialGUI.instance.menuType = num;
	}

	public void OnPauseButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound ();
		GUIManager.instance.ShowPauseGUI ();
		PauseGUI.instance.SoundImage ();
	}

	public void EnablePlaneFlaresScript(){
		PlayerManager.instance.DeployFlares ();
	}
}

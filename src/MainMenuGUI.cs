/*
 * Runs the main menu screen. Awake fills the high-score label, keeps the games-played label's
 * scene text as a prefix, and initializes Unity Ads with unityAdgameId. Start sets up the flare
 * button and restores the sound setting from PlayerPrefs. Update refreshes the score, games
 * played, special points and level every frame. Each button plays the menu sound and then hands
 * off to GUIManager, GameManager or another screen, and several of them hide this menu object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;

public class MainMenuGUI : MonoBehaviour {

	public static MainMenuGUI instance;
	public Text highscoreText;
	public Text gamesPlayedText;
	public Text specialPointsText;
	public int menuType;
	private string originalHighScoreText;
	/// <summary>
	/// This prefix is captured once in Awake, so the count Update appends each frame replaces the
	/// old count instead of piling up.
	/// </summary>
	private string originalGamesPlayedText;
	public Text currentLevel;
	public Image levelbg;
	private int cLevel;
	public Text gameVersion;
	public Button buyButton;
	public Image Logo;
	public Image coinImage;
	public Button ShareBtn;
	public Button audioBtn;
	public Sprite soundEnabledImage;
	public Sprite soundDisabledImage;

	public string androidAppStoreUrl = "https://play.google.com/store/apps/details?id=com.example.manvsmissiles";
	public string iOSAppStoreUrl = "https://itunes.apple.com/us/app/man-vs-missiles/idYOUR_APP_ID?ls=1&mt=8";
	/// <summary>
	/// Static and shared across scenes. It holds "true" or "false", and any other stored value
	/// counts as muted in Start.
	/// </summary>
	public static string soundStatus = "true";
	public string version = "v1.0.2";

	public string unityAdgameId = "YOUR_UNITY_ADS_GAME_ID";

	void Awake(){
		instance = this;
		highscoreText.text = LocalizationManager.MainMenuHighScoreTextString;
		originalHighScoreText = highscoreText.text;
		originalGamesPlayedText = gamesPlayedText.text;
		Advertisement.Initialize (unityAdgameId);
	}

	void Start () {
		cLevel = MissionManager.instance.GetPlayerLevel ();
		// This uses whatever value MissionManager already holds and does not re-read prefs. On
		// "true", the count is loaded from the "fcount" key, which gives 0 if that key was never
		// saved.
		if (MissionManager.instance.flaresBought == "false") {
			PlayerManager.instance.FlareButton.gameObject.SetActive (false);
		} else if (MissionManager.instance.flaresBought == "true") {
			PlayerManager.instance.FlareButton.gameObject.SetActive (true);
			PlayerManager.instance.flaresCount = PlayerPrefs.GetInt ("fcount");
			PlayerManager.instance.flareCountText.text = PlayerManager.instance.flaresCount.ToString ();
		}

		// A stored "true" sets full volume; anything else sets volume to 0. With no key saved,
		// "true" is written and saved, so the next launch takes the first branch.
		if (PlayerPrefs.HasKey ("SoundStatus")) {
			soundStatus = PlayerPrefs.GetString ("SoundStatus");
			if (soundStatus == "true") {
				AudioListener.volume = 1;
				audioBtn.image.sprite = soundEnabledImage;
			} else {
				AudioListener.volume = 0;
				audioBtn.image.sprite = soundDisabledImage;
			}
		} else {
			PlayerPrefs.SetString ("SoundStatus", "true");
			PlayerPrefs.Save ();
			soundStatus = PlayerPrefs.GetString ("SoundStatus");
			AudioListener.volume = 1;
			audioBtn.image.sprite = soundEnabledImage;
		}
		Debug.Log ("SoundStatus: " + soundStatus);
		gameVersion.text = version;
	}

	/// <summary>
	/// Shifts menu elements only at a 1125x2436 screen. Nothing calls it.
	/// </summary>
	void SetupIPhoneX(){
		if (Screen.width == 1125 && Screen.height == 2436) {
			// The same read, change y, write back pattern as in the HUD, because anchoredPosition
			// is returned as a copy.
			Vector2 highscoreTextTemp = highscoreText.rectTransform.anchoredPosition;
			highscoreTextTemp.y = 51;
			highscoreText.rectTransform.anchoredPosition = highscoreTextTemp;

			Vector2 LogoTemp = Logo.rectTransform.anchoredPosition;
			LogoTemp.y = 152;
			Logo.rectTransform.anchoredPosition = LogoTemp;

			Vector2 coinImageTemp = coinImage.rectTransform.anchoredPosition;
			coinImageTemp.y = -24;
			coinImage.rectTransform.anchoredPosition = coinImageTemp;

			Vector2 specialPointsTextTemp = specialPointsText.rectTransform.anchoredPosition;
			specialPointsTextTemp.y = -24;
			specialPointsText.rectTransform.anchoredPosition = specialPointsTextTemp;

			Vector2 buyButtonTemp = buyButton.GetComponent<RectTransform>().anchoredPosition;
			buyButtonTemp.y = -24;
			buyButton.GetComponent<RectTransform>().anchoredPosition = buyButtonTemp;

			Vector2 levelbgTemp = levelbg.rectTransform.anchoredPosition;
			levelbgTemp.y = -64;
			levelbg.rectTransform.anchoredPosition = levelbgTemp;

			Vector2 currentLevelTemp = currentLevel.rectTransform.anchoredPosition;
			currentLevelTemp.y = -68;
			currentLevel.rectTransform.anchoredPosition = currentLevelTemp;

			Vector2 ShareBtnTemp = ShareBtn.GetComponent<RectTransform>().anchoredPosition;
			ShareBtnTemp.y = -26;
			ShareBtn.GetComponent<RectTransform>().anchoredPosition = ShareBtnTemp;

			Vector2 audioBtnTemp = audioBtn.GetComponent<RectTransform>().anchoredPosition;
			audioBtnTemp.y = -29;
			audioBtn.GetComponent<RectTransform>().anchoredPosition = audioBtnTemp;

		}
	}

	void Update () {
		// The high-score prefix comes from the localized string on every frame, not from the
		// stored scene text.
		highscoreText.text = LocalizationManager.MainMenuHighScoreTextString + ScoreHandler.instance.highScore;
		gamesPlayedText.text = originalGamesPlayedText + ScoreHandler.instance.numberOfGames;
		specialPointsText.text = ScoreHandler.instance.specialPoints.ToString ();
		// The level is re-read every frame, so a level-up shows here without reopening the menu.
		// Free play clears the label and hides its background.
		if (MissionManager.instance.freePlay == "false") {
			cLevel = MissionManager.instance.GetPlayerLevel ();
			currentLevel.text = LocalizationManager.MainMenuLevelTextString + cLevel.ToString ();
		} else {
			currentLevel.text = string.Empty;
			levelbg.gameObject.SetActive (false);
		}
	}

	public void OnShopButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		GUIManager.instance.ShowShopGUI ();
		BuyPowerUps.instance.SetPowerUpItems ();
	}

	/// <summary>
	/// Campaign mode goes through the pre-mission step; free play starts the game directly with
	/// StartGame(true, true).
	/// </summary>
	public void OnPlayButtonClick(){
		if (MissionManager.instance.freePlay == "false") {
			SoundsManager.instance.PlayMenuButtonSound ();
			GameManager.instance.StartPreMissions ();
			gameObject.SetActive (false);
		} 
		else {
			SoundsManager.instance.PlayMenuButtonSound ();
			GameManager.instance.StartGame (true, true);
			gameObject.SetActive (false);
		}
	}

	public void OnRateButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound ();
		Application.OpenURL(androidAppStoreUrl);
	}

	public void OnLeaderboardButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound ();
	}

	/// <summary>
	/// Resets the tutorial before setting menuType, so it opens at its start.
	/// </summary>
	public void OnTutorialButtonClick(int num){
		SoundsManager.instance.PlayMenuButtonSound ();
		GUIManager.instance.ShowTutorialGUI ();
		TutorialGUI.instance.ResetTutorial ();
		TutorialGUI.instance.menuType = num;
	}

	/// <summary>
	/// Stores the caller's menu name in MissionManager.previousMenu, then hides both this menu and
	/// the plane before showing the coin shop.
	/// </summary>
	public void OnCoinsShopButtonClick(string menu) {
		MissionManager.instance.previousMenu = menu;
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		Plane.instance.gameObject.SetActive (false);
		GUIManager.instance.ShowCoinsShopGUI ();
	}

	/// <summary>
	/// Passes the menu name with a fixed second argument of 0.
	/// </summary>
	public void OnShareButtonClick(string menu) {
		SoundsManager.instance.PlayMenuButtonSound ();
		ShareManager.instance.share(menu, 0);
	}
}

// The scene, built in code (the host's part: Unity scenes are not written here). It holds the
// objects and screens the scripts reference, wired as a scene would wire them, with the values an
// inspector would hold; sprites are blank placeholders. Managers come first, so they wake first.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates every object of the scene from code and hands each script its references, the way
/// inspector fields would be filled; the scripts reach each other only through these fields, so a
/// dropped assignment leaves that field unassigned.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Shared by Label and Picture so every text and image starts fully opaque white; in this
	/// method only the objective notice is recoloured afterwards.
	/// </summary>
	static readonly Color white = new Color (1, 1, 1, 1);

	/// <summary>Builds the scene and loads it: the scripts of its active objects wake in scene order.</summary>
	public static void Load ()
	{
		// All manager scripts share one object named GameManager, and they are created in the
		// order of the AddComponent calls below.
		GameObject managers = new GameObject ("GameManager");
		MissionManager missions = managers.AddComponent<MissionManager> ();
		GameManager game = managers.AddComponent<GameManager> ();
		GUIManager gui = managers.AddComponent<GUIManager> ();
		managers.AddComponent<ScoreHandler> ();
		PlayerManager player = managers.AddComponent<PlayerManager> ();
		managers.AddComponent<Timer> ();
		// SoundsManager takes its button sound from an AudioSource on a child object, so the sound
		// source and the manager are separate objects.
		managers.AddComponent<SoundsManager> ().menuButtonSound = Child (managers, "MenuButtonSound").AddComponent<AudioSource> ();
		managers.AddComponent<ShareManager> ();
		UnityAdsScript ads = managers.AddComponent<UnityAdsScript> ();
		BackHomeManager backHome = managers.AddComponent<BackHomeManager> ();
		// BackHomeManager gets GameManager here; its popup reference is filled further down, once
		// the shop exists.
		backHome.gm = game;
		// The five objective tables are parallel: entry i holds level i+1's target, and "0" marks
		// an objective that level lacks. Level 2 (entry 1) asks for 3 power-ups, 5 evades and 10
		// coins but no time, so its game-over screen lists exactly three rows. There are thirteen
		// entries, so level 13 is the last; the tests show free play starting after it.
		missions.missionsObjectives1Time = new List<string> { "10", "0", "20", "30", "0", "40", "0", "45", "0", "60", "0", "75", "90" };
		missions.missionsObjectives2Power = new List<string> { "0", "3", "1", "0", "0", "2", "0", "0", "3", "0", "4", "0", "5" };
		missions.missionsObjectives3Flares = new List<string> { "0", "0", "0", "0", "0", "0", "1", "0", "2", "0", "0", "3", "0" };
		missions.missionsObjectives4Evades = new List<string> { "0", "5", "0", "3", "0", "0", "4", "0", "0", "6", "0", "0", "8" };
		missions.missionsObjectives5CoinPoints = new List<string> { "0", "10", "0", "0", "15", "0", "0", "20", "0", "0", "25", "0", "30" };

		// The player's plane; the coins shop hides this object and going home shows it again.
		GameObject plane = new GameObject ("Plane");
		plane.AddComponent<Plane> ();
		plane.AddComponent<SpriteRenderer> ().sprite = Blank ("plane");

		// Every screen is a child of this Canvas object, with its script on that child.
		GameObject canvas = new GameObject ("Canvas");

		GameObject mainScreen = Child (canvas, "MainMenu");
		MainMenuGUI main = mainScreen.AddComponent<MainMenuGUI> ();
		main.highscoreText = Label (mainScreen, "HighScore");
		main.gamesPlayedText = Label (mainScreen, "GamesPlayed", "Games played: ");
		main.coinImage = Picture (mainScreen, "Coin");
		main.specialPointsText = Label (mainScreen, "Coins");
		main.levelbg = Picture (mainScreen, "LevelBackground");
		main.currentLevel = Label (mainScreen, "Level");
		main.gameVersion = Label (mainScreen, "Version");
		main.Logo = Picture (mainScreen, "Logo");
		main.buyButton = Press (mainScreen, "BuyCoins", "+");
		main.ShareBtn = Press (mainScreen, "Share", "Share");
		// The audio button has no label; its sprite is switched between the two sound sprites
		// below.
		main.audioBtn = Press (mainScreen, "Audio", string.Empty);
		main.soundEnabledImage = Blank ("soundOn");
		main.soundDisabledImage = Blank ("soundOff");

		GameObject shopScreen = Child (canvas, "Shop");
		shopScreen.AddComponent<ShopGUI> ();
		// The shop object carries two scripts, ShopGUI for the screen and BuyPowerUps for
		// purchases; GUIManager and the game-over screen each reach one of them.
		BuyPowerUps shop = shopScreen.AddComponent<BuyPowerUps> ();
		shop.shopItemContainer = Child (shopScreen, "Items");
		GameObject powerUps = Child (shop.shopItemContainer, "PowerUps");
		// Below level 3 the shop shows the unlock level instead of the flare price, e.g. "Unlocks
		// at level 3" for a level 1 player.
		shop.flaresUnlocksAtLevel = 3;
		shop.grayDotImage = Blank ("grayDot");
		shop.blueDotImage = Blank ("blueDot");
		shop.redDotImage = Blank ("redDot");
		shop.flare = Press (powerUps, "Flares", string.Empty);
		shop.multiplierFlareText = Label (powerUps, "FlaresCount");
		shop.coinImageFlare = Picture (powerUps, "FlaresCoin");
		shop.unlockFlareText = Label (powerUps, "FlaresCost");
		shop.shield = Press (powerUps, "Shield", string.Empty);
		shop.multiplierShieldText = Label (powerUps, "ShieldTime");
		shop.coinImageShield = Picture (powerUps, "ShieldCoin");
		shop.unlockShieldText = Label (powerUps, "ShieldCost");
		// Both upgrade rows get five dots holding the shop's own grey sprite object.
		shop.shieldUpgradeDots = Dots (powerUps, "ShieldDot", shop.grayDotImage);
		shop.booster = Press (powerUps, "Booster", string.Empty);
		shop.multiplierBoosterText = Label (powerUps, "BoosterTime");
		shop.coinImageBooster = Picture (powerUps, "BoosterCoin");
		shop.unlockBoosterText = Label (powerUps, "BoosterCost");
		shop.boosterUpgradeDots = Dots (powerUps, "BoosterDot", shop.grayDotImage);
		// These lists are indexed by upgrade step: shield step s unlocks at
		// shieldUpgradesUnlocksAtLevel[s] and costs shieldCost[s]. All five shield steps cost
		// 20+40+60+80+100 = 300 coins, and a level 3 player can take only the first booster step,
		// since the second needs level 5.
		shop.shieldUpgradesUnlocksAtLevel = new List<int> { 2, 4, 6, 8, 10 };
		shop.boosterUpgradeUnlocksAtLevel = new List<int> { 3, 5, 7, 9, 11 };
		shop.shieldCost = new List<int> { 20, 40, 60, 80, 100 };
		shop.boosterCost = new List<int> { 20, 40, 60, 80, 100 };
		shop.speedBoosterTimerIncreUpgradeIconsImage = new List<int> { 3, 5, 7, 9, 11 };
		// Six plane items unlock at levels 5, 7, 9, 11, 12 and 13 by index; they join the item
		// container after the PowerUps group, which stays its first child.
		string[] planeNames = { "Biplane", "Seaplane", "Glider", "Jet", "Stealth", "Rocket" };
		int[] planeLevels = { 5, 7, 9, 11, 12, 13 };
		GameObject[] planes = new GameObject[6];
		for (int i = 0; i < planes.Length; i++) {
			planes [i] = Child (shop.shopItemContainer, planeNames [i]);
			planes [i].AddComponent<SpriteRenderer> ().sprite = Blank (planeNames [i]);
			planes [i].AddComponent<ShopItem> ().unlocksAtLevel = planeLevels [i];
		}
		// The popup starts hidden; BackHomeManager holds the same object so the back key can close
		// it as well.
		shop.popupPanel = Child (shopScreen, "NotEnoughCoinsPopup");
		Label (shop.popupPanel, "Message", "Not enough coins");
		shop.popupPanel.SetActive (false);
		backHome.notEnoughCoinsShopPopup = shop.popupPanel;

		GameObject preGameScreen = Child (canvas, "PreGame");
		PreGameGUI preGame = preGameScreen.AddComponent<PreGameGUI> ();
		preGame.levelText = Label (preGameScreen, "Level");
		preGame.tipText = Label (preGameScreen, "Tip");
		preGame.tips = new List<string> { "Tip: missiles turn slower than you do.", "Tip: a flare destroys the missiles behind you.", "Tip: power-ups give a shield or a speed boost." };

		GameObject coinsScreen = Child (canvas, "CoinsShop");
		CoinsGUI coins = coinsScreen.AddComponent<CoinsGUI> ();
		coins.coinImage = Picture (coinsScreen, "Coin");
		coins.specialPointsText = Label (coinsScreen, "Coins");
		coins.TitleNoAdsButton = Press (coinsScreen, "NoAds", "No ads");
		GameObject packs = Child (coinsScreen, "Packs");
		// The pack grid is the panel the coins screen controls.
		coins.panel = packs.AddComponent<GridLayoutGroup> ();
		coins.shopItemTitle = new List<Text> ();
		coins.shopItemPrice = new List<Text> ();
		// Five packs, each a title and a price label; the store fills them by index, so list order
		// is pack order.
		for (int i = 0; i < 5; i++) {
			coins.shopItemTitle.Add (Label (packs, "Pack" + (i + 1) + "Title"));
			coins.shopItemPrice.Add (Label (packs, "Pack" + (i + 1) + "Price"));
		}
		// The coins screen shares the shop's item container instead of owning one.
		coins.shopItemContainer = shop.shopItemContainer;
		coins.backButton = Press (coinsScreen, "Home", "Home");
		coins.panelbackButton = Press (packs, "Back", "Back");

		// Created before the HUD so InGameGUI can reference it; its TutorialGUI script is attached
		// only after the game-over screen is built.
		GameObject tutorialScreen = Child (canvas, "Tutorial");

		GameObject hud = Child (canvas, "InGame");
		InGameGUI inGame = hud.AddComponent<InGameGUI> ();
		inGame.timerImage = Picture (hud, "TimerIcon");
		inGame.scoreText = Label (hud, "Timer");
		inGame.coinImage = Picture (hud, "Coin");
		inGame.specialPointsText = Label (hud, "Coins");
		inGame.plusText = Label (hud, "Plus");
		inGame.levelbg = Picture (hud, "LevelBackground");
		inGame.currentLevel = Label (hud, "Level");
		inGame.pauseButton = Press (hud, "Pause", "||");
		inGame.TutorialScreen = tutorialScreen;
		// The flare button sits on the HUD but is handed to PlayerManager; its count label is the
		// child Text that Press creates.
		player.FlareButton = Press (hud, "Flare", string.Empty);
		player.flareCountText = player.FlareButton.GetComponentInChildren<Text> ();
		// ObjectiveCompleteText sits on the same object as this label, and InGameGUI reaches the
		// label through Obj1Text.
		Text notice = Label (hud, "ObjectiveComplete");
		notice.color = new Color (1, 0.85f, 0.2f, 1);
		notice.gameObject.AddComponent<ObjectiveCompleteText> ();
		inGame.Obj1Text = notice;

		GameObject pauseScreen = Child (canvas, "Pause");
		PauseGUI pause = pauseScreen.AddComponent<PauseGUI> ();
		Label (pauseScreen, "Title", "Paused");
		pause.soundImage = Picture (pauseScreen, "Sound");
		// The pause screen reuses the menu's two sound sprite objects, so both show the same
		// sprite for the same sound state.
		pause.soundEnabledImage = main.soundEnabledImage;
		pause.soundDisabledImage = main.soundDisabledImage;

		GameObject gameOverScreen = Child (canvas, "GameOver");
		GameOverGUI gameOver = gameOverScreen.AddComponent<GameOverGUI> ();
		gameOver.WinLooseText = Label (gameOverScreen, "Result");
		gameOver.missionsText = new List<Text> ();
		gameOver.ObjTickObjects = new List<Image> ();
		// Five tick images and five objective rows, one per objective table, kept parallel by
		// index.
		for (int i = 0; i < 5; i++) {
			gameOver.ObjTickObjects.Add (Picture (gameOverScreen, "Tick" + (i + 1)));
			gameOver.missionsText.Add (Label (gameOverScreen, "Objective" + (i + 1)));
		}
		gameOver.rightTick = Blank ("rightTick");
		gameOver.wrongTick = Blank ("wrongTick");
		gameOver.green = new Color32 (18, 191, 84, 255);
		gameOver.orange = new Color32 (255, 165, 0, 255);
		gameOver.scoreText = Label (gameOverScreen, "Score");
		gameOver.highScoreText = Label (gameOverScreen, "HighScore");
		gameOver.coinImage = Picture (gameOverScreen, "Gem");
		gameOver.diamondText = Label (gameOverScreen, "Gems");
		gameOver.rewardText = Label (gameOverScreen, "Reward");
		gameOver.NewItemsUnlockedBG = Picture (gameOverScreen, "UnlockBackground");
		gameOver.newItemsUnlockedText = Label (gameOverScreen, "NewItems", "New items unlocked");
		gameOver.unlockImage1 = Picture (gameOverScreen, "UnlockImage1");
		gameOver.unlockImagePlanes = Picture (gameOverScreen, "UnlockImagePlane");
		gameOver.unlockText1 = Label (gameOverScreen, "Unlock1");
		gameOver.unlockImage2 = Picture (gameOverScreen, "UnlockImage2");
		gameOver.unlockText2 = Label (gameOverScreen, "Unlock2");
		gameOver.shield = Blank ("shield");
		gameOver.booster = Blank ("booster");
		gameOver.flares = Blank ("flares");
		// Plane items 0 to 5 become shopItem2 to shopItem7, in the same order.
		gameOver.shopItem2 = planes [0];
		gameOver.shopItem3 = planes [1];
		gameOver.shopItem4 = planes [2];
		gameOver.shopItem5 = planes [3];
		gameOver.shopItem6 = planes [4];
		gameOver.shopItem7 = planes [5];
		gameOver.buyPowerUps = shop;
		gameOver.unads = ads;
		gameOver.GetCoinButton = Press (gameOverScreen, "FreeCoins", "Free coins");
		gameOver.freeCoinsText = gameOver.GetCoinButton.GetComponentInChildren<Text> ();
		gameOver.playButton = Press (gameOverScreen, "Play", "Play");
		gameOver.retryButton = Press (gameOverScreen, "Retry", "Retry");
		// The game-over screen takes its no-ads button and shop notifier as GameObjects, not as
		// Button and Image.
		gameOver.TitleNoAdsButton = Press (gameOverScreen, "NoAds", "No ads").gameObject;
		gameOver.shopNotifier = Picture (gameOverScreen, "ShopNotifier").gameObject;

		TutorialGUI tutorial = tutorialScreen.AddComponent<TutorialGUI> ();
		tutorial.pages = new List<GameObject> ();
		// Three tutorial pages, with only the first active at the start.
		for (int i = 0; i < 3; i++) {
			tutorial.pages.Add (Label (tutorialScreen, "Page" + (i + 1), "Tutorial page " + (i + 1)).gameObject);
			tutorial.pages [i].SetActive (i == 0);
		}

		// GUIManager receives every screen script; shopGUI is read back from the shop object
		// because no reference was kept when it was added.
		gui.mainMenuGUI = main;
		gui.shopGUI = shopScreen.GetComponent<ShopGUI> ();
		gui.preGameGUI = preGame;
		gui.coinshopGUI = coins;
		gui.inGameGUI = inGame;
		gui.pauseGUI = pause;
		gui.gameOverGUI = gameOver;
		gui.tutorialGUI = tutorial;
		// Loaded last, after every field above is set, so no script wakes with a reference still
		// unassigned.
		Engine.Load ();
	}

	/// <summary>
	/// Every object built here except the managers, the plane and the canvas gets its parent this
	/// way.
	/// </summary>
	static GameObject Child (GameObject parent, string name)
	{
		GameObject child = new GameObject (name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// The text defaults to empty; a caller may pass a prefix such as "Games played: ", which the
	/// menu later shows as "Games played: 3".
	/// </summary>
	static Text Label (GameObject parent, string name, string text = "")
	{
		Text label = Child (parent, name).AddComponent<Text> ();
		label.text = text;
		label.color = white;
		return label;
	}

	/// <summary>
	/// Each image gets a sprite named after its object, so a sprite's name tells which picture or
	/// state is on screen; the tests compare these names.
	/// </summary>
	static Image Picture (GameObject parent, string name)
	{
		Image image = Child (parent, name).AddComponent<Image> ();
		image.sprite = Blank (name);
		image.color = white;
		return image;
	}

	/// <summary>A button: its own image, and its label in a child Text.</summary>
	static Button Press (GameObject parent, string name, string label)
	{
		// The button sits on a Picture's object, so it has an Image with a sprite named after the
		// button, and its label goes on a child named Text.
		Button button = Picture (parent, name).gameObject.AddComponent<Button> ();
		Label (button.gameObject, "Text", label);
		return button;
	}

	/// <summary>The five step dots of an upgrade, grey until a step is bought.</summary>
	static List<Image> Dots (GameObject parent, string name, Sprite gray)
	{
		List<Image> dots = new List<Image> ();
		for (int i = 0; i < 5; i++) {
			// Each dot first gets its own named sprite from Picture, which is then replaced by the
			// grey one.
			dots.Add (Picture (parent, name + (i + 1)));
			dots [i].sprite = gray;
		}
		return dots;
	}

	/// <summary>A blank placeholder sprite: the art is not here.</summary>
	static Sprite Blank (string name)
	{
		// Only the name is set, so the name alone tells these sprites apart.
		return new Sprite { name = name };
	}
}

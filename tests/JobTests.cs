/*
 * Plays each player task end to end. A test seeds PlayerPrefs keys, calls Start, and then drives
 * the game with Run commands that name a button handler or a device event ("crash", "back", "focus
 * lost", "frames 8"). Fly advances play time and Raise repeats an event. The tests check screen
 * text, which screen is active, Time.timeScale and the saved prefs. Run returns a log, which the
 * tests search for markers such as "cannot be tapped" or "ad shown".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>One test for each job a player can do.</summary>
public class JobTests : GameTest
{
	/// <summary>
	/// The saved keys are read when the game starts; SoundStatus "false" gives volume 0 and the
	/// audio button shows the soundOff sprite.
	/// </summary>
	[Fact]
	public void MainMenuShowsSavedProgressAndRestoresMutedSound ()
	{
		PlayerPrefs.SetInt ("highScore", 42);
		PlayerPrefs.SetInt ("numberOfGames", 3);
		PlayerPrefs.SetInt ("specialPoints", 7);
		PlayerPrefs.SetInt ("playerLevel", 4);
		PlayerPrefs.SetString ("SoundStatus", "false");
		Start ();
		MainMenuGUI menu = MainMenuGUI.instance;
		Assert.True (menu.isActiveAndEnabled);
		Assert.Equal ("High score: 42", menu.highscoreText.text);
		Assert.Equal ("Games played: 3", menu.gamesPlayedText.text);
		Assert.Equal ("7", menu.specialPointsText.text);
		Assert.Equal ("Level 4", menu.currentLevel.text);
		Assert.Equal ("v1.0.2", menu.gameVersion.text);
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal ("soundOff", menu.audioBtn.image.sprite.name);
	}

	/// <summary>
	/// With no saved level the game starts at level 1, and the pregame state sits between the menu
	/// and play.
	/// </summary>
	[Fact]
	public void PlayGoesThroughThePreMissionScreenToTheRound ()
	{
		Start ();
		Run ("MainMenuGUI.OnPlayButtonClick");
		PreGameGUI preGame = PreGameGUI.instance;
		Assert.True (preGame.isActiveAndEnabled);
		Assert.Equal ("Level 1", preGame.levelText.text);
		Assert.Contains (preGame.tipText.text, preGame.tips);
		Assert.Equal (GameManager.GameState.pregame, GameManager.instance.gameState);
		Run ("PreGameGUI.OnPlayButtonClick");
		Assert.Equal (GameManager.GameState.game, GameManager.instance.gameState);
		Assert.True (InGameGUI.instance.isActiveAndEnabled);
		Assert.False (preGame.isActiveAndEnabled);
	}

	/// <summary>
	/// The second round is level 2, whose power-up target is 3 (the second table entry): the notice
	/// shows on the third power-up, is not reported again over the next 24 frames, and is hidden by
	/// their end.
	/// </summary>
	[Fact]
	public void HudShowsTimerAndTheMetObjectiveOnceThenFadesIt ()
	{
		Start ();
		Run ("MainMenuGUI.OnPlayButtonClick");
		Run ("PreGameGUI.OnPlayButtonClick");
		Assert.True (TutorialGUI.instance.isActiveAndEnabled);
		Run ("TutorialGUI.OnCloseButtonClick");
		Fly (9.5f);
		string met = Run ("frames 8");
		Assert.Contains ("Obj 1 Completed", met);
		Text notice = ObjectiveCompleteText.instance.GetComponent<Text> ();
		Assert.True (notice.enabled);
		Assert.Equal (" Objective complete: time survived", notice.text);
		Assert.Equal ("00:10", InGameGUI.instance.scoreText.text);
		Assert.Equal ("Level 1", InGameGUI.instance.currentLevel.text);
		Run ("crash");
		Run ("GameOverGUI.OnPlayButtonClick");
		Run ("PreGameGUI.OnPlayButtonClick");
		Assert.False (notice.enabled);
		Raise ("powerup", 3);
		Assert.True (notice.enabled);
		Assert.DoesNotContain ("Obj 2 Completed", Run ("frames 24"));
		Assert.False (notice.enabled);
	}

	/// <summary>
	/// Starting with fcount 2, one use leaves "1"; the second saves 0 and hides the button, and a
	/// third tap is refused.
	/// </summary>
	[Fact]
	public void FlareUseLowersAndSavesTheCountAndHidesTheButtonAtZero ()
	{
		PlayerPrefs.SetString ("flaresBought", "true");
		PlayerPrefs.SetInt ("fcount", 2);
		Start ();
		PlayStory ();
		Run ("InGameGUI.EnablePlaneFlaresScript");
		Assert.Equal ("1", PlayerManager.instance.flareCountText.text);
		Assert.True (PlayerManager.instance.FlareButton.gameObject.activeInHierarchy);
		Run ("InGameGUI.EnablePlaneFlaresScript");
		Assert.Equal (0, PlayerPrefs.GetInt ("fcount", -1));
		Assert.False (PlayerManager.instance.FlareButton.gameObject.activeInHierarchy);
		Assert.Contains ("cannot be tapped", Run ("InGameGUI.EnablePlaneFlaresScript"));
	}

	/// <summary>
	/// While timeScale is 0, three seconds of Fly leave Timer.timer unchanged; after resuming, one
	/// second moves it on.
	/// </summary>
	[Fact]
	public void PauseStopsTimeAndCloseResumesIt ()
	{
		Start ();
		PlayStory ();
		Run ("InGameGUI.OnPauseButtonClick");
		Assert.Equal (0, Time.timeScale);
		Assert.True (PauseGUI.instance.isActiveAndEnabled);
		Assert.Equal ("soundOn", PauseGUI.instance.soundImage.sprite.name);
		float stopped = Timer.instance.timer;
		Fly (3);
		Assert.Equal (stopped, Timer.instance.timer);
		Run ("PauseGUI.OnCloseButtonClick");
		Assert.Equal (1, Time.timeScale);
		Assert.False (PauseGUI.instance.isActiveAndEnabled);
		Fly (1);
		Assert.True (Timer.instance.timer > stopped);
	}

	/// <summary>
	/// Focus returning during play leaves the game paused; only the close button resumes it.
	/// </summary>
	[Fact]
	public void LosingFocusInPlayPausesAndRegainingItLeavesThePauseScreen ()
	{
		Start ();
		PlayStory ();
		Run ("focus lost");
		Assert.Equal (0, Time.timeScale);
		Assert.True (PauseGUI.instance.isActiveAndEnabled);
		Run ("focus back");
		Assert.Equal (0, Time.timeScale);
		Assert.True (PauseGUI.instance.isActiveAndEnabled);
	}

	/// <summary>
	/// Winning level 1 saves playerLevel 2 and reports shield step 1, which unlocks at level 2;
	/// Play replaces Retry after a win.
	/// </summary>
	[Fact]
	public void WinningARoundRaisesTheLevelAndShowsItsUnlocksAndGems ()
	{
		Start ();
		WinLevelOne ();
		Assert.True (GameOver.isActiveAndEnabled);
		Assert.Equal ("Level 1 complete", GameOver.WinLooseText.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("playerLevel"));
		Assert.Equal ("Shield upgrade 1 unlocked", GameOver.unlockText1.text);
		Assert.True (GameOver.unlockText1.gameObject.activeInHierarchy);
		Assert.True (GameOver.playButton.gameObject.activeInHierarchy);
		Assert.False (GameOver.retryButton.gameObject.activeInHierarchy);
		Assert.Equal ("3", GameOver.rewardText.text);
		Assert.Equal ("20", GameOver.scoreText.text);
		Assert.Equal ("20", GameOver.highScoreText.text);
		Assert.Equal ("3", GameOver.diamondText.text);
	}

	/// <summary>
	/// Play after a round clears the round's unlock rows, the shop notifier and the mission
	/// counters.
	/// </summary>
	[Fact]
	public void PlayFromGameOverClearsTheRoundAndOpensThePreMissionScreen ()
	{
		Start ();
		WinLevelOne ();
		Run ("GameOverGUI.OnPlayButtonClick");
		Assert.False (GameOver.isActiveAndEnabled);
		Assert.True (PreGameGUI.instance.isActiveAndEnabled);
		Assert.Equal ("Level 2", PreGameGUI.instance.levelText.text);
		Assert.False (GameOver.unlockText1.gameObject.activeInHierarchy);
		Assert.False (GameOver.shopNotifier.activeInHierarchy);
		Assert.Equal (0, MissionManager.instance.timeSurvived);
		Assert.False (MissionManager.instance.gameCompleted);
	}

	/// <summary>
	/// A skipped video grants nothing and keeps the button live; a finished one grants 25 coins
	/// once and disables it, and leaving for the menu shows an interstitial.
	/// </summary>
	[Fact]
	public void AFinishedRewardedVideoGrantsCoinsOnceAndASkippedOneNothing ()
	{
		Start ();
		PlayStory ();
		Run ("crash");
		Advertisement.result = ShowResult.Skipped;
		Run ("GameOverGUI.OnGetCoinButtonClick");
		Assert.Equal (0, ScoreHandler.instance.specialPoints);
		Assert.True (GameOver.GetCoinButton.interactable);
		Advertisement.result = ShowResult.Finished;
		Assert.Contains ("ad shown: rewardedVideo", Run ("GameOverGUI.OnGetCoinButtonClick"));
		Assert.Equal (25, ScoreHandler.instance.specialPoints);
		Assert.False (GameOver.GetCoinButton.interactable);
		Assert.Equal ("+25 coins", GameOver.freeCoinsText.text);
		Assert.Contains ("ad shown: video", Run ("GameOverGUI.OnMainMenuButtonClick"));
	}

	/// <summary>
	/// The share text uses the saved high score, 77 here.
	/// </summary>
	[Fact]
	public void ShareHandsTheHighScoreToTheShareSheetAndRateOpensTheStore ()
	{
		PlayerPrefs.SetInt ("highScore", 77);
		Start ();
		PlayStory ();
		Run ("crash");
		Assert.Contains ("share: I survived 77 seconds", Run ("GameOverGUI.OnShareButtonClick gameover"));
		Run ("GameOverGUI.OnMainMenuButtonClick");
		Assert.Contains ("open url: " + MainMenuGUI.instance.androidAppStoreUrl, Run ("MainMenuGUI.OnRateButtonClick"));
	}

	/// <summary>
	/// At level 2 with 50 coins, the first shield step costs 20, leaving 30; after a restart that
	/// step is still bought, with a bonus of 3, and the second dot is still grey.
	/// </summary>
	[Fact]
	public void BuyingAShieldStepTakesItsCostAndIsKeptAfterARestart ()
	{
		PlayerPrefs.SetInt ("playerLevel", 2);
		PlayerPrefs.SetInt ("specialPoints", 50);
		Start ();
		Run ("MainMenuGUI.OnShopButtonClick");
		BuyPowerUps shop = BuyPowerUps.instance;
		Assert.Equal ("20", shop.unlockShieldText.text);
		Run ("BuyPowerUps.buyShield");
		Assert.Equal (30, ScoreHandler.instance.specialPoints);
		Assert.Equal ("blueDot", shop.shieldUpgradeDots [0].sprite.name);
		Restart ();
		Run ("MainMenuGUI.OnShopButtonClick");
		Assert.Equal (30, ScoreHandler.instance.specialPoints);
		Assert.Equal (3, Plane.instance.InvulnerabilityBonusTime);
		Assert.Equal ("blueDot", BuyPowerUps.instance.shieldUpgradeDots [0].sprite.name);
		Assert.Equal ("grayDot", BuyPowerUps.instance.shieldUpgradeDots [1].sprite.name);
	}

	/// <summary>
	/// The coins shop hides the menu and the plane, and home shows both again; the store commands
	/// fill packs by index.
	/// </summary>
	[Fact]
	public void CoinShopShowsThePacksAndHomeReturnsToTheMenuItCameFrom ()
	{
		Start ();
		Run ("MainMenuGUI.OnCoinsShopButtonClick main");
		CoinsGUI coins = GUIManager.instance.coinshopGUI;
		Assert.True (coins.isActiveAndEnabled);
		Assert.False (MainMenuGUI.instance.isActiveAndEnabled);
		Assert.False (Plane.instance.gameObject.activeSelf);
		Run ("store SetShopCoinsData 100 250 600 1500 4000");
		Run ("store SetShopCoinsCostData $0.99 $1.99 $3.99 $7.99 $14.99");
		Run ("store DisplayTitleNoAds");
		Assert.Equal ("1500", coins.shopItemTitle [3].text);
		Assert.Equal ("$14.99", coins.shopItemPrice [4].text);
		Assert.True (coins.TitleNoAdsButton.interactable);
		Run ("CoinsGUI.onHomeButtonClick");
		Assert.False (coins.isActiveAndEnabled);
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);
		Assert.True (Plane.instance.gameObject.activeSelf);
	}

	/// <summary>
	/// In play the back key toggles pause; after a crash it goes to the menu, and only a back press
	/// on the menu sets Engine.quit.
	/// </summary>
	[Fact]
	public void BackKeyPausesAndResumesPlayAndQuitsFromTheMainMenu ()
	{
		Start ();
		PlayStory ();
		Run ("back");
		Assert.True (PauseGUI.instance.isActiveAndEnabled);
		Assert.Equal (0, Time.timeScale);
		Run ("back");
		Assert.False (PauseGUI.instance.isActiveAndEnabled);
		Assert.Equal (1, Time.timeScale);
		Run ("crash");
		Run ("back");
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);
		Assert.False (Engine.quit);
		Run ("back");
		Assert.True (Engine.quit);
	}

	/// <summary>
	/// Opening the tutorial resets it to the first page even if another page was left active.
	/// </summary>
	[Fact]
	public void TutorialOpensAtItsFirstPageAndClosesBackToTheMenu ()
	{
		Start ();
		TutorialGUI tutorial = TutorialGUI.instance;
		tutorial.pages [0].SetActive (false);
		tutorial.pages [2].SetActive (true);
		Run ("MainMenuGUI.OnTutorialButtonClick 0");
		Assert.True (tutorial.isActiveAndEnabled);
		Assert.True (tutorial.pages [0].activeSelf);
		Assert.False (tutorial.pages [2].activeSelf);
		Run ("TutorialGUI.OnCloseButtonClick");
		Assert.False (tutorial.isActiveAndEnabled);
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);
	}
}

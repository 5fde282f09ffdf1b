/*
 * Checks single rules at their edges: coin shortfalls, the flare cap of 5, the shield and booster
 * step tables and their level locks, objectives counted per level, free play after the last level,
 * ad exits and back-key branches. Each test seeds PlayerPrefs, starts the scene, drives it with
 * Run, Raise and Fly, and compares the resulting text, prefs and active screens against numbers
 * taken from the scene's tables.
 */
using UnityEngine;
using Xunit;

/// <summary>The shop's rules: coins, the flare cap, upgrade steps and their level locks.</summary>
public class ShopRuleTests : GameTest
{
	/// <summary>
	/// 5 coins cannot pay for a flare: the popup replaces the item container, nothing is taken, and
	/// other buys are refused while it is open.
	/// </summary>
	[Fact]
	public void ABuyWithTooFewCoinsOpensThePopupAndTakesNothing ()
	{
		PlayerPrefs.SetInt ("playerLevel", 3);
		PlayerPrefs.SetInt ("specialPoints", 5);
		Start ();
		Run ("MainMenuGUI.OnShopButtonClick");
		BuyPowerUps shop = BuyPowerUps.instance;
		Run ("BuyPowerUps.buyFlares");
		Assert.True (shop.popupPanel.activeInHierarchy);
		Assert.False (shop.shopItemContainer.activeInHierarchy);
		Assert.Equal (5, ScoreHandler.instance.specialPoints);
		Assert.Equal (0, PlayerManager.instance.flaresCount);
		Assert.Contains ("cannot be tapped", Run ("BuyPowerUps.buyShield"));
		Run ("BuyPowerUps.ClosePopupPanel");
		Assert.False (shop.popupPanel.activeInHierarchy);
		Assert.True (shop.shopItemContainer.activeInHierarchy);
	}

	/// <summary>
	/// Five buys take 100 down to 50, 10 each; at 5/5 the flare button stops responding.
	/// </summary>
	[Fact]
	public void FlaresStopAtTheCap ()
	{
		PlayerPrefs.SetInt ("playerLevel", 3);
		PlayerPrefs.SetInt ("specialPoints", 100);
		Start ();
		Run ("MainMenuGUI.OnShopButtonClick");
		for (int i = 0; i < 5; i++) {
			Run ("BuyPowerUps.buyFlares");
		}
		BuyPowerUps shop = BuyPowerUps.instance;
		Assert.Equal ("5/5", shop.multiplierFlareText.text);
		Assert.Equal (50, ScoreHandler.instance.specialPoints);
		Assert.Equal (5, PlayerPrefs.GetInt ("fcount"));
		Assert.Equal ("true", PlayerPrefs.GetString ("flaresBought"));
		Assert.False (shop.flare.interactable);
		Assert.Contains ("cannot be tapped", Run ("BuyPowerUps.buyFlares"));
	}

	/// <summary>
	/// The five steps cost 300 in total, so 1000 leaves 700; the saved index stops at 4, the last
	/// step, and the button is hidden.
	/// </summary>
	[Fact]
	public void ShieldStepsAdvanceToTheLastThenTheButtonHides ()
	{
		PlayerPrefs.SetInt ("playerLevel", 10);
		PlayerPrefs.SetInt ("specialPoints", 1000);
		Start ();
		Run ("MainMenuGUI.OnShopButtonClick");
		for (int i = 0; i < 5; i++) {
			Run ("BuyPowerUps.buyShield");
		}
		BuyPowerUps shop = BuyPowerUps.instance;
		Assert.Equal (700, ScoreHandler.instance.specialPoints);
		Assert.Equal (11, Plane.instance.InvulnerabilityBonusTime);
		Assert.Equal (4, PlayerPrefs.GetInt ("shieldIndex"));
		Assert.False (shop.shield.gameObject.activeSelf);
		Assert.All (shop.shieldUpgradeDots, dot => Assert.Equal ("blueDot", dot.sprite.name));
		Assert.Contains ("cannot be tapped", Run ("BuyPowerUps.buyShield"));
	}

	/// <summary>
	/// Level 3 allows booster step 1, which costs 20 (100 to 80); the next step needs level 5, so
	/// the button locks and shows that level.
	/// </summary>
	[Fact]
	public void ABoosterStepAboveThePlayersLevelStaysLocked ()
	{
		PlayerPrefs.SetInt ("playerLevel", 3);
		PlayerPrefs.SetInt ("specialPoints", 100);
		Start ();
		Run ("MainMenuGUI.OnShopButtonClick");
		BuyPowerUps shop = BuyPowerUps.instance;
		Run ("BuyPowerUps.buyBooster");
		Assert.Equal (80, ScoreHandler.instance.specialPoints);
		Assert.Equal (3, PlayerPrefs.GetInt ("bcount"));
		Assert.Equal ("redDot", shop.boosterUpgradeDots [0].sprite.name);
		Assert.Equal ("grayDot", shop.boosterUpgradeDots [1].sprite.name);
		Assert.False (shop.booster.interactable);
		Assert.Equal ("Unlocks at level 5", shop.unlockBoosterText.text);
	}
}

/// <summary>The round's rules: objectives, the level, the bonus, free play and the game-over exits.</summary>
public class RoundRuleTests : GameTest
{
	/// <summary>
	/// Round two is level 2, whose targets are 10 coins, 3 power-ups and 5 evades; the win raises
	/// the level to 3, which unlocks flares (adding 5) and booster step 1.
	/// </summary>
	[Fact]
	public void TwoWinsInARowEachRaiseTheLevelOnceAndGrantTheBonusOnce ()
	{
		Start ();
		WinLevelOne ();
		Assert.Equal (3, ScoreHandler.instance.specialPoints);
		Run ("GameOverGUI.OnPlayButtonClick");
		Run ("PreGameGUI.OnPlayButtonClick");
		Raise ("coin", 10);
		Raise ("powerup", 3);
		Raise ("evade", 5);
		// Under the 10 seconds of level 1: only level 2's own objectives can win this round.
		Fly (5);
		Run ("crash");
		Assert.Equal (7, ScoreHandler.instance.score);
		Assert.Equal ("Level 2 complete", GameOver.WinLooseText.text);
		Assert.Equal (3, MissionManager.instance.playerLevel);
		Assert.Equal (3 + 10 + 1, ScoreHandler.instance.specialPoints);
		Assert.Equal ("Flares unlocked: 5 flares added", GameOver.unlockText1.text);
		Assert.Equal ("Booster upgrade 1 unlocked", GameOver.unlockText2.text);
		Assert.Equal (5, PlayerManager.instance.flaresCount);
		Assert.Equal (2, ScoreHandler.instance.numberOfGames);
	}

	/// <summary>
	/// A level 2 loss fills rows 0 to 2 with that level's non-zero objectives in table order and
	/// hides row 3; free play shows no rows.
	/// </summary>
	[Fact]
	public void LossRowsTakeTheNextFreeRowInStoryAndStayHiddenInFreePlay ()
	{
		PlayerPrefs.SetInt ("playerLevel", 2);
		Start ();
		PlayStory ();
		Run ("powerup");
		Run ("evade");
		Run ("evade");
		Run ("crash");
		Assert.Equal ("Game over", GameOver.WinLooseText.text);
		Assert.Equal ("Collect 3 power-ups (1/3 collected)\n", GameOver.missionsText [0].text);
		Assert.Equal ("Destroy 5 missiles by evading them (2/5)\n", GameOver.missionsText [1].text);
		Assert.Equal ("Collect 10 coins (0/10 collected)\n", GameOver.missionsText [2].text);
		Assert.Equal ("wrongTick", GameOver.ObjTickObjects [2].sprite.name);
		Assert.False (GameOver.missionsText [3].gameObject.activeInHierarchy);
		Assert.True (GameOver.retryButton.gameObject.activeInHierarchy);
		Assert.False (GameOver.playButton.gameObject.activeInHierarchy);

		PlayerPrefs.SetString ("freePlay", "true");
		Run ("GameOverGUI.OnMainMenuButtonClick");
		Run ("MainMenuGUI.OnPlayButtonClick");
		Run ("crash");
		Assert.Equal ("Game over", GameOver.WinLooseText.text);
		Assert.All (GameOver.missionsText, row => Assert.False (row.gameObject.activeInHierarchy));
	}

	/// <summary>
	/// Level 13 is the last table entry (90 s, 5 power-ups, 8 evades, 30 coins); winning it saves
	/// freePlay, after which Play goes straight to the game with no level text.
	/// </summary>
	[Fact]
	public void FreePlayBeginsAfterTheLastLevelOfTheTable ()
	{
		PlayerPrefs.SetInt ("playerLevel", 13);
		Start ();
		PlayStory ();
		Raise ("coin", 30);
		Raise ("powerup", 5);
		Raise ("evade", 8);
		Fly (90);
		Run ("crash");
		Assert.Equal ("Level 13 complete", GameOver.WinLooseText.text);
		Assert.Equal ("true", PlayerPrefs.GetString ("freePlay"));
		Run ("GameOverGUI.OnPlayButtonClick");
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);
		Assert.Equal (string.Empty, MainMenuGUI.instance.currentLevel.text);
		Run ("MainMenuGUI.OnPlayButtonClick");
		Assert.Equal (GameManager.GameState.game, GameManager.instance.gameState);
		Assert.Equal (string.Empty, InGameGUI.instance.currentLevel.text);
	}

	/// <summary>
	/// Level 3 needs one power-up, so the singular notice is shown; 75 seconds read "01:15".
	/// </summary>
	[Fact]
	public void HudCountsMinutesAndGivesASinglePowerUpItsOwnNotice ()
	{
		PlayerPrefs.SetInt ("playerLevel", 3);
		Start ();
		PlayStory ();
		Run ("powerup");
		Assert.Equal (" Objective complete: power-up collected", ObjectiveCompleteText.instance.GetComponent<UnityEngine.UI.Text> ().text);
		Fly (75);
		Assert.Equal ("01:15", InGameGUI.instance.scoreText.text);
	}

	/// <summary>
	/// With the ads pref "true", Retry shows no interstitial and clears the evade count; the player
	/// is still level 1, so flares read "Unlocks at level 3".
	/// </summary>
	[Fact]
	public void ExitsOpenTheirScreenAndInterstitialsStopOnceAdsAreRemoved ()
	{
		PlayerPrefs.SetString ("ads", "true");
		Start ();
		PlayStory ();
		Run ("evade");
		Run ("crash");
		Assert.DoesNotContain ("ad shown", Run ("GameOverGUI.OnRetryButtonClick"));
		Assert.True (PreGameGUI.instance.isActiveAndEnabled);
		Assert.Equal (0, MissionManager.instance.missilesDestroyed);
		Run ("PreGameGUI.OnPlayButtonClick");
		Run ("crash");
		Run ("GameOverGUI.OnLeaderboardButtonClick");
		Assert.True (GameOver.isActiveAndEnabled);
		Assert.False (GameOver.missionsText [0].gameObject.activeInHierarchy);
		Run ("GameOverGUI.OnBallShopClick");
		Assert.False (GameOver.isActiveAndEnabled);
		Assert.True (GUIManager.instance.shopGUI.isActiveAndEnabled);
		Assert.Equal ("Unlocks at level 3", BuyPowerUps.instance.unlockFlareText.text);
	}
}

/// <summary>The back key's branches and focus, the saved progress of a second start.</summary>
public class DeviceRuleTests : GameTest
{
	/// <summary>
	/// Each back press closes only the top screen: the tutorial, the coins popup, the coins shop,
	/// the shop, the pregame, and in play the tutorial without pausing.
	/// </summary>
	[Fact]
	public void EachBackKeyBranchClosesTheTopScreen ()
	{
		PlayerPrefs.SetInt ("specialPoints", 5);
		PlayerPrefs.SetInt ("playerLevel", 3);
		Start ();
		Run ("MainMenuGUI.OnTutorialButtonClick 0");
		Run ("back");
		Assert.False (TutorialGUI.instance.isActiveAndEnabled);
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);

		Run ("MainMenuGUI.OnShopButtonClick");
		Run ("BuyPowerUps.buyFlares");
		Run ("back");
		Assert.False (BuyPowerUps.instance.popupPanel.activeInHierarchy);
		Assert.True (GUIManager.instance.shopGUI.isActiveAndEnabled);
		Run ("MainMenuGUI.OnCoinsShopButtonClick shop");
		Run ("back");
		Assert.False (GUIManager.instance.coinshopGUI.isActiveAndEnabled);
		Assert.True (GUIManager.instance.shopGUI.isActiveAndEnabled);
		Assert.True (BuyPowerUps.instance.shopItemContainer.transform.GetChild (0).gameObject.activeSelf);
		Run ("back");
		Assert.False (GUIManager.instance.shopGUI.isActiveAndEnabled);
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);

		Run ("MainMenuGUI.OnPlayButtonClick");
		Run ("back");
		Assert.False (PreGameGUI.instance.isActiveAndEnabled);
		Assert.True (MainMenuGUI.instance.isActiveAndEnabled);

		Run ("MainMenuGUI.OnPlayButtonClick");
		Run ("PreGameGUI.OnPlayButtonClick");
		Run ("InGameGUI.OnTutorialButtonClick 1");
		Run ("back");
		Assert.False (TutorialGUI.instance.isActiveAndEnabled);
		Assert.False (PauseGUI.instance.isActiveAndEnabled);
		Assert.Equal (1, Time.timeScale);
		Assert.False (Engine.quit);
	}

	/// <summary>
	/// Losing focus outside play sets timeScale to 0 without opening the pause screen; focus back
	/// sets it to 1.
	/// </summary>
	[Fact]
	public void FocusBackOutsidePlayLetsTimeRunAgain ()
	{
		Start ();
		Run ("focus lost");
		Assert.Equal (0, Time.timeScale);
		Assert.False (PauseGUI.instance.isActiveAndEnabled);
		Run ("focus back");
		Assert.Equal (1, Time.timeScale);
	}

	/// <summary>
	/// One flare use takes 3 to 2, and a 20-second crash wins level 1; a restart shows level 2,
	/// high score 20, 1 game and 3 coins.
	/// </summary>
	[Fact]
	public void SavedProgressIsThereAfterASecondStart ()
	{
		PlayerPrefs.SetString ("flaresBought", "true");
		PlayerPrefs.SetInt ("fcount", 3);
		Start ();
		PlayStory ();
		Run ("InGameGUI.EnablePlaneFlaresScript");
		Fly (20);
		Run ("crash");
		Restart ();
		MainMenuGUI menu = MainMenuGUI.instance;
		Assert.Equal ("Level 2", menu.currentLevel.text);
		Assert.Equal ("High score: 20", menu.highscoreText.text);
		Assert.Equal ("Games played: 1", menu.gamesPlayedText.text);
		Assert.Equal ("3", menu.specialPointsText.text);
		Assert.Equal (2, PlayerManager.instance.flaresCount);
		Assert.Equal ("true", PlayerPrefs.GetString ("SoundStatus"));
	}
}

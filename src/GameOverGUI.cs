/*
 * Builds the end-of-round panel. On a win it announces the completed level, advances the player's
 * level once and lists anything that unlocks at that level. On a loss it lists each of the level's
 * objectives with a tick or cross and, for failed ones, the progress reached. Both outcomes then
 * credit a bonus of 15 percent of the score to the special points. The level number is cached in
 * cLevel by GetPlayerLevel and must be set before CheckWin uses it to index the per-level
 * objective arrays. Update keeps the score text current every frame, and the button handlers clear
 * the shared gameCompleted flag and mission counters before switching screens.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Scene component whose collaborators are assigned in the inspector; other scripts reach it
/// through the static instance. Mission rows pair missionsText and ObjTickObjects by index, so both
/// lists need as many entries as the most objectives a level can have active, up to five.
/// </summary>
public class GameOverGUI : MonoBehaviour {
	
	/// <summary>
	/// Assigned in Awake, so it refers to the most recently awakened panel if more than one exists.
	/// </summary>
	public static GameOverGUI instance;
    /// <summary>
    /// diamondText shows specialPoints, the total that RewardGemBonus adds to, so the bonus appears
    /// there on the next Update. WinLooseText is the win or loss title written by CheckWin.
    /// </summary>
    public Text scoreText,highScoreText, diamondText, WinLooseText, coinText;
	public Image coinImage;
    /// <summary>
    /// Row texts filled by ShowMissionsWithColors; row 0 is the top row, and rows are filled in
    /// objective order without gaps.
    /// </summary>
    public List<Text> missionsText;
	public Button GetCoinButton, playButton, retryButton;
	/// <summary>
	/// Tick images for the mission rows, matched to missionsText by index; each gets rightTick or
	/// wrongTick.
	/// </summary>
	public List<Image> ObjTickObjects;
	/// <summary>
	/// rightTick marks an achieved objective and wrongTick a failed one.
	/// </summary>
	public Sprite rightTick,wrongTick;
	public Color32 green,orange;
	public Button ShopItem1,ShopItem2,ShopItem3;
	public Text ShopItem1Text,ShopItem2Text,ShopItem3Text;
	/// <summary>
	/// Ad helper used for an interstitial when leaving the panel and for the rewarded video behind
	/// the free coins button.
	/// </summary>
	public UnityAdsScript unads;
	/// <summary>
	/// rewardText shows the bonus amount credited by RewardGemBonus; freeCoinsText is handed to the
	/// rewarded video call together with GetCoinButton.
	/// </summary>
	public Text freeCoinsText, rewardText;
	public GameObject TitleNoAdsButton;
	/// <summary>
	/// Slot 1 (unlockImage1 or unlockImagePlanes with unlockText1) is shared by the flares, plane
	/// and shield announcements; slot 2 (unlockImage2 with unlockText2) is used only by booster
	/// announcements.
	/// </summary>
	public Text newItemsUnlockedText,unlockText1, unlockText2;
	public Image NewItemsUnlockedBG, unlockImage1, unlockImage2, unlockImagePlanes;
    /// <summary>
    /// Each of these objects must carry a ShopItem component for its unlock level and a
    /// SpriteRenderer whose sprite is shown when it unlocks; UnlockShopItems checks them in order 2
    /// to 7.
    /// </summary>
    public GameObject shopItem2, shopItem3, shopItem4, shopItem5, shopItem6, shopItem7;
    /// <summary>
    /// Source of the flares, shield and booster unlock levels; the shield and booster arrays are
    /// read at indexes 0 to 4, so each needs at least five entries.
    /// </summary>
    public BuyPowerUps buyPowerUps;
	/// <summary>
	/// Indicator switched on whenever any unlock is announced and off by resetUnlockTextImages.
	/// </summary>
	public GameObject shopNotifier;
	/// <summary>
	/// Sprites placed into unlockImage1 or unlockImage2 for the matching power-up announcement.
	/// </summary>
	public Sprite shield, booster, flares;
	/// <summary>
	/// Level number cached by GetPlayerLevel. Objective lookups read index cLevel - 1, so level 1
	/// reads index 0 and the value must be at least 1 before ShowMissionsWithColors runs.
	/// </summary>
	private int cLevel;

    void Awake()
    {
		// Set in Awake so the reference exists before other components' Start methods run.
		instance = this;
    }

	// Use this for initialization
	void Start () {
		// Start runs only on the first enable of this object, so this initial hiding of rows and
		// unlock widgets happens once; later showings depend on the handlers hiding them again and
		// on CheckWin being called again.
		foreach (Image img in ObjTickObjects){
			img.gameObject.SetActive(false);
		}
		foreach (Text txt in missionsText){
			txt.gameObject.SetActive(false);
		}
		newItemsUnlockedText.gameObject.SetActive(false);
		unlockImage1.gameObject.SetActive(false);
		unlockImage2.gameObject.SetActive(false);
		unlockImagePlanes.gameObject.SetActive(false);
		unlockText1.gameObject.SetActive(false);
		unlockText2.gameObject.SetActive(false);
		NewItemsUnlockedBG.gameObject.SetActive(false);
		freeCoinsText.gameObject.SetActive(true);
		shopNotifier.SetActive(false);
		// A single space clears the previous reward text until RewardGemBonus fills it.
		rewardText.text = " ";
		// CheckWin runs after the hiding above so the rows and unlock widgets it activates stay
		// visible.
		CheckWin ();
		DisplayTitleNoAds ();
	}

	/// <summary>
	/// Hides the special points text and coin image only when the screen is exactly 1125 by 2436
	/// pixels; any other resolution leaves them as they are.
	/// </summary>
	private void SetupIPhoneX(){
		if(Screen.width == 1125 && Screen.height == 2436) {
			diamondText.gameObject.SetActive(false);
			coinImage.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The outcome comes from InGameGUI.instance.CheckWin; this method only lays out the panel for
	/// that outcome, and it can be called again from outside to refresh the panel.
	/// </summary>
	public void CheckWin(){
		if (InGameGUI.instance.CheckWin ()) {
			// The title joins the localized level prefix, the cached level number, a space and the
			// level-complete text; with cLevel 3 it reads prefix + "3 " + complete text.
			WinLooseText.text = LocalizationManager.MainMenuLevelTextString + cLevel.ToString () + " " + LocalizationManager.GameOverLevelCompleteTextString;
			// Channel values are divided by 255 because Color takes 0 to 1 floats; this is the
			// same colour used for achieved objective rows.
			WinLooseText.color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
			freeCoinsText.gameObject.SetActive(true);
			// A win offers Play, which moves on, and hides Retry; a loss does the reverse below.
			playButton.gameObject.SetActive (true);
			retryButton.gameObject.SetActive (false);
			// The gameCompleted guard makes the level increment happen only once per finished
			// game, even if CheckWin runs again while the panel is shown; every handler that
			// leaves the panel clears the flag so the next win can increment again.
			if (!MissionManager.instance.gameCompleted) {
				MissionManager.instance.IncrementPlayerLevelCount ();
				MissionManager.instance.gameCompleted = true;
			}
			// Runs after the increment, so unlock checks compare against the level that
			// IncrementPlayerLevelCount leaves in playerLevel.
			UnlockShopItems ();
		} else {

			WinLooseText.text = LocalizationManager.GameOverTextString;
			WinLooseText.color = Color.red;

			// freePlay is a string; only the exact value "false" lists the objectives, and any
			// other value shows just the title and buttons.
			if (MissionManager.instance.freePlay=="false") {
				ShowMissionsWithColors ();
			}
			else{
			}

			freeCoinsText.gameObject.SetActive(true);
			playButton.gameObject.SetActive (false);
			retryButton.gameObject.SetActive (true);
		}

		// Runs for both outcomes, and each call to CheckWin credits the bonus again.
		RewardGemBonus ();
	}

	/// <summary>
	/// Credits 15 percent of the current score to the special points and shows the same amount. The
	/// expression evaluates left to right, so score * 15 is computed before the division by 100; a
	/// score of 200 gives 3000 / 100 = 30.
	/// </summary>
	private void RewardGemBonus(){
		ScoreHandler.instance.increaseSpecialPoints (ScoreHandler.instance.score * 15 / 100);
		rewardText.text = (ScoreHandler.instance.score * 15 / 100).ToString ();
	}

	/// <summary>
	/// Announces what becomes available at the player's current level in four independent groups:
	/// flares, one plane, one shield stage and one booster stage. Several groups can match the same
	/// level; those writing slot 1 overwrite each other's caption in the order flares, plane,
	/// shield, while booster uses slot 2.
	/// </summary>
	private void UnlockShopItems()
	{
		// Flares unlock only on the exact level match, not on any later level.
		if (MissionManager.instance.playerLevel == buyPowerUps.flaresUnlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = flares;
			unlockText1.text = LocalizationManager.GameOverFlaresTextString;
			// Grants five flares, stores the count under "fcount" in PlayerPrefs, records flares
			// as bought through MissionManager, then reads that record back so the in-memory
			// flaresBought matches what was stored.
			PlayerManager.instance.flaresCount = 5;
			PlayerPrefs.SetInt("fcount",PlayerManager.instance.flaresCount);
			MissionManager.instance.SetFlaresPlayerPrefs("true");
			MissionManager.instance.flaresBought = MissionManager.instance.GetFlaresPlayerPrefs ();
			// The background panel is turned on by flares, plane and shield announcements; booster
			// announcements leave it to those.
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   // The plane checks are chained with else-if, so at most one plane is announced per level,
	   // the first of shopItem2 to shopItem7 whose unlock level matches.
	   if(MissionManager.instance.playerLevel == shopItem2.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			// The announcement image copies the item's SpriteRenderer sprite, and the caption
			// appends the item's GameObject name to the localized prefix.
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem2.gameObject.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem2.name ;
			// Marks the item unlocked on its ShopItem component; nothing in this method writes
			// that flag to PlayerPrefs.
			shopItem2.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   else if(MissionManager.instance.playerLevel == shopItem3.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem3.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem3.name;
			shopItem3.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   else if(MissionManager.instance.playerLevel == shopItem4.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem4.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem4.name;
			shopItem4.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   else if(MissionManager.instance.playerLevel == shopItem5.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem5.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem5.name;
			shopItem5.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   else if(MissionManager.instance.playerLevel == shopItem6.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem6.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem6.name;
			shopItem6.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}
	   else if(MissionManager.instance.playerLevel == shopItem7.GetComponent<ShopItem>().unlocksAtLevel)
		{
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImagePlanes.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImagePlanes.GetComponent<Image> ().sprite = shopItem7.GetComponent<SpriteRenderer>().sprite;
			unlockText1.text = LocalizationManager.GameOverNewPlanesAvailableTextString + shopItem7.name;
			shopItem7.GetComponent<ShopItem> ().unlocked1 = true;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}

		// Shield stages: array index 0 to 4 selects the stage 1 to 5 caption. Being else-if, only
		// the first matching index is shown if two entries hold the same level.
		if (MissionManager.instance.playerLevel == buyPowerUps.shieldUpgradesUnlocksAtLevel [0]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = shield;
			// This writes unlockText1 and unlockImage1, so on a level that also unlocks flares or
			// a plane the shield caption replaces theirs.
			unlockText1.text =LocalizationManager.GameOverUpgradeShieldStage1TextString;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.shieldUpgradesUnlocksAtLevel [1]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = shield;
			unlockText1.text =LocalizationManager.GameOverUpgradeShieldStage2TextString;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.shieldUpgradesUnlocksAtLevel [2]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = shield;
			unlockText1.text =LocalizationManager.GameOverUpgradeShieldStage3TextString;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.shieldUpgradesUnlocksAtLevel [3]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = shield;
			unlockText1.text =LocalizationManager.GameOverUpgradeShieldStage4TextString;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.shieldUpgradesUnlocksAtLevel [4]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage1.gameObject.SetActive(true);
			unlockText1.gameObject.SetActive(true);
			unlockImage1.GetComponent<Image> ().sprite = shield;
			unlockText1.text =LocalizationManager.GameOverUpgradeShieldStage5TextString;
			NewItemsUnlockedBG.gameObject.SetActive(true);
			shopNotifier.SetActive(true);
		}

		// Booster stages use the second slot, so they can appear alongside a flares, plane or
		// shield announcement in slot 1.
		if (MissionManager.instance.playerLevel == buyPowerUps.boosterUpgradeUnlocksAtLevel [0]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage2.gameObject.SetActive(true);
			unlockText2.gameObject.SetActive(true);
			unlockImage2.GetComponent<Image> ().sprite = booster;
			unlockText2.text = LocalizationManager.GameOverUpgradeBoostStage1TextString;
			// Unlike the other groups, booster announcements do not switch on NewItemsUnlockedBG
			// themselves.
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.boosterUpgradeUnlocksAtLevel [1]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage2.gameObject.SetActive(true);
			unlockText2.gameObject.SetActive(true);
			unlockImage2.GetComponent<Image> ().sprite = booster;
			unlockText2.text = LocalizationManager.GameOverUpgradeBoostStage2TextString;
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.boosterUpgradeUnlocksAtLevel [2]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage2.gameObject.SetActive(true);
			unlockText2.gameObject.SetActive(true);
			unlockImage2.GetComponent<Image> ().sprite = booster;
			unlockText2.text =LocalizationManager.GameOverUpgradeBoostStage3TextString;
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.boosterUpgradeUnlocksAtLevel [3]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage2.gameObject.SetActive(true);
			unlockText2.gameObject.SetActive(true);
			unlockImage2.GetComponent<Image> ().sprite = booster;
			unlockText2.text =LocalizationManager.GameOverUpgradeBoostStage4TextString;
			shopNotifier.SetActive(true);
		} else if (MissionManager.instance.playerLevel == buyPowerUps.boosterUpgradeUnlocksAtLevel [4]) {
			newItemsUnlockedText.gameObject.SetActive(true);
			unlockImage2.gameObject.SetActive(true);
			unlockText2.gameObject.SetActive(true);
			unlockImage2.GetComponent<Image> ().sprite = booster;
			unlockText2.text =LocalizationManager.GameOverUpgradeBoostStage5TextString;
			shopNotifier.SetActive(true);
		}
	}

	/// <summary>
	/// Hides every row and tick turned on by ShowMissionsWithColors; text, colours and sprites stay
	/// set but are overwritten the next time rows are shown.
	/// </summary>
	void hideMissionRows(){
		foreach (Image img in ObjTickObjects){
			img.gameObject.SetActive(false);
		}
		foreach (Text txt in missionsText){
			txt.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// GameManager.ads is a string: "false" shows the no-ads button, "true" hides it, and any other
	/// value leaves the button as it is.
	/// </summary>
	public void DisplayTitleNoAds(){
		if (GameManager.ads == "false") {
			TitleNoAdsButton.SetActive (true);
		} else if (GameManager.ads == "true") {
			TitleNoAdsButton.SetActive (false);
		}
	}

	// Update is called once per frame
	void Update () {
		// Prefixing string.Empty turns each number into text; running every frame means changes
		// such as the gem bonus appear without an explicit refresh.
		scoreText.text = string.Empty + ScoreHandler.instance.score;
		highScoreText.text = string.Empty + ScoreHandler.instance.highScore;
		diamondText.text = string.Empty + ScoreHandler.instance.specialPoints;
	}

	/// <summary>
	/// Lists the current level's objectives after a loss. Each of five objective kinds has a
	/// per-level string array indexed by cLevel - 1, where only the exact string "0" means the
	/// level has no objective of that kind. Active objectives are packed into rows in kind order,
	/// so each goes into the row whose index equals the number of earlier kinds that are active.
	/// Achieved objectives, taken from InGameGUI's Obj1C to Obj5C flags, show the target with
	/// rightTick; failed ones add progress in brackets with wrongTick.
	/// </summary>
	private void ShowMissionsWithColors(){
		// The time objective comes first, so when active it always takes row 0.
		if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] != "0") {
			if (InGameGUI.instance.Obj1C) {
				missionsText [0].gameObject.SetActive (true);
				missionsText [0].text = LocalizationManager.PreGameObjective1TextString1 + MissionManager.instance.missionsObjectives1Time [cLevel - 1] + LocalizationManager.PreGameObjective1TextString2;
				missionsText [0].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
				ObjTickObjects [0].gameObject.SetActive (true);
				ObjTickObjects [0].GetComponent<Image> ().sprite = rightTick;
			} else {
				missionsText [0].gameObject.SetActive (true);
				// The failed form appends the time survived in brackets, reusing the same closing
				// string after the number.
				missionsText [0].text = LocalizationManager.PreGameObjective1TextString1 + MissionManager.instance.missionsObjectives1Time [cLevel - 1] + LocalizationManager.PreGameObjective1TextString2 + " (" + MissionManager.instance.timeSurvived + LocalizationManager.PreGameObjective1TextString2 + ")";
				missionsText [0].color = Color.red;
				ObjTickObjects [0].gameObject.SetActive (true);
				ObjTickObjects [0].GetComponent<Image> ().sprite = wrongTick;
			}
		}
		// The power objective goes to row 0 when there is no time objective and to row 1
		// otherwise.
		if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "0") {
			if (InGameGUI.instance.Obj2C) {
				if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] == "0") {
					missionsText [0].gameObject.SetActive (true);
					// A target of exactly "1" takes a different closing string than any other
					// target; the comparison is on the string, so "01" would use the other form.
					if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "1") {
						missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text1String2;
					} else {
						missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text2String3;
					}
					missionsText [0].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = rightTick;
				} else {
					missionsText [1].gameObject.SetActive (true);
					if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "1") {
						missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text1String2;
					} else {
						missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text2String3;
					}
					missionsText [1].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = rightTick;
				}
			} else {
				if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] == "0") {
					missionsText [0].gameObject.SetActive (true);
					if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "1") {
						// Failed progress reads as collected over target, for example "(2/3"
						// followed by the closing string and ")", then a newline.
						missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text1String2 + " (" + MissionManager.instance.powersCollected+ "/" + MissionManager.instance.missionsObjectives2Power [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					} else {
						missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text2String3+ " (" + MissionManager.instance.powersCollected+ "/" + MissionManager.instance.missionsObjectives2Power [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					}
					missionsText [0].color = Color.red;
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = wrongTick;
				} else {
					missionsText [1].gameObject.SetActive (true);
					if (MissionManager.instance.missionsObjectives2Power [cLevel - 1] != "1") {
						missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text1String2 + " (" + MissionManager.instance.powersCollected+ "/" + MissionManager.instance.missionsObjectives2Power [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					} else {
						missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives2Power [cLevel - 1] + LocalizationManager.PreGameObjective2Text2String3+ " (" + MissionManager.instance.powersCollected+ "/" + MissionManager.instance.missionsObjectives2Power [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					}
					missionsText [1].color = Color.red;
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = wrongTick;
				}
			}
		}
		// The flares objective goes to row 0 when neither earlier kind is active, to row 1 when
		// exactly one is, and to row 2 when both are. The "||" test only needs one "0" because the
		// case with both at "0" is caught by the branch before it.
		if (MissionManager.instance.missionsObjectives3Flares[cLevel-1] != "0") {
			if (InGameGUI.instance.Obj3C) {
				if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power [cLevel - 1] == "0") {
					missionsText [0].gameObject.SetActive (true);
					missionsText [0].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+"\n";
					missionsText [0].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = rightTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" || MissionManager.instance.missionsObjectives2Power [cLevel - 1] == "0") {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+"\n";
					missionsText [1].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = rightTick;
				}else {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+"\n";
					missionsText [2].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = rightTick;
				}
			} else {
				if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] == "0" && MissionManager.instance.missionsObjectives2Power [cLevel - 1] == "0") {
					missionsText [0].gameObject.SetActive (true);
					// Progress counts missiles destroyed by flares against the level's flares
					// target.
					missionsText [0].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+ " (" + MissionManager.instance.missilesDestroyByFlares+ "/" + MissionManager.instance.missionsObjectives3Flares [cLevel - 1]+ ")\n";
					missionsText [0].color = Color.red;
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time [cLevel - 1] == "0" || MissionManager.instance.missionsObjectives2Power [cLevel - 1] == "0") {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+ " (" + MissionManager.instance.missilesDestroyByFlares+ "/" + MissionManager.instance.missionsObjectives3Flares [cLevel - 1]+ ")\n";
					missionsText [1].color = Color.red;
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = wrongTick;
				} else {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives3Flares[cLevel-1] +LocalizationManager.PreGameObjective3TextString2+ " (" + MissionManager.instance.missilesDestroyByFlares+ "/" + MissionManager.instance.missionsObjectives3Flares [cLevel - 1]+ ")\n";
					missionsText [2].color = Color.red;
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = wrongTick;
				}
			}
		}
		// The evades objective goes to the row equal to how many of the time, power and flares
		// objectives are active: none gives row 0, the three single cases give row 1, the three
		// pair cases give row 2, and all three active falls through to row 3. Example: time "0",
		// power "3", flares "0" matches a single case and uses row 1.
		if (MissionManager.instance.missionsObjectives4Evades[cLevel-1] != "0") {
			if (InGameGUI.instance.Obj4C) {
				if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0") {
					missionsText [0].gameObject.SetActive (true);
					// The evades text reuses the flares objective's opening string with its own
					// closing string.
					missionsText [0].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1] +LocalizationManager.PreGameObjective4TextString+"\n";
					missionsText [0].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = rightTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0")) {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1] +LocalizationManager.PreGameObjective4TextString+"\n";
					missionsText [1].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = rightTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0")) {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1] +LocalizationManager.PreGameObjective4TextString+"\n";
					missionsText [2].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = rightTick;
				}  else {
					missionsText [3].gameObject.SetActive (true);
					missionsText [3].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1]+LocalizationManager.PreGameObjective4TextString+"\n";
					missionsText [3].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [3].gameObject.SetActive (true);
					ObjTickObjects [3].GetComponent<Image> ().sprite = rightTick;
				}
			} else {
				if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0"&& MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0") {
					missionsText [0].gameObject.SetActive (true);
					// Progress counts missilesDestroyed against the evades target.
					missionsText [0].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1]+LocalizationManager.PreGameObjective4TextString+ " (" + MissionManager.instance.missilesDestroyed+ "/" + MissionManager.instance.missionsObjectives4Evades [cLevel - 1]+ ")\n";
					missionsText [0].color = Color.red;
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0")) {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1]+LocalizationManager.PreGameObjective4TextString+ " (" + MissionManager.instance.missilesDestroyed+ "/" + MissionManager.instance.missionsObjectives4Evades [cLevel - 1]+ ")\n";
					missionsText [1].color = Color.red;
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0")) {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1]+LocalizationManager.PreGameObjective4TextString+ " (" + MissionManager.instance.missilesDestroyed+ "/" + MissionManager.instance.missionsObjectives4Evades [cLevel - 1]+ ")\n";
					missionsText [2].color = Color.red;
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = wrongTick;
				}  else {
					missionsText [3].gameObject.SetActive (true);
					missionsText [3].text = LocalizationManager.PreGameObjective3TextString1 + MissionManager.instance.missionsObjectives4Evades[cLevel-1]+LocalizationManager.PreGameObjective4TextString+ " (" + MissionManager.instance.missilesDestroyed+ "/" + MissionManager.instance.missionsObjectives4Evades [cLevel - 1]+ ")\n";
					missionsText [3].color = Color.red;
					ObjTickObjects [3].gameObject.SetActive (true);
					ObjTickObjects [3].GetComponent<Image> ().sprite = wrongTick;
				}
			}
		}
		// The coin points objective follows the same rule over four earlier kinds: no active
		// earlier objective gives row 0, the four single cases give row 1, the six pair cases give
		// row 2, the four triple cases give row 3, and all four active falls through to row 4,
		// which needs a fifth entry in both row lists.
		if (MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1] != "0") {
			if (InGameGUI.instance.Obj5C) {
				if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0") {
					missionsText [0].gameObject.SetActive (true);
					// The coin text reuses the power objective's opening string with its own
					// closing string.
					missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1] +LocalizationManager.PreGameObjective5TextString+ "\n";
					missionsText [0].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = rightTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]== "0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]== "0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0"
					&& MissionManager.instance.missionsObjectives4Evades[cLevel-1]== "0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!= "0")) {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1] +LocalizationManager.PreGameObjective5TextString+"\n";
					missionsText [1].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = rightTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && (MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0") || (MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]== "0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]== "0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0"))) {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1] +LocalizationManager.PreGameObjective5TextString+"\n";
					missionsText [2].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = rightTick;
				}  else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0")) {
					missionsText [3].gameObject.SetActive (true);
					missionsText [3].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1] +LocalizationManager.PreGameObjective5TextString+"\n";
					missionsText [3].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [3].gameObject.SetActive (true);
					ObjTickObjects [3].GetComponent<Image> ().sprite = rightTick;
				}  else {
					missionsText [4].gameObject.SetActive (true);
					missionsText [4].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+"\n";
					missionsText [4].color = new Color (18f / 255f, 191f / 255f, 84f / 255f, 255f / 255f);
					ObjTickObjects [4].gameObject.SetActive (true);
					ObjTickObjects [4].GetComponent<Image> ().sprite = rightTick;
				}
			} else {
				if (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0") {
					missionsText [0].gameObject.SetActive (true);
					// Progress counts coinPointsCollected against the coin target, closed with the
					// same string used by the power objective's progress.
					missionsText [0].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+ " (" + MissionManager.instance.coinPointsCollected+ "/" + MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					missionsText [0].color = Color.red;
					ObjTickObjects [0].gameObject.SetActive (true);
					ObjTickObjects [0].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0"
					|| MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0")) {
					missionsText [1].gameObject.SetActive (true);
					missionsText [1].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+ " (" + MissionManager.instance.coinPointsCollected+ "/" + MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					missionsText [1].color = Color.red;
					ObjTickObjects [1].gameObject.SetActive (true);
					ObjTickObjects [1].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0"  && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1]== "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0")) {
					missionsText [2].gameObject.SetActive (true);
					missionsText [2].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+ " (" + MissionManager.instance.coinPointsCollected+ "/" + MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					missionsText [2].color = Color.red;
					ObjTickObjects [2].gameObject.SetActive (true);
					ObjTickObjects [2].GetComponent<Image> ().sprite = wrongTick;
				} else if (MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0"  && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]=="0" || (MissionManager.instance.missionsObjectives1Time[cLevel-1] == "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]== "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]!="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0" || MissionManager.instance.missionsObjectives1Time[cLevel-1] != "0" && MissionManager.instance.missionsObjectives2Power[cLevel-1]!= "0" && MissionManager.instance.missionsObjectives3Flares[cLevel-1]=="0" && MissionManager.instance.missionsObjectives4Evades[cLevel-1]!="0")) {
					missionsText [3].gameObject.SetActive (true);
					missionsText [3].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+ " (" + MissionManager.instance.coinPointsCollected+ "/" + MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					missionsText [3].color = Color.red;
					ObjTickObjects [3].gameObject.SetActive (true);
					ObjTickObjects [3].GetComponent<Image> ().sprite = wrongTick;
				}  else {
					missionsText [4].gameObject.SetActive (true);
					missionsText [4].text = LocalizationManager.PreGameObjective2Text1String1 + MissionManager.instance.missionsObjectives5CoinPoints[cLevel-1]+LocalizationManager.PreGameObjective5TextString+ " (" + MissionManager.instance.coinPointsCollected+ "/" + MissionManager.instance.missionsObjectives5CoinPoints [cLevel - 1]+ LocalizationManager.PreGameObjective2Text2String4+ ")\n";
					missionsText [4].color = Color.red;
					ObjTickObjects [4].gameObject.SetActive (true);
					ObjTickObjects [4].GetComponent<Image> ().sprite = wrongTick;
				}
			}
		}
	}

	/// <summary>
	/// Caches the level from MissionManager; call it before CheckWin so the win title and objective
	/// lookups use the current level.
	/// </summary>
	public void GetPlayerLevel(){
		cLevel = MissionManager.instance.GetPlayerLevel ();
	}

	/// <summary>
	/// Clears the completion flag and mission counters, then passes the button and free coins text
	/// to the rewarded video helper; the panel stays open and its rows stay visible.
	/// </summary>
	public void OnGetCoinButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound();
		MissionManager.instance.gameCompleted = false;
		MissionManager.instance.ResetAllMissionGoalsCount ();
		unads.GameOverRewardedVideo (GetCoinButton, freeCoinsText);
    }

	/// <summary>
	/// Leaves for the shop: counters are reset and rows, panel and unlock widgets are hidden before
	/// the interstitial and the shop screen are shown, and power-up items are refreshed last
	/// through BuyPowerUps' static instance.
	/// </summary>
	public void OnBallShopClick(){
		SoundsManager.instance.PlayMenuButtonSound();
		MissionManager.instance.ResetAllMissionGoalsCount ();
		hideMissionRows ();
		// Disabling this GameObject does not stop the running method, so the calls after it still
		// execute.
		Deactivate ();
		resetUnlockTextImages ();
		MissionManager.instance.gameCompleted = false;
		unads.ShowInterstitialAd();
    	GUIManager.instance.ShowShopGUI();
		BuyPowerUps.instance.SetPowerUpItems ();
	}

	/// <summary>
	/// Only plays the button sound; no mission or panel state is touched.
	/// </summary>
	public void OnRemoveAdsButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound();
	}

	/// <summary>
	/// Only plays the button sound; no mission or panel state is touched.
	/// </summary>
	public void OnRestorePurchaseButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound();
	}

	/// <summary>
	/// Clears rows, unlock widgets and mission progress but leaves the panel active and switches no
	/// screen.
	/// </summary>
	public void OnLeaderboardButtonClick()
	{
		SoundsManager.instance.PlayMenuButtonSound();
		MissionManager.instance.ResetAllMissionGoalsCount ();
		hideMissionRows ();
		resetUnlockTextImages (); 
		MissionManager.instance.gameCompleted = false;
	}
	

	/// <summary>
	/// Passes the menu string and the high score to ShareManager; the panel and its rows stay as
	/// they are.
	/// </summary>
	public void OnShareButtonClick(string menu){
		SoundsManager.instance.PlayMenuButtonSound();
		MissionManager.instance.gameCompleted = false;
		MissionManager.instance.ResetAllMissionGoalsCount ();
		ShareManager.instance.share (menu,ScoreHandler.instance.highScore);
	}
	

	/// <summary>
	/// Moves on after a win: state is reset and the panel hidden before the next screen is chosen.
	/// </summary>
	public void OnPlayButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound();
		MissionManager.instance.ResetAllMissionGoalsCount ();
		MissionManager.instance.gameCompleted = false;
		Deactivate ();
		hideMissionRows ();
		resetUnlockTextImages ();
		// Reloads freePlay from PlayerPrefs first, so the branch below uses the stored mode rather
		// than the value held during the round.
		MissionManager.instance.CheckPlayerPrefsForFreePlay ();
		unads.ShowInterstitialAd();
		if (MissionManager.instance.freePlay == "false") {
			GUIManager.instance.ShowPreGameGUI ();
			// The pre-game screen is shown first and then told to load the player level, which a
			// win has just advanced.
			PreGameGUI.instance.GetPlayerLevel ();
		} else {
			GUIManager.instance.ShowMainMenuGUI ();
		}
	}

	/// <summary>
	/// Restarts after a loss using freePlay as currently held, without reloading it from
	/// PlayerPrefs; the order of the resets matches the other leaving handlers.
	/// </summary>
	public void OnRetryButtonClick(){
		SoundsManager.instance.PlayMenuButtonSound();
		hideMissionRows ();
		resetUnlockTextImages ();
		Deactivate ();
		MissionManager.instance.gameCompleted = false;
		MissionManager.instance.ResetAllMissionGoalsCount ();
		unads.ShowInterstitialAd();
		if (MissionManager.instance.freePlay == "false") {
			GUIManager.instance.ShowPreGameGUI ();
		} else {
			GUIManager.instance.ShowMainMenuGUI ();
		}
		// showTips is called on the pre-game screen whichever screen was chosen above.
		PreGameGUI.instance.showTips ();
	}

	/// <summary>
	/// Turns off every widget UnlockShopItems can turn on, including the notifier; sprites and
	/// captions are left and get overwritten by the next announcement.
	/// </summary>
	private void resetUnlockTextImages()
	{
		unlockImage1.gameObject.SetActive(false);
		unlockText1.gameObject.SetActive(false);
		unlockImagePlanes.gameObject.SetActive(false);
		unlockImage2.gameObject.SetActive(false);
		unlockText2.gameObject.SetActive(false);
		newItemsUnlockedText.gameObject.SetActive(false);
		NewItemsUnlockedBG.gameObject.SetActive(false);
		shopNotifier.SetActive(false);
	}

    /// <summary>
    /// Returns to the main menu after resetting mission progress, hiding rows and unlock widgets,
    /// and deactivating the panel.
    /// </summary>
    public void OnMainMenuButtonClick()
    {
		SoundsManager.instance.PlayMenuButtonSound();
		hideMissionRows ();
		Deactivate ();
		resetUnlockTextImages ();
		MissionManager.instance.ResetAllMissionGoalsCount ();
		unads.ShowInterstitialAd();
		MissionManager.instance.gameCompleted = false;
    	GUIManager.instance.ShowMainMenuGUI();
    }

	/// <summary>
	/// Hides the whole panel; its children keep their own active states, which is why the handlers
	/// also call hideMissionRows and resetUnlockTextImages.
	/// </summary>
	public void Deactivate(){
		gameObject.SetActive (false);
	}
}

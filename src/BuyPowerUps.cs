/*
 * Runs the power-up shop, where flares are a capped consumable and shield and booster are bought
 * tier by tier. Start seeds missing PlayerPrefs keys, then SetPowerUpItems builds each button from
 * the player level, the saved tier index and the costs. The buy methods spend ScoreHandler special
 * points, write the bought value to Plane.instance and PlayerPrefs, advance the saved tier and
 * recolour the tier dots. When points run short, a popup replaces the item list. Tier indexes live
 * both in fields and in PlayerPrefs, and the Get methods reload the field from PlayerPrefs on each
 * call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class BuyPowerUps : MonoBehaviour
{
	/// <summary>
	/// MissionManager player level at or above which flares can be bought; below it, the button
	/// shows this level as the unlock requirement.
	/// </summary>
	public int flaresUnlocksAtLevel = 10;
	public int shieldUnlocksAtLevel = 3;
	public int boosterUnlocksAtLevel = 3;


		/// <summary>
		/// Set in Awake; other scripts reach the shop through it, such as the Escape handler
		/// closing the popup.
		/// </summary>
		public static BuyPowerUps instance;
		public int flareCost = 10;
		public Text  unlockFlareText, unlockShieldText, unlockBoosterText;
		public Image coinImageFlare, coinImageShield, coinImageBooster;
		/// <summary>
		/// Player level needed for each shield tier, indexed by shieldIndex, so entries 0 to 4 must
		/// exist.
		/// </summary>
		public List<int> shieldUpgradesUnlocksAtLevel;
		public List<int> boosterUpgradeUnlocksAtLevel;


		public Button flare, shield, booster;
		public Text multiplierFlareText;
		/// <summary>
		/// Flares added per purchase, loaded from the fmultiplier key, which defaults to 1.
		/// </summary>
		int fmultiplier;
		public int flaresMaxLimit = 5;
		int fmultiplierLimit = 1;

		public Text multiplierShieldText, multiplierBoosterText;
		int smultiplier, bmultiplier;
		int smultiplierLimit = 21;
		int bmultiplierLimit = 21;

		/// <summary>
		/// Tier of the next shield and booster purchase, 0 to 4 once saved; the same index picks
		/// the cost, the unlock level and the timer value.
		/// </summary>
		int shieldIndex = 0, boosterIndex = 0;
		/// <summary>
		/// Set only when the tier dots reach the last tier; SetPowerUpItems then hides the price
		/// and disables the button.
		/// </summary>
		private bool shieldCompletelyUpgraded = false, boosterCompletelyUpgraded = false;

		public List<int> shieldCost;
		public List<int> boosterCost;

		public Text flareButtonText, shieldButtonText, boosterButtonText;

		/// <summary>
		/// Loaded from the smultiplier and bmultiplier keys by SetPowerUpItems and returned as they
		/// are by the timer getters.
		/// </summary>
		private int shieldTimer = 7, boosterTimer = 7;
		public int shieldTimerIncremental = 3, boosterTimerIncremental = 3;

		public Text rotationAngleText, speedMultiplierText;

		/// <summary>
		/// Five dots each; a dot is only ever switched to blue or red here, never back to gray.
		/// </summary>
		public List<Image> shieldUpgradeDots, boosterUpgradeDots;
		public Sprite grayDotImage, blueDotImage, redDotImage;
		/// <summary>
		/// Seconds granted per tier, shared by shield and booster. Buying tier i sets the plane's
		/// timer to entry i, and the dots find the tier by matching the plane's timer against these
		/// entries, so two equal entries would resolve to the earlier one.
		/// </summary>
		public List<int> speedBoosterTimerIncreUpgradeIconsImage;
		/// <summary>
		/// On a failed purchase popupPanel replaces shopItemContainer; ClosePopupPanel swaps them
		/// back.
		/// </summary>
		public GameObject popupPanel, shopItemContainer;

		void Awake ()
		{
				// Assigned in Awake so that other scripts' Start methods can already use instance.
				instance = this;
		}

		// Use this for initialization
		void Start ()
		{
				// Keys are seeded before SetPowerUpItems reads them.
				PlayerPrefsChecker ();
				SetPowerUpItems ();
		}

		// Update is called once per frame
		void Update ()
		{
		}

		public void SetPowerUpItems ()
		{
				// Reloads indexes and timers from PlayerPrefs, so a change saved by a purchase
				// shows on the next call.
				shieldIndex = GetShieldIndex ();
				boosterIndex = GetBoosterIndex ();
				shieldTimer = GetSMultiplier ();
				boosterTimer = GetBMultiplier ();
				// Shows the flare count against the cap, e.g. 3 of 5 as 3/5.
				multiplierFlareText.text = PlayerManager.instance.flaresCount.ToString () + "/" + flaresMaxLimit.ToString ();
				multiplierShieldText.text = shieldTimer + LocalizationManager.ShopShieldTimeTextString;
				multiplierBoosterText.text = boosterTimer + LocalizationManager.ShopBoostTimeTextString;

				//check shield and flares unlock
				if (MissionManager.instance.playerLevel >= flaresUnlocksAtLevel) {
						MissionManager.instance.flaresUnlocked = true;
						flare.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
						flare.GetComponentInChildren<Text> ().text = LocalizationManager.ShopFlaresBuyTextString;
						coinImageFlare.gameObject.SetActive (true);
						unlockFlareText.text = flareCost.ToString ();
						// A count above the cap, e.g. 6 with a cap of 5, is cut back to 5 and the
						// button is disabled.
						if (PlayerManager.instance.flaresCount >= flaresMaxLimit) {
								PlayerManager.instance.flaresCount = flaresMaxLimit;
								flare.interactable = false;
						} else {
								flare.interactable = true;
						}
						multiplierFlareText.text = PlayerManager.instance.flaresCount.ToString () + "/" + flaresMaxLimit;
				} else {
						flare.interactable = false;
						flare.GetComponentInChildren<Text> ().color = new Color (1, 1, 1, 1);
						flare.GetComponentInChildren<Text> ().text = LocalizationManager.ShopRightLockedString;
						coinImageFlare.gameObject.SetActive (false);
						unlockFlareText.text = LocalizationManager.ShopTopGreyUnlockTextString + flaresUnlocksAtLevel.ToString ();
				}


				// The dots go first: they set the fully upgraded flag read below.
				SetupShieldUpgradeImages ();
				// The shield unlock is judged per tier: the level is compared with the entry for
				// the current saved index, so each tier can stay locked until the player levels
				// up. The timer text shows the entry for that index, which is what the next
				// purchase grants.
				if (MissionManager.instance.playerLevel >= shieldUpgradesUnlocksAtLevel [GetShieldIndex ()]) {
						MissionManager.instance.shieldUnlocked = true;
						shield.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
						shield.GetComponentInChildren<Text> ().text = LocalizationManager.ShopShieldUpgradeTextString;
						multiplierShieldText.text = speedBoosterTimerIncreUpgradeIconsImage [GetShieldIndex ()] + LocalizationManager.ShopShieldTimeTextString;
						coinImageShield.gameObject.SetActive (true);
						unlockShieldText.text = shieldCost [shieldIndex].ToString ();
						// At the last tier the price and coin icon are hidden, leaving only the
						// timer text.
						if (shieldCompletelyUpgraded) {
								shield.interactable = false;
								coinImageShield.gameObject.SetActive (false);
								unlockShieldText.text = string.Empty;
						} else {
								shield.interactable = true;
						} 

				} else {
						// When locked, the caption shows the level needed, taken from the same
						// per-tier list.
						shield.interactable = false;
						shield.GetComponentInChildren<Text> ().color = new Color (1, 1, 1, 1);
						shield.GetComponentInChildren<Text> ().text = LocalizationManager.ShopRightLockedString;
						multiplierShieldText.text = speedBoosterTimerIncreUpgradeIconsImage [GetShieldIndex ()] + LocalizationManager.ShopShieldTimeTextString;
						coinImageShield.gameObject.SetActive (false);
						unlockShieldText.text = LocalizationManager.ShopTopGreyUnlockTextString + shieldUpgradesUnlocksAtLevel [GetShieldIndex ()];
				}

				// Booster follows the same steps as shield, with its own dots, flag, costs and
				// unlock levels.
				SetupBoosterUpgradeImages ();
				if (MissionManager.instance.playerLevel >= boosterUpgradeUnlocksAtLevel [GetBoosterIndex ()]) {
						MissionManager.instance.boosterUnlocked = true;
						booster.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
						booster.GetComponentInChildren<Text> ().text = LocalizationManager.ShopBoostUpgradeTextString;
						multiplierBoosterText.text = speedBoosterTimerIncreUpgradeIconsImage [GetBoosterIndex ()] + LocalizationManager.ShopBoostTimeTextString;
						coinImageBooster.gameObject.SetActive (true);
						unlockBoosterText.text = boosterCost [boosterIndex].ToString ();
						if (boosterCompletelyUpgraded) {
								booster.interactable = false;
								coinImageBooster.gameObject.SetActive (false);
								unlockBoosterText.text = string.Empty;
						} else {
								booster.interactable = true;
						} 

				} else {
						booster.interactable = false;
						booster.GetComponentInChildren<Text> ().color = new Color (1, 1, 1, 1);
						booster.GetComponentInChildren<Text> ().text = LocalizationManager.ShopRightLockedString;
						multiplierBoosterText.text = speedBoosterTimerIncreUpgradeIconsImage [GetBoosterIndex ()] + LocalizationManager.ShopBoostTimeTextString;
						coinImageBooster.gameObject.SetActive (false);
						unlockBoosterText.text = LocalizationManager.ShopTopGreyUnlockTextString + boosterUpgradeUnlocksAtLevel [GetBoosterIndex ()];
				}
		}


		/// <summary>
		/// Writes a default for each missing key and loads every key into its field: fmultiplier
		/// gets 1, the indexes get 0, and the timer keys get the list entry at the index field as
		/// it stands at that moment. The indexes themselves are loaded from PlayerPrefs only
		/// afterwards.
		/// </summary>
		public void PlayerPrefsChecker ()
		{
				if (PlayerPrefs.HasKey ("fmultiplier")) {
						fmultiplier = PlayerPrefs.GetInt ("fmultiplier");
				} else {
						PlayerPrefs.SetInt ("fmultiplier", 1);
						fmultiplier = PlayerPrefs.GetInt ("fmultiplier");
				}

				if (PlayerPrefs.HasKey ("smultiplier")) {

						smultiplier = PlayerPrefs.GetInt ("smultiplier");
				} else {
						PlayerPrefs.SetInt ("smultiplier", speedBoosterTimerIncreUpgradeIconsImage [shieldIndex]);
						smultiplier = PlayerPrefs.GetInt ("smultiplier");
				}

				if (PlayerPrefs.HasKey ("bmultiplier")) {
						bmultiplier = PlayerPrefs.GetInt ("bmultiplier");
				} else {
						PlayerPrefs.SetInt ("bmultiplier", speedBoosterTimerIncreUpgradeIconsImage [boosterIndex]);
						bmultiplier = PlayerPrefs.GetInt ("bmultiplier");
				}

				if (PlayerPrefs.HasKey ("shieldIndex")) {
						shieldIndex = PlayerPrefs.GetInt ("shieldIndex");
				} else {
						PlayerPrefs.SetInt ("shieldIndex", 0);
						shieldIndex = PlayerPrefs.GetInt ("shieldIndex");
				}

				if (PlayerPrefs.HasKey ("boosterIndex")) {
						boosterIndex = PlayerPrefs.GetInt ("boosterIndex");
				} else {
						PlayerPrefs.SetInt ("boosterIndex", 0);
						boosterIndex = PlayerPrefs.GetInt ("boosterIndex");
				}

		}

		/// <summary>
		/// Returns the value cached by the last SetPowerUpItems call, without reading PlayerPrefs.
		/// </summary>
		public int GetShieldTimer ()
		{
				return shieldTimer;
		}

		public int GetBoosterTimer ()
		{
				return boosterTimer;
		}

		//=======================FLARES Multiplier============================
		public int GetFMultiplier ()
		{
				// Re-reads PlayerPrefs on each call; a missing key reads as 0.
				fmultiplier = PlayerPrefs.GetInt ("fmultiplier");
				return fmultiplier;
		}

		/// <summary>
		/// Stores the value, then reads it back so the field matches what was saved; the shield,
		/// booster and index setters below do the same.
		/// </summary>
		void SetFMultiplier (int fmul)
		{
				PlayerPrefs.SetInt ("fmultiplier", fmul);
				fmultiplier = GetFMultiplier ();
		}


		//=======================SHIELD Multiplier============================
		public int GetSMultiplier ()
		{
				smultiplier = PlayerPrefs.GetInt ("smultiplier");
				return smultiplier;
		}

		void SetSMultiplier (int smul)
		{
				PlayerPrefs.SetInt ("smultiplier", smul);
				smultiplier = GetSMultiplier ();
		}

		//=======================BOOSTER Multiplier============================
		public int GetBMultiplier ()
		{
				bmultiplier = PlayerPrefs.GetInt ("bmultiplier");
				return bmultiplier;
		}

		void SetBMultiplier (int bmul)
		{
				PlayerPrefs.SetInt ("bmultiplier", bmul);
				bmultiplier = GetBMultiplier ();
		}

		//=======================SHIELD INDEX====================================
		public int GetShieldIndex ()
		{
				// The field is overwritten from PlayerPrefs each time, so a value set only in
				// memory is lost on the next call.
				shieldIndex = PlayerPrefs.GetInt ("shieldIndex");
				return shieldIndex;
		}

		void SetShieldIndex (int index)
		{
				PlayerPrefs.SetInt ("shieldIndex", index);
				shieldIndex = GetShieldIndex ();
		}


		//=======================BOOSTER INDEX====================================
		public int GetBoosterIndex ()
		{
				boosterIndex = PlayerPrefs.GetInt ("boosterIndex");
				return boosterIndex;
		}

		void SetBoosterIndex (int index)
		{
				PlayerPrefs.SetInt ("boosterIndex", index);
				boosterIndex = GetBoosterIndex ();
		}

		void UpdateFlaresTextColor ()
		{
				// Red when the cost is at or above the balance, e.g. a cost of 10 with 10 points;
				// otherwise the same green used for unlocked captions.
				if (flareCost >= ScoreHandler.instance.specialPoints) {
						flare.GetComponentInChildren<Text> ().color = Color.red;
				} else {
						flare.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
				}
		}

		void UpdateShieldTextColor ()
		{
				// Same rule as flares, using the cost of the current shield tier.
				if (shieldCost [shieldIndex] >= ScoreHandler.instance.specialPoints) {
						shield.GetComponentInChildren<Text> ().color = Color.red;
				} else {
						shield.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
				}
		}

		void UpdateBoosterTextColor ()
		{
				if (boosterCost [boosterIndex] >= ScoreHandler.instance.specialPoints) {
						booster.GetComponentInChildren<Text> ().color = Color.red;
				} else {
						booster.GetComponentInChildren<Text> ().color = new Color (109 / 255f, 212 / 255f, 78 / 255f, 1);
				}
		}

		public void buyFlares ()
		{
				// Fails, and opens the popup, when points are short or the count is already at the
				// cap.
				if (flareCost <= ScoreHandler.instance.specialPoints && PlayerManager.instance.flaresCount < flaresMaxLimit) {
						
								// Adds the saved multiplier; a sum past the cap is cut back below,
								// e.g. 4 plus 2 with a cap of 5 ends at 5.
								PlayerManager.instance.flaresCount += GetFMultiplier ();
								PlayerPrefs.SetInt ("fcount", PlayerManager.instance.flaresCount);
								// The mission flag is a string and is flipped and saved only on
								// the first purchase.
								if (MissionManager.instance.flaresBought == "false") {
										MissionManager.instance.flaresBought = "true";
										MissionManager.instance.SetFlaresPlayerPrefs (MissionManager.instance.flaresBought);
								}
								ScoreHandler.instance.removeSpecialPoints(flareCost);
		 
						
				} else {
						popupPanel.SetActive (true);
						shopItemContainer.SetActive (false);
				}

				// Runs after success and failure alike, so the button state and count text are
				// always refreshed.
				if (PlayerManager.instance.flaresCount >= flaresMaxLimit) {
						PlayerManager.instance.flaresCount = flaresMaxLimit;
						flare.interactable = false;
				} else {
						flare.interactable = true;
				}
				multiplierFlareText.text = PlayerManager.instance.flaresCount.ToString () + "/" + flaresMaxLimit.ToString ();
		}

		public void ClosePopupPanel(){
				// Undoes the failure branch of the buy methods.
				popupPanel.SetActive (false);
				shopItemContainer.SetActive (true);
		}

		public void buyShield ()
		{
				// A purchase needs enough points and a level at or above the current tier's
				// requirement. With too few points the popup opens; with too low a level nothing
				// happens.
				if (shieldCost [shieldIndex] <= ScoreHandler.instance.specialPoints) {
						if (MissionManager.instance.playerLevel >= shieldUpgradesUnlocksAtLevel [shieldIndex]) {
								// The plane gets the timer value of the tier being bought, and it
								// is saved under scount before the points are taken.
								Plane.instance.InvulnerabilityBonusTime = speedBoosterTimerIncreUpgradeIconsImage [shieldIndex];

								PlayerPrefs.SetInt ("scount", (int)Plane.instance.InvulnerabilityBonusTime);
								if (MissionManager.instance.shieldBought == "false") {
										MissionManager.instance.shieldBought = "true";
										MissionManager.instance.SetShieldPlayerPrefs (MissionManager.instance.shieldBought);
								}
								ScoreHandler.instance.removeSpecialPoints(shieldCost [shieldIndex]);
								// The index moves to the next tier; buying tier 4 makes it 5,
								// which marks the shield as complete.
								if (shieldIndex >= 5) {
										shieldIndex = 4;
								} else {
										shieldIndex++;
								}

								Debug.Log ("SI " + shieldIndex);
								// At 5 the button is hidden and the text shows the last tier's
								// value, entry 4.
								if (shieldIndex >= 5) {
										multiplierShieldText.text = speedBoosterTimerIncreUpgradeIconsImage [shieldIndex - 1] + LocalizationManager.ShopShieldTimeTextString;
										shield.interactable = false;
										shield.gameObject.SetActive (false);
										coinImageShield.gameObject.SetActive (false);
										unlockShieldText.text = string.Empty;
								} else {
										multiplierShieldText.text = speedBoosterTimerIncreUpgradeIconsImage [shieldIndex] + LocalizationManager.ShopShieldTimeTextString;
										unlockShieldText.text = shieldCost [shieldIndex].ToString ();
								}
								// The saved index is held at 4 so later reads stay inside the
								// five-entry lists; e.g. after buying tier 4 the field goes to 5,
								// then is saved as 4.
								if (shieldIndex == 5) {
										shieldIndex = 4;
										SetShieldIndex (shieldIndex);
								} else {
										SetShieldIndex (shieldIndex);
								}

								// Dots are recoloured from the plane's new timer;
								// LockNextShieldUpgrade then disables the button if the next tier
								// needs a higher level.
								SetupShieldUpgradeImages ();
								LockNextShieldUpgrade ();
						} else {
						}
				} else {
						popupPanel.SetActive (true);
						shopItemContainer.SetActive (false);
				}
		}

		void LockNextShieldUpgrade ()
		{
				// Only locks; SetPowerUpItems enables the button again once the level is reached.
				if (MissionManager.instance.playerLevel < shieldUpgradesUnlocksAtLevel [shieldIndex]) {
						shield.interactable = false;
						coinImageShield.gameObject.SetActive (false);
						unlockShieldText.text = LocalizationManager.ShopTopGreyUnlockTextString + shieldUpgradesUnlocksAtLevel [shieldIndex];
				}
		}

		void SetupShieldUpgradeImages ()
		{
				// Lights dots 0 to i, where i is the first entry equal to the plane's bonus time,
				// e.g. a time equal to entry 2 lights three dots. No match changes nothing, and
				// only entry 4 sets the completed flag.
				if (Plane.instance.InvulnerabilityBonusTime == speedBoosterTimerIncreUpgradeIconsImage [0]) {
						shieldUpgradeDots [0].sprite = blueDotImage;
				} else if (Plane.instance.InvulnerabilityBonusTime == speedBoosterTimerIncreUpgradeIconsImage [1]) {
						shieldUpgradeDots [0].sprite = blueDotImage;
						shieldUpgradeDots [1].sprite = blueDotImage;
				} else if (Plane.instance.InvulnerabilityBonusTime == speedBoosterTimerIncreUpgradeIconsImage [2]) {
						shieldUpgradeDots [0].sprite = blueDotImage;
						shieldUpgradeDots [1].sprite = blueDotImage;
						shieldUpgradeDots [2].sprite = blueDotImage;
				} else if (Plane.instance.InvulnerabilityBonusTime == speedBoosterTimerIncreUpgradeIconsImage [3]) {
						shieldUpgradeDots [0].sprite = blueDotImage;
						shieldUpgradeDots [1].sprite = blueDotImage;
						shieldUpgradeDots [2].sprite = blueDotImage;
						shieldUpgradeDots [3].sprite = blueDotImage;
				} else if (Plane.instance.InvulnerabilityBonusTime == speedBoosterTimerIncreUpgradeIconsImage [4]) {
						shieldUpgradeDots [0].sprite = blueDotImage;
						shieldUpgradeDots [1].sprite = blueDotImage;
						shieldUpgradeDots [2].sprite = blueDotImage;
						shieldUpgradeDots [3].sprite = blueDotImage;
						shieldUpgradeDots [4].sprite = blueDotImage;
						shieldCompletelyUpgraded = true;
				}
		}

		public void buyBooster ()
		{
				// Same steps as buyShield, writing the booster timer to the plane and saving it
				// under bcount.
				if (boosterCost [boosterIndex] <= ScoreHandler.instance.specialPoints) {
						if (MissionManager.instance.playerLevel >= boosterUpgradeUnlocksAtLevel [boosterIndex]) {
								Plane.instance.SpeedIncreaseTimer = speedBoosterTimerIncreUpgradeIconsImage [boosterIndex];

								PlayerPrefs.SetInt ("bcount", (int)Plane.instance.SpeedIncreaseTimer);
								if (MissionManager.instance.boosterBought == "false") {
										MissionManager.instance.boosterBought = "true";
										MissionManager.instance.SetBoosterPlayerPrefs (MissionManager.instance.boosterBought);
								}
								ScoreHandler.instance.removeSpecialPoints(boosterCost [boosterIndex]);
								if (boosterIndex >= 5) {
										boosterIndex = 4;
								} else {
										boosterIndex++; 

								}

								Debug.Log ("SI " + boosterIndex);
								// At 5 the booster button is hidden; the index is then saved as 4.
								if (boosterIndex >= 5) {
										multiplierBoosterText.text = speedBoosterTimerIncreUpgradeIconsImage [boosterIndex - 1] + LocalizationManager.ShopBoostTimeTextString;
										booster.interactable = false;
										booster.gameObject.SetActive (false);
										coinImageBooster.gameObject.SetActive (false);
										unlockBoosterText.text = string.Empty;
								} else {
										multiplierBoosterText.text = speedBoosterTimerIncreUpgradeIconsImage [boosterIndex] + LocalizationManager.ShopBoostTimeTextString;
										unlockBoosterText.text = boosterCost [boosterIndex].ToString ();
								}


								if (boosterIndex == 5) {
										boosterIndex = 4;
										SetBoosterIndex (boosterIndex);
								} else {
										SetBoosterIndex (boosterIndex);
								}
								SetupBoosterUpgradeImages ();
								LockNextBoosterUpgrade ();
						} else {
						}
				} else {
						popupPanel.SetActive (true);
						shopItemContainer.SetActive (false);
				}
		}

		void LockNextBoosterUpgrade ()
		{
				// Locks the booster button and shows the needed level when the next tier is out of
				// reach.
				if (MissionManager.instance.playerLevel < boosterUpgradeUnlocksAtLevel [boosterIndex]) {
						booster.interactable = false;
						coinImageBooster.gameObject.SetActive (false);
						unlockBoosterText.text = LocalizationManager.ShopTopGreyUnlockTextString + boosterUpgradeUnlocksAtLevel [boosterIndex];
				}
		}

		void SetupBoosterUpgradeImages ()
		{
				// Red dots are counted like the shield's blue ones, from the plane's speed
				// increase timer.
				if (Plane.instance.SpeedIncreaseTimer == speedBoosterTimerIncreUpgradeIconsImage [0]) {
						boosterUpgradeDots [0].sprite = redDotImage;
				} else if (Plane.instance.SpeedIncreaseTimer == speedBoosterTimerIncreUpgradeIconsImage [1]) {
						boosterUpgradeDots [0].sprite = redDotImage;
						boosterUpgradeDots [1].sprite = redDotImage;
				} else if (Plane.instance.SpeedIncreaseTimer == speedBoosterTimerIncreUpgradeIconsImage [2]) {
						boosterUpgradeDots [0].sprite = redDotImage;
						boosterUpgradeDots [1].sprite = redDotImage;
						boosterUpgradeDots [2].sprite = redDotImage;
				} else if (Plane.instance.SpeedIncreaseTimer == speedBoosterTimerIncreUpgradeIconsImage [3]) {
						boosterUpgradeDots [0].sprite = redDotImage;
						boosterUpgradeDots [1].sprite = redDotImage;
						boosterUpgradeDots [2].sprite = redDotImage;
						boosterUpgradeDots [3].sprite = redDotImage;
				} else if (Plane.instance.SpeedIncreaseTimer == speedBoosterTimerIncreUpgradeIconsImage [4]) {
						boosterUpgradeDots [0].sprite = redDotImage;
						boosterUpgradeDots [1].sprite = redDotImage;
						boosterUpgradeDots [2].sprite = redDotImage;
						boosterUpgradeDots [3].sprite = redDotImage;
						boosterUpgradeDots [4].sprite = redDotImage;
						boosterCompletelyUpgraded = true;
				}
		}
}

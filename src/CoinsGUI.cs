/*
 * Drives the coin screen: Awake publishes a static instance for other scripts, and Update copies
 * ScoreHandler's special points into a label every frame. The home button goes back to whichever
 * menu MissionManager recorded, then hides this object. Shop code fills the five coin titles and
 * prices through the two setters.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CoinsGUI : MonoBehaviour
{

	/// <summary>
	/// Assigned in Awake, so it stays null until this object has awoken.
	/// </summary>
	public static CoinsGUI instance;

	public Text specialPointsText;
	public Image coinImage;
	public Button TitleNoAdsButton;

	public List<Text> shopItemTitle;
	public List<Text> shopItemPrice;
	public GameObject shopItemContainer;
	public GridLayoutGroup panel;

	public Button backButton;
	public Button panelbackButton;

	void Awake()
	{
		instance = this;
	}
	// Use this for initialization
	void Start()
	{

	}

	void SetupIPhoneX()
	{
		// Only an exact 1125 by 2436 screen matches; any other size leaves every position
		// unchanged.
		if ((Screen.width == 1125) && (Screen.height == 2436))
		{
			// anchoredPosition returns a struct copy, so y is edited on a local and written back.
			Vector2 specialPointsTextTemp = specialPointsText.rectTransform.anchoredPosition;
			specialPointsTextTemp.y = -50f;
			specialPointsText.rectTransform.anchoredPosition = specialPointsTextTemp;

			Vector2 coinImageTemp = coinImage.rectTransform.anchoredPosition;
			coinImageTemp.y = -40f;
			coinImage.rectTransform.anchoredPosition = coinImageTemp;

			Vector2 backButtonTemp = backButton.GetComponent<RectTransform>().anchoredPosition;
			backButtonTemp.y = -38.5f;
			backButton.GetComponent<RectTransform>().anchoredPosition = backButtonTemp;

			Vector2 panelbackButtonTemp = panelbackButton.GetComponent<RectTransform>().anchoredPosition;
			panelbackButtonTemp.y = -38.5f;
			panelbackButton.GetComponent<RectTransform>().anchoredPosition = panelbackButtonTemp;

		}
	}

	// Update is called once per frame
	void Update()
	{
		// Rewritten every frame, whether or not the score changed.
		specialPointsText.text = ScoreHandler.instance.specialPoints.ToString();
	}

	public void onHomeButtonClick()
	{
		SoundsManager.instance.PlayMenuButtonSound();
		// Any value other than "main" or "shop" skips both branches and only hides this screen.
		if (MissionManager.instance.previousMenu == "main")
		{
			GUIManager.instance.ShowMainMenuGUI();
			Plane.instance.gameObject.SetActive(true);
		}
		else if (MissionManager.instance.previousMenu == "shop")
		{
			GUIManager.instance.ShowShopGUI();
			BuyPowerUps.instance.PlayerPrefsChecker();
			BuyPowerUps.instance.SetPowerUpItems();

			// Only the container's first child is reactivated; an empty container makes GetChild
			// throw.
			GameObject powerUp = shopItemContainer.transform.GetChild(0).gameObject;
			powerUp.SetActive(true);
		}
		Deactivate();
	}

	public void Deactivate()
	{
		gameObject.SetActive(false);
	}

	public void DisplayTitleNoAds()
	{
		// The flag is a string, so a value other than "true" or "false" leaves interactable as it
		// was.
		if (GameManager.ads == "false") {
			TitleNoAdsButton.interactable = true;
		} else if (GameManager.ads == "true") {
			TitleNoAdsButton.interactable = false;
		}
	}

	/// <summary>
	/// The list needs at least five entries or indexing throws; the same holds for the price
	/// setter.
	/// </summary>
	public void SetShopCoinsData (string coins0, string coins1, string coins2, string coins3, string coins4) {
		shopItemTitle [0].text = coins0; 
		shopItemTitle [1].text = coins1; 
		shopItemTitle [2].text = coins2; 
		shopItemTitle [3].text = coins3; 
		shopItemTitle [4].text = coins4; 
	}

	public void SetShopCoinsCostData (string coins0, string coins1, string coins2, string coins3, string coins4) {
		shopItemPrice [0].text = coins0; 
		shopItemPrice [1].text = coins1; 
		shopItemPrice [2].text = coins2; 
		shopItemPrice [3].text = coins3; 
		shopItemPrice [4].text = coins4; 
	}
}

using UnityEngine;

/// <summary>
/// The power-up shop screen; BuyPowerUps fills its items.
/// </summary>
public class ShopGUI : MonoBehaviour {

	public void OnBackButtonClick () {
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		GUIManager.instance.ShowMainMenuGUI ();
	}
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The player's flares and the HUD's flare button; MainMenuGUI loads the count from "fcount".
/// </summary>
public class PlayerManager : MonoBehaviour {

	public static PlayerManager instance;
	public int flaresCount;
	public Button FlareButton;
	public Text flareCountText;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Uses one flare if any is left; the button hides when the last one is gone.
	/// </summary>
	public void DeployFlares () {
		if (flaresCount > 0) {
			flaresCount--;
			PlayerPrefs.SetInt ("fcount", flaresCount);
			flareCountText.text = flaresCount.ToString ();
			if (flaresCount == 0) {
				FlareButton.gameObject.SetActive (false);
			}
		}
	}
}

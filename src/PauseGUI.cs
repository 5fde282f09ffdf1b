using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pause screen over the game; closing it lets time run again.
/// </summary>
public class PauseGUI : MonoBehaviour {

	public static PauseGUI instance;
	public Image soundImage;
	public Sprite soundEnabledImage;
	public Sprite soundDisabledImage;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Shows the saved sound setting, as the main menu restored it.
	/// </summary>
	public void SoundImage () {
		if (MainMenuGUI.soundStatus == "true") {
			soundImage.sprite = soundEnabledImage;
		} else {
			soundImage.sprite = soundDisabledImage;
		}
	}

	public void OnCloseButtonClick () {
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Pre-mission screen: the level to play and a tip; its play button starts the story round.
/// </summary>
public class PreGameGUI : MonoBehaviour {

	public static PreGameGUI instance;
	public Text levelText;
	public Text tipText;
	public List<string> tips;
	private int tipIndex;

	void Awake () {
		instance = this;
	}

	public void GetPlayerLevel () {
		levelText.text = LocalizationManager.MainMenuLevelTextString + MissionManager.instance.GetPlayerLevel ().ToString ();
	}

	/// <summary>
	/// Shows the next tip of the list, from the first again after the last.
	/// </summary>
	public void showTips () {
		tipText.text = tips [tipIndex];
		tipIndex = (tipIndex + 1) % tips.Count;
	}

	public void OnPlayButtonClick () {
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		GameManager.instance.StartGame (true, true);
	}

	public void OnHomeButtonClick () {
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
		GUIManager.instance.ShowMainMenuGUI ();
	}
}

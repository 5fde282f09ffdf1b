using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Tutorial pages shown over the screen it was opened from.
/// </summary>
public class TutorialGUI : MonoBehaviour {

	public static TutorialGUI instance;
	/// <summary>
	/// The screen that opened it, as its button passes it.
	/// </summary>
	public int menuType;
	public List<GameObject> pages;

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// Back to the first page.
	/// </summary>
	public void ResetTutorial () {
		for (int i = 0; i < pages.Count; i++) {
			pages [i].SetActive (i == 0);
		}
	}

	public void OnCloseButtonClick () {
		SoundsManager.instance.PlayMenuButtonSound ();
		gameObject.SetActive (false);
	}
}

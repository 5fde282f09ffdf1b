using UnityEngine;

/// <summary>
/// Plays the menu click.
/// </summary>
public class SoundsManager : MonoBehaviour {

	public static SoundsManager instance;
	public AudioSource menuButtonSound;

	void Awake () {
		instance = this;
	}

	public void PlayMenuButtonSound () {
		menuButtonSound.Play ();
	}
}

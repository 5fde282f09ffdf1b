using UnityEngine;

/// <summary>
/// Hands a share text to the platform's share sheet.
/// </summary>
public class ShareManager : MonoBehaviour {

	public static ShareManager instance;
	public string mainMenuShareText = "Fly with me and dodge the missiles!";
	/// <summary>
	/// {0} is the score shared.
	/// </summary>
	public string scoreShareText = "I survived {0} seconds dodging missiles. Can you beat it?";

	void Awake () {
		instance = this;
	}

	/// <summary>
	/// The main menu ("main") shares an invitation; any other menu shares the score it passes.
	/// </summary>
	public void share (string menu, int score) {
		if (menu == "main") {
			ShareSheet.Share (mainMenuShareText);
		} else {
			ShareSheet.Share (string.Format (scoreShareText, score));
		}
	}
}

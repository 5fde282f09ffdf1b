using UnityEngine;

/// <summary>
/// Seconds of the current round; it runs only in the game state, on scaled time, so a pause stops it.
/// </summary>
public class Timer : MonoBehaviour {

	public static Timer instance;
	public float timer;

	void Awake () {
		instance = this;
	}

	void Update () {
		if (GameManager.instance.gameState == GameManager.GameState.game) {
			timer += Time.deltaTime;
		}
	}

	/// <summary>
	/// "#00:00" gives minutes:seconds of whole seconds, e.g. 75.5 as "01:15".
	/// </summary>
	public static string FloatToTime (float toConvert, string format) {
		if (format == "#00:00") {
			return string.Format ("{0:00}:{1:00}", (int)toConvert / 60, (int)toConvert % 60);
		}
		return toConvert.ToString (format);
	}
}

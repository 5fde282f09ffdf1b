using UnityEngine;

/// <summary>
/// The round's score, the high score, the number of games and the coins (specialPoints); all but
/// the score are saved.
/// </summary>
public class ScoreHandler : MonoBehaviour {

	public static ScoreHandler instance;
	/// <summary>
	/// Whole seconds survived in the round.
	/// </summary>
	public int score;
	public int highScore;
	public int numberOfGames;
	public int specialPoints;

	void Awake () {
		instance = this;
		highScore = PlayerPrefs.GetInt ("highScore");
		numberOfGames = PlayerPrefs.GetInt ("numberOfGames");
		specialPoints = PlayerPrefs.GetInt ("specialPoints");
	}

	/// <summary>
	/// A round has ended after the given seconds: it counts as a game and may beat the high score.
	/// </summary>
	public void RecordRound (int seconds) {
		score = seconds;
		numberOfGames++;
		if (score > highScore) {
			highScore = score;
		}
		PlayerPrefs.SetInt ("highScore", highScore);
		PlayerPrefs.SetInt ("numberOfGames", numberOfGames);
	}

	public void increaseSpecialPoints (int points) {
		specialPoints += points;
		PlayerPrefs.SetInt ("specialPoints", specialPoints);
	}

	public void removeSpecialPoints (int points) {
		specialPoints -= points;
		PlayerPrefs.SetInt ("specialPoints", specialPoints);
	}
}

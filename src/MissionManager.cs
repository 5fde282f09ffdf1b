using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The player's level and the mission table, the round's mission counts, free play and the
/// bought or unlocked power-ups. Saved values are the strings "true" and "false".
/// </summary>
public class MissionManager : MonoBehaviour {

	public static MissionManager instance;
	public int playerLevel;
	public string freePlay = "false";
	public string flaresBought = "false";
	public string shieldBought = "false";
	public string boosterBought = "false";
	public bool flaresUnlocked, shieldUnlocked, boosterUnlocked;
	/// <summary>
	/// Set once a won round has raised the level, so the level rises once per round.
	/// </summary>
	public bool gameCompleted;
	/// <summary>
	/// The menu the coin shop returns to: "main" or "shop".
	/// </summary>
	public string previousMenu;

	public int timeSurvived, powersCollected, missilesDestroyByFlares, missilesDestroyed, coinPointsCollected;

	/// <summary>
	/// One entry per level, indexed level - 1; "0" means the objective is not set for that level.
	/// </summary>
	public List<string> missionsObjectives1Time;
	public List<string> missionsObjectives2Power;
	public List<string> missionsObjectives3Flares;
	public List<string> missionsObjectives4Evades;
	public List<string> missionsObjectives5CoinPoints;

	void Awake () {
		instance = this;
		GetPlayerLevel ();
		CheckPlayerPrefsForFreePlay ();
		flaresBought = GetFlaresPlayerPrefs ();
		shieldBought = PlayerPrefs.GetString ("shieldBought", "false");
		boosterBought = PlayerPrefs.GetString ("boosterBought", "false");
	}

	public int GetPlayerLevel () {
		playerLevel = PlayerPrefs.GetInt ("playerLevel", 1);
		return playerLevel;
	}

	/// <summary>
	/// Passing the last level of the mission table turns free play on.
	/// </summary>
	public void IncrementPlayerLevelCount () {
		playerLevel = GetPlayerLevel () + 1;
		PlayerPrefs.SetInt ("playerLevel", playerLevel);
		if (playerLevel > missionsObjectives1Time.Count) {
			freePlay = "true";
			PlayerPrefs.SetString ("freePlay", freePlay);
		}
	}

	public void CheckPlayerPrefsForFreePlay () {
		freePlay = PlayerPrefs.GetString ("freePlay", "false");
	}

	public string GetFlaresPlayerPrefs () {
		return PlayerPrefs.GetString ("flaresBought", "false");
	}

	public void SetFlaresPlayerPrefs (string bought) {
		PlayerPrefs.SetString ("flaresBought", bought);
	}

	public void SetShieldPlayerPrefs (string bought) {
		PlayerPrefs.SetString ("shieldBought", bought);
	}

	public void SetBoosterPlayerPrefs (string bought) {
		PlayerPrefs.SetString ("boosterBought", bought);
	}

	public void ResetAllMissionGoalsCount () {
		timeSurvived = 0;
		powersCollected = 0;
		missilesDestroyByFlares = 0;
		missilesDestroyed = 0;
		coinPointsCollected = 0;
	}
}

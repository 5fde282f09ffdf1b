using UnityEngine;

/// <summary>
/// The player's plane. The shield and booster times are bought in the shop, which saves them under
/// "scount" and "bcount".
/// </summary>
public class Plane : MonoBehaviour {

	public static Plane instance;
	public float InvulnerabilityBonusTime;
	public float SpeedIncreaseTimer;

	void Awake () {
		instance = this;
		InvulnerabilityBonusTime = PlayerPrefs.GetInt ("scount");
		SpeedIncreaseTimer = PlayerPrefs.GetInt ("bcount");
	}
}

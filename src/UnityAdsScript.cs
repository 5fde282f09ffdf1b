using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

/// <summary>
/// Interstitials between screens, unless ads were removed, and the game-over rewarded video.
/// </summary>
public class UnityAdsScript : MonoBehaviour {

	public string interstitialPlacementId = "video";
	public string rewardedPlacementId = "rewardedVideo";
	public int rewardAmount = 25;

	public void ShowInterstitialAd () {
		if (GameManager.ads == "true") {
			return;
		}
		Advertisement.Show (interstitialPlacementId);
	}

	/// <summary>
	/// Only a video watched to its end grants the coins; the button is then disabled.
	/// </summary>
	public void GameOverRewardedVideo (Button button, Text text) {
		ShowOptions options = new ShowOptions ();
		options.resultCallback = result => {
			if (result == ShowResult.Finished) {
				ScoreHandler.instance.increaseSpecialPoints (rewardAmount);
				button.interactable = false;
				text.text = "+" + rewardAmount + " coins";
			}
		};
		Advertisement.Show (rewardedPlacementId, options);
	}
}

/*
 * Turns each Escape key press into the matching on-screen action. It reads gm's game state and
 * which GUIManager panels are active, then calls that panel's own close, back or home handler; an
 * open tutorial is closed first, and the main menu quits the application. It also stops time when
 * the application loses focus, opening the pause screen mid-game, and restores time on refocus
 * everywhere except during play.
 */
using UnityEngine;

public class BackHomeManager : MonoBehaviour
{
		/// <summary>
		/// Mirrors the last focus change: true while the application is out of focus.
		/// </summary>
		private bool isGamePaused = false;
		public GameManager gm;
		public GameObject notEnoughCoinsShopPopup;

		// Use this for initialization
		void Start ()
		{
		}

		// Update is called once per frame
		void Update ()
		{

				if (Input.GetKeyDown (KeyCode.Escape)) {
						Debug.Log ("Escape was pressed");

						// The tutorial is checked first so that Escape closes it instead of
						// falling through to the intro branch below, which can quit the
						// application.
						if (gm.gameState == GameManager.GameState.intro && gm.GetComponent<GUIManager> ().tutorialGUI.isActiveAndEnabled) {
								gm.GetComponent<GUIManager> ().tutorialGUI.OnCloseButtonClick ();
						} else {
								if (gm.gameState == GameManager.GameState.intro || gm.gameState == GameManager.GameState.pregame || gm.gameState == GameManager.GameState.gameover) {
										// The shop counts as open only when neither the pregame
										// panel nor the coin shop is showing over it. Escape then
										// closes the not-enough-coins popup if it is shown, or
										// else leaves the shop, and the return skips every branch
										// below.
										if (gm.GetComponent<GUIManager> ().shopGUI.isActiveAndEnabled && !gm.GetComponent<GUIManager> ().preGameGUI.isActiveAndEnabled && !gm.GetComponent<GUIManager> ().coinshopGUI.isActiveAndEnabled) {
												Debug.Log ("in shop");
												if (!notEnoughCoinsShopPopup.activeInHierarchy) {
														gm.GetComponent<GUIManager> ().shopGUI.OnBackButtonClick ();
												} else if (notEnoughCoinsShopPopup.activeInHierarchy) {
														BuyPowerUps.instance.ClosePopupPanel ();
												}
												return;
										}
								}

								if (gm.GetComponent<GUIManager> ().coinshopGUI.isActiveAndEnabled) {
										Debug.Log ("Home clicked from coins back button");
										gm.GetComponent<GUIManager> ().coinshopGUI.onHomeButtonClick ();
								} else if (gm.gameState == GameManager.GameState.pregame && gm.GetComponent<GUIManager> ().preGameGUI.isActiveAndEnabled) {
										Debug.Log ("Home clicked from pregame back button");
										gm.GetComponent<GUIManager> ().preGameGUI.OnHomeButtonClick ();

								} else if (gm.gameState == GameManager.GameState.game && gm.GetComponent<GUIManager> ().inGameGUI.isActiveAndEnabled) {
										// Time.timeScale serves as the pause flag: at 0 Escape
										// resumes, and at 1 it pauses, unless the tutorial is
										// open, in which case it is closed instead. Any other
										// scale matches no branch.
										if (Time.timeScale == 0 && !gm.GetComponent<GUIManager> ().tutorialGUI.isActiveAndEnabled) {
												gm.GetComponent<GUIManager> ().pauseGUI.OnCloseButtonClick ();
										} else if (Time.timeScale == 1 && !gm.GetComponent<GUIManager> ().tutorialGUI.isActiveAndEnabled) {
												gm.GetComponent<GUIManager> ().inGameGUI.OnPauseButtonClick ();
										} else if (Time.timeScale == 0 && gm.GetComponent<GUIManager> ().tutorialGUI.isActiveAndEnabled) {
												gm.GetComponent<GUIManager> ().tutorialGUI.OnCloseButtonClick ();
										} else if (Time.timeScale == 1 && gm.GetComponent<GUIManager> ().tutorialGUI.isActiveAndEnabled) {
												gm.GetComponent<GUIManager> ().tutorialGUI.OnCloseButtonClick ();
										}

								} else if (gm.gameState == GameManager.GameState.gameover && gm.GetComponent<GUIManager> ().gameOverGUI.isActiveAndEnabled) {
										gm.GetComponent<GUIManager> ().gameOverGUI.OnMainMenuButtonClick ();

								} else if (gm.gameState == GameManager.GameState.intro && gm.GetComponent<GUIManager> ().mainMenuGUI.isActiveAndEnabled) {
										Application.Quit ();
								} 
						}


				}
		}

		void OnApplicationFocus (bool hasFocus)
		{
				isGamePaused = !hasFocus;
				if (isGamePaused) {
						Time.timeScale = 0;
						// Losing focus mid-game also opens the pause screen, unless the tutorial
						// is showing.
						if (gm.gameState == GameManager.GameState.game && gm.GetComponent<GUIManager>().inGameGUI.isActiveAndEnabled && !gm.GetComponent<GUIManager>().tutorialGUI.isActiveAndEnabled) {
								gm.GetComponent<GUIManager> ().inGameGUI.OnPauseButtonClick ();
						}
				} else if (!isGamePaused) {
						// During play, time stays at 0 after refocus so the player resumes from
						// the pause screen.
						if (gm.gameState == GameManager.GameState.game) {

						} else {
								Time.timeScale = 1;
						}
				}
		}

		void FocusResume ()
		{
		}

		void FocusPause ()
		{
		}

}

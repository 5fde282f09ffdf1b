/*
 * Holds the English strings that the screens join with live numbers. Each is a public static field
 * read by name, so no instance of the class is needed. Many are fragments rather than sentences
 * and carry their own leading or trailing spaces, which the joined text depends on.
 */
using UnityEngine;

/// <summary>
/// The texts the screens show, in English.
/// </summary>
public class LocalizationManager : MonoBehaviour {

	/// <summary>
	/// Prefixes: "High score: " with 42 gives "High score: 42", and "Level " with 4 gives "Level
	/// 4".
	/// </summary>
	public static string MainMenuHighScoreTextString = "High score: ";
	public static string MainMenuLevelTextString = "Level ";

	/// <summary>
	/// The in-game notice shows these after a leading space, as " Objective complete: time
	/// survived".
	/// </summary>
	public static string InGameObjective1TextString = "Objective complete: time survived";
	public static string InGameObjective2Text1String = "Objective complete: power-ups collected";
	/// <summary>
	/// Used when a level needs a single power-up, as level 3 does.
	/// </summary>
	public static string InGameObjective2Text2String = "Objective complete: power-up collected";
	public static string InGameObjective3TextString = "Objective complete: missiles destroyed with flares";
	public static string InGameObjective4TextString = "Objective complete: missiles evaded";
	public static string InGameObjective5TextString = "Objective complete: coins collected";

	/// <summary>
	/// Joined around the target and the progress, e.g. "Collect " + 3 + " power-ups" and then "(1/3
	/// collected)" on the game-over row; objective 4 has no lead-in of its own, and its row reads
	/// "Destroy 5 missiles by evading them (2/5)".
	/// </summary>
	public static string PreGameObjective1TextString1 = "Survive ";
	public static string PreGameObjective1TextString2 = " seconds";
	public static string PreGameObjective2Text1String1 = "Collect ";
	public static string PreGameObjective2Text1String2 = " power-ups";
	public static string PreGameObjective2Text2String3 = " power-up";
	public static string PreGameObjective2Text2String4 = " collected";
	public static string PreGameObjective3TextString1 = "Destroy ";
	public static string PreGameObjective3TextString2 = " missiles with flares";
	public static string PreGameObjective4TextString = " missiles by evading them";
	public static string PreGameObjective5TextString = " coins";

	public static string GameOverTextString = "Game over";
	/// <summary>
	/// Appended after the level text, giving "Level 1 complete".
	/// </summary>
	public static string GameOverLevelCompleteTextString = "complete";
	public static string GameOverFlaresTextString = "Flares unlocked: 5 flares added";
	public static string GameOverNewPlanesAvailableTextString = "New plane available: ";
	public static string GameOverUpgradeShieldStage1TextString = "Shield upgrade 1 unlocked";
	public static string GameOverUpgradeShieldStage2TextString = "Shield upgrade 2 unlocked";
	public static string GameOverUpgradeShieldStage3TextString = "Shield upgrade 3 unlocked";
	public static string GameOverUpgradeShieldStage4TextString = "Shield upgrade 4 unlocked";
	public static string GameOverUpgradeShieldStage5TextString = "Shield upgrade 5 unlocked";
	public static string GameOverUpgradeBoostStage1TextString = "Booster upgrade 1 unlocked";
	public static string GameOverUpgradeBoostStage2TextString = "Booster upgrade 2 unlocked";
	public static string GameOverUpgradeBoostStage3TextString = "Booster upgrade 3 unlocked";
	public static string GameOverUpgradeBoostStage4TextString = "Booster upgrade 4 unlocked";
	public static string GameOverUpgradeBoostStage5TextString = "Booster upgrade 5 unlocked";

	public static string ShopFlaresBuyTextString = "Buy";
	public static string ShopShieldUpgradeTextString = "Upgrade";
	public static string ShopBoostUpgradeTextString = "Upgrade";
	public static string ShopShieldTimeTextString = " sec";
	public static string ShopBoostTimeTextString = " sec";
	public static string ShopRightLockedString = "Locked";
	/// <summary>
	/// Followed by the level number, e.g. "Unlocks at level 5" for the second booster step.
	/// </summary>
	public static string ShopTopGreyUnlockTextString = "Unlocks at level ";
}

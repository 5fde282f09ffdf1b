// The host's input: typed commands stand for what Unity turns into script calls (taps on buttons,
// the back key, focus changes) and for what flight raises (pick-ups, missiles, the crash).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Commands
{
	public const string Help = "commands: <Screen>.<Handler> [argument] | back | focus lost | focus back | frames N | powerup | coin | evade | flare-hit | crash | store SetShopCoinsData a b c d e | store SetShopCoinsCostData a b c d e | store DisplayTitleNoAds | show";

	/// <summary>Handlers that buttons of another screen call too: the shop's coin button opens the coin shop.</summary>
	static readonly Dictionary<string, string> alsoOn = new Dictionary<string, string> {
		{ "MainMenuGUI.OnCoinsShopButtonClick", "ShopGUI" }
	};

	/// <summary>The button or panel of handlers that can be out of reach on a showing screen: a hidden or
	/// disabled button cannot be tapped.</summary>
	static readonly Dictionary<string, Func<Component>> buttons = new Dictionary<string, Func<Component>> {
		{ "BuyPowerUps.buyFlares", () => BuyPowerUps.instance.flare },
		{ "BuyPowerUps.buyShield", () => BuyPowerUps.instance.shield },
		{ "BuyPowerUps.buyBooster", () => BuyPowerUps.instance.booster },
		{ "BuyPowerUps.ClosePopupPanel", () => BuyPowerUps.instance.popupPanel.transform },
		{ "InGameGUI.EnablePlaneFlaresScript", () => PlayerManager.instance.FlareButton },
		{ "GameOverGUI.OnGetCoinButtonClick", () => GUIManager.instance.gameOverGUI.GetCoinButton },
		{ "GameOverGUI.OnPlayButtonClick", () => GUIManager.instance.gameOverGUI.playButton },
		{ "GameOverGUI.OnRetryButtonClick", () => GUIManager.instance.gameOverGUI.retryButton }
	};

	/// <summary>Runs one command and the frame after it; returns what it printed.</summary>
	public static string Run (string line)
	{
		string[] words = line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return string.Empty;
		}
		string refused = Do (words);
		if (refused != null) {
			return refused + "\n";
		}
		if (words [0] != "show" && words [0] != "frames") {
			Engine.Frame ();
		}
		return Status ();
	}

	/// <summary>Does the command; returns what to print in place of the status (a refusal, or what show
	/// shows), or null.</summary>
	static string Do (string[] words)
	{
		MissionManager missions = MissionManager.instance;
		bool flying = GameManager.instance.gameState == GameManager.GameState.game && Time.timeScale > 0;
		if (Array.IndexOf (new[] { "powerup", "coin", "evade", "flare-hit", "crash" }, words [0]) >= 0 && !flying) {
			return "no plane is flying";
		}
		switch (words [0]) {
		case "back":
			Engine.PressKey (KeyCode.Escape);
			return null;
		case "focus":
			Engine.Focus (words.Length > 1 && words [1] == "back");
			return null;
		case "frames":
			int frames = 1;
			if (words.Length > 1 && !int.TryParse (words [1], out frames)) {
				return "frames takes a number";
			}
			for (; frames > 0 && !Engine.quit; frames--) {
				Engine.Frame ();
			}
			return null;
		case "show":
			return Show ();
		case "store":
			return Send (GUIManager.instance.coinshopGUI, words.Skip (1).ToArray ());
		case "powerup":
			missions.powersCollected++;
			return null;
		case "coin":
			missions.coinPointsCollected++;
			ScoreHandler.instance.increaseSpecialPoints (1);
			return null;
		case "evade":
			missions.missilesDestroyed++;
			return null;
		case "flare-hit":
			missions.missilesDestroyByFlares++;
			return null;
		case "crash":
			GameManager.instance.GameOver ();
			return null;
		}
		return words [0].Contains ('.') ? Tap (words) : "unknown command: " + words [0] + "\n" + Help;
	}

	/// <summary>A tap on a button whose handler is Screen.Method; a hidden screen's buttons cannot be tapped.</summary>
	static string Tap (string[] words)
	{
		string[] handler = words [0].Split ('.');
		MonoBehaviour screen = Screens ().FirstOrDefault (s => s.GetType ().Name == handler [0]);
		if (screen == null) {
			return "no such screen: " + handler [0];
		}
		bool showing = screen.isActiveAndEnabled;
		if (alsoOn.TryGetValue (words [0], out string other)) {
			showing |= Screens ().Any (s => s.GetType ().Name == other && s.isActiveAndEnabled);
		}
		if (!showing) {
			return handler [0] + " is not showing: its buttons cannot be tapped";
		}
		Component button = buttons.TryGetValue (words [0], out Func<Component> find) ? find () : null;
		if (button != null && (!button.gameObject.activeInHierarchy || (button as Button)?.interactable == false)) {
			return button.gameObject.name + " is hidden or disabled: it cannot be tapped";
		}
		return Send (screen, new[] { handler [1] }.Concat (words.Skip (1)).ToArray ());
	}

	/// <summary>Calls a public method with its arguments, converted to the types it takes.</summary>
	static string Send (MonoBehaviour target, string[] words)
	{
		MethodInfo method = words.Length == 0 ? null : target.GetType ().GetMethod (words [0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
		if (method == null) {
			return "no such handler: " + target.GetType ().Name + "." + (words.Length == 0 ? string.Empty : words [0]);
		}
		ParameterInfo[] parameters = method.GetParameters ();
		if (parameters.Length != words.Length - 1) {
			return method.Name + " takes " + parameters.Length + " argument(s)";
		}
		object[] args = new object[parameters.Length];
		for (int i = 0; i < args.Length; i++) {
			if (parameters [i].ParameterType == typeof (int) && !int.TryParse (words [i + 1], out int number)) {
				return method.Name + " takes a number";
			}
			args [i] = Convert.ChangeType (words [i + 1], parameters [i].ParameterType);
		}
		Engine.Send (target, method.Name, args);
		return null;
	}

	static IEnumerable<MonoBehaviour> Screens ()
	{
		GUIManager gui = GUIManager.instance;
		return new MonoBehaviour[] { gui.mainMenuGUI, gui.shopGUI, BuyPowerUps.instance, gui.preGameGUI, gui.coinshopGUI, gui.inGameGUI, gui.pauseGUI, gui.gameOverGUI, gui.tutorialGUI };
	}

	/// <summary>The screens showing; the power-up shop shares the shop's object.</summary>
	static IEnumerable<MonoBehaviour> Showing ()
	{
		return Screens ().Where (s => s.isActiveAndEnabled && s.GetType () != typeof (BuyPowerUps));
	}

	/// <summary>The game state, the time scale, the screens showing and what the code printed.</summary>
	public static string Status ()
	{
		IEnumerable<string> showing = Showing ().Select (s => s.gameObject.name);
		string status = "[" + GameManager.instance.gameState + " | time " + Time.timeScale + " | " + string.Join (", ", showing) + "]\n";
		foreach (string line in Engine.TakeLog ()) {
			status += "  " + line + "\n";
		}
		return status;
	}

	/// <summary>Prints each showing screen's visible texts, buttons, and the images whose sprite the code
	/// has changed from the scene's own.</summary>
	static string Show ()
	{
		string shown = string.Empty;
		foreach (MonoBehaviour screen in Showing ()) {
			shown += screen.gameObject.name + "\n";
			foreach (GameObject part in Engine.objects.Where (o => o.activeInHierarchy && Under (o.transform, screen.transform))) {
				Text text = part.GetComponent<Text> ();
				Image image = part.GetComponent<Image> ();
				Button button = part.GetComponent<Button> ();
				if (image != null && image.sprite.name != part.name) {
					shown += "  " + part.name + " (image " + image.sprite.name + ")\n";
				}
				if (button != null) {
					shown += "  [" + part.name + ": " + part.GetComponentInChildren<Text> ().text + "]" + (button.interactable ? string.Empty : " (disabled)") + "\n";
				} else if (text != null && text.enabled && text.text.Trim () != string.Empty && part.transform.parent.GetComponent<Button> () == null) {
					shown += "  " + part.name + ": " + text.text.Trim () + "\n";
				}
			}
		}
		return shown;
	}

	static bool Under (Transform part, Transform screen)
	{
		return part.parent != null && (part.parent == screen || Under (part.parent, screen));
	}
}

// The engine's part of a start: loads scene 0 and takes the player's typed commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Every command except show ends by running frames through SceneManager.Frame, so scripts react
/// before the next line is read.
/// </summary>
public static class Host
{
	public const string Help = "commands: click NAME, key Escape, key Delete, wait SECONDS, show";

	/// <summary>
	/// The builders are registered first, because LoadLevel goes through SceneManager.LoadScene by
	/// index.
	/// </summary>
	public static void Start ()
	{
		Scenes.Register ();
		Application.LoadLevel (0);
		SceneManager.Frame ();
		SceneManager.Frame ();
	}

	// Runs one command; returns what it has to say, or null.
	public static string Run (string line)
	{
		// Splitting at the first space only keeps names whole: "click Coins Yes" gives the command
		// "click" and the argument "Coins Yes".
		string[] words = line.Trim ().Split (' ', 2);
		string arg = words.Length > 1 ? words [1].Trim () : "";
		switch (words [0]) {
		case "":
			return null;
		case "click":
			return Click (arg);
		case "key":
			// TryParse also accepts numbers such as "7", which fall outside the enum; IsDefined
			// turns those away.
			if (!Enum.TryParse (arg, out KeyCode key) || !Enum.IsDefined (key))
				return "keys: Escape, Delete";
			// The key is held for one frame only, so Input.GetKey sees it once.
			Input.held.Add (key);
			SceneManager.Frame ();
			Input.held.Remove (key);
			return null;
		case "wait":
			if (!float.TryParse (arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				return "wait takes seconds, such as wait 0.5";
			// The frame count is seconds divided by the step, rounded: a ratio of 2.4 runs two
			// frames, and zero or negative input runs none.
			for (int i = (int)Math.Round (seconds / SceneManager.step); i > 0; i--)
				SceneManager.Frame ();
			return null;
		case "show":
			return Show ();
		default:
			return Help;
		}
	}

	// A tap: only an active, interactable button takes it; then one frame runs.
	static string Click (string name)
	{
		// Only the first object with that name is tried, even if it is hidden and a later object
		// with the same name is shown.
		GameObject target = SceneManager.All ().FirstOrDefault (g => g.name == name);
		Button button = target == null ? null : target.GetComponent<Button> ();
		if (target == null)
			return "there is no " + name + " here";
		if (!target.activeInHierarchy)
			return name + " is not shown";
		if (button == null)
			return name + " is not a button";
		if (!button.interactable)
			return name + " can't be clicked now";
		// Handlers such as BtnCLickEvent find the tapped cell through this selection, so it has to
		// be set before the call.
		EventSystem.current.currentSelectedGameObject = target;
		button.onClick?.Invoke ();
		SceneManager.Frame ();
		return null;
	}

	// One line for each object that is shown, indented under its parent.
	static string Show ()
	{
		StringBuilder lines = new StringBuilder ("scene " + Application.loadedLevel);
		foreach (GameObject g in SceneManager.All ().Where (g => g.activeInHierarchy)) {
			int depth = 0;
			// Depth is the count of ancestors: "Coin count" under "Coins" has depth 1 and is
			// indented two spaces.
			for (Transform t = g.transform.parent; t != null; t = t.parent)
				depth++;
			lines.Append ('\n').Append (' ', 2 * depth).Append (g.name);
			Text text = g.GetComponent<Text> ();
			Image image = g.GetComponent<Image> ();
			SpriteRenderer renderer = g.GetComponent<SpriteRenderer> ();
			Button button = g.GetComponent<Button> ();
			Animator animator = g.GetComponent<Animator> ();
			if (text != null)
				lines.Append (" \"").Append (text.text).Append ('"');
			// Colour is left out when all four channels are zero, as on a Text whose colour
			// nothing set. The grey board numbers print "colour 0.5,0.5,0.5".
			if (text != null && !text.color.Equals (default (Color)))
				lines.Append (" colour ").Append (string.Join (",", new[] { text.color.r, text.color.g, text.color.b }.Select (v => v.ToString (CultureInfo.InvariantCulture))));
			if (image != null && image.enabled && image.sprite != null)
				lines.Append (" sprite ").Append (image.sprite.name);
			if (renderer != null && renderer.sprite != null)
				lines.Append (" sprite ").Append (renderer.sprite.name);
			if (image != null && image.fillAmount < 1)
				lines.Append (" filled ").Append (image.fillAmount.ToString ("0.00", CultureInfo.InvariantCulture));
			if (button != null)
				lines.Append (button.interactable ? " (clickable)" : " (not clickable)");
			// Only parameters that are true are listed, so a bool set back to false drops out.
			string on = animator == null ? "" : string.Join (", ", animator.parameters.Where (p => p.Value).Select (p => p.Key));
			if (on != "")
				lines.Append (" [").Append (on).Append (']');
		}
		return lines.ToString ();
	}
}

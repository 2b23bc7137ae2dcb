// Drives the game as a player would: scenes load through the example's builders (Application.LoadLevel),
// and taps, keys and waits go through the example's commands.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Play
{
	readonly StringWriter output = new StringWriter ();

	protected Play ()
	{
		Console.SetOut (output);
		Console.SetError (TextWriter.Null);
		Scenes.Register ();
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		Glob.isvs = Glob.ismusic = true;
		MainCategoryScript.LvlCategouryNo = 0;
		// Each test is a session that began at the title screen, which requests the first ad.
		Glob.RequestInterstitial ();
	}

	// What the player was shown on the console since the last call.
	protected string Said ()
	{
		string said = output.ToString ();
		output.GetStringBuilder ().Clear ();
		return said;
	}

	// Progress that earlier play left behind.
	protected static void Saved (int coins, int lives = 5, int level = 1)
	{
		PlayerPrefs.SetInt ("Temp", 1);
		PlayerPrefs.SetInt ("CoinPrefs", coins);
		PlayerPrefs.SetInt ("LifeforPower", lives);
		PlayerPrefs.SetInt ("Levelno", level);
	}

	protected static int Pref (string key) => PlayerPrefs.GetInt (key);

	protected static void Load (int scene)
	{
		Application.LoadLevel (scene);
		SceneManager.Frame ();
	}

	protected static void Do (params string[] commands)
	{
		foreach (string command in commands)
			Assert.Null (Host.Run (command));
	}

	protected static GameObject Obj (string name) => SceneManager.All ().First (g => g.name == name);
	protected static bool Shown (string name) => Obj (name).activeInHierarchy;
	protected static string Text (string name) => Obj (name).GetComponent<Text> ().text;
	protected static string Sprite (string name) => Obj (name).GetComponent<Image> ().sprite.name;
	protected static bool Clickable (string name) => Obj (name).GetComponent<Button> ().interactable;
	protected static bool Animated (string name, string flag) => Obj (name).GetComponent<Animator> ().GetBool (flag);

	protected const string CoinBox = "CoinBoxObj(Clone)", InstantWin = "InstantWin(Clone)";

	protected static MainGameCard1Script Game => Obj ("SceneManagerCard1").GetComponent<MainGameCard1Script> ();

	// The numbers drawn so far, oldest first.
	protected static string[] Drawn {
		get {
			Transform balls = Obj ("AllBall").transform;
			return Enumerable.Range (0, balls.childCount).Select (i => balls.GetChild (i).GetComponent<Image> ().sprite.name).ToArray ();
		}
	}

	protected static string Cell (int card, int index) => "c" + card + "." + index;
	protected static string[] Cells (int card) => Enumerable.Range (0, 25).Select (i => Cell (card, i)).ToArray ();
	protected static string Number (string cell) => Text (cell + " number");
	protected static string Front (string cell) => Obj (cell).transform.GetChild (0).name;

	// The clickable cells of the card with that in front of its number, or with nothing if front is null.
	protected static IEnumerable<string> Matching (int card, string front, bool drawn = true) => Cells (card)
		.Where (c => Clickable (c) && (front == null ? Obj (c).transform.childCount == 1 : Front (c) == front) && Drawn.Contains (Number (c)) == drawn);

	protected static string Find (int card, string front, bool drawn = true) => Matching (card, front, drawn).FirstOrDefault ();

	protected static bool MarkAny (int card)
	{
		string cell = Find (card, null);
		if (cell != null)
			Do ("click " + cell);
		return cell != null;
	}

	// The cells of the first pattern that the card can complete with the numbers drawn so far.
	protected static string[] Pattern (int card) => Enumerable.Range (1, 20)
		.Select (p => ((List<int>)typeof (MainGameCard1Script).GetField ("ptr" + p).GetValue (Game)).Select (i => Cell (card, i)).ToArray ())
		.FirstOrDefault (cells => cells.All (c => !Clickable (c) || Front (c) != InstantWin && Drawn.Contains (Number (c))));

	// Marks a pattern's cells until the card has its bingo.
	protected static void Win (int card)
	{
		int bingos = Game.bingoclickcount;
		foreach (string cell in Pattern (card))
			if (Game.bingoclickcount == bingos && Clickable (cell))
				Do ("click " + cell);
		Assert.Equal (bingos + 1, Game.bingoclickcount);
	}

	// Sets what the power roll gave, as PowerUpCRT does.
	protected static void Roll (bool coin = false, bool instant = false, bool xp2 = false, bool coin2 = false)
	{
		MainGameCard1Script g = Game;
		g.iscoin = g.iscoin2 = g.iscoin3 = g.iscoin4 = coin;
		g.isinstantwin = g.isinstantwin2 = g.isinstantwin3 = g.isinstantwin4 = instant;
		g.isxp2 = xp2;
		g.is2xcoin = coin2;
	}

	// Marks the card until the power bar is full, then uses the power as roll sets it.
	protected static bool Power (int card, Action roll)
	{
		MarkAny (card);
		if (!Clickable ("Power"))
			return false;
		roll ();
		Do ("click Power");
		return true;
	}

	// Uses the power as roll sets it until the card holds an instant win; then whether its number is drawn.
	protected static bool InstantWinDrawn (int card, Action roll)
	{
		if (Find (card, InstantWin) == null && Find (card, InstantWin, false) == null)
			Power (card, roll);
		return Find (card, InstantWin) != null;
	}

	// Plays rounds ball by ball until ready holds; a round whose draw ends, or that has a bingo, first is played again.
	protected static void Until (int scene, Func<bool> ready)
	{
		for (int round = 0; round < 200; round++) {
			Load (scene);
			Do ("wait 7.1");
			for (int ball = 1; ball <= 30 && Game.bingoclickcount == 0; ball++) {
				if (ready ())
					return;
				Do ("wait 3");
			}
		}
		Assert.Fail ("not ready in 200 rounds");
	}
}

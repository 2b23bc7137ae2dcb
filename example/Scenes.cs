// The seven scenes that the game loads (Application.LoadLevel 0 to 6). Engine scenes are not written: each
// builder makes only the objects that the scripts look up or bind, with blank sprites and clips (a name each),
// sets the scripts' fields as the scene would, and wires each button to the handler that the scene calls.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		SceneManager.Register (0, Title);
		SceneManager.Register (1, Menu);
		SceneManager.Register (2, CardSelect);
		for (int cards = 1; cards <= 4; cards++) {
			// Each lambda needs its own copy, because the loop variable is shared across
			// iterations: capturing cards would make every round see 5 once the loop ends. Index 3
			// builds a one-card round, index 6 a four-card round.
			int n = cards;
			SceneManager.Register (cards + 2, () => Round (n));
		}
	}

	static void Title ()
	{
		Fedimg ();
		HomeManager home = Obj ("HomeManager").AddComponent<HomeManager> ();
		home.AS = home.gameObject.AddComponent<AudioSource> ();
		home.ExitCan = Exit (home);
		Btn ("Play", null, home, "PlayBtnClick");
		FruitSpawner spawner = Obj ("FruitSpawner").AddComponent<FruitSpawner> ();
		// The components go on the prefab itself, so each Instantiate copy, which clones every
		// component, carries a Fruit, a body and a renderer.
		spawner.fruitPrefab = SceneManager.Prefab ("Fruit");
		spawner.fruitPrefab.AddComponent<Fruit> ();
		spawner.fruitPrefab.AddComponent<Rigidbody2D> ();
		spawner.fruitPrefab.AddComponent<SpriteRenderer> ();
		// The index and x pair up: SpawnPoint1 at (-200, -400), SpawnPoint2 at (0, -400) and
		// SpawnPoint3 at (200, -400), each a child of the spawner.
		spawner.spawnPoints = new[] { -200, 0, 200 }.Select ((x, i) => {
			Transform point = Obj ("SpawnPoint" + (i + 1), spawner.transform).transform;
			point.position = new Vector3 (x, -400, 0);
			return point;
		}).ToArray ();
		spawner.AllNo = Numbers ().ToArray ();
	}

	static void Menu ()
	{
		Fedimg ();
		MainCategoryScript menu = Obj ("MainCategory").AddComponent<MainCategoryScript> ();
		menu.AS = menu.gameObject.AddComponent<AudioSource> ();
		menu.powerlife = Txt ("Lives");
		menu.leveltext = Txt ("Level");
		// The coin button is built with no script, so it has no handler, and a click only runs a
		// frame.
		menu.totalcointxtBtn = Btn ("Coins", null, null, null);
		Txt ("Coin count", menu.totalcointxtBtn.transform);
		// Of the fifteen categories, only Category0 starts clickable and with its lock hidden.
		// Each category passes its own index to CetBtnClickEvent.
		menu.allbtn = Enumerable.Range (0, 15).Select (i => {
			Button category = Btn ("Category" + i, null, menu, "CetBtnClickEvent", i);
			Obj ("Lock" + i, category.transform).SetActive (i > 0);
			category.interactable = i == 0;
			return category.gameObject;
		}).ToArray ();
		Btn ("Help", null, menu, "HelpBtnClick");
		Settings (menu);
		menu.ExitCan = Exit (menu);
	}

	static void CardSelect ()
	{
		Fedimg ();
		CardSelectScript select = Obj ("CardSelect").AddComponent<CardSelectScript> ();
		select.AS = select.gameObject.AddComponent<AudioSource> ();
		select.BGImg = Img ("BG");
		select.bgSprite = Sprites ("bg", 15);
		select.powerlife = Txt ("Lives");
		select.leveltext = Txt ("Level");
		select.totalcointxtBtn = Btn ("Coins", null, select, "GetMoreCoineBtn");
		// It starts disabled, so Host's click answers "can't be clicked now" until a script makes
		// it interactable.
		select.totalcointxtBtn.interactable = false;
		Txt ("Coin count", select.totalcointxtBtn.transform);
		for (int i = 1; i <= 4; i++)
			Btn ("Card" + i, null, select, "CardBtnClick", i);
		// Locked finds Card3 and Card4 by name, so it has to run after the loop above has built
		// them; before that, GameObject.Find would return null.
		select.Card3 = Locked ("Card3");
		select.Card4 = Locked ("Card4");
		select.MoreCoinCan = Panel ("MoreCoinCan");
		Btn ("Coins Yes", select.MoreCoinCan.transform, select, "YasBtnClick");
		Btn ("Coins No", select.MoreCoinCan.transform, select, "NoBtnClick");
		select.NotEnoughCoinCan = Panel ("NotEnoughCoinCan");
		Btn ("Coins Close", select.NotEnoughCoinCan.transform, select, "CloseNotEnoughConeClick");
		Btn ("Home", null, select, "HomeBtnClick");
		Btn ("Help", null, select, "HelpBtnClick");
		Settings (select);
	}

	static void Round (int cards)
	{
		Fedimg ();
		// The further cards look up card 1 with GameObject.Find by this exact name in their Start.
		MainGameCard1Script game = Obj ("SceneManagerCard1").AddComponent<MainGameCard1Script> ();
		game.AS = game.gameObject.AddComponent<AudioSource> ();
		game.AS1 = game.gameObject.AddComponent<AudioSource> ();
		game.Card1 = true;
		game.Card2 = cards > 1;
		game.Card3 = cards > 2;
		game.Card4 = cards > 3;
		game.BGImg = Img ("BG");
		game.bgSprite = Sprites ("bg", 15);
		game.alltext = Obj ("Board");
		for (int n = 1; n <= 75; n++)
			Txt ("Board" + n, game.alltext.transform, n.ToString ()).color = new Color (0.5f, 0.5f, 0.5f);
		game.allbtn = Cells (1, game);
		// Card c gets its own MainGameCard subclass on an object named "SceneManagerCard" plus c.
		// The loop stops at cards, so a two-card round builds card 2 only.
		for (int c = 2; c <= cards; c++) {
			GameObject manager = Obj ("SceneManagerCard" + c);
			MainGameCardScript card = c == 2 ? manager.AddComponent<MainGameCard2Script> ()
				: c == 3 ? manager.AddComponent<MainGameCard3Script> () : manager.AddComponent<MainGameCard4Script> ();
			card.allbtn = Cells (c, card);
		}
		// Card 1's fields carry no suffix and the others carry 2 to 4, while the objects are
		// numbered 1 to 4. So i = 1 sets WinCan to the object "WinCan1", and i = 3 sets WinCan3 to
		// "WinCan3".
		for (int i = 1; i <= 4; i++) {
			string suffix = i == 1 ? "" : i.ToString ();
			Set (game, "WinCan" + suffix, Can ("WinCan" + i));
			Canvas bad = Can ("Bedstorycan" + i);
			Set (game, "Bedstorycan" + suffix, bad);
			Set (game, "bedtimetex" + suffix, Txt ("Bedtime" + i, bad.transform));
		}
		// RDTS is built with Obj rather than Panel, so it starts active, together with its Ready
		// image.
		game.RDTS = Obj ("RDTS").AddComponent<Canvas> ();
		game.readyforstar = Img ("Ready", game.RDTS.transform);
		Txt ("Ready text", game.readyforstar.transform);
		Button over = Btn ("GameOver", null, game, "TimerGameOverBtnClick");
		over.interactable = false;
		game.losetimecounttext = Txt ("Timer", over.transform);
		game.losetimecounttext.gameObject.AddComponent<Animator> ();
		game.seekbarobj = Obj ("SeekBar");
		Img ("Power bar", game.seekbarobj.transform).fillAmount = 0;
		Btn ("Power", game.seekbarobj.transform, game, "SeekBtnClick").interactable = false;
		game.PowerSet = Obj ("PowerSet");
		Txt ("Power lives", game.PowerSet.transform);
		game.xxpcircle = new List<GameObject> { Img ("XpCircle1").gameObject, Img ("XpCircle2").gameObject };
		game.LoseCan = Can ("LoseCan");
		Btn ("Play again", game.LoseCan.transform, game, "PlayAgainBtnclick");
		game.winallprice = Enumerable.Range (1, 3).Select (i => {
			Image prize = Img ("Prize" + i, game.LoseCan.transform);
			Txt ("Prize" + i + " text", prize.transform);
			prize.gameObject.SetActive (false);
			return prize.gameObject;
		}).ToArray ();
		game.winpricesp = Sprites ("prize", 5);
		game.getMorePowersCan = Can ("getMorePowersCan");
		Btn ("Powers Yes", game.getMorePowersCan.transform, game, "YasBtnClick");
		Btn ("Powers No", game.getMorePowersCan.transform, game, "NoBtnClick");
		game.ExitCan = Exit (game).AddComponent<Canvas> ();
		game.PuaseCan = Can ("PuaseCan");
		Btn ("Pause Close", game.PuaseCan.transform, game, "PuaseCloseBtnClick");
		Btn ("Back to game", game.PuaseCan.transform, game, "PuaseBackToGameBtnClick");
		Btn ("Lobby", game.PuaseCan.transform, game, "PuaseGoToLobbyBtnClick");
		Btn ("Pause", null, game, "PuaseBtnClick");
		game.RateusCam = Panel ("RateusCam");
		Btn ("Rate us", game.RateusCam.transform, game, "RateUs");
		Btn ("Rate No", game.RateusCam.transform, game, "ExitNoBtnClick");
		game.LvlCompleteTxt = Obj ("LvlComplete");
		game.LvlCompleteTxt.AddComponent<Animator> ();
		Txt ("Level complete", game.LvlCompleteTxt.transform);
		// Set stores one blank sprite in each field, named after that field, and the next loop
		// does the same with clips.
		foreach (string sprite in new[] { "redcircle", "wronging", "pwsp1", "pwsp2", "pwsp3", "pwsp4", "osbs", "obtnsp", "xcoin", "xpcoin" })
			Set (game, sprite, new Sprite { name = sprite });
		foreach (string clip in new[] { "WinAS", "LoseAS", "TapAS", "CoinAS", "WrongAS", "SeekBtnAS", "CurrectAS" })
			Set (game, clip, new AudioClip { name = clip });
		game.ballsprite = Numbers ();
		// Each ball gets one clip, named like its sprite, from "1" to "75".
		game.NumberAudio = game.ballsprite.Select (s => new AudioClip { name = s.name }).ToList ();
		Obj ("AllBall");
		// Patterns[0] goes to ptr1, and so on up to Patterns[19] in ptr20.
		for (int p = 0; p < 20; p++)
			Set (game, "ptr" + (p + 1), Patterns [p].ToList ());
	}

	// Cell indices: index = column*5 + row; the centre, 12, is in none.
	static readonly int[][] Patterns = Enumerable.Range (0, 5).Select (c => Line (c * 5, 1))
		.Concat (Enumerable.Range (0, 5).Select (r => Line (r, 5)))
		.Concat (new[] { Line (0, 6), Line (4, 4), new[] { 0, 4, 20, 24 }, new[] { 0, 1, 5, 6 }, new[] { 3, 4, 8, 9 },
			new[] { 15, 16, 20, 21 }, new[] { 18, 19, 23, 24 }, new[] { 6, 8, 16, 18 }, new[] { 7, 11, 13, 17 }, new[] { 2, 10, 14, 22 } })
		.ToArray ();

	/// <summary>
	/// Gives five cells from first, stepping by stride, then drops the centre. Line(2, 5), which is
	/// row 2, gives 2, 7, 17, 22. Line(0, 6), the diagonal, gives 0, 6, 18, 24. So row 2, column 2
	/// and both diagonals have four cells, while the other rows and columns have five.
	/// </summary>
	static int[] Line (int first, int stride) => Enumerable.Range (0, 5).Select (k => first + k * stride).Where (i => i != 12).ToArray ();

	// A card's 25 cells "cN.i", each with its number's Text, and its Bingo button; the centre cell is free.
	static GameObject[] Cells (int card, MonoBehaviour script)
	{
		Btn ("Bingo" + card, null, script, "BingoBtnClick");
		// Cell i sits at column i / 5 and row i % 5, the indexing that Patterns and the card
		// scripts' number ranges use. For example, cell 7 is in column 1 and gets a number from 16
		// to 30.
		return Enumerable.Range (0, 25).Select (i => {
			Button cell = Btn ("c" + card + "." + i, null, script, "BtnCLickEvent", i);
			// Each cell starts with this Text as its only child. The click handler reads the text
			// of the last child, and an overlay placed in front raises the count to two.
			Txt ("c" + card + "." + i + " number", cell.transform);
			// Cell 12, the free centre, is never clickable.
			cell.interactable = i != 12;
			return cell.gameObject;
		}).ToArray ();
	}

	// The settings and how-to-play panels of the menu and the card select, wired to the same handlers.
	static void Settings (MonoBehaviour script)
	{
		// Both panels start hidden. Set stores the panels and the two toggle buttons in fields
		// that the script's own type declares, since MonoBehaviour has none of them.
		GameObject settings = Panel ("SettingCan");
		settings.AddComponent<Animator> ();
		Btn ("How to play", settings.transform, script, "HowTOPlayBtnClick");
		Btn ("Rate us", settings.transform, script, "RateUsBtnClick");
		Btn ("Support", settings.transform, script, "SuppotrCenterBtnClick");
		Set (script, "VolumeBtn", Btn ("Volume", settings.transform, script, "Volumebtncliick"));
		Set (script, "MusicBtn", Btn ("Music", settings.transform, script, "SoundBtnClick"));
		Btn ("Close", settings.transform, script, "CloseSettingCanBtnClick");
		GameObject help = Panel ("howtoplaycan");
		Btn ("Help Close", help.transform, script, "CloseHowtoPlayCan");
		Btn ("Finish", help.transform, script, "FinishBtnClick");
		Set (script, "SettingCan", settings);
		Set (script, "howtoplaycan", help);
		foreach (string sprite in new[] { "vson", "vsoff", "mson", "msoff" })
			Set (script, sprite, new Sprite { name = sprite });
	}

	static GameObject Exit (MonoBehaviour script)
	{
		GameObject exit = Panel ("ExitCan");
		Btn ("Exit Yes", exit.transform, script, "EscapYasBtnClick");
		Btn ("Exit No", exit.transform, script, "EscapNoBtnClick");
		return exit;
	}

	/// <summary>
	/// Each scene builds this object first: an empty object with an Animator.
	/// </summary>
	static void Fedimg () => Obj ("Fedimg").AddComponent<Animator> ();

	static List<Sprite> Numbers () => Enumerable.Range (1, 75).Select (n => new Sprite { name = n.ToString () }).ToList ();

	/// <summary>
	/// Names start at prefix0, so Sprites("bg", 15) gives bg0 to bg14.
	/// </summary>
	static Sprite[] Sprites (string prefix, int count) => Enumerable.Range (0, count).Select (i => new Sprite { name = prefix + i }).ToArray ();

	/// <summary>
	/// Type.GetField(string) finds public fields only, on the runtime type. A missing name gives
	/// null, and SetValue then throws NullReferenceException while the scene is being built.
	/// </summary>
	static void Set (object script, string field, object value) => script.GetType ().GetField (field).SetValue (script, value);

	static GameObject Obj (string name, Transform parent = null)
	{
		GameObject g = new GameObject (name);
		// SetParent moves the object out of the scene's roots and into its parent's children.
		if (parent != null)
			g.transform.SetParent (parent);
		return g;
	}

	static GameObject Panel (string name)
	{
		GameObject g = Obj (name);
		// GameObject.Find and Host's show skip a hidden object and its children until a script
		// activates it.
		g.SetActive (false);
		return g;
	}

	static Canvas Can (string name) => Panel (name).AddComponent<Canvas> ();

	static Text Txt (string name, Transform parent = null, string text = "")
	{
		Text t = Obj (name, parent).AddComponent<Text> ();
		t.text = text;
		return t;
	}

	static Image Img (string name, Transform parent = null) => Obj (name, parent).AddComponent<Image> ();

	static Button Locked (string name)
	{
		// Find sees only active objects of the loaded scene, so the named button must already be
		// built and shown.
		Button b = GameObject.Find (name).GetComponent<Button> ();
		Obj (name + " lock", b.transform).transform.SetAsFirstSibling ();
		b.interactable = false;
		return b;
	}

	// A button with its Image, whose click calls the script's handler by name, as a scene's wiring does.
	static Button Btn (string name, Transform parent, MonoBehaviour script, string handler, int? arg = null)
	{
		Button b = Img (name, parent).gameObject.AddComponent<Button> ();
		// Without a script the button gets no handler, and Host still runs a frame on a click.
		if (script != null)
			b.onClick = () => script.GetType ().GetMethod (handler).Invoke (script, arg == null ? null : new object[] { arg });
		return b;
	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RoundTests : Play
{
	[Fact]
	public void Draw ()
	{
		Load (3);
		Do ("wait 0.5");
		Assert.Equal ("Round start in 5 Secound", Text ("Ready text"));
		Do ("wait 5");
		Assert.False (Shown ("RDTS"));
		// The first ball falls between 6.9 and 7.1 s after the load.
		Do ("wait 1.4");
		Assert.Empty (Drawn);
		Do ("wait 0.2");
		string first = Assert.Single (Drawn);
		// The drawn number's board text gets red 255.
		Assert.Equal (255, Obj ("Board" + first).GetComponent<Text> ().color.r);
		Do ("wait 60");
		// One ball, then one every 3 s: 1 + 20 in 60 s, leaving 9 of 30.
		Assert.Equal (21, Drawn.Length);
		Assert.Equal ("Left Ball : 9", Text ("Timer"));
		Assert.Equal ((255f, 0f), (Obj ("Timer").GetComponent<Text> ().color.r, Obj ("Timer").GetComponent<Text> ().color.g));
		Transform balls = Obj ("AllBall").transform;
		// The newest ball sits at y 245 with older ones below; the oldest is hidden.
		Assert.Equal (245, balls.GetChild (20).GetComponent<RectTransform> ().anchoredPosition.y);
		Assert.True (balls.GetChild (19).GetComponent<RectTransform> ().anchoredPosition.y < 245);
		Assert.False (balls.GetChild (0).GetComponent<Image> ().enabled);
		Do ("wait 30");
		Assert.Equal (30, Drawn.Distinct ().Count ());
	}

	[Fact]
	public void Bingo ()
	{
		Saved (100);
		Until (3, () => Pattern (1) != null);
		// Bingo before the pattern is marked starts a 3-second countdown on card 1 and wins
		// nothing.
		Do ("click Bingo1");
		Assert.Equal ("3", Text ("Bedtime1"));
		Do ("wait 1");
		Assert.Equal ("2", Text ("Bedtime1"));
		Do ("wait 1");
		Assert.Equal ("1", Text ("Bedtime1"));
		Do ("wait 1.1");
		Assert.False (Shown ("Bedstorycan1"));
		Win (1);
		Do ("click Bingo1", "wait 1");
		Assert.False (Shown ("Bedstorycan1"));
		Assert.True (Shown ("WinCan1"));
		// A bingo is worth 20.
		Assert.Equal (20, Game.bingowincount);
		Assert.Equal (8, Pref ("LifeforPower"));
	}

	[Fact]
	public void Cards ()
	{
		Load (6);
		Do ("wait 0.1");
		for (int card = 1; card <= 4; card++) {
			int[] numbers = Cells (card).Select (c => int.Parse (Number (c))).ToArray ();
			Assert.Equal (25, numbers.Distinct ().Count ());
			// Column i / 5 holds 15 numbers, e.g. cell 7 is in column 1 and holds 16 to 30.
			Assert.All (Enumerable.Range (0, 25), i => Assert.InRange (numbers [i], i / 5 * 15 + 1, i / 5 * 15 + 15));
			string box = Assert.Single (Cells (card), c => Front (c) == CoinBox);
			// Exactly one coin box per card, never on the free centre.
			Assert.NotEqual (Cell (card, 12), box);
		}
	}

	[Fact]
	public void Marking ()
	{
		Until (3, () => Find (1, CoinBox) != null && Find (1, null) != null);
		string cell = Find (1, null), wrong = Find (1, null, false), box = Find (1, CoinBox);
		Do ("click " + cell);
		Assert.Equal ("rdimg(Clone)", Front (cell));
		Assert.False (Clickable (cell));
		Assert.Equal ((1, 1), (Game.xpcoincount, Pref ("XpPrefs")));
		Do ("click " + wrong);
		// A wrong tap shows wrongimg briefly; by 0.2 s only the number text is left and XP is
		// unchanged.
		Assert.Equal ("wrongimg", Front (wrong));
		Do ("wait 0.2");
		Assert.Equal (1, Obj (wrong).transform.childCount);
		Assert.Equal (1, Game.xpcoincount);
		Do ("click " + box);
		Assert.Equal (1, Game.singlecoin);
		// The mark goes in front of the number.
		Assert.Equal (new[] { "rdimg(Clone)", box + " number" }, Enumerable.Range (0, 2).Select (i => Obj (box).transform.GetChild (i).name));
	}

	[Fact]
	public void LevelUp ()
	{
		Saved (100);
		Until (3, () => Find (1, null) != null);
		// 29 XP plus one mark reaches 30: level 2, and XP goes back to 0.
		PlayerPrefs.SetInt ("XpPrefs", 29);
		Do ("click " + Find (1, null));
		Assert.Equal ((2, 0), (Pref ("Levelno"), Pref ("XpPrefs")));
		Assert.Equal ("Level 2 Completed!", Text ("Level complete"));
		Assert.True (Animated ("LvlComplete", "IsGo"));
	}

	[Fact]
	public void PowerBar ()
	{
		Until (3, () => Matching (1, null).Count () >= 2);
		MarkAny (1);
		Do ("wait 0.6");
		// One mark fills about half the power bar; the second makes Power usable.
		Assert.InRange (Obj ("Power bar").GetComponent<Image> ().fillAmount, 0.5f, 0.53f);
		Assert.False (Clickable ("Power"));
		MarkAny (1);
		Do ("wait 0.6");
		Assert.True (Clickable ("Power"));
		Assert.Contains (Sprite ("Power"), new[] { "pwsp1", "pwsp2", "pwsp3", "pwsp4" });
		Assert.False (Shown ("PowerSet"));
	}

	[Fact]
	public void PowerButton ()
	{
		Saved (100, 2);
		Until (6, () => Power (1, () => Roll (coin: true)));
		// Using power costs one life (2 to 1), empties the bar and adds a coin box to every card.
		Assert.Equal (1, Pref ("LifeforPower"));
		Assert.Equal ((false, "obtnsp", 0f), (Clickable ("Power"), Sprite ("Power"), Obj ("Power bar").GetComponent<Image> ().fillAmount));
		Assert.True (Shown ("PowerSet"));
		for (int card = 1; card <= 4; card++)
			Assert.Equal (2, Cells (card).Count (c => Front (c) == CoinBox));
	}

	[Fact]
	public void InstantWinCell ()
	{
		Saved (100, 1000);
		Until (3, () => InstantWinDrawn (1, () => Roll (instant: true)));
		Do ("click " + Find (1, InstantWin), "wait 1");
		Assert.True (Shown ("WinCan1"));
		Do ("wait 2");
		Assert.True (Shown ("LoseCan"));
		// An instant win shows WinCan1, then LoseCan 2 s later, and pays the coin box.
		Assert.Equal (100 + Game.singlecoin, Pref ("CoinPrefs"));
	}

	// Card 1 wins by a bingo and card 2 by an instant win: the round pays the coin boxes and the bingo's 20.
	[Fact]
	public void SeveralCards ()
	{
		Saved (100, 1000);
		Until (4, () => InstantWinDrawn (2, () => {
			Roll ();
			Game.isinstantwin2 = true;
		}) && Pattern (1) != null);
		// Bingo on card 2 starts a countdown on card 2 only.
		Do ("click Bingo2");
		Assert.Equal ((false, true), (Shown ("Bedstorycan1"), Shown ("Bedstorycan2")));
		Do ("wait 3.1");
		Assert.False (Shown ("Bedstorycan2"));
		Win (1);
		Do ("wait 1");
		Assert.Equal ((true, false, false), (Shown ("WinCan1"), Shown ("WinCan2"), Shown ("LoseCan")));
		Do ("click " + Find (2, InstantWin), "wait 1");
		Assert.True (Shown ("WinCan2"));
		Do ("wait 2");
		Assert.True (Shown ("LoseCan"));
		Assert.Equal (100 + Game.singlecoin + 20, Pref ("CoinPrefs"));
		Assert.Equal ("20+coin", Text ("Prize1 text"));
	}

	[Fact]
	public void RoundWon ()
	{
		Saved (100, 1000);
		Until (3, () => {
			if (Game.twoxcoincount == 0)
				Power (1, () => Roll (coin2: true));
			return Game.twoxcoincount == 1 && Find (1, CoinBox) != null && Pattern (1) != null;
		});
		Assert.Equal ("xcoin", Sprite ("XpCircle1"));
		Do ("click " + Find (1, CoinBox));
		Win (1);
		Do ("wait 3");
		Assert.True (Shown ("LoseCan"));
		// With the 2x coin power, a coin box pays double.
		Assert.Equal (100 + 2 * Game.singlecoin + 20, Pref ("CoinPrefs"));
		Assert.Equal (("20+coin", 2 * Game.singlecoin + "+coin", Game.xpcoincount + "+XP"), (Text ("Prize1 text"), Text ("Prize2 text"), Text ("Prize3 text")));
	}

	[Fact]
	public void RoundOver ()
	{
		Saved (100);
		Until (3, () => Find (1, CoinBox) != null);
		Do ("click " + Find (1, CoinBox));
		while (Drawn.Length < 30)
			Do ("wait 3");
		Do ("wait 0.1");
		Assert.True (Clickable ("GameOver"));
		// After 30 balls GameOver becomes clickable with a 29 s end count; 30 s later the round is
		// over.
		Assert.Equal ("End Time ! 29", Text ("Timer"));
		Do ("wait 30");
		Assert.Equal ("Round Over!", Text ("Timer"));
		Do ("wait 0.5");
		Assert.True (Shown ("LoseCan"));
		// One coin box marked, so 100 + 1.
		Assert.Equal (101, Pref ("CoinPrefs"));
		Assert.Equal (("1+coin", "1+XP"), (Text ("Prize1 text"), Text ("Prize3 text")));
	}

	// The rate prompt comes one round in six; No closes it, Rate us saves the flag and opens the store.
	[Fact]
	public void RatePrompt ()
	{
		foreach (string button in new[] { "Rate No", "Rate us" }) {
			for (int round = 0; round < 200 && !Shown ("RateusCam"); round++) {
				Load (3);
				// 94.1 s runs an unplayed round to its end.
				Do ("wait 94.1", "click GameOver", "wait 0.6");
				Assert.True (Shown ("LoseCan"));
			}
			Said ();
			Do ("click " + button);
			Assert.False (Shown ("RateusCam"));
		}
		Assert.Equal (1, Pref ("ratueusyes"));
		Assert.Equal ("open market://details?id=com.example.bingoapp\n", Said ());
	}

	[Fact]
	public void PlayAgain ()
	{
		CardSelectScript.selectcard = 2;
		Saved (25);
		Load (4);
		Do ("wait 94.1", "click GameOver", "wait 0.6", "click Play again", "wait 0.6");
		// Card 2 costs 20 per play: 25 leaves 5, so the second Play again can't pay and goes back
		// to the menu.
		Assert.Equal ((4, 5), (Application.loadedLevel, Pref ("CoinPrefs")));
		Assert.True (Shown ("RDTS"));
		Do ("wait 94.1", "click GameOver", "wait 0.6", "click Play again", "wait 1.2");
		Assert.Equal ((1, 5), (Application.loadedLevel, Pref ("CoinPrefs")));
	}

	[Fact]
	public void Pause ()
	{
		Load (3);
		Do ("wait 0.5", "click Pause");
		Assert.True (Shown ("PuaseCan"));
		Do ("wait 2");
		// The countdown does not move while paused.
		Assert.Equal ("Round start in 5 Secound", Text ("Ready text"));
		Do ("click Pause Close");
		Assert.Equal ((false, 1f), (Shown ("PuaseCan"), Time.timeScale));
		Do ("click Pause", "click Back to game", "key Escape");
		Assert.Equal ((false, true, 0f), (Shown ("PuaseCan"), Shown ("ExitCan"), Time.timeScale));
		Do ("click Exit No");
		Assert.Equal ((false, 1f), (Shown ("ExitCan"), Time.timeScale));
		Said ();
		Do ("key Escape", "click Exit Yes", "wait 0.6");
		Assert.Contains ("ad: interstitial shown", Said ());
		// Leaving a round shows an interstitial and returns to the menu.
		Assert.Equal (1, Application.loadedLevel);
		Load (3);
		Do ("wait 0.1", "click Pause", "click Lobby", "wait 0.6");
		Assert.Equal ((1, 1f), (Application.loadedLevel, Time.timeScale));
	}

	// Without power lives the get-more dialog pauses the round; the XP doubler doubles the stored XP and the XP shown.
	[Fact]
	public void PowerWithoutLivesAndXpDoubler ()
	{
		Saved (100, 0);
		Until (3, () => Power (1, () => Roll (xp2: true)));
		Assert.Equal ((true, 0f), (Shown ("getMorePowersCan"), Time.timeScale));
		Do ("click Powers No");
		Assert.Equal ((false, 1f, 0), (Shown ("getMorePowersCan"), Time.timeScale, Pref ("LifeforPower")));
		Do ("click Power", "click Powers Yes");
		// Powers Yes refills to 5 lives and resumes; the next use leaves 4.
		Assert.Equal ((1f, 5), (Time.timeScale, Pref ("LifeforPower")));
		int xp = Pref ("XpPrefs");
		Do ("click Power");
		Assert.Equal ((4, 2 * xp, "xpcoin"), (Pref ("LifeforPower"), Pref ("XpPrefs"), Sprite ("XpCircle1")));
		while (Drawn.Length < 30)
			Do ("wait 3");
		Do ("wait 0.1", "click GameOver", "wait 0.6");
		Assert.Equal (2 * Game.xpcoincount + "+XP", Text ("Prize2 text"));
	}

	// Each of cards 2 to 4 wins and counts down on its own, and a mark after its countdown starts none.
	[Fact]
	public void FurtherCardsWinAndCountDownAlone ()
	{
		int card = 0;
		Until (6, () => (card = Enumerable.Range (2, 3).FirstOrDefault (c => Pattern (c) != null)) > 0);
		// other is always a card other than the one that wins.
		int other = card == 4 ? 3 : card + 1;
		Do ("click Bingo" + other);
		Assert.True (Shown ("Bedstorycan" + other));
		Assert.Equal ("3", Text ("Bedtime" + other));
		Do ("wait 3.1");
		Assert.False (Shown ("Bedstorycan" + other));
		Win (card);
		Do ("wait 1");
		Assert.Equal (new[] { card }, Enumerable.Range (1, 4).Where (c => Shown ("WinCan" + c)));
		Assert.DoesNotContain (Enumerable.Range (1, 4), c => Shown ("Bedstorycan" + c));
		Assert.Equal (20, Game.bingowincount);
	}
}

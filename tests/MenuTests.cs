using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void TitleStart ()
	{
		// Cleared so the check below sees an ad that scene 0 itself made and loaded.
		Glob.interstitial = null;
		Load (0);
		// Set to true by hand; the title is expected to clear it within 1.1 s.
		Obj ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		Do ("wait 1.1");
		Assert.True (Glob.interstitial.IsLoaded ());
		Assert.Contains ("ad: banner shown at the top", Said ());
		Assert.False (Animated ("Fedimg", "IsPlay"));
		GameObject number = Obj ("Fruit(Clone)");
		// A spawned fruit rises at 15, shows a number sprite and is gone 5 s later.
		Assert.Equal (15, number.GetComponent<Rigidbody2D> ().velocity.y);
		Assert.Matches ("^[0-9]+$", number.GetComponent<SpriteRenderer> ().sprite.name);
		Do ("wait 5");
		Assert.DoesNotContain (number, SceneManager.All ());
	}

	[Fact]
	public void PlayButton ()
	{
		Load (0);
		Do ("wait 0.1", "click Play");
		Assert.True (Animated ("Fedimg", "IsPlay"));
		Assert.Contains ("ad: banner hidden", Said ());
		// The level changes between 0.6 and 0.7 s after the click.
		Do ("wait 0.5");
		Assert.Equal (0, Application.loadedLevel);
		Do ("wait 0.1");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Contains ("ad: banner destroyed", Said ());
	}

	// Escape opens the scene's exit prompt and pauses; No closes it and resumes; then Escape and Yes.
	static void ExitPrompt (int scene)
	{
		Load (scene);
		Do ("wait 0.1", "key Escape");
		// Time stands still (timeScale 0) while the prompt is open.
		Assert.Equal ((true, 0f), (Shown ("ExitCan"), Time.timeScale));
		Do ("click Exit No");
		Assert.Equal ((false, 1f), (Shown ("ExitCan"), Time.timeScale));
		Do ("key Escape", "click Exit Yes");
	}

	[Fact]
	public void TitleExitPrompt ()
	{
		ExitPrompt (0);
		Assert.True (SceneManager.quit);
	}

	[Fact]
	public void FirstStart ()
	{
		Load (1);
		Do ("wait 0.1");
		// Defaults of 5 lives, 100 coins and level 1 are written only when missing, so a saved 40
		// coins stays.
		Assert.Equal ((5, 100, 1), (Pref ("LifeforPower"), Pref ("CoinPrefs"), Pref ("Levelno")));
		PlayerPrefs.SetInt ("CoinPrefs", 40);
		Load (1);
		Do ("wait 0.1");
		Assert.Equal (40, Pref ("CoinPrefs"));
	}

	[Fact]
	public void Status ()
	{
		Saved (70, 3, 2);
		Load (1);
		Do ("wait 0.1");
		Assert.Equal (("3", "70", "Level :2"), (Text ("Lives"), Text ("Coin count"), Text ("Level")));
		PlayerPrefs.SetInt ("CoinPrefs", 65);
		// The coin text follows a prefs change within 0.02 s.
		Do ("wait 0.02");
		Assert.Equal ("65", Text ("Coin count"));
	}

	[Fact]
	public void CategoryUnlock ()
	{
		// At level 8, categories 0 to 2 are open and 3 is still locked.
		Saved (100, level: 8);
		Load (1);
		Do ("wait 0.1");
		Assert.True (Clickable ("Category0") && Clickable ("Category2"));
		Assert.False (Shown ("Lock2"));
		Assert.True (Shown ("Lock3"));
		Assert.Equal ("Category3 can't be clicked now", Host.Run ("click Category3"));
	}

	[Fact]
	public void PickCategory ()
	{
		Saved (100, level: 4);
		Load (1);
		Do ("wait 0.1", "click Category1");
		Assert.Equal (1, MainCategoryScript.LvlCategouryNo);
		Do ("wait 0.5");
		Assert.Equal (1, Application.loadedLevel);
		Do ("wait 0.1");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void MenuExitPrompt ()
	{
		ExitPrompt (1);
		Do ("wait 0.6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void DeleteKey ()
	{
		Load (1);
		Do ("wait 0.1", "key Delete");
		Assert.False (PlayerPrefs.HasKey ("CoinPrefs"));
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void SettingsPanel (int scene)
	{
		System.IO.StringWriter log = new System.IO.StringWriter ();
		// The scripts' log lines go to standard error, which is captured here.
		System.Console.SetError (log);
		Load (scene);
		Do ("wait 0.1", "click Help");
		Assert.True (Animated ("SettingCan", "isclick"));
		Do ("click Close");
		Assert.False (Animated ("SettingCan", "isclick"));
		Do ("click Rate us", "click Support", "click How to play");
		Assert.Contains ("Click On RateBtn", log.ToString ());
		Assert.Contains ("Click OnSupport CenterBtn", log.ToString ());
		Assert.False (Shown ("SettingCan"));
		Assert.True (Shown ("howtoplaycan"));
		Do ("click Help Close");
		Assert.False (Shown ("howtoplaycan"));
		Do ("click Help", "click How to play", "click Finish");
		Assert.False (Shown ("howtoplaycan"));
	}

	[Theory]
	[InlineData (1)]
	[InlineData (2)]
	public void SoundAndMusic (int scene)
	{
		Load (scene);
		Do ("wait 0.1", "click Help", "click Volume", "click Music");
		Assert.False (Glob.isvs || Glob.ismusic);
		Assert.Equal (("vsoff", "msoff"), (Sprite ("Volume"), Sprite ("Music")));
		// 3 - scene loads the other of scenes 1 and 2, so both settings must carry over and mute
		// every scene's audio.
		Load (3 - scene);
		Do ("wait 0.1");
		Assert.Equal (("vsoff", "msoff"), (Sprite ("Volume"), Sprite ("Music")));
		Assert.Equal (0, Obj (scene == 1 ? "CardSelect" : "MainCategory").GetComponent<AudioSource> ().volume);
		Load (0);
		Do ("wait 0.1");
		Assert.Equal (0, Obj ("HomeManager").GetComponent<AudioSource> ().volume);
		Load (3);
		Do ("wait 0.1");
		Assert.Equal ((0f, 0f), (Game.AS.volume, Game.AS1.volume));
		Load (scene);
		Do ("wait 0.1", "click Help", "click Volume", "click Music");
		Assert.True (Glob.isvs && Glob.ismusic);
		Assert.Equal (("vson", "mson"), (Sprite ("Volume"), Sprite ("Music")));
	}

	[Fact]
	public void CardSelectScreen ()
	{
		MainCategoryScript.LvlCategouryNo = 3;
		Saved (70, 4, 2);
		Load (2);
		Do ("wait 0.1");
		Assert.Equal ("bg3", Sprite ("BG"));
		Assert.Equal (("4", "70", "Level :2"), (Text ("Lives"), Text ("Coin count"), Text ("Level")));
	}

	[Fact]
	public void BuyCards ()
	{
		for (int card = 1; card <= 4; card++) {
			Saved (100, level: 3);
			Load (2);
			Do ("wait 0.1", "click Card" + card);
			// Card N costs 10 * N coins, taken only when the round loads, e.g. card 3 leaves 70.
			Assert.Equal (100, Pref ("CoinPrefs"));
			Do ("wait 0.6");
			Assert.Equal ((card + 2, 100 - 10 * card), (Application.loadedLevel, Pref ("CoinPrefs")));
		}
		// 35 coins is short of card 4's 40.
		Saved (35, level: 3);
		Load (2);
		Do ("wait 0.1", "click Card4", "wait 1");
		Assert.True (Shown ("NotEnoughCoinCan"));
		Assert.Equal ((2, 35), (Application.loadedLevel, Pref ("CoinPrefs")));
		Do ("click Coins Close");
		Assert.False (Shown ("NotEnoughCoinCan"));
	}

	[Fact]
	public void CardUnlock ()
	{
		foreach ((int level, bool card3, bool card4) in new[] { (1, false, false), (2, true, false), (3, true, true) }) {
			Saved (100, level: level);
			Load (2);
			Do ("wait 0.1");
			Assert.Equal ((card3, card4), (Clickable ("Card3"), Clickable ("Card4")));
			Assert.Equal ((!card3, !card4), (Shown ("Card3 lock"), Shown ("Card4 lock")));
		}
	}

	[Fact]
	public void FreeCoins ()
	{
		// Coins is clickable at 5 coins but not at 10; Yes adds 10 (5 to 15) and resumes time.
		Saved (10);
		Load (2);
		Do ("wait 0.1");
		Assert.False (Clickable ("Coins"));
		PlayerPrefs.SetInt ("CoinPrefs", 5);
		Do ("wait 0.02", "click Coins");
		Assert.True (Shown ("MoreCoinCan"));
		Assert.Equal (0, Time.timeScale);
		// Clears earlier output so only the ad from Yes is seen.
		Said ();
		Do ("click Coins Yes");
		Assert.Contains ("ad: interstitial shown", Said ());
		Assert.Equal ((15, 1f, false), (Pref ("CoinPrefs"), Time.timeScale, Clickable ("Coins")));
		PlayerPrefs.SetInt ("CoinPrefs", 5);
		Do ("wait 0.02", "click Coins", "click Coins No");
		Assert.Equal ((5, 1f, false), (Pref ("CoinPrefs"), Time.timeScale, Shown ("MoreCoinCan")));
	}

	[Fact]
	public void Back ()
	{
		Load (2);
		Do ("wait 0.1", "key Escape", "wait 0.6");
		Assert.Equal (1, Application.loadedLevel);
		Load (2);
		Do ("wait 0.1", "click Home", "wait 0.6");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void BottomBanner ()
	{
		Load (2);
		Do ("wait 0.1");
		Assert.Contains ("ad: banner shown at the bottom", Said ());
		Load (1);
		Assert.Contains ("ad: banner destroyed", Said ());
	}

	[Fact]
	public void Interstitial ()
	{
		InterstitialAd first = Glob.interstitial;
		Saved (100);
		Load (2);
		Do ("wait 0.1");
		Said ();
		Do ("click Card1");
		Assert.Contains ("ad: interstitial shown and closed", Said ());
		Assert.NotSame (first, Glob.interstitial);
		Assert.True (Glob.interstitial.IsLoaded ());
	}
}

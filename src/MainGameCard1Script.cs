/*
 * Runs one bingo round for the first card on screen and drives the shared parts of up to three
 * more cards, whose scripts it finds by object name. Start deals 25 numbers onto the buttons and
 * hides one coin box. Update runs the start countdown, then a repeating BallCreate call draws
 * numbered balls until 30 are out, after which a 30-second end timer runs. Correct taps mark a
 * cell, add XP, fill the power bar and call Checkpattern, which pays a bingo once a pattern list
 * of button indexes is fully marked. Win and loss coroutines stop the draw, add coins to
 * PlayerPrefs and fill the result panel, while the power bar, bad-bingo panels and doublers work
 * through flags that one method sets and another consumes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class MainGameCard1Script : MonoBehaviour {
	InterstitialAd interstitial;
	BannerView bannerView;
	/// <summary>
	/// Indexed in Awake by the static category number, so it needs one sprite for each category.
	/// </summary>
	public Sprite[] bgSprite;
	public Image BGImg;
	/// <summary>
	/// Which cards are in play. WaitWin and WaitInstantWin handle only card 1 alone, cards 1–2, 1–3
	/// and 1–4, and SeekBtnClick places power items on each card whose flag is set.
	/// </summary>
	public bool Card1,Card2,Card3,Card4;
	public GameObject alltext;
	/// <summary>
	/// The 25 cell buttons in deal order. Index 12 is left out of the answer list and never gets a
	/// coin box or instant-win marker.
	/// </summary>
	public GameObject[] allbtn;
	/// <summary>
	/// AS plays the called-number voice clips and AS1 every effect sound. Update mutes both each
	/// frame unless Glob.isvs is set.
	/// </summary>
	public AudioSource AS,AS1;
	/// <summary>
	/// Set once a second ball exists. From then on Update slides every ball toward its BallPos
	/// entry.
	/// </summary>
	bool IsLearp;
	/// <summary>
	/// Balls drawn so far. At 21 the left-ball countdown begins, and at 30 the draw stops.
	/// </summary>
	int ballcount;
	public Sprite redcircle,wronging;
	/// <summary>
	/// The bedtimetex labels show the bad-bingo countdowns. losetimecounttext shows balls left and
	/// then the end timer, and its parent button ends the round early.
	/// </summary>
	public Text bedtimetex,bedtimetex2,bedtimetex3,bedtimetex4,losetimecounttext;

	public Canvas RDTS,WinCan,WinCan2,WinCan3,WinCan4,Bedstorycan,Bedstorycan2,Bedstorycan3,Bedstorycan4,LoseCan,getMorePowersCan,ExitCan,PuaseCan;
	/// <summary>
	/// Its first child text shows the start countdown.
	/// </summary>
	public Image readyforstar;

	/// <summary>
	/// Whole-second values floored from the float timers. They are used for display and for the
	/// zero tests in Update.
	/// </summary>
	int tc,bt,bt2,bt3,bt4,ltc;
	bool IsLosTimeCount;
	/// <summary>
	/// Each pattern list holds button indexes (0–24) that must all be marked for a bingo.
	/// Checkpattern tests them in order, ptr1 to ptr20.
	/// </summary>
	public List<int> ptr1;
	public List<int> ptr2;
	public List<int> ptr3;
	public List<int> ptr4;
	public List<int> ptr5;
	public List<int> ptr6;
	public List<int> ptr7;
	public List<int> ptr8;
	public List<int> ptr9;
	public List<int> ptr10;
	public List<int> ptr11;
	public List<int> ptr12;
	public List<int> ptr13;
	public List<int> ptr14;
	public List<int> ptr15;
	public List<int> ptr16;
	public List<int> ptr17;
	public List<int> ptr18;
	public List<int> ptr19;
	public List<int> ptr20;
	int invokecount;
	bool istart;

	public GameObject seekbarobj;
	/// <summary>
	/// 0 while the power bar fills its first half, 1 for the second half. SeekBtnClick resets it to
	/// 0.
	/// </summary>
	int seekcount;
	public bool ISseek;
	int coinboxint;
	/// <summary>
	/// Round rewards: singlecoin counts opened coin boxes, and bingowincount grows by 20 per bingo.
	/// twoxcoincount and twoxpcount become 1 when a doubler is used, and xpcoincount counts correct
	/// taps. instantwincount and zx become 1 on an instant win. Start zeroes them all.
	/// </summary>
	public int singlecoin,bingowincount,twoxcoincount,instantwincount,zx,xpcoincount,twoxpcount;
	/// <summary>
	/// Three result-panel slots. Each has an Image for the reward sprite and a Text child for the
	/// figure.
	/// </summary>
	public GameObject[] winallprice;
	public Sprite[] winpricesp;
	public GameObject LvlCompleteTxt;
	public AudioClip WinAS,LoseAS,TapAS,CoinAS,WrongAS,SeekBtnAS,CurrectAS;
	public GameObject RateusCam;
	/// <summary>
	/// One-shot guards: escapecount blocks reopening the exit dialog, gameoverbtncount enables the
	/// end button once, and losecount lets the loss coroutine start only once.
	/// </summary>
	int escapecount,gameoverbtncount,losecount;
	public Sprite pwsp1,pwsp2,pwsp3,pwsp4,osbs,obtnsp,xcoin,xpcoin;
	public GameObject PowerSet;
	int rndpw;
	/// <summary>
	/// Counts of cards that finished by instant win and by bingo. The win coroutines end the round
	/// when the two together reach the number of active cards.
	/// </summary>
	public int instantclickcount,bingoclickcount;
	/// <summary>
	/// Card numbers that already scored a bingo this round.
	/// </summary>
	List<int> wincardlist = new List<int> ();
	/// <summary>
	/// Pending power-ups. iscoin to iscoin4 and isinstantwin to isinstantwin4 ask SeekBtnClick to
	/// place an item on each card, and is2xcoin and isxp2 ask for a doubler. as1 and as2 record
	/// that a doubler was already granted, so PowerUpCRT gives each at most once per round.
	/// </summary>
	public bool iscoin,iscoin2,iscoin3,iscoin4,is2xcoin,isxp2,isinstantwin,isinstantwin2,isinstantwin3,isinstantwin4,as1,as2;
	/// <summary>
	/// Set by a Bingo press and cleared when card 1's bad-bingo panel closes. While set, a
	/// Checkpattern call that finds no complete pattern opens that panel.
	/// </summary>
	bool ischk;

	/// <summary>
	/// Scratch counters for the twenty patterns. Checkpattern zeroes them before it returns.
	/// </summary>
	public int p1,p2,p3,p4,p5,p6,p7,p8,p9,p10,p11,p12,p13,p14,p15,p16,p17,p18,p19,p20;
	/// <summary>
	/// Pool of numbers 1–75 at indexes 0–74. A dealt number is overwritten with 0 so it can't be
	/// dealt twice.
	/// </summary>
	public List<int> rownolist = new List<int> ();
	/// <summary>
	/// Clips kept in the same order and length as ballsprite, because BallCreate uses one random
	/// index for both.
	/// </summary>
	public List<AudioClip> NumberAudio = new List<AudioClip>();
	/// <summary>
	/// Numbers dealt on card 1, minus the one at index 12, so it holds 24 entries after Start.
	/// </summary>
	public List<int> ListAnsForAllButton = new List<int>();
	public List<int> ListAnsForAllButton2 = new List<int>();
	public List<int> ListAnsForAllButton3 = new List<int>();
	public List<int> ListAnsForAllButton4 = new List<int>();
	/// <summary>
	/// Parallel lists: BallPos[b] is the target position of allball[b].
	/// </summary>
	public List<GameObject> allball = new List<GameObject>();
	public List<Vector3> BallPos = new List<Vector3>();
	/// <summary>
	/// Ball sprites whose names are compared with button texts and board texts, so each name must
	/// read exactly like a dealt number.
	/// </summary>
	public List<Sprite> ballsprite = new List<Sprite>();
	/// <summary>
	/// Called numbers not yet claimed, one list per card. A correct tap on card 1 removes its
	/// number from ansnamelist, so the same call can't be claimed twice.
	/// </summary>
	public List<string> ansnamelist = new List<string>();
	public List<string> ansnamelist2 = new List<string>();
	public List<string> ansnamelist3 = new List<string>();
	public List<string> ansnamelist4 = new List<string>();

	/// <summary>
	/// Each starts at 4 and floors to 3, 2, 1 and then 0, so a bad-bingo panel stays up about three
	/// seconds.
	/// </summary>
	float bedtimecount = 4;
	float bedtimecount2 = 4;
	float bedtimecount3 = 4;
	float bedtimecount4 = 4;
	/// <summary>
	/// Starting at 6, its floored value reads 5 down to 0, so the round begins about five seconds
	/// after load.
	/// </summary>
	float timecount = 6;
	float losetimecount = 30f;
	/// <summary>
	/// Counts down from 10 over draws 21 to 30.
	/// </summary>
	int leftballcount = 10;
	/// <summary>
	/// Indexes of correctly marked buttons, in tap order. The pattern check reads this list.
	/// </summary>
	public List<int> btnfalse = new List<int> ();
	/// <summary>
	/// Slots that show a used doubler. Each doubler takes the first slot and removes it from the
	/// list.
	/// </summary>
	public List<GameObject> xxpcircle = new List<GameObject>();
	/// <summary>
	/// Set when the round ended by a win or by the end button. While true, Update skips all input,
	/// timers and ball motion.
	/// </summary>
	public bool IsStop;
	/// <summary>
	/// Raise a three-second bad-bingo panel for card 1, 2, 3 or 4.
	/// </summary>
	public bool isbedstory,isbedstory2,isbedstory3,isbedstory4;
	void Awake()
	{
		// Runs before Start, so the background matches the chosen category before the first frame.
		// MainCategoryScript.LvlCategouryNo must be a valid index into bgSprite.
		BGImg.sprite = bgSprite [MainCategoryScript.LvlCategouryNo];
	}
	void Start()
	{
		// Makes sure the rate flag exists. 0 means the player has not rated, which lets
		// WaitLoseCan offer the rate dialog.
		if(PlayerPrefs.HasKey("ratueusyes"))
		{

		}
		else
		{
			PlayerPrefs.SetInt("ratueusyes",0);
		}

		// The Fedimg animator's IsPlay bool is set true before each scene change made here and
		// cleared on load. It is found by name, so an object called Fedimg must exist in the
		// scene.
		if (GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", false);
		}
		// Resets the reward counters before dealing, because both payout coroutines read them.
		IsStop = false;
		twoxcoincount = 0;
		singlecoin = 0;
		bingowincount = 0;
		instantwincount = 0;
		zx = 0;
		xpcoincount = 0;
		twoxpcount = 0;
		SetNoOnButton ();
		// XP persists across rounds in XpPrefs, and a missing key starts at 0.
		if (PlayerPrefs.HasKey("XpPrefs")) {

		} else {
			PlayerPrefs.SetInt ("XpPrefs", 0);
		}
	}
	public void EscapNoBtnClick()
	{
		// Closes the exit dialog and restores time, and clearing escapecount lets Escape open it
		// again.
		AS1.clip = TapAS;
		AS1.Play ();
		ExitCan.gameObject.SetActive (false);
		escapecount=0;
		Time.timeScale=1;
	}
	public void EscapYasBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		// Time is restored before WaitLoadBack starts, because WaitForSeconds uses scaled time and
		// would never finish at timeScale 0.
		Glob.ShowInter ();
		ExitCan.gameObject.SetActive (false);
		escapecount=0;
		Time.timeScale=1;
		if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		}
		StartCoroutine (WaitLoadBack ());
	}
	IEnumerator WaitLoadBack()
	{
		// The 0.6 s wait lets the fade play before scene index 1 loads.
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel(1);
	}
    void Update()
    {
		// Sound is switched on or off each frame from the global Glob.isvs flag.
		if (Glob.isvs) {
			AS.volume = 1f;
			AS1.volume = 1f;
		} else {
			AS.volume = 0f;
			AS1.volume = 0f;
		}
		// Every 30 XP becomes one level, but only one level is taken per frame. With XpPrefs at
		// 65, two frames raise Levelno by 2 and leave 5, each time replaying the completion text.
		if (PlayerPrefs.GetInt ("XpPrefs") >= 30) {
			PlayerPrefs.SetInt ("Levelno", PlayerPrefs.GetInt ("Levelno") + 1);
			PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") - 30);
			LvlCompleteTxt.transform.GetChild (0).GetComponent<Text> ().text = "Level " + PlayerPrefs.GetInt ("Levelno") + " Completed!";
			LvlCompleteTxt.GetComponent<Animator> ().SetTrigger ("IsGo");
		}
		Debug.Log ("XpPrefs ni value "+PlayerPrefs.GetInt("XpPrefs"));
		if (!IsStop) {
			// Opening the exit dialog sets timeScale to 0, which freezes timers and scaled
			// coroutines. escapecount stops a held key from reopening the dialog each frame.
			if (Input.GetKey (KeyCode.Escape) && escapecount == 0) {
				AS1.clip = TapAS;
				AS1.Play ();
				ExitCan.gameObject.SetActive (true);
				escapecount = 1;
				Time.timeScale = 0;
			}
			// Holding Delete clears every saved key, including coins, XP, level and power count,
			// on each frame it is held.
			if (Input.GetKey (KeyCode.Delete)) {
				PlayerPrefs.DeleteAll ();
			}
			// Shows the saved power count on the PowerSet label every frame.
			PowerSet.transform.GetChild (0).GetComponent<Text> ().text = PlayerPrefs.GetInt ("LifeforPower").ToString ();
			// The float decreases only while above 1, so it settles just under 1 and tc stays at
			// 0. From then on RDTS is hidden and istart is set each frame.
			if (timecount > 1) {
				timecount -= Time.deltaTime;
				tc = Mathf.FloorToInt (timecount);
			}
			readyforstar.transform.GetChild (0).GetComponent<Text> ().text = "Round start in " + tc + " Secound";
			if (tc == 0) {
				RDTS.gameObject.SetActive (false);
				istart = true;
			}
			// invokecount makes sure the repeating draw starts only once. The first ball comes 2 s
			// after the start, then one every 3 s.
			if (invokecount == 0 && istart) { 
				InvokeRepeating ("BallCreate", 2f, 3f);
				invokecount++;
			}
			// ballcount stays at 30, so this re-arms IsLosTimeCount every frame even after the
			// timer has run out. Once that happens, losecount is what keeps a second loss
			// coroutine from starting.
			if (ballcount == 30) {
				CancelInvoke ("BallCreate");
				IsLosTimeCount = true;
			}
			if (IsLosTimeCount) {
				// The end button becomes usable once, on the first frame the end timer runs.
				if (gameoverbtncount == 0) {
					losetimecounttext.transform.parent.GetComponent<Button> ().interactable = true;
					gameoverbtncount = 1;
				}
				// The timer stops decreasing once it is at or below 0. ltc becomes -1 on the frame
				// it crosses zero, which ends the round. losecount keeps the lose coroutine from
				// starting twice.
				if (losetimecount > 0) {
					losetimecount -= Time.deltaTime;
					ltc = Mathf.FloorToInt (losetimecount);
				}
				losetimecounttext.text = "End Time ! " + ltc;
				losetimecounttext.GetComponent<Animator> ().SetTrigger ("IsStart");
				if (ltc == -1) {
					losetimecounttext.text = "Round Over!";
					if (losecount == 0) {
						losecount++;
						StartCoroutine (WaitLoseCan ());
					}
					IsLosTimeCount = false;
				}
			}
			// Card 1's bad-bingo panel counts 3, 2, 1, 0 and then hides. It clears ischk so the
			// next Bingo press is checked afresh, and resets the timer to 4.
			if (isbedstory) {
				Bedstorycan.gameObject.SetActive (true);
				if (bedtimecount > 1) {
					bedtimecount -= Time.deltaTime;
					bt = Mathf.FloorToInt (bedtimecount);
				}
				bedtimetex.text = bt.ToString ();
				if (bt == 0) {
					Bedstorycan.gameObject.SetActive (false);
					ischk = false;
					isbedstory = false;
					bedtimecount = 4;
				}
			}

			// Same timing for card 2. On close it clears ischk2 on the MainGameCard2Script under
			// SceneManagerCard2, so that object must exist while isbedstory2 is set.
			if (isbedstory2) {
				Bedstorycan2.gameObject.SetActive (true);
				if (bedtimecount2 > 1) {
					bedtimecount2 -= Time.deltaTime;
					bt2 = Mathf.FloorToInt (bedtimecount2);
				}
				bedtimetex2.text = bt2.ToString ();
				if (bt2 == 0) {
					Bedstorycan2.gameObject.SetActive (false);
					GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().ischk2 = false;
					isbedstory2 = false;
					bedtimecount2 = 4;
				}
			}

			// Card 3 variant, which on close clears ischk3 on the script under SceneManagerCard3.
			if (isbedstory3) {
				Bedstorycan3.gameObject.SetActive (true);
				if (bedtimecount3 > 1) {
					bedtimecount3 -= Time.deltaTime;
					bt3 = Mathf.FloorToInt (bedtimecount3);
				}
				bedtimetex3.text = bt3.ToString ();
				if (bt3 == 0) {
					Bedstorycan3.gameObject.SetActive (false);
					GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().ischk3 = false;
					isbedstory3 = false;
					bedtimecount3 = 4;
				}
			}

			// Card 4 variant, which on close clears ischk4 on the script under SceneManagerCard4.
			if (isbedstory4) {
				Bedstorycan4.gameObject.SetActive (true);
				if (bedtimecount4 > 1) {
					bedtimecount4 -= Time.deltaTime;
					bt4 = Mathf.FloorToInt (bedtimecount4);
				}
				bedtimetex4.text = bt4.ToString ();
				if (bt4 == 0) {
					Bedstorycan4.gameObject.SetActive (false);
					GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().ischk4 = false;
					isbedstory4 = false;
					bedtimecount4 = 4;
				}
			}
			// Each frame closes 10 × deltaTime of the gap, about a sixth per frame at 60 fps. New
			// balls appear at y 245 and older ones move 125 down per draw, so a ball passes -255
			// during its fifth move and its image is hidden. About five balls stay visible.
			if (IsLearp) {
				for (int b = 0; b < allball.Count; b++) {
					allball [b].transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.Lerp (allball [b].transform.GetComponent<RectTransform> ().anchoredPosition, BallPos [b], 10 * Time.deltaTime);
					if (allball [b].transform.GetComponent<RectTransform> ().anchoredPosition.y < -255) {
						allball [b].transform.GetComponent<Image> ().enabled = false;
					}
				}
			}
		}
    }
	public void TimerGameOverBtnClick()
	{
		// The end button ends the round as a loss at once. Setting IsStop freezes Update, so the
		// end timer can't start a second loss coroutine.
		AS1.clip = TapAS;
		AS1.Play ();
		// A round that a win, an earlier tap or the timer (losecount) has ended is not paid again.
		if (IsStop || losecount > 0) {
			return;
		}
		IsStop = true;
		StartCoroutine (WaitLoseCan ());
	}
	IEnumerator WaitLoseCan()
	{
		yield return new WaitForSeconds (0.5f);
		// A lost or timed-out round pays coin-box coins, doubled when the doubler was used, and
		// the bingo coins of any card that won, as the result panel shows them.
		if (twoxcoincount == 0) {
			Debug.Log ("jayre twocoin 0 che");
			PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + singlecoin + bingowincount);
		} else {
			Debug.Log ("jayre twocoin 1 che");
			// Example: two coin boxes with the coin doubler and one bingo add 2 × 2 + 20 = 24
			// coins.
			PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2) + bingowincount);
		}
		AS1.clip = LoseAS;
		AS1.Play ();
		LoseCan.gameObject.SetActive (true);
		// RandomRange with int bounds excludes 6, so val is 0–5 and the rate dialog has a
		// one-in-six chance, and only while ratueusyes is 0. An interstitial is requested in both
		// cases.
		int val = UnityEngine.Random.RandomRange (0, 6);
		if (val == 1) {
			Glob.ShowInter ();
			if(PlayerPrefs.GetInt("ratueusyes") == 0)
			{
				RateusCam.SetActive (true);
			}
		} else {
			Glob.ShowInter ();
		}
		// Update keeps setting the IsStart trigger on this text, so its animator is disabled to
		// keep the end-timer animation from playing over the result panel.
		losetimecounttext.GetComponent<Animator> ().enabled = false;
		// twoxpcount chooses sprite 0 with the plain XP figure or sprite 1 with that figure
		// doubled. The branches are tried in order: coins only, doubled coins only, bingo with
		// coins, bingo with doubled coins, bingo with XP, and finally XP alone in the middle slot.
		// Example: singlecoin 3, coin doubler used, no bingo, xpcoincount 7 shows "6+coin" in slot
		// 0 and "7+XP" in slot 2.
		if (twoxpcount == 0) {
			Debug.Log ("IF ma ave che.......");
			if (singlecoin > 0 && twoxcoincount == 0 && bingowincount==0) {
				Debug.Log ("1 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";

				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1 && bingowincount==0) {
				Debug.Log ("2 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin*2 + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount +"+XP";
			} else if (bingowincount > 0 && singlecoin > 0 && twoxcoincount == 0) {
				Debug.Log ("3 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = singlecoin+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+ "+XP";
			} else if (bingowincount > 0 && singlecoin > 0 && twoxcoincount == 1) {
				Debug.Log ("4 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount + "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = (singlecoin*2) + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount +"+XP";
			} else if (bingowincount > 0 && xpcoincount>0) {
				Debug.Log ("5 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+ "+XP";
			} else{
				Debug.Log ("6 ma ave che.......");
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+ "+XP";
			} 
		} else {
			// Same order of cases as above, but with sprite 1 and the XP figure doubled to match
			// the XP doubler.
			Debug.Log ("Else ma ave che.......");
			if (singlecoin > 0 && twoxcoincount == 0 && bingowincount==0) {
				Debug.Log ("1 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";

				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount * 2) + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1&& bingowincount==0) {
				Debug.Log ("2 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin * 2 + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount * 2) + "+XP";
			} else if (bingowincount > 0 && singlecoin > 0 && twoxcoincount == 0) {
				Debug.Log ("3 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text =  singlecoin+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount * 2) + "+XP";
			} else if (bingowincount > 0 && singlecoin > 0 && twoxcoincount == 1) {
				Debug.Log ("4 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = (singlecoin * 2) + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount * 2) +"+XP";
			} else if (bingowincount > 0 && xpcoincount>0) {
				Debug.Log ("5 ma ave che.......");
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text =(xpcoincount * 2) + "+XP";
			} else{
				Debug.Log ("6 ma ave che.......");
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount * 2) + "+XP";
			} 
		}	

	}
	/// <summary>
	/// Called once from Start. rownolist is appended, not cleared, so a second call would add
	/// another run of 1–75 behind the first.
	/// </summary>
	public void SetNoOnButton()
	{
		for (int x = 1; x < 76; x++) {
			rownolist.Add (x);
		}
		int n = 0;
		// Deals five groups of five. Group y draws indexes 15y to 15y+14, so its numbers lie
		// between 15y+1 and 15y+15. Example: y = 2 gives Random.Range(30, 45), numbers 31 to 45,
		// for buttons 10 to 14.
		for (int y = 0; y < 5; y++) {
			for (int z = 0; z < 5; z++) {
				int s = UnityEngine.Random.Range (y * 15, (y + 1) * 15);
				// Re-rolls until it hits an index not yet dealt. Each group of 15 only needs 5
				// numbers, so the loop always ends.
				while (rownolist [s] == 0) {
					s = UnityEngine.Random.Range (y * 15, (y + 1) * 15);	
				}
				allbtn [n].transform.GetChild (0).GetComponent<Text> ().text = rownolist[s].ToString();
				ListAnsForAllButton.Add (rownolist[s]);
				rownolist [s] = 0;
				n++;
			}
		}
		// The answer list drops the number dealt to button 12, although that button still shows
		// it.
		ListAnsForAllButton.RemoveAt (12);
		// Random.Range with ints excludes the upper bound, so any button index except 12 can hold
		// the coin box.
		coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
		while (coinboxint == 12) {
			coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
		}
		// The prefab is loaded from Resources, and its instance name "CoinBoxObj(Clone)" is what
		// BtnCLickEvent matches. SetAsFirstSibling places the box before the number text, so the
		// text becomes child 1 and the button now has two children.
		GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
		go.transform.SetParent (allbtn [coinboxint].transform);
		go.transform.GetComponent<RectTransform>().anchoredPosition=Vector3.zero;
		go.transform.GetComponent<RectTransform>().localScale=new Vector3(1.2f,1.2f,1);
		go.transform.SetAsFirstSibling ();
	}
	/// <summary>
	/// Called every 3 s by InvokeRepeating until it is cancelled at 30 balls or by a win.
	/// </summary>
	public void BallCreate()
	{
		// ind indexes both ballsprite and NumberAudio, so the two must match in order and length.
		// Removing the drawn entry from each keeps them paired, so no number is called twice.
		int ind = UnityEngine.Random.Range (0, ballsprite.Count);
		GameObject ball = Instantiate (Resources.Load ("Ball")) as GameObject;
		AS.clip = NumberAudio [ind];
		AS.Play ();
		ball.transform.GetComponent<Image> ().sprite = ballsprite [ind];
		ball.transform.SetParent(GameObject.Find("AllBall").transform);
		// New balls appear at the top, y 245, at 1.55 scale under the AllBall object.
		ball.GetComponent<RectTransform> ().anchoredPosition = new Vector3 (0, 245, 0);
		ball.GetComponent<RectTransform> ().localScale = new Vector3 (1.55f, 1.55f, 1);
		allball.Add (ball);
		BallPos.Add (ball.transform.GetComponent<RectTransform> ().anchoredPosition);
		ballcount++;
		// The sprite name is the called number. It is pushed to all four cards' lists so each card
		// can claim it separately.
		ansnamelist.Add (ball.transform.GetComponent<Image> ().sprite.name);
		ansnamelist2.Add (ball.transform.GetComponent<Image> ().sprite.name);
		ansnamelist3.Add (ball.transform.GetComponent<Image> ().sprite.name);
		ansnamelist4.Add (ball.transform.GetComponent<Image> ().sprite.name);


		ballsprite.Remove (ball.transform.GetComponent<Image> ().sprite);
		NumberAudio.Remove (AS.clip);
		// Every older ball gets a target 125 below where it is now. The newest ball keeps its
		// start position as its target.
		if (ballcount > 1) {
			IsLearp = true;
			for (int x = 0; x < allball.Count; x++) {
				if ((allball.Count) != (x + 1)) {
					BallPos [x] = new Vector3 (allball [x].transform.GetComponent<RectTransform> ().anchoredPosition.x, allball [x].transform.GetComponent<RectTransform> ().anchoredPosition.y - 125, 0);
				}
			}
		}
		// From the 21st ball the label shows balls left, so ball 21 shows 9 and ball 30 shows 0.
		// Color takes 0–1 components, so (255, 0, 0) shows as full red.
		if (ballcount > 20) {
			leftballcount--;
			losetimecounttext.text = "Left Ball : " + leftballcount;
			losetimecounttext.color = new Color (255, 0, 0);
		}
		// Lights up in white the board entry whose text equals the called number.
		for (int x = 0; x < alltext.transform.childCount; x++) {
			if (alltext.transform.GetChild (x).gameObject.GetComponent<Text>().text == ball.transform.GetComponent<Image> ().sprite.name) {
				alltext.transform.GetChild (x).gameObject.GetComponent<Text>().color = new Color (255, 255, 255);
			}
		}
	}

	/// <summary>
	/// index is the tapped button's place in the card and is the value the pattern lists use. The
	/// tapped object is read from EventSystem.current.currentSelectedGameObject. The branch is
	/// chosen by child count: one child is the number text alone, and two means a coin box or
	/// instant-win marker sits before the text.
	/// </summary>
	public void BtnCLickEvent (int index)
	{
		// This local tc hides the field tc within the method.
		int tc=EventSystem.current.currentSelectedGameObject.transform.childCount;
		if (tc == 1) {
			// A tap counts only if its number has been called and not yet claimed on card 1.
			if (ansnamelist.Contains (EventSystem.current.currentSelectedGameObject.transform.GetChild (0).GetComponent<Text> ().text)) {
				AS1.clip = CurrectAS;
				AS1.Play ();
				GameObject go = Instantiate (Resources.Load ("rdimg")) as GameObject;
				go.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
				go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
				// The red mark goes in as the first sibling, which moves the text to child 1, so
				// the removal below reads GetChild(1).
				go.transform.SetAsFirstSibling ();
				ansnamelist.Remove (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).GetComponent<Text> ().text);
				// Disabling the button keeps a marked cell from being tapped or recorded twice.
				EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button> ().interactable = false;
				xpcoincount++;
				PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") + 1);

				btnfalse.Add (index);
				// Order matters: btnfalse must hold the new index before Checkpattern runs. A tap
				// that completes a pattern therefore pays at once, without a Bingo press.
				Checkpattern ();
				// Each correct tap sets ISseek and starts a fill chain for the power bar.
				ISseek = true;
				StartCoroutine (FillAmt ());
			} else {
				AS1.clip = WrongAS;
				AS1.Play ();
				// GameObject.Find searches the whole scene, so while any object named wrongimg
				// exists, no new flash is made. Each flash lasts 0.15 s.
				if (!GameObject.Find ("wrongimg")) {
					GameObject go = new GameObject ("wrongimg");
					go.AddComponent<Image> ();
					go.GetComponent<Image> ().sprite = wronging;
					go.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
					go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.9f, 0.9f, 0);
					go.transform.SetAsFirstSibling ();
					Destroy (go, 0.15f);
				}
			}
		} else if (tc == 2) {
			// With a marker at child 0, the number text is child 1. After the red mark is added
			// first, the text becomes child 2 and the marker child 1.
			if (ansnamelist.Contains (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).GetComponent<Text> ().text)) {
				GameObject go = Instantiate (Resources.Load ("rdimg")) as GameObject;
				go.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
				go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
				go.transform.SetAsFirstSibling ();
				ansnamelist.Remove (EventSystem.current.currentSelectedGameObject.transform.GetChild (2).GetComponent<Text> ().text);

				xpcoincount++;
				PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") + 1);

				btnfalse.Add (index);
				Checkpattern ();
				// Prefab instances carry the "(Clone)" suffix, and these name checks rely on it.
				if (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject.name == "CoinBoxObj(Clone)") {
					AS1.clip = CoinAS;
					AS1.Play ();
					GameObject goo = Instantiate (Resources.Load ("starparticleobje")) as GameObject;
					goo.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
					goo.transform.localPosition = Vector3.zero;
					goo.transform.localScale = Vector3.one;
					Destroy (goo, 0.5f);
					// Each opened coin box adds one coin, doubled at payout if the coin doubler
					// was used.
					singlecoin++;
				} 
				// An instant win marks card 1 as finished. instantclickcount feeds the round-end
				// count, and zx and instantwincount switch the payout and panel branches.
				if (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject.name == "InstantWin(Clone)") {
					instantwincount = 1;
					zx = 1;
					instantclickcount++;
					GameAreWin (1);
				}
				// Destroy takes effect at the end of the frame, so the marker still counts as a
				// child until then.
				Destroy (EventSystem.current.currentSelectedGameObject.transform.GetChild (1).gameObject);
				EventSystem.current.currentSelectedGameObject.transform.GetComponent<Button> ().interactable = false;
				ISseek = true;
				StartCoroutine (FillAmt ());
			} else {
				AS1.clip = WrongAS;
				AS1.Play ();
				if (!GameObject.Find ("wrongimg")) {
					GameObject go = new GameObject ("wrongimg");
					go.AddComponent<Image> ();
					go.GetComponent<Image> ().sprite = wronging;
					go.transform.SetParent (EventSystem.current.currentSelectedGameObject.transform);
					go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
					go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.9f, 0.9f, 0);
					go.transform.SetAsFirstSibling ();
					Destroy (go, 0.15f);
				}
			}
		}
			
	}

	/// <summary>
	/// Repeats once per frame by restarting itself after WaitForEndOfFrame, filling only while the
	/// power button is disabled and ISseek is set. In stage 0 it adds deltaTime until the bar is
	/// half full, and in stage 1 twice that until full, then it starts PowerUpCRT. So the first
	/// correct tap after a power is used fills half the bar and the next fills the rest, taking
	/// about 30 and 15 frames at 60 fps. A tap during a running chain starts another, and both add
	/// fill each frame.
	/// </summary>
	public IEnumerator FillAmt()
	{
		yield return new WaitForEndOfFrame ();
		if (!seekbarobj.transform.GetChild (1).GetComponent<Button> ().interactable && ISseek) {
			if (seekcount == 0) {
				seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount += Time.deltaTime;
				if (seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount >= 0.5f) {
					seekcount += 1;
					ISseek = false;
				}
				StartCoroutine (FillAmt ());
			} else if (seekcount == 1) {
				seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount += 2*Time.deltaTime;
				if (seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount >= 1) {
					StartCoroutine (PowerUpCRT ());
					ISseek = false;
				}
				StartCoroutine (FillAmt ());
			}
		}
	}
	IEnumerator PowerUpCRT()
	{
		yield return new WaitForSeconds (0.2f);
		// Range with ints excludes 101, so rndpw is 1–100. 1–80 gives a coin box on every card.
		// 81–95 is a coin flip between the XP doubler and the coin doubler, each granted once per
		// round and otherwise replaced by a coin box. 96–100 gives an instant-win marker on every
		// card. The flags only request items; SeekBtnClick places them.
		rndpw = UnityEngine.Random.Range (1, 101);
		// PowerSet is hidden here and shown again by SeekBtnClick.
		PowerSet.SetActive (false);
		if (rndpw <= 80) {
			seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = pwsp1;
			iscoin = true;
			iscoin2 = true;
			iscoin3 = true;
			iscoin4 = true;
		}
		else if(rndpw>80 && rndpw<=95)
		{
			int ra = UnityEngine.Random.Range (0, 2);
			if (ra == 0 && !as1) {
				seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = pwsp2;
				isxp2 = true;
				as1 = true;
			} else if (ra == 1 && !as2){
				seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = pwsp3;
				is2xcoin = true;
				as2 = true;
			} else {
				seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = pwsp1;
				iscoin = true;
				iscoin2 = true;
				iscoin3 = true;
				iscoin4 = true;
			}
		}
		else if (rndpw > 95 && rndpw <= 100) {
			seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = pwsp4;
			isinstantwin = true;
			isinstantwin2 = true;
			isinstantwin3 = true;
			isinstantwin4 = true;
		}
		// Enabling the button also stops any running FillAmt chain, which fills only while the
		// button is disabled.
		seekbarobj.transform.GetChild (1).GetComponent<Button> ().interactable = true;
	}
	/// <summary>
	/// Spends one saved power and starts the bar over. With no power left it pauses with timeScale
	/// 0 and shows the buy panel, which YasBtnClick or NoBtnClick close.
	/// </summary>
	public void SeekBtnClick()
	{
		AS1.clip = SeekBtnAS;
		AS1.Play ();
		if (PlayerPrefs.GetInt ("LifeforPower") > 0) {
			PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") - 1);
			seekbarobj.transform.GetChild (1).GetComponent<Button> ().interactable = false;
			seekbarobj.transform.GetChild (1).GetComponent<Image> ().sprite = obtnsp;
			seekbarobj.transform.GetChild (0).GetComponent<Image> ().fillAmount = 0;
			seekbarobj.transform.GetChild (0).GetComponent<Image> ().sprite = osbs;

			PowerSet.SetActive (true);

			seekcount = 0;
			// A pending doubler takes priority. Board items wait for a later click on which no
			// doubler is pending.
			if (!is2xcoin && !isxp2) {
				// Makes up to 25 tries to find a random cell other than 12 whose only child is its
				// number text, meaning no marker and not yet marked. The first match gets a coin
				// box, or an instant-win marker if no coin is pending, and the loop ends. If every
				// try hits a taken cell, nothing is placed and the flag stays set for the next
				// click. The re-roll in the else branch is replaced at the start of the next try.
				if (Card1) {
					Debug.Log ("Card 1 call thay che.......");
					for (int y = 0; y < allbtn.Length; y++) {
						coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
						while (coinboxint == 12) {
							coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
						}

						if (allbtn [coinboxint].transform.childCount == 1) {
							if (iscoin) {
								GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
								go.transform.SetParent (allbtn [coinboxint].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
								go.transform.SetAsFirstSibling ();
								iscoin = false;
								break;
							} else if (isinstantwin) {
								GameObject go = Instantiate (Resources.Load ("InstantWin")) as GameObject;
								go.transform.SetParent (allbtn [coinboxint].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1);
								go.transform.SetAsFirstSibling ();
								isinstantwin = false;
								break;
							}
						} else {
							
							coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
							while (coinboxint == 12) {
								coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
							}

						}
					}
				} 
				// Same placement for card 2, writing the chosen index into coinboxint2 and using
				// the buttons of the MainGameCard2Script under SceneManagerCard2. The pending
				// flags for cards 2–4 live on this script.
				if (Card2) {
					Debug.Log ("Card 2 call thay che.......");
					for (int c = 0; c < GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn.Length; c++) {
						GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn.Length);
						while (GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 == 12) {
							GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn.Length);
						}
						if (GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn [GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2].transform.childCount == 1) {
							if (iscoin2) {
								GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn [GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
								go.transform.SetAsFirstSibling ();
								iscoin2 = false;
								break;
							} else if (isinstantwin2) {
								GameObject go = Instantiate (Resources.Load ("InstantWin")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn [GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1);
								go.transform.SetAsFirstSibling ();
								isinstantwin2 = false;
								break;
							}
						} else {
							GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn.Length);
							while (GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 == 12) {
								GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().coinboxint2 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard2").GetComponent<MainGameCard2Script> ().allbtn.Length);
							}
						}
					}
				} 
				// Card 3 variant, through the script under SceneManagerCard3 and its coinboxint3.
				if (Card3) {
					Debug.Log ("Card 3 call thay che.......");
					for (int c = 0; c < GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn.Length; c++) {
						GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn.Length);
						while (GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 == 12) {
							GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn.Length);
						}
						if (GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn [GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3].transform.childCount == 1) {
							if (iscoin3) {
								GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn [GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
								go.transform.SetAsFirstSibling ();
								iscoin3 = false;
								break;

							} else if (isinstantwin3) {
								GameObject go = Instantiate (Resources.Load ("InstantWin")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn [GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1);
								go.transform.SetAsFirstSibling ();
								isinstantwin3 = false;
								break;
							}
						} else {

							GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn.Length);
							while (GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 == 12) {
								GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().coinboxint3 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard3").GetComponent<MainGameCard3Script> ().allbtn.Length);
							}

						}
					}
				} 
				// Card 4 variant, through the script under SceneManagerCard4 and its coinboxint4.
				if (Card4) {
					Debug.Log ("Card 4 call thay che.......");
					for (int c = 0; c < GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn.Length; c++) {
						GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn.Length);
						while (GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 == 12) {
							GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn.Length);
						}
						if (GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn [GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4].transform.childCount == 1) {
							if (iscoin4) {
								GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn [GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
								go.transform.SetAsFirstSibling ();
								iscoin4 = false;
								break;
							} else if (isinstantwin4) {
								GameObject go = Instantiate (Resources.Load ("InstantWin")) as GameObject;
								go.transform.SetParent (GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn [GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4].transform);
								go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
								go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1);
								go.transform.SetAsFirstSibling ();
								isinstantwin4 = false;
								break;
							}
						} else {

							GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn.Length);
							while (GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 == 12) {
								GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().coinboxint4 = UnityEngine.Random.Range (0, GameObject.Find ("SceneManagerCard4").GetComponent<MainGameCard4Script> ().allbtn.Length);
							}
						}
					}
				} 
			} else if (isxp2) {
				for (int a = 0; a < xxpcircle.Count; a++) {
					xxpcircle [a].GetComponent<Image> ().sprite = xpcoin;
					xxpcircle.RemoveAt (a);
					twoxpcount = 1;
					PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") * 2);
					isxp2 = false;
					break;
				}
			} else if (is2xcoin) {
				for (int a = 0; a < xxpcircle.Count; a++) {
					xxpcircle [a].GetComponent<Image> ().sprite = xcoin;
					xxpcircle.RemoveAt (a);
					twoxcoincount = 1;
					is2xcoin = false;
					break;
				}
			}
		} else {
			getMorePowersCan.gameObject.SetActive (true);
			Time.timeScale = 0f;
			Debug.Log ("Display not power available.......");
		}
	}
	public void YasBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		// Grants five powers and restores time.
		PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") + 5);
		getMorePowersCan.gameObject.SetActive (false);
		Time.timeScale = 1f;
	}
	public void NoBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		getMorePowersCan.gameObject.SetActive (false);
		Time.timeScale = 1f;
	}
	public void BingoBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		// ischk is set before the check, so a press that finds no complete pattern opens card 1's
		// bad-bingo panel for about three seconds.
		ischk = true;
		Checkpattern ();
	}
	/// <summary>
	/// For each pattern in turn, counts how many recorded taps appear in it; the break keeps one
	/// tap from counting twice against a pattern. A pattern wins as soon as the count equals its
	/// length. Example: ptr1 = {0, 6, 12, 18, 24} with btnfalse = {3, 0, 6, 18} gives 3 of 5, so no
	/// win. Only the first completed pattern in order is passed to WinPattrern. With btnfalse empty
	/// nothing can win, while a pattern list left empty matches as soon as one tap is recorded.
	/// </summary>
	public void Checkpattern()
	{
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr1.Count; y++) {
				if (btnfalse [x] == ptr1 [y]) {
					p1++;
					break;
				}
			}
			if (p1 == ptr1.Count) {
				WinPattrern (1,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr2.Count; y++) {
				if (btnfalse [x] == ptr2 [y]) {
					p2++;
					break;
				}
			}
			if (p2 == ptr2.Count) {
				WinPattrern (2,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr3.Count; y++) {
				if (btnfalse [x] == ptr3 [y]) {
					p3++;
					break;
				}
			}
			if (p3 == ptr3.Count) {
				WinPattrern (3,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr4.Count; y++) {
				if (btnfalse [x] == ptr4 [y]) {
					p4++;
					break;
				}
			}
			if (p4 == ptr4.Count) {
				WinPattrern (4,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr5.Count; y++) {
				if (btnfalse [x] == ptr5 [y]) {
					p5++;
					break;
				}
			}
			if (p5 == ptr5.Count) {
				WinPattrern (5,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr6.Count; y++) {
				if (btnfalse [x] == ptr6 [y]) {
					p6++;
					break;
				}
			}
			if (p6 == ptr6.Count) {
				WinPattrern (6,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr7.Count; y++) {
				if (btnfalse [x] == ptr7 [y]) {
					p7++;
					break;
				}
			}
			if (p7 == ptr7.Count) {
				WinPattrern (7,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr8.Count; y++) {
				if (btnfalse [x] == ptr8 [y]) {
					p8++;
					break;
				}
			}
			if (p8 == ptr8.Count) {

				WinPattrern (8,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr9.Count; y++) {
				if (btnfalse [x] == ptr9 [y]) {
					p9++;
					break;
				}
			}
			if (p9 == ptr9.Count) {

				WinPattrern (9,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr10.Count; y++) {
				if (btnfalse [x] == ptr10 [y]) {
					p10++;
					break;
				}
			}
			if (p10 == ptr10.Count) {

				WinPattrern (10,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr11.Count; y++) {
				if (btnfalse [x] == ptr11 [y]) {
					p11++;
					break;
				}
			}
			if (p11 == ptr11.Count) {

				WinPattrern (11,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr12.Count; y++) {
				if (btnfalse [x] == ptr12 [y]) {
					p12++;
					break;
				}
			}
			if (p12 == ptr12.Count) {

				WinPattrern (12,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr13.Count; y++) {
				if (btnfalse [x] == ptr13 [y]) {
					p13++;
					break;
				}
			}
			if (p13 == ptr13.Count) {

				WinPattrern (13,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr14.Count; y++) {
				if (btnfalse [x] == ptr14 [y]) {
					p14++;
					break;
				}
			}
			if (p14 == ptr14.Count) {

				WinPattrern (14,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr15.Count; y++) {
				if (btnfalse [x] == ptr15 [y]) {
					p15++;
					break;
				}
			}
			if (p15 == ptr15.Count) {

				WinPattrern (15,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr16.Count; y++) {
				if (btnfalse [x] == ptr16 [y]) {
					p16++;
					break;
				}
			}
			if (p16 == ptr16.Count) {

				WinPattrern (16,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr17.Count; y++) {
				if (btnfalse [x] == ptr17 [y]) {
					p17++;
					break;
				}
			}
			if (p17 == ptr17.Count) {

				WinPattrern (17,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr18.Count; y++) {
				if (btnfalse [x] == ptr18 [y]) {
					p18++;
					break;
				}
			}
			if (p18 == ptr18.Count) {

				WinPattrern (18,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr19.Count; y++) {
				if (btnfalse [x] == ptr19 [y]) {
					p19++;
					break;
				}
			}
			if (p19 == ptr19.Count) {

				WinPattrern (19,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}
		for (int x = 0; x < btnfalse.Count; x++) {
			for (int y = 0; y < ptr20.Count; y++) {
				if (btnfalse [x] == ptr20 [y]) {
					p20++;
					break;
				}
			}
			if (p20 == ptr20.Count) {
				WinPattrern (20,1);
				p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
				p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
				return;
			}
		}

		// Reached only when no pattern is complete. The bad-bingo panel opens only while ischk is
		// set, so ordinary taps never trigger it.
		if (ischk) {
			BedBingoStory (1);
		}
		p1 = 0;p2 = 0;p3 = 0;p4 = 0;p5 = 0;p6 = 0;p7 = 0;
		p8 = 0;p9 = 0;p10 = 0;p11 = 0;p12 = 0;p13 = 0;p14 = 0;p15 = 0;p16 = 0;p17 = 0;p18 = 0;p19 = 0;p20 = 0;
	}
	public void WinPattrern(int ptrno,int cardwinNo)
	{
		// A card wins once: a later full pattern or Bingo on a card that has won pays nothing.
		if (wincardlist.Contains (cardwinNo)) {
			return;
		}
		// cardwinNo 1–4 each add 20 bingo coins and count the card as finished, then WaitWin runs
		// after 1 s. Any other value is recorded but pays nothing. ptrno is only logged.
		wincardlist.Add (cardwinNo);
		if (cardwinNo == 1) {
			bingowincount += 20;
			bingoclickcount++;
			StartCoroutine (WaitWin (cardwinNo));
			Debug.Log (" winning pattern is " + ptrno);
		} else if (cardwinNo == 2) {
			bingoclickcount++;
			bingowincount += 20;
			StartCoroutine (WaitWin (cardwinNo));
			Debug.Log (" winning pattern is " + ptrno);
		} else if (cardwinNo == 3) {
			bingoclickcount++;
			bingowincount += 20;
			StartCoroutine (WaitWin (cardwinNo));
			Debug.Log (" winning pattern is " + ptrno);
		} else if(cardwinNo == 4) {
			bingoclickcount++;
			bingowincount += 20;
			StartCoroutine (WaitWin (cardwinNo));
			Debug.Log (" winning pattern is " + ptrno);
		}
	}
	/// <summary>
	/// After 1 s, plays the win sound and grants three powers. With card 1 alone, the round ends at
	/// once. With more cards, a bingo shows only that card's win panel until bingoclickcount plus
	/// instantclickcount reaches the number of active cards. Then every panel shows, the draw stops
	/// and WaitLoseCanLoad pays out. Example with three cards: two bingos and one instant win end
	/// the round.
	/// </summary>
	IEnumerator WaitWin(int bingono)
	{
		yield return new WaitForSeconds (1f);
		AS1.clip = WinAS;
		AS1.Play ();
		PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") + 3);
		if (Card1 && !Card2 && !Card3 && !Card4) {
			Debug.Log ("card 1 level.......");
			IsStop = true;
			CancelInvoke ("BallCreate");
			WinCan.gameObject.SetActive (true);
			StartCoroutine (WaitLoseCanLoad ());
		} else if (Card1 && Card2 && !Card3 && !Card4) {
			Debug.Log ("card 2 level.......");
			if (bingono == 1 && bingoclickcount == 1 && instantclickcount == 0) {
				Debug.Log ("only card 1 get bingo");
				WinCan.gameObject.SetActive (true);
			} else if (bingono == 2 && bingoclickcount == 1 && instantclickcount == 0) {
				Debug.Log ("only card 2 get bingo");
				WinCan2.gameObject.SetActive (true);
			} else if (bingoclickcount == 2) {
				Debug.Log ("both card get bingo");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				WinCan.gameObject.SetActive (true);
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingowincount > 0) {
				Debug.Log ("1 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} 
		} else if (Card1 && Card2 && Card3 && !Card4) {
			Debug.Log ("card 3 level.......");
			if ((bingono == 1 && bingoclickcount > 0 && bingoclickcount <3 && instantclickcount == 0) || (bingono == 1 && bingoclickcount == 1 && instantclickcount == 1)) {
				Debug.Log ("only card 1 get bingo");
				WinCan.gameObject.SetActive (true);
			} else if ((bingono == 2 && bingoclickcount > 0 && bingoclickcount <3 && instantclickcount == 0) || (bingono == 2 && bingoclickcount == 1 && instantclickcount == 1)) {
				Debug.Log ("only card 2 get bingo");
				WinCan2.gameObject.SetActive (true);
			} else if ((bingono == 3 && bingoclickcount > 0 && bingoclickcount <3 && instantclickcount == 0) || (bingono == 3 && bingoclickcount == 1 && instantclickcount == 1)) {
				Debug.Log ("only card 3 get bingo");
				WinCan3.gameObject.SetActive (true);
			} else if (bingoclickcount == 3 && instantclickcount == 0) {
				Debug.Log ("all card get bingo");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				WinCan.gameObject.SetActive (true);
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingoclickcount == 2) {
				Debug.Log ("2 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 2 && bingoclickcount == 1) {
				Debug.Log ("1 bingo card and 2 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				StartCoroutine (WaitLoseCanLoad ());
			} 
		} else if (Card1 && Card2 && Card3 && Card4) {
			Debug.Log ("card 4 level.......");
			if ((bingono == 1 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0) || (bingono == 1 && bingoclickcount >=1 && bingoclickcount < 3 && instantclickcount == 1) || (bingono == 1 && bingoclickcount == 1 && instantclickcount == 2)) {
				Debug.Log ("only card 1 get bingo");
				WinCan.gameObject.SetActive (true);
			} else if ((bingono == 2 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0) || (bingono == 2 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1) || (bingono == 2 && bingoclickcount == 1 && instantclickcount == 2)) {
				Debug.Log ("only card 2 get bingo");
				WinCan2.gameObject.SetActive (true);
			} else if ((bingono == 3 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0) || (bingono == 3 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1) || (bingono == 3 && bingoclickcount == 1 && instantclickcount == 2)) {
				Debug.Log ("only card 3 get bingo");
				WinCan3.gameObject.SetActive (true);
			} else if ((bingono == 4 && bingoclickcount > 0 && bingoclickcount < 4 && instantclickcount == 0) || (bingono == 4 && bingoclickcount >= 1 && bingoclickcount < 3 && instantclickcount == 1) || (bingono == 4 && bingoclickcount == 1 && instantclickcount == 2)) {
				Debug.Log ("only card 4 get bingo");
				WinCan4.gameObject.SetActive (true);
			} else if (bingoclickcount == 4 && instantclickcount == 0) {
				Debug.Log ("all card get bingo");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				WinCan.gameObject.SetActive (true);
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingoclickcount == 3) {
				Debug.Log ("3 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 2 && bingoclickcount == 2) {
				Debug.Log ("2 bingo card and 2 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 3 && bingoclickcount == 1) {
				Debug.Log ("1 bingo card and 3 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");			
				StartCoroutine (WaitLoseCanLoad ());
			} 
		}
	}
	/// <summary>
	/// Delays the instant-win handling by a second through WaitInstantWin.
	/// </summary>
	public void GameAreWin(int instantcard)
	{
		StartCoroutine (WaitInstantWin(instantcard));

	}
	/// <summary>
	/// Mirror of WaitWin for instant wins, with instwincard choosing the panel; it also grants
	/// three powers. bingowincount being 0 is the test for no bingo yet, while the mixed cases read
	/// bingoclickcount. The round still ends when instant wins and bingos together reach the number
	/// of active cards, for example three instant wins and one bingo with four cards.
	/// </summary>
	IEnumerator WaitInstantWin(int instwincard)
	{
		yield return new WaitForSeconds (1f);
		AS1.clip = WinAS;
		AS1.Play ();
		PlayerPrefs.SetInt ("LifeforPower", PlayerPrefs.GetInt ("LifeforPower") + 3);
		if (Card1 && !Card2 && !Card3 && !Card4) {
			Debug.Log ("card 1 level.......");
			IsStop = true;
			CancelInvoke ("BallCreate");
			WinCan.gameObject.SetActive (true);
			StartCoroutine (WaitLoseCanLoad ());
		} else if (Card1 && Card2 && !Card3 && !Card4) {
			Debug.Log ("card 2 level.......");
			if (instwincard == 1 && instantclickcount == 1 && bingowincount==0) {
				Debug.Log ("only card 1 get instantwin");
				WinCan.gameObject.SetActive (true);
			} else if (instwincard == 2 && instantclickcount == 1 && bingowincount==0) {
				Debug.Log ("only card 2 get instantwin");
				WinCan2.gameObject.SetActive (true);
			} else if (instantclickcount == 2 && bingowincount==0) {
				Debug.Log ("both card get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingowincount > 0) {
				Debug.Log ("1 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} 
		} else if (Card1 && Card2 && Card3 && !Card4) {
			Debug.Log ("card 3 level.......");
			if ((instwincard == 1 && instantclickcount > 0 && instantclickcount <3 && bingowincount==0) || (instwincard == 1 && instantclickcount == 1 && bingoclickcount == 1)) {
				Debug.Log ("only card 1 get instantwin");
				WinCan.gameObject.SetActive (true);
			} else if ((instwincard == 2 && instantclickcount > 0 && instantclickcount <3 && bingowincount==0) || (instwincard == 2 && instantclickcount == 1 && bingoclickcount == 1)) {
				Debug.Log ("only card 2 get instantwin");
				WinCan2.gameObject.SetActive (true);
			} else if ((instwincard == 3 && instantclickcount > 0 && instantclickcount <3 && bingowincount==0) || (instwincard == 3 && instantclickcount == 1 && bingoclickcount == 1)) {
				Debug.Log ("only card 3 get instantwin");
				WinCan3.gameObject.SetActive (true);
			} else if (instantclickcount == 3 && bingowincount==0) {
				Debug.Log ("all card get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 2 && bingoclickcount == 1) {
				Debug.Log ("1 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingoclickcount == 2) {
				Debug.Log ("2 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} 
		} else if (Card1 && Card2 && Card3 && Card4) {
			Debug.Log ("card 4 level.......");
			if ((instwincard == 1 && instantclickcount > 0 && instantclickcount < 4 && bingowincount==0) || (instwincard == 1 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1) || (instwincard == 1 && instantclickcount == 1 && bingoclickcount == 2)) {
				Debug.Log ("only card 1 get instantwin");
				WinCan.gameObject.SetActive (true);
			} else if ((instwincard == 2 && instantclickcount > 0 && instantclickcount < 4 && bingowincount==0) || (instwincard == 2 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1) || (instwincard == 2 && instantclickcount == 1 && bingoclickcount == 2)) {
				Debug.Log ("only card 2 get instantwin");
				WinCan2.gameObject.SetActive (true);
			} else if ((instwincard == 3 && instantclickcount > 0 && instantclickcount < 4 && bingowincount==0) || (instwincard == 3 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1) || (instwincard == 3 && instantclickcount == 1 && bingoclickcount == 2)) {
				Debug.Log ("only card 3 get instantwin");
				WinCan3.gameObject.SetActive (true);
			} else if ((instwincard == 4 && instantclickcount > 0 && instantclickcount < 4 && bingowincount==0) || (instwincard == 4 && instantclickcount >= 1 && instantclickcount < 3 && bingoclickcount == 1) || (instwincard == 4 && instantclickcount == 1 && bingoclickcount == 2)) {
				Debug.Log ("only card 4 get instantwin");
				WinCan4.gameObject.SetActive (true);
			} else if (instantclickcount == 4 && bingowincount==0) {
				Debug.Log ("all card get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 3 && bingoclickcount == 1) {
				Debug.Log ("1 bingo card and 3 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 2 && bingoclickcount == 2) {
				Debug.Log ("2 bingo card and 2 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} else if (instantclickcount == 1 && bingoclickcount == 3) {
				Debug.Log ("3 bingo card and 1 get instantwin");
				if (!WinCan.gameObject.activeSelf) {
					WinCan.gameObject.SetActive (true);
				}
				if (!WinCan2.gameObject.activeSelf) {
					WinCan2.gameObject.SetActive (true);
				}
				if (!WinCan3.gameObject.activeSelf) {
					WinCan3.gameObject.SetActive (true);
				}
				if (!WinCan4.gameObject.activeSelf) {
					WinCan4.gameObject.SetActive (true);
				}
				IsStop = true;
				CancelInvoke ("BallCreate");
				StartCoroutine (WaitLoseCanLoad ());
			} 
		}
	}
	/// <summary>
	/// Waits 2 s so the win panels show first, then opens the shared result panel, requests an
	/// interstitial and pays. Every branch adds the same total: singlecoin, doubled when
	/// twoxcoincount is 1, plus bingowincount; zx only picks the branch. Example: one coin box, no
	/// doubler and two bingos pay 1 + 40 = 41.
	/// </summary>
	IEnumerator WaitLoseCanLoad()
	{
		yield return new WaitForSeconds (2f);
		LoseCan.gameObject.SetActive (true);

		Glob.ShowInter ();
		if (twoxcoincount == 0 && zx == 0) {
			Debug.Log ("jayre twocoin 0 che ne 1 bingo che");
			PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin+bingowincount));
		} else if (twoxcoincount == 1 && zx == 0) {
			Debug.Log ("jayre twocoin 1 che ne 1 bingo che");
			PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + ((singlecoin * 2)+bingowincount));
		} else if (instantwincount==1 && zx==1 && bingowincount>0){
			Debug.Log ("jayre instantwin 1 che");
			if (twoxcoincount == 0) {
				Debug.Log ("jayre twocoin 0 che ne instantwin che");
				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin+bingowincount));
			} else {
				Debug.Log ("jayre twocoin 1 che ne instantwin che");
				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2)+bingowincount);
			}
		}else if (instantwincount==1 && zx==1){
			Debug.Log ("jayre instantwin 1 che");
			if (twoxcoincount == 0) {
				Debug.Log ("jayre twocoin 0 che ne instantwin che");
				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + singlecoin);
			} else {
				Debug.Log ("jayre twocoin 1 che ne instantwin che");
				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") + (singlecoin * 2));
			}
		}


		// Panel cases mirror WaitLoseCan but are tried in another order: coins with bingo first,
		// then coins alone, then an instant win with no bingo, and otherwise bingo coins with XP.
		if(twoxpcount==0)
		{
			if (singlecoin > 0 && twoxcoincount == 0 && bingowincount > 0) {
				// one coin and one bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount + "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1 && bingowincount > 0) {
				// both coin and one bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount + "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = (singlecoin * 2) + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 0) {
				// one coin not bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1) {
				// both coin not bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin * 2 + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+"+XP";
			} else if (instantwincount==1 && bingowincount == 0) {
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+"+XP";
			}
			else{
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [0];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = xpcoincount+ "+XP";
			} 
		}else {
			if (singlecoin > 0 && twoxcoincount == 0 && bingowincount > 0) {
				// one coin and one bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount + "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2) + "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1 && bingowincount > 0) {
				// both coin and one bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount + "+coin";
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = singlecoin * 2 + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2)+ "+XP";
			} else if (singlecoin > 0 && twoxcoincount == 0) {
				// one coin not bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [2];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = singlecoin + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2)+"+XP";
			} else if (singlecoin > 0 && twoxcoincount == 1) {
				// both coin not bingo
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [3];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = (singlecoin * 2) + "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2)+"+XP";
			} else if (instantwincount==1 && bingowincount == 0) {
				winallprice [1].SetActive (true);
				winallprice [1].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [1].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2)+"+XP";
			}
			else{
				winallprice [0].SetActive (true);
				winallprice [0].GetComponent<Image> ().sprite = winpricesp [4];
				winallprice [0].transform.GetChild (0).GetComponent<Text> ().text = bingowincount+ "+coin";
				winallprice [2].SetActive (true);
				winallprice [2].GetComponent<Image> ().sprite = winpricesp [1];
				winallprice [2].transform.GetChild (0).GetComponent<Text> ().text = (xpcoincount*2)+ "+XP";
			} 
		}
	}

	/// <summary>
	/// Only raises the flag; Update shows the panel and runs its three-second timer. Ids outside
	/// 1–4 do nothing.
	/// </summary>
	public void BedBingoStory(int id)
	{
		if (id == 1) {
			isbedstory = true;
		}
		if (id == 2) {
			isbedstory2 = true;
		}
		if (id == 3) {
			isbedstory3 = true;
		}
		if (id == 4) {
			isbedstory4 = true;
		}
	}
	public void PlayAgainBtnclick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		}
		// The fade starts first, and the load waits 0.6 s in WaitLoadNext.
		StartCoroutine(WaitLoadNext ());
	}
	/// <summary>
	/// Charges an entry price of 10 coins per selected card, so 1 to 4 cards cost 10 to 40, and
	/// reloads the current scene. If coins are short it returns to scene 1 instead. Example: 25
	/// coins with 3 cards needs 30, so the player goes back. Any other selectcard value does
	/// nothing.
	/// </summary>
	IEnumerator WaitLoadNext()
	{
		yield return new WaitForSeconds (0.6f);
		if (CardSelectScript.selectcard == 1) {
			if (PlayerPrefs.GetInt ("CoinPrefs") >= 10) {

				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") -10);
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			} else {
				Time.timeScale = 1;
				if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
					GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
				}
				StartCoroutine (WaitLoadBack ());
			}
		} else if (CardSelectScript.selectcard == 2) {
			if (PlayerPrefs.GetInt ("CoinPrefs") >= 20) {

				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") -20);
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			} else {
				Time.timeScale = 1;
				if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
					GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
				}
				StartCoroutine (WaitLoadBack ());
			}
		} else if (CardSelectScript.selectcard == 3) {
			if (PlayerPrefs.GetInt ("CoinPrefs") >= 30) {

				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs")-30);
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			} else {
				Time.timeScale = 1;
				if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
					GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
				}
				StartCoroutine (WaitLoadBack ());
			}
		} else if (CardSelectScript.selectcard == 4) {
			if (PlayerPrefs.GetInt ("CoinPrefs") >= 40) {

				PlayerPrefs.SetInt ("CoinPrefs", PlayerPrefs.GetInt ("CoinPrefs") - 40);
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			} else {
				Time.timeScale = 1;
				if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
					GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
				}
				StartCoroutine (WaitLoadBack ());
			}
		}
	}
	public void PuaseBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		PuaseCan.gameObject.SetActive (true);
		// Timers in Update scale with Time.deltaTime, which is 0 at timeScale 0. Countdowns, ball
		// motion and the repeating draw therefore stop while the panel is open.
		Time.timeScale = 0;
	}
	public void PuaseCloseBtnClick()
	{
		// Closing the panel and going back to the game both just hide it and restore time.
		AS1.clip = TapAS;
		AS1.Play ();
		PuaseCan.gameObject.SetActive (false);
		Time.timeScale = 1;
	}
	public void PuaseBackToGameBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		PuaseCan.gameObject.SetActive (false);
		Time.timeScale = 1;
	}
	public void PuaseGoToLobbyBtnClick()
	{
		AS1.clip = TapAS;
		AS1.Play ();
		PuaseCan.gameObject.SetActive (false);
		// Time is restored before WaitLoadBack, whose WaitForSeconds would not finish at timeScale
		// 0.
		Time.timeScale = 1;
		if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		}
		StartCoroutine (WaitLoadBack ());
	}
	public void RateUs()
	{
		// Setting ratueusyes to 1 keeps WaitLoseCan from offering the rate dialog again. The store
		// listing opens through Application.OpenURL.
		PlayerPrefs.SetInt ("ratueusyes",1);
		Application.OpenURL ("market://details?id=com.example.bingoapp");
		RateusCam.SetActive (false);
	}
	public void ExitNoBtnClick()
	{
		// Hides the dialog without setting the flag, so it may appear again after a later loss.
		RateusCam.SetActive (false);
	}
}

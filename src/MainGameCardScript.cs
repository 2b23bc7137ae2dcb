using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A further card of a round (cards 2 to 4). MainGameCard1Script draws the balls for every card, holds the
/// power bar, the patterns, the sounds and the payout, and places each card's power-ups; each further card
/// numbers its own cells, marks them against its own list of drawn numbers and checks its own patterns.
/// </summary>
public class MainGameCardScript : MonoBehaviour {

	public GameObject[] allbtn;
	protected int cardno;
	protected int coinboxint;
	protected bool ischk;
	MainGameCard1Script card1;
	List<int> rownolist = new List<int> ();
	List<int> btnfalse = new List<int> ();

	void Start () {
		// Card 1 reaches this card by its object name, and this card reaches card 1 the same way.
		card1 = GameObject.Find ("SceneManagerCard1").GetComponent<MainGameCard1Script> ();
		// Column c takes five different numbers from 15c+1 to 15c+15, as card 1's SetNoOnButton does;
		// index n = c*5 + row, so 12 is the centre cell.
		for (int n = 0; n < allbtn.Length; n++) {
			int no = UnityEngine.Random.Range (n / 5 * 15 + 1, n / 5 * 15 + 16);
			while (rownolist.Contains (no)) {
				no = UnityEngine.Random.Range (n / 5 * 15 + 1, n / 5 * 15 + 16);
			}
			rownolist.Add (no);
			allbtn [n].transform.GetChild (0).GetComponent<Text> ().text = no.ToString ();
		}
		coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
		while (coinboxint == 12) {
			coinboxint = UnityEngine.Random.Range (0, allbtn.Length);
		}
		GameObject go = Instantiate (Resources.Load ("CoinBoxObj")) as GameObject;
		go.transform.SetParent (allbtn [coinboxint].transform);
		go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
		go.transform.GetComponent<RectTransform> ().localScale = new Vector3 (1.2f, 1.2f, 1);
		go.transform.SetAsFirstSibling ();
	}

	// This card's copy of the drawn numbers, which card 1 keeps for each card.
	List<string> ansnamelist {
		get {
			if (cardno == 2) {
				return card1.ansnamelist2;
			} else if (cardno == 3) {
				return card1.ansnamelist3;
			}
			return card1.ansnamelist4;
		}
	}

	public void BtnCLickEvent (int index)
	{
		// As on card 1: one child is the number alone; with two, a coin box or an instant win sits in
		// front of it.
		Transform cell = EventSystem.current.currentSelectedGameObject.transform;
		int tc = cell.childCount;
		if (tc != 1 && tc != 2) {
			return;
		}
		string no = cell.GetChild (tc - 1).GetComponent<Text> ().text;
		if (!ansnamelist.Contains (no)) {
			card1.AS1.clip = card1.WrongAS;
			card1.AS1.Play ();
			if (!GameObject.Find ("wrongimg")) {
				GameObject wrong = new GameObject ("wrongimg");
				wrong.AddComponent<Image> ();
				wrong.GetComponent<Image> ().sprite = card1.wronging;
				wrong.transform.SetParent (cell);
				wrong.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
				wrong.transform.GetComponent<RectTransform> ().localScale = new Vector3 (0.9f, 0.9f, 0);
				wrong.transform.SetAsFirstSibling ();
				Destroy (wrong, 0.15f);
			}
			return;
		}
		GameObject overlay = tc == 2 ? cell.GetChild (0).gameObject : null;
		if (tc == 1) {
			card1.AS1.clip = card1.CurrectAS;
			card1.AS1.Play ();
		}
		GameObject go = Instantiate (Resources.Load ("rdimg")) as GameObject;
		go.transform.SetParent (cell);
		go.transform.GetComponent<RectTransform> ().anchoredPosition = Vector3.zero;
		go.transform.SetAsFirstSibling ();
		ansnamelist.Remove (no);
		card1.xpcoincount++;
		PlayerPrefs.SetInt ("XpPrefs", PlayerPrefs.GetInt ("XpPrefs") + 1);
		btnfalse.Add (index);
		Checkpattern ();
		if (overlay != null) {
			if (overlay.name == "CoinBoxObj(Clone)") {
				card1.AS1.clip = card1.CoinAS;
				card1.AS1.Play ();
				GameObject goo = Instantiate (Resources.Load ("starparticleobje")) as GameObject;
				goo.transform.SetParent (cell);
				goo.transform.localPosition = Vector3.zero;
				goo.transform.localScale = Vector3.one;
				Destroy (goo, 0.5f);
				card1.singlecoin++;
			}
			if (overlay.name == "InstantWin(Clone)") {
				card1.instantwincount = 1;
				card1.zx = 1;
				card1.instantclickcount++;
				card1.GameAreWin (cardno);
			}
			Destroy (overlay);
		}
		cell.GetComponent<Button> ().interactable = false;
		card1.ISseek = true;
		card1.StartCoroutine (card1.FillAmt ());
	}

	public void BingoBtnClick ()
	{
		card1.AS1.clip = card1.TapAS;
		card1.AS1.Play ();
		ischk = true;
		Checkpattern ();
	}

	// The first of card 1's patterns whose cells are all marked on this card wins it; a Bingo with none
	// starts this card's wrong-bingo countdown, which clears ischk again.
	void Checkpattern ()
	{
		List<int>[] ptr = { card1.ptr1, card1.ptr2, card1.ptr3, card1.ptr4, card1.ptr5, card1.ptr6, card1.ptr7,
			card1.ptr8, card1.ptr9, card1.ptr10, card1.ptr11, card1.ptr12, card1.ptr13, card1.ptr14, card1.ptr15,
			card1.ptr16, card1.ptr17, card1.ptr18, card1.ptr19, card1.ptr20 };
		for (int p = 0; p < ptr.Length; p++) {
			if (ptr [p].TrueForAll (btnfalse.Contains)) {
				card1.WinPattrern (p + 1, cardno);
				return;
			}
		}
		if (ischk) {
			card1.BedBingoStory (cardno);
		}
	}
}

/*
 * Runs the card selection screen: each frame it shows the saved level, power-life and coin counts
 * from PlayerPrefs, it unlocks cards by level, and it charges coins when a card is picked before
 * loading that card's scene. Every way out sets IsPlay on the Fedimg animator, waits 0.6 s in a
 * coroutine, then loads a scene by build index, and Start clears IsPlay again when the scene
 * opens. The sound and music flags are statics in Glob, so they carry over between scenes. A
 * banner is created in Start and destroyed in OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
public class CardSelectScript : MonoBehaviour {

	//Normal coin are here
	public Text powerlife;
	public Text leveltext;
	public Button totalcointxtBtn;
	public Button Card3;
	public Button Card4;
	/// <summary>
	/// Set on every card click, even when the coin check then fails; being static, it keeps its
	/// value through the scene load that follows.
	/// </summary>
	public static int selectcard=0;
	//BG Sprite
	public GameObject SettingCan;
	public GameObject howtoplaycan;
	public GameObject MoreCoinCan;
	public GameObject NotEnoughCoinCan;
	public Button VolumeBtn;
	public Button MusicBtn;
	public Sprite vson;
	public Sprite vsoff;
	public Sprite mson;
	public Sprite msoff;
	public Sprite[] bgSprite;
	public Image BGImg;
	public AudioSource AS;

	/// <summary>
	/// GetKey stays true for as long as the key is held, so without this latch a new
	/// back-navigation coroutine would start every frame; it is never reset because the scene is
	/// left.
	/// </summary>
	int escapecount = 0;
	bool isload;

	void Awake(){
		// LvlCategouryNo must be a valid index into bgSprite; setting it in Awake puts the
		// background in place before the first frame is drawn.
		BGImg.sprite = bgSprite[MainCategoryScript.LvlCategouryNo];
	}

	void Start(){
		RequestBanner ();
		if(GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool("IsPlay")){
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", false);
		}
		CardUnlock ();
		if (Glob.isvs) {
			VolumeBtn.GetComponent<Image> ().sprite = vson;
		} else {
			VolumeBtn.GetComponent<Image> ().sprite = vsoff;
		}
		if (Glob.ismusic) {
			MusicBtn.GetComponent<Image> ().sprite = mson;
		} else {
			MusicBtn.GetComponent<Image> ().sprite = msoff;
		}
	}

	IEnumerator WaitLoadBack(){
		// Uses scaled time, so if Escape is pressed while the more-coins panel has timeScale at 0,
		// the load waits until Yes or No restores it.
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel (1);
	}

	void Update(){
		
		if(Input.GetKey(KeyCode.Escape)&&escapecount==0){
			AS.Play ();
			if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool("IsPlay")){
				GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
			}
			StartCoroutine (WaitLoadBack ());
			escapecount = 1;
		}
		leveltext.text = "Level :" + (PlayerPrefs.GetInt ("Levelno").ToString ());
		powerlife.text = (PlayerPrefs.GetInt ("LifeforPower").ToString ());
		totalcointxtBtn.transform.GetChild (0).GetComponent<Text> ().text = (PlayerPrefs.GetInt ("CoinPrefs").ToString ());
		// A balance below 10, the cheapest card's cost, enables the coin button so the more-coins
		// panel can be opened; only YasBtnClick and NoBtnClick disable it again.
		if (PlayerPrefs.GetInt ("CoinPrefs") < 10) {
			totalcointxtBtn.interactable = true;
		}
		if (Glob.isvs) {
			AS.volume = 1;
		} else {
			AS.volume = 0;
		}
	}
	/// <summary>
	/// Card no costs no × 10 coins, and this only checks the balance, while WaitLoadNextScene makes
	/// the deduction. For example, no = 3 with 25 coins opens the not-enough panel, but 35 coins
	/// starts the load. Values outside 1 to 4 only show the interstitial, set selectcard and play
	/// the click.
	/// </summary>
	public void CardBtnClick(int no){
		Glob.ShowInter ();
		selectcard = no;
		AS.Play ();
		if (no == 1) {
			if(PlayerPrefs.GetInt("CoinPrefs")>=10){
				StartCoroutine (WaitLoadNextScene (no));
			}else{
				NotEnoughCoinCan.SetActive (true);
				Debug.Log ("Not enough coin.......");
			}
		} else if (no == 2) {
			if(PlayerPrefs.GetInt("CoinPrefs")>=20){
				StartCoroutine (WaitLoadNextScene (no));
			}else{
				NotEnoughCoinCan.SetActive (true);
				Debug.Log ("Not enough coin.......");
			}
		} else if (no == 3) {
			if(PlayerPrefs.GetInt("CoinPrefs")>=30){
				StartCoroutine (WaitLoadNextScene (no));
			}else{
				NotEnoughCoinCan.SetActive (true);
				Debug.Log ("Not enough coin.......");
			}
		} else if (no == 4) {
			if(PlayerPrefs.GetInt("CoinPrefs")>=40){
				StartCoroutine (WaitLoadNextScene (no));
			}else{
				NotEnoughCoinCan.SetActive (true);
				Debug.Log ("Not enough coin.......");
			}
		}
	}

	/// <summary>
	/// Coins are only deducted here, after the 0.6 s delay, so a click shows the fade before the
	/// balance changes. The check in CardBtnClick ran earlier, so only the first click's coroutine
	/// goes on; quick repeated clicks deduct nothing more.
	/// </summary>
	IEnumerator WaitLoadNextScene(int no){
		if (isload) {
			yield break;
		}
		isload = true;
		//logic here for down coin
		yield return new WaitForSeconds (0.6f);
		if (no == 1) {
			if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")){
				GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
			}
			// Card no loads scene no + 2; for example, card 2 with 50 coins leaves 30 and loads
			// scene 4.
			PlayerPrefs.SetInt ("CoinPrefs", (PlayerPrefs.GetInt ("CoinPrefs") - 10));
			Application.LoadLevel (3);
		} else if (no == 2) {
			if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")){
				GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
			}
			PlayerPrefs.SetInt ("CoinPrefs", (PlayerPrefs.GetInt ("CoinPrefs") - 20));
			Application.LoadLevel (4);
		} else if (no == 3) {
			if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")){
				GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
			}
			PlayerPrefs.SetInt ("CoinPrefs", (PlayerPrefs.GetInt ("CoinPrefs") - 30));
			Application.LoadLevel (5);
		} else if (no == 4) {
			if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")){
				GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
			}
			PlayerPrefs.SetInt ("CoinPrefs", (PlayerPrefs.GetInt ("CoinPrefs") - 40));
			Application.LoadLevel (6);
		}
	}


	public void CloseNotEnoughConeClick(){
		AS.Play ();
		NotEnoughCoinCan.SetActive (false);
	}
	public void GetMoreCoineBtn(){
		AS.Play ();
		MoreCoinCan.SetActive (true);
		totalcointxtBtn.interactable = true;
		// A timeScale of 0 also stalls any running WaitForSeconds coroutine until YasBtnClick or
		// NoBtnClick sets it back to 1.
		Time.timeScale = 0;
	}
	public void YasBtnClick(){
		Glob.ShowInter ();
		AS.Play ();
		// Each Yes adds 10 coins, which is exactly the cost of card 1.
		PlayerPrefs.SetInt ("CoinPrefs", (PlayerPrefs.GetInt ("CoinPrefs") + 10));
		MoreCoinCan.SetActive (false);
		totalcointxtBtn.interactable = false;
		Time.timeScale = 1 ;

	}
	public void NoBtnClick(){
		AS.Play ();
		MoreCoinCan.SetActive (false);
		totalcointxtBtn.interactable = false;
		Time.timeScale = 1 ;

	}
	public void CardUnlock(){
		// Card 3 needs level 2 and card 4 needs level 3; unlocking a card hides its first child
		// and makes it clickable.
		if (PlayerPrefs.GetInt ("Levelno") >= 2) {
			Debug.Log ("Card 3 unlock thay che.......");
			Card3.transform.GetChild (0).gameObject.SetActive (false);
			Card3.interactable = true;
		}
		if (PlayerPrefs.GetInt ("Levelno") >= 3) {
			Debug.Log ("Card 4 unlock thay che.......");
			Card4.transform.GetChild (0).gameObject.SetActive (false);
			Card4.interactable = true;
		}
	}
	public void HomeBtnClick(){
		AS.Play ();
		if(!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")){
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		}
		StartCoroutine (WaitLoadHomeScene());
	}
	IEnumerator WaitLoadHomeScene(){
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel (0);
	}
	public void HelpBtnClick(){
		AS.Play ();
		SettingCan.SetActive (true);
		if (!SettingCan.GetComponent<Animator> ().GetBool ("isclick")) {
			SettingCan.GetComponent<Animator> ().SetBool ("isclick", true);
		}
	}
	public void HowTOPlayBtnClick(){
		AS.Play ();
		howtoplaycan.SetActive (true);
		SettingCan.SetActive (false);
	}
	public void RateUsBtnClick(){
		Debug.Log("Click On RateBtn");
	}
	public void SuppotrCenterBtnClick(){
		Debug.Log("Click OnSupport CenterBtn");
	}
	public void Volumebtncliick(){
		AS.Play ();
		Glob.isvs = !Glob.isvs;
		if (Glob.isvs) {
			VolumeBtn.GetComponent<Image> ().sprite = vson;
		} else {
			VolumeBtn.GetComponent<Image> ().sprite = vsoff;
		}
	}
	public void SoundBtnClick(){
		// Only flips the flag and the icon, and unlike Volumebtncliick it plays no click sound.
		Glob.ismusic = !Glob.ismusic;
		if (Glob.ismusic) {
			MusicBtn.GetComponent<Image> ().sprite = mson;
		} else {
			MusicBtn.GetComponent<Image> ().sprite = msoff;
		}
	}
	public void CloseSettingCanBtnClick(){
		AS.Play ();
		if (SettingCan.GetComponent<Animator> ().GetBool ("isclick")) {
			SettingCan.GetComponent<Animator> ().SetBool ("isclick",false);
		}
	}
	public void CloseHowtoPlayCan(){
		AS.Play ();
		howtoplaycan.SetActive (false);
	}
	public void FinishBtnClick(){
		AS.Play ();
		howtoplaycan.SetActive (false);
	}

	private InterstitialAd interstitial;
	private BannerView bannerView;
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		// Gives a 350 × 50 banner at the bottom, where the home screen uses 350 × 80 at the top.
		AdSize size = new AdSize(350, 50);
		bannerView = new BannerView(adUnitId, size, AdPosition.Bottom);
		bannerView.Show ();
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	/// <summary>
	/// Without this the native banner view would stay on screen over the scenes loaded after this
	/// one.
	/// </summary>
	void OnDestroy() {
		// Called when the GameObject that the script is attached to is destroyed.
		bannerView.Destroy();
	}
}

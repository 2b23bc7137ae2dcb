/*
 * Runs the home screen: on start it requests the shared interstitial and a top banner, Escape
 * opens an exit panel, and Play animates the tapped button, sets IsPlay on the Fedimg animator and
 * loads scene 1 after 0.6 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class HomeManager : MonoBehaviour
{
	private InterstitialAd interstitial;

	//CANVAS IN...........//
	public GameObject ExitCan;
	public AudioSource AS;

	private BannerView bannerView;

	/// <summary>
	/// Latches so that a held Escape opens the panel only once; EscapNoBtnClick resets it so Escape
	/// works again.
	/// </summary>
	int escapecount = 0;

	void Start()
	{
		Glob.RequestInterstitial ();
		RequestBanner ();
		if(GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool("IsPlay")){
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", false);
		}
	}

	void Update(){
		if(Input.GetKey(KeyCode.Escape)&&escapecount==0){
			AS.Play ();
			ExitCan.SetActive (true);
			escapecount = 1;
			// Freezing timeScale pauses scaled-time activity behind the exit panel until No
			// restores it.
			Time.timeScale = 0f;
		}
		if (Glob.isvs) {
			AS.volume = 1f;
		} else {
			AS.volume = 0f;
		}
	}
	public void EscapNoBtnClick(){
		AS.Play ();
		ExitCan.SetActive (false);
		escapecount = 0;
		Time.timeScale = 1f;
	}
	public void EscapYasBtnClick(){
		AS.Play ();
		Application.Quit ();

	}

	public void PlayBtnClick(){
		if (!GameObject.Find ("Fedimg").GetComponent<Animator> ().GetBool ("IsPlay")) {
			GameObject.Find ("Fedimg").GetComponent<Animator> ().SetBool ("IsPlay", true);
		}
		// Hidden before leaving; OnDestroy frees it with the scene.
		bannerView.Hide ();
		// The currently selected UI object is the button just clicked, so that button gets a
		// punch-scale over 0.8 s.
		iTween.PunchScale (EventSystem.current.currentSelectedGameObject, new Vector3 (1.3f, 1.3f, 1f), 0.8f);
		StartCoroutine (WaitLoadScene ());

	}
	IEnumerator WaitLoadScene(){
		AS.Play ();
		yield return new WaitForSeconds (0.6f);
		Application.LoadLevel (1);
	}

	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		AdSize size = new AdSize(350, 80);
		bannerView = new BannerView(adUnitId, size, AdPosition.Top);
		bannerView.Show ();
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		bannerView.LoadAd(request);
	}

	void OnDestroy() {
		bannerView.Destroy();
	}
}

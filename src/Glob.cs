/*
 * Holds game-wide state as statics: the sound and music flags and one shared interstitial ad.
 * RequestInterstitial replaces any existing ad, attaches the event handlers and starts loading it.
 * Closing an ad requests a fresh one, so ShowInter, called from menu clicks, usually finds a
 * loaded ad. All handlers except the Closed one only log.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Glob : MonoBehaviour {



	/// <summary>
	/// Defaults to true; CardSelectScript and HomeManager set their AudioSource volume from this
	/// flag every frame.
	/// </summary>
	public static bool isvs=true;
	public static bool ismusic=true;

	public static InterstitialAd interstitial;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}



	//ADD INTERSTIAL..............//
	public static void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

		// Clean up interstitial ad before creating a new one.
		if (interstitial != null)
		{
			// Frees the previous ad's native resources before the static field is overwritten.
			interstitial.Destroy();
		}

		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);

		// Register for ad events.
		interstitial.OnAdLoaded += HandleInterstitialLoaded;
		interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.OnAdOpening += HandleInterstitialOpened;
		interstitial.OnAdClosed += HandleInterstitialClosed;
		interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

		// Load an interstitial ad.
		interstitial.LoadAd(new AdRequest.Builder().Build());

	}
	public static void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLoaded event received");
		Debug.Log("HandleInterstitialLoaded event received with message: "
		           );
	}

	public static void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print(
			"HandleInterstitialFailedToLoad event received with message: " + args.Message);
		Debug.Log("HandleInterstitialFailedToLoad event received with message: "
		           );
	}

	public static void HandleInterstitialOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialOpened event received");
		Debug.Log("HandleInterstitialOpened event received with message: ");
	}

	public static void HandleInterstitialClosed(object sender, EventArgs args)
	{
		RequestInterstitial();
		MonoBehaviour.print("HandleInterstitialClosed event received");
		Debug.Log("HandleInterstitialClosed event received with message: ");
	}

	public static void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleInterstitialLeftApplication event received");
		Debug.Log("HandleInterstitialLeftApplication event received with message: "
		           );
	}
	public static void ShowInter(){
		// Before the first RequestInterstitial, or while an ad is still loading, nothing is shown
		// and the call returns at once without waiting.
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}

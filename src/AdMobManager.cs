/*
 * Sets up Google Mobile Ads for the game. Start requests a banner docked at the bottom and an
 * interstitial, each wired to handlers that only print the event, and both are kept in static
 * fields so any script can call ShowInterstitial without an instance. Awake keeps the object
 * across scene loads with DontDestroyOnLoad, and Scenes.Intro creates it only once. An
 * interstitial can be shown only once, so closing it requests the next one.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdMobManager : MonoBehaviour {

	/* runtime param */
	public static BannerView bannerView;
	/// <summary>
	/// Both fields stay null until Start runs, so ShowInterstitial needs Start to have run first.
	/// </summary>
	public static InterstitialAd interstitial;

	void Awake() {
		DontDestroyOnLoad (this.gameObject);
	}


	// Use this for initialization
	void Start () {
		/* subroutine: initialize ads */
		RequestBanner ();
		RequestInterstitial ();
	}
	
	void RequestBanner () {
		/* #1: banner */
		string banner_unit_id = "YOUR_BANNER_AD_UNIT_ID";
		bannerView = new BannerView (banner_unit_id, AdSize.SmartBanner, AdPosition.Bottom);
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		bannerView.LoadAd (createAdRequest());
		// The banner is shown right away, without waiting for HandleAdLoaded.
		bannerView.Show ();
	}

	void RequestInterstitial() {
		/* #2: interstitial */
		string interstitial_unit_id = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		interstitial = new InterstitialAd(interstitial_unit_id);
		interstitial.AdLoaded += HandleInterstitialLoaded;
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		interstitial.AdOpened += HandleInterstitialOpened;
		interstitial.AdClosing += HandleInterstitialClosing;
		interstitial.AdClosed += HandleInterstitialClosed;
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		interstitial.LoadAd(createAdRequest());
	}

	// Returns a default ad request.
	private AdRequest createAdRequest() {
		// A request with no targeting or test-device settings.
		return new AdRequest.Builder().Build();
	}

	/* subroutine: show interstitial ad */
	public static void ShowInterstitial() {
		// When the ad has not loaded, nothing is shown and no new request is made here; the call
		// simply returns.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		} else {
			print("Interstitial is not ready yet.");
		}
	}

	/* #1 emitions from bannerView */
	public void HandleAdLoaded(object sender, EventArgs args) {
		print("HandleAdLoaded event received.");
	}
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	public void HandleAdOpened(object sender, EventArgs args) {
		print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args) {
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args) {
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args) {
		print("HandleAdLeftApplication event received");
	}

	/* #2 emitions from interstitial */
	public void HandleInterstitialLoaded(object sender, EventArgs args) {
		print("HandleInterstitialLoaded event received.");
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) {
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args) {
		print("HandleInterstitialOpened event received");
	}

	void HandleInterstitialClosing(object sender, EventArgs args) {
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args) {
		print("HandleInterstitialClosed event received");
		// A fresh InterstitialAd with its own handlers replaces the closed one, so the next
		// ShowInterstitial has an ad to load.
		RequestInterstitial ();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args) {
		print("HandleInterstitialLeftApplication event received");
	}
}

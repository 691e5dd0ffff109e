/*
 * Requests one AdMob interstitial at scene start; other scripts show it later through the static
 * Instance once loading has finished.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;


public class AdInterstitial : MonoBehaviour {

	public static AdInterstitial Instance;

	private InterstitialAd interstitial;

	// Use this for initialization

	void Awake() {

		Instance = this;

	}

	void Start () {

		string adUnitId = "YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID";

		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
		Debug.Log ("Request");
	}

	public void ShowInterstitial() {

		// If the ad is not loaded yet, the call does nothing and it can be tried again later.
		if (interstitial.IsLoaded()) {

			interstitial.Show ();
			Debug.Log ("Yes");

		}

	}


}

/*
 * Initializes the Mobile Ads SDK with an app ID when this object wakes.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobAD : MonoBehaviour {

	void Awake () {

		string appID = "YOUR_ADMOB_APP_ID";
		MobileAds.Initialize (appID);
		Debug.Log ("Initialize");

	}

}

// Stand-ins for the Google Mobile Ads and AppLovin SDKs: no network. A requested ad is ready from
// the next frame on; each show is counted and logged.
using UnityEngine;

namespace GoogleMobileAds.Api {

	public static class MobileAds {

		public static string appId;

		public static void Initialize (string appId) { MobileAds.appId = appId; }

	}

	public class AdRequest {

		public class Builder {

			public AdRequest Build () { return new AdRequest (); }

		}

	}

	public class InterstitialAd {

		public static int shows;
		int readyFrame = int.MaxValue;

		public InterstitialAd (string adUnitId) { }

		public void LoadAd (AdRequest request) { readyFrame = Time.frameCount + 1; }
		public bool IsLoaded () { return Time.frameCount >= readyFrame; }

		public void Show () {
			shows++;
			Debug.Log ("Interstitial ad shown");
		}

	}

}

public static class AppLovin {

	public static int shows;
	static int readyFrame = int.MaxValue;

	public static void InitializeSdk () { }
	public static void PreloadInterstitial () { readyFrame = Time.frameCount + 1; }
	public static bool HasPreloadedInterstitial () { return Time.frameCount >= readyFrame; }

	public static void ShowInterstitial () {
		shows++;
		Debug.Log ("AppLovin ad shown");
	}

}

/*
 * Starts the AppLovin SDK, preloads one interstitial, and exposes the last awakened instance so
 * other scripts can show it.
 */
using UnityEngine;

public class AdAppLovin : MonoBehaviour {

	public static AdAppLovin Instance;

	void Awake() {

		Instance = this;

	}

	void Start () {

		AppLovin.InitializeSdk ();
		AppLovin.PreloadInterstitial ();

	}

	public void AppLovinShow() {

		// Does nothing if no interstitial has finished preloading.
		if (AppLovin.HasPreloadedInterstitial ()) {

			AppLovin.ShowInterstitial ();

		}

	}


}

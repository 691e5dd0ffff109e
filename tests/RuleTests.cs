using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on, grouped by part.
public class RuleTests : GameTest {

	// StarScript.TimeToShOwAds

	[Fact]
	public void TheAppLovinAdComesEveryTimeToApplovinCalls () {
		int shows = AppLovin.shows;
		Ads ();
		StarScript stars = Stars ();
		stars.TimeToAds = 10;
		stars.TimeToApplovin = 3;
		Engine.Step (0.1f);
		Engine.Step (0.1f);
		stars.TimeToShOwAds ();
		stars.TimeToShOwAds ();
		Assert.Equal (shows, AppLovin.shows);
		stars.TimeToShOwAds ();
		Assert.Equal (shows + 1, AppLovin.shows);
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayTime2"));
	}

}

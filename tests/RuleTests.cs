/*
 * Checks the edge cases of the game scripts. Each test builds a small scene of objects and calls
 * Engine.Step so their setup and update code runs. It then acts through a direct call, a Touch or
 * a key press, and checks PlayerPrefs, object state, played sounds or ad show counters. Ad
 * counters are read before the action and compared after, so shows from earlier tests don't affect
 * the result.
 */
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The rules and branches that the jobs rest on, grouped by part.
public class RuleTests : GameTest {

	// CharacterScript

	[Fact]
	public void ReselectingOrAnUnknownCharacterChangesNothing () {
		AudioSource sounds = Sounds ();
		GameObject[] models = JobTests.Characters ();
		Engine.Step (0.1f);
		CharacterScript chooser = GameObject.Find ("Characters").GetComponent<CharacterScript> ();
		// Index 0 repeats the model already shown, and 3 and -1 are the unknown choices, so none
		// of these calls may save a Character key or play a sound.
		chooser.SelectCharacter (0);
		chooser.SelectCharacter (3);
		chooser.SelectCharacter (-1);
		Assert.True (models [0].activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Character"));
		Assert.Empty (sounds.played);
	}

	// StarScript

	[Fact]
	public void AnUnlockIsRefusedWhenStarsAreShort () {
		StarScript stars = Stars ();
		stars.levelTag1 = "Character1";
		stars.LockCharacter1 = new GameObject ("Lock1");
		// 49 stars is short of the unlock price, so the score must stay 49 and the lock object
		// must remain.
		PlayerPrefs.SetInt ("StarScore", 49);
		Engine.Step (0.1f);
		stars.UnlockCharacter1 ();
		Assert.Equal (49, PlayerPrefs.GetInt ("StarScore"));
		Assert.False (PlayerPrefs.HasKey ("Character1"));
		Assert.True (stars.LockCharacter1 != null);
	}

	// ScoreScript

	[Fact]
	public void ALowerScoreKeepsTheHighScoreAndReportsNothing () {
		Sounds ();
		new GameObject ("PlayGames").AddComponent<PlayGamesScript> ();
		new GameObject ("InGameScoreText").AddComponent<Text> ();
		ScoreScript score = JobTests.ScoreScene ();
		// One Switcher touch scores only 1, below the saved 5, so the high score text stays 5 and
		// nothing is sent to PlayGamesPlatform.
		PlayerPrefs.SetInt ("HighScore", 5);
		Engine.Step (0.1f);
		Touch (score.gameObject, Make ("Switch", "Switcher"));
		Assert.Equal ("1", score.CurrentScoreText.text);
		Assert.Equal ("5", score.HighScoreText.text);
		Assert.Equal (5, PlayerPrefs.GetInt ("HighScore"));
		Assert.Empty (PlayGamesPlatform.Instance.best);
	}

	// ObstaclesScript

	[Fact]
	public void AnObstacleWhoseFlagIsOffDoesNothing () {
		AudioSource sounds = Sounds ();
		Effects ();
		GameObject retry = new GameObject ("RetryPanel");
		retry.SetActive (false);
		ObstaclesScript crash = JobTests.CrashScene (retry);
		// Only the Triangle flag is on, and the square and circle obstacles touched below have
		// flags that are off. The player stays at (0, 4), no sound plays, the retry panel stays
		// hidden and time keeps running.
		crash.Triangle = true;
		Engine.Step (0.1f);
		Touch (crash.gameObject, Make ("Obstacle", "ObstacleSquare"));
		Touch (crash.gameObject, Make ("Obstacle", "ObstacleCircle"));
		Engine.Step (1f);
		Assert.Equal (new Vector3 (0f, 4f), crash.transform.position);
		Assert.Empty (sounds.played);
		Assert.False (retry.activeSelf);
		Assert.Equal (1f, Time.timeScale);
	}

	// MusicScript

	[Fact]
	public void VolumeIsHalfUntilOneIsSaved () {
		MusicScript volume = new GameObject ("Volume").AddComponent<MusicScript> ();
		volume.Slider = new GameObject ("Slider").AddComponent<Slider> ();
		// With no volume saved, both the listener and the slider start at 0.5.
		Engine.Step (0.1f);
		Assert.Equal (0.5f, AudioListener.volume);
		Assert.Equal (0.5f, volume.Slider.value);
	}

	// Ads: AdInterstitial, AdAppLovin and StarScript.TimeToShOwAds

	[Fact]
	public void NoAdIsShownBeforeItHasLoaded () {
		int interstitials = InterstitialAd.shows, appLovins = AppLovin.shows;
		Ads ();
		// A single step leaves the ads unloaded, so neither show call may raise its counter.
		Engine.Step (0.1f);
		AdInterstitial.Instance.ShowInterstitial ();
		AdAppLovin.Instance.AppLovinShow ();
		Assert.Equal (interstitials, InterstitialAd.shows);
		Assert.Equal (appLovins, AppLovin.shows);
	}

	[Fact]
	public void TheInterstitialComesOnTheCountedCallAcrossARestart () {
		int shows = InterstitialAd.shows;
		// Each pass reloads StageScene to act as a restart. The PlayTime count must carry over in
		// PlayerPrefs, so that only the third call shows an ad and then resets the count to 0.
		for (int call = 1; call <= 3; call++) {
			Application.LoadLevel ("StageScene");
			Ads ();
			StarScript stars = Stars ();
			stars.TimeToAds = 3;
			stars.TimeToApplovin = 10;
			Engine.Step (0.1f);
			// The second step gives the ads time to load before the counted call.
			Engine.Step (0.1f);
			stars.TimeToShOwAds ();
			Assert.Equal (call == 3 ? shows + 1 : shows, InterstitialAd.shows);
		}
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayTime"));
	}

	[Fact]
	public void TheAppLovinAdComesEveryTimeToApplovinCalls () {
		int shows = AppLovin.shows;
		Ads ();
		StarScript stars = Stars ();
		stars.TimeToAds = 10;
		stars.TimeToApplovin = 3;
		Engine.Step (0.1f);
		Engine.Step (0.1f);
		// With TimeToApplovin at 3, the first two calls show nothing and the third shows once and
		// resets PlayTime2.
		stars.TimeToShOwAds ();
		stars.TimeToShOwAds ();
		Assert.Equal (shows, AppLovin.shows);
		stars.TimeToShOwAds ();
		Assert.Equal (shows + 1, AppLovin.shows);
		Assert.Equal (0, PlayerPrefs.GetInt ("PlayTime2"));
	}

	// DestroyOffCamera2

	[Fact]
	public void AnUntouchedObjectStaysBelowTheView () {
		new GameObject ("Main Camera") { tag = "MainCamera" }.AddComponent<Camera> ();
		GameObject untouched = Make ("Untouched");
		untouched.AddComponent<DestroyOffCamera2> ();
		// At y -6 the object is below the camera's view, and a Star touch doesn't mark it as
		// touched, so it must survive.
		untouched.transform.position = new Vector3 (0f, -6f);
		Engine.Step (0.1f);
		Touch (untouched, Make ("Star", "Star"));
		Engine.Step (0.1f);
		Assert.True (untouched != null);
	}

	// FinishScript

	[Fact]
	public void EscapeHoldsThePendingWinUntilTheMenuCloses () {
		FinishScript finish = JobTests.FinishScene ();
		Engine.Step (0.1f);
		Touch (finish.gameObject, Make ("Finish", "FinishLine"));
		// The finish touch leaves a win pending, and Escape opens the menu and pauses audio. Two
		// seconds with the menu open must not save Level2, and one second after it closes
		// Level2Scene loads.
		Engine.Press (KeyCode.Escape);
		Engine.Step (0.1f);
		Assert.True (finish.MainMenu.activeSelf && AudioListener.pause);
		Engine.Step (2f);
		Assert.False (PlayerPrefs.HasKey ("Level2"));
		finish.MainMenuOff ();
		Assert.False (finish.MainMenu.activeSelf || AudioListener.pause);
		Engine.Step (1f);
		Assert.Equal ("Level2Scene", Application.loadedLevelName);
	}

}

/*
 * Activates Google Play Games as the Social platform on wake, then reports scores and shows
 * leaderboards through the Social API.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

using UnityEngine.SocialPlatforms;

public class PlayGamesScript : MonoBehaviour {

	void Awake () {

		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ()
			.Build ();

		PlayGamesPlatform.InitializeInstance (config);
		PlayGamesPlatform.Activate ();
		Debug.Log ("WAAAAAAAAAAAAAAAAAAAAYYYYYYY");

	}

	public static void AddScoreToLeaderboard(string LeaderboardId, long Score){

		Social.ReportScore (Score, LeaderboardId, (bool Success) => {

		});

	}

	public void ShowLeaderboard(){

		// Authenticate returns before sign-in finishes, so the log below can print before the
		// leaderboard opens.
		Social.localUser.Authenticate((bool success) => {

			// Checked in the callback, once sign-in has finished.
			if (Social.localUser.authenticated) {
				
				Social.ShowLeaderboardUI ();
				Debug.Log ("Leadeeeeeeeeeerbord");

			}

		});
		Debug.Log ("DOOOOOOOOOOOONNNNNNE");

	}
		
}

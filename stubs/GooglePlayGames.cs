// Stand-in for the Google Play Games plug-in: no network and no sign-in server. The platform keeps
// the best score reported under each leaderboard id, signs the local player in on the next frame,
// and its leaderboard UI logs those scores.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi {

	public class PlayGamesClientConfiguration {

		public class Builder {

			public PlayGamesClientConfiguration Build () { return new PlayGamesClientConfiguration (); }

		}

	}

}

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		public static PlayGamesPlatform Instance { get; private set; }

		public readonly Dictionary<string, long> best = new Dictionary<string, long> ();
		public int leaderboardShows;

		public static void InitializeInstance (PlayGamesClientConfiguration configuration) { Instance = new PlayGamesPlatform (); }

		public static PlayGamesPlatform Activate () {
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser { get { return this; } }
		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			Engine.later += () => {
				authenticated = true;
				callback (true);
			};
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			best [board] = Math.Max (score, best.GetValueOrDefault (board));
			callback (true);
		}

		public void ShowLeaderboardUI () {
			leaderboardShows++;
			foreach (KeyValuePair<string, long> b in best) {
				Debug.Log ("Leaderboard " + b.Key + ": " + b.Value);
			}
		}

	}

}

// Stand-in for the Unity engine's Social API: each call goes to Social.Active, the platform that
// Play Games makes active.
using System;

namespace UnityEngine.SocialPlatforms {

	public interface ILocalUser {

		bool authenticated { get; }
		void Authenticate (Action<bool> callback);

	}

	public interface ISocialPlatform {

		ILocalUser localUser { get; }
		void ReportScore (long score, string board, Action<bool> callback);
		void ShowLeaderboardUI ();

	}

}

namespace UnityEngine {

	public static class Social {

		public static SocialPlatforms.ISocialPlatform Active;

		public static SocialPlatforms.ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportScore (long score, string board, Action<bool> callback) { Active.ReportScore (score, board, callback); }
		public static void ShowLeaderboardUI () { Active.ShowLeaderboardUI (); }

	}

}

// Stand-in for the engine's social API: Social forwards to the active platform, which the games
// service stand-in (GooglePlayGames.PlayGamesPlatform) becomes when activated. Also the empty
// namespace UnityEngine.SocialPlatforms.GameCenter, which the scripts name.
using System;

namespace UnityEngine {

	public static class Social {

		public static SocialPlatforms.ISocialPlatform Active;

		public static SocialPlatforms.ILocalUser localUser {
			get { return Active.localUser; }
		}

		public static void ReportScore (long score, string board, Action<bool> callback) {
			Active.ReportScore (score, board, callback);
		}

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback) {
			Active.ReportProgress (achievementID, progress, callback);
		}
	}
}

namespace UnityEngine.SocialPlatforms {

	public interface ISocialPlatform {

		ILocalUser localUser { get; }

		void ReportScore (long score, string board, Action<bool> callback);

		void ReportProgress (string achievementID, double progress, Action<bool> callback);
	}

	public interface ILocalUser {

		bool authenticated { get; }

		void Authenticate (Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter {
}

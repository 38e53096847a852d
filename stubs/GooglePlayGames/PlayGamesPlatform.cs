// Stand-in for the games service's platform (sign-in and leaderboards), which can't be had here:
// a local player signs in, reported scores and progress are kept in memory, and showing a
// leaderboard writes its id and best score.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {

		public static PlayGamesPlatform Instance = new PlayGamesPlatform ();

		/// <summary>The best score reported to each leaderboard id.</summary>
		public Dictionary<string, long> scores = new Dictionary<string, long> ();
		public Dictionary<string, double> progress = new Dictionary<string, double> ();
		public string shownLeaderboard;

		public static void Activate () {
			Social.Active = Instance;
		}

		public ILocalUser localUser {
			get { return this; }
		}

		public bool authenticated { get; private set; }

		public void Authenticate (Action<bool> callback) {
			authenticated = true;
			callback (true);
		}

		public void ReportScore (long score, string board, Action<bool> callback) {
			if (!scores.TryGetValue (board, out long best) || score > best) {
				scores [board] = score;
			}
			callback (true);
		}

		public void ReportProgress (string achievementID, double value, Action<bool> callback) {
			progress [achievementID] = value;
			callback (true);
		}

		public void ShowLeaderboardUI (string board) {
			shownLeaderboard = board;
			Console.WriteLine ("leaderboard " + board + ": best " + scores [board]);
		}
	}
}

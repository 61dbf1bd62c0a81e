// Stand-in for the play-games sign-in and leaderboard plug-in (GooglePlayGames), a sign-in service
// that can't run here. Sign-in always succeeds; a board keeps its highest score, and the board
// last shown is kept so that a run can read it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi {}
namespace GooglePlayGames.BasicApi.Nearby {}
namespace GooglePlayGames.BasicApi.SavedGame {}
namespace GooglePlayGames.BasicApi.Events {}
namespace GooglePlayGames.BasicApi.Multiplayer {}

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform {
		public static bool DebugLogEnabled;

		public Dictionary<string, long> scores = new Dictionary<string, long> ();
		public string leaderboardShown;
		readonly LocalUser user = new LocalUser ();

		public static PlayGamesPlatform Activate () {
			PlayGamesPlatform platform = new PlayGamesPlatform ();
			Social.Active = platform;
			return platform;
		}

		public ILocalUser localUser { get { return user; } }

		public void Authenticate (Action<bool> callback, bool silent) { user.Authenticate (callback); }

		public void ReportScore (long score, string board, Action<bool> callback) {
			long best;
			if (board != null && (!scores.TryGetValue (board, out best) || score > best)) scores [board] = score;
			callback (board != null);
		}

		public void ShowLeaderboardUI (string board) { leaderboardShown = board; }

		class LocalUser : ILocalUser {
			public bool authenticated { get; private set; }

			public void Authenticate (Action<bool> callback) {
				authenticated = true;
				callback (true);
			}
		}
	}
}

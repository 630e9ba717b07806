// Stand-in for the Google Play Games plugin's clients: no Google Play here, so sign-in and reports answer false and say what they were given.
using System;
using UnityEngine;

namespace GooglePlayGames.BasicApi {

	public interface IPlayGamesClient {
		void Authenticate(Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void SubmitScore(string board, long score, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public class DummyClient : IPlayGamesClient {
		public void Authenticate(Action<bool> callback) {
			Engine.output("[play games] sign-in asked for: no Google Play here");
			callback(false);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Engine.output("[play games] achievement " + achievementID + " progress " + progress);
			callback(false);
		}

		public void SubmitScore(string board, long score, Action<bool> callback) {
			Engine.output("[play games] score " + score + " on leaderboard " + board);
			callback(false);
		}

		public void ShowAchievementsUI() {
			Engine.output("[play games] achievements UI asked for");
		}

		public void ShowLeaderboardUI() {
			Engine.output("[play games] leaderboard UI asked for");
		}
	}
}

namespace GooglePlayGames.Android {

	/// <summary>
	/// Adds nothing to DummyClient, so sign-in reports false, unlike the plugin's AndroidClient,
	/// which signs in through Google Play services.
	/// </summary>
	public class AndroidClient : BasicApi.DummyClient {
	}
}

// Stand-in for the Google Play Games plugin's platform: Activate() makes the project's client the platform behind Social.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames {

	public class PlayGamesPlatform : ISocialPlatform, ILocalUser {
		readonly IPlayGamesClient client;

		PlayGamesPlatform(IPlayGamesClient client) {
			this.client = client;
		}

		/// <summary>
		/// Returns nothing here, whereas the plugin's Activate returns the activated
		/// PlayGamesPlatform instance.
		/// </summary>
		public static void Activate() {
			Social.Active = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
		}

		public ILocalUser localUser { get { return this; } }

		public void Authenticate(Action<bool> callback) {
			client.Authenticate(callback);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			client.ReportProgress(achievementID, progress, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback) {
			client.SubmitScore(board, score, callback);
		}

		public void ShowAchievementsUI() {
			client.ShowAchievementsUI();
		}

		public void ShowLeaderboardUI() {
			client.ShowLeaderboardUI();
		}
	}
}

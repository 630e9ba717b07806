/*
 * Connects to the Google Play Games platform and reports achievement progress and leaderboard
 * scores through Unity's Social API. Start builds the ID tables according to GV.appstore,
 * activates PlayGamesPlatform and starts sign-in. The static reporting methods index those tables,
 * so they can run only after Start.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class ChartManager : MonoBehaviour {

	/* runtime object */
	static string[] leaderID;
	static string[] achieveID;

	void Awake() {
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	void Start () {
		/* subroutine: initialize google play services */
		
		/* initialize leaderboards */
		leaderID = new string[1];
		// With no store set, IDs are a prefix plus the index, so index 0 gives
		// hyper_rift_leader_0. The loop runs once because the table has one slot.
		if (GV.appstore == GV.STORE.none) {
			for (int i=0; i<1; i++) { 
				leaderID [i] = "hyper_rift_leader_" + i; 
			}
		} else {
			leaderID [0] = "YOUR_LEADERBOARD_ID_0";
		}

		/* initialize achievements */
		achieveID = new string[GV.num_achieve];
		if (GV.appstore == GV.STORE.none) {
			for (int i=0; i<GV.num_achieve; i++) { 
				achieveID [i] = "hyper_rift_achieve_" + i; 
			}
		} else {
			// This branch fills slots 0 to 13, so it needs GV.num_achieve to be at least 14.
			achieveID [0] = "YOUR_ACHIEVEMENT_ID_0";
			achieveID [1] = "YOUR_ACHIEVEMENT_ID_1";
			achieveID [2] = "YOUR_ACHIEVEMENT_ID_2";
			achieveID [3] = "YOUR_ACHIEVEMENT_ID_3";
			achieveID [4] = "YOUR_ACHIEVEMENT_ID_4";
			achieveID [5] = "YOUR_ACHIEVEMENT_ID_5";
			achieveID [6] = "YOUR_ACHIEVEMENT_ID_6";
			achieveID [7] = "YOUR_ACHIEVEMENT_ID_7";
			achieveID [8] = "YOUR_ACHIEVEMENT_ID_8";
			achieveID [9] = "YOUR_ACHIEVEMENT_ID_9";
			achieveID [10] = "YOUR_ACHIEVEMENT_ID_10";
			achieveID [11] = "YOUR_ACHIEVEMENT_ID_11";
			achieveID [12] = "YOUR_ACHIEVEMENT_ID_12";
			achieveID [13] = "YOUR_ACHIEVEMENT_ID_13";
		}

		/* activate plugin */
		PlayGamesPlatform.Activate ();

		/* lazy connect to google play services */
		Social.localUser.Authenticate ((bool success) => {
			if (success) { 
				Debug.Log ("Signin successful");
			} else { 
				Debug.Log ("Signin failed");
			}
		} );

	}

	/* subroutine: achievement functions */
	public static void unlock_achievement(int id){
		/* id indexed from 0 */
		Social.ReportProgress (achieveID[id], 100.0, (bool success) => { 
			if (success) { 
				Debug.Log ("Achievement " + id + " unlocked successful");
			} else { 
				Debug.Log ("Failed to unlock Achievement " + id);
			}			
		} );
	}
	
	/* subroutine: leaderboard functions */
	public static void update_leaderboard(long score){
		/* indexed from 0 */
		int id = 0;

		/* update leaderboard */
		Social.ReportScore (score, leaderID[id], (bool success) => { 
			if (success) { 
				Debug.Log ("Posted to Leaderboard " + id + " successful");
			} else { 
				Debug.Log ("Failed to post to Leaderboard " + id);
			}
		} );
	}

	/* subroutine: force game to display UI */
	public static void show_achievements(){
		// Opens the platform's built-in achievements screen, which relies on Start having
		// activated the platform.
		Social.ShowAchievementsUI ();
	}

	public static void show_leaderboards(){
		Social.ShowLeaderboardUI ();
	}
}

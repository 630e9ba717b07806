/*
 * Opens the leaderboard screen through ChartManager when the attached collider is clicked.
 */
using UnityEngine;

public class ShowLeaderboard : MonoBehaviour {

	public void OnMouseDown(){
		ChartManager.show_leaderboards ();
	}
}

/*
 * Opens the achievements screen through ChartManager when the attached collider is clicked.
 */
using UnityEngine;

public class ShowAchievement : MonoBehaviour {

	public void OnMouseDown() {
		ChartManager.show_achievements ();
	}
}

/*
 * Opens the pause panel on a tap or on Backspace or Escape, and slides the camera sideways to it.
 */
using UnityEngine;

public class PauseControl : MonoBehaviour {

	public GameObject pausePanel;

	public Camera cam;


	void OnMouseDown () {
		initPause ();
	}

	void Update () {
		if (Input.GetKeyDown(KeyCode.Backspace) || Input.GetKeyDown(KeyCode.Escape))
			initPause ();
	}
	
	void initPause () {
		if (GV.tutorial_on == 1) {
			return;
		}
		if (GV.state == GV.STATE.paused) {
			return;
		}
		if (GV.state == GV.STATE.gameover) {
			return;
		}
		if (GV.state == GV.STATE.transition) {
			return;
		}
		
		// The state is saved so resume can restore it; pausing is refused during the tutorial,
		// transitions, game over, or when already paused.
		GV.prev_state = GV.state;
		GV.state = GV.STATE.paused;
		AudioManager.play ("click");
		pausePanel.SetActive (true);
		cam.GetComponent<MoveUI>().move(14.4f, cam.transform.position.y);	
	}

}

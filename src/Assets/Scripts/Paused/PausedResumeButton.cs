/*
 * Closes the pause panel, restoring the state saved at pause time, clearing any pending
 * confirmation and sliding the camera back to x 0.
 */
using UnityEngine;
using UnityEngine.UI; 

public class PausedResumeButton : MonoBehaviour {

	public Camera cam;
	
	public GameObject pausePanel;

	public Text label;
	public Text subLabel;

	void OnMouseDown () {
		Time.timeScale = 1f;
		AudioManager.play ("click");
					
		PausedPanel.pressed = string.Empty;
		label.text = "Paused";
		subLabel.text = string.Empty;
		GV.state = GV.prev_state;
		cam.GetComponent<MoveUI>().move(0f, cam.transform.position.y);	
		pausePanel.SetActive(false);
	}
}

/*
 * Unless the game is paused or over, refreshes the info panel first and then slides the camera to
 * x = -14.4, keeping its height.
 */
using UnityEngine;

public class InfoButton : MonoBehaviour {
	public InfoPanel infoPanel;
	public Camera cam;

	void OnMouseDown() {
		if(GV.state == GV.STATE.paused || GV.state == GV.STATE.gameover)
			return;

		AudioManager.play ("click");
		infoPanel.update_all();
		cam.GetComponent<MoveUI>().move(-14.4f, cam.transform.position.y);
	}
}

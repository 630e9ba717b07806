/*
 * Slides the camera back to x = 0, keeping its height.
 */
using UnityEngine;

public class InfoReturnButton : MonoBehaviour {
	public Camera cam;

	void OnMouseDown() {
		AudioManager.play ("click");
		cam.GetComponent<MoveUI>().move(0f, cam.transform.position.y);
	}
}

/*
 * Slides an object toward a target x and y over 20 frames, keeping its z.
 */
using UnityEngine;
using System.Collections;

public class MoveUI : MonoBehaviour {

	bool can_move = true;

	public void move(float x_dest, float y_dest) {
		// A call made while a slide is running is dropped, not queued.
		if (can_move) {
			StartCoroutine (move1 (x_dest, y_dest));
		}
	}
	
	IEnumerator move1 (float x_dest, float y_dest) {
		Vector3 org_pos = transform.position;
		Vector3 des_pos = new Vector3 (x_dest, y_dest, org_pos.z);
		int steps = 20;
		can_move = false;
		for (int i=0; i<steps; i++) {
			transform.position = Vector3.Lerp(transform.position, des_pos, 0.3f);
			yield return null;
		}
		transform.position = des_pos;
		can_move = true;
	}
}

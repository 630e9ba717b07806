/*
 * Waits 0.2 seconds after a click, then returns to the Intro scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameoverExit : MonoBehaviour {
	void OnMouseDown() {
		StartCoroutine(PressedAction());
	}
	
	IEnumerator PressedAction() {
		yield return new WaitForSeconds(0.2f);
		Application.LoadLevel("Intro");
	}
}

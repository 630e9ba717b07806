/*
 * On click, waits 0.2 seconds, resets global state with GV.Init, clears load_game, then opens the
 * Play scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameoverRestart : MonoBehaviour {
	void OnMouseDown() {
		StartCoroutine(PressedAction());
	}
	
	IEnumerator PressedAction() {
		yield return new WaitForSeconds(0.2f);
		GV.Init();
		GV.load_game = 0;
		Application.LoadLevel("Play");
	}
}

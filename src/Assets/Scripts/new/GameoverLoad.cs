/*
 * On click, waits 0.2 seconds, stores the result of GV.Load in GV.load_game, then opens the Play
 * scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameoverLoad : MonoBehaviour {
	void OnMouseDown() {
		StartCoroutine(PressedAction());
	}
	
	IEnumerator PressedAction() {
		yield return new WaitForSeconds(0.2f);
		GV.load_game = GV.Load();
		Application.LoadLevel("Play");
	}
}

/*
 * Load button on the pause screen, using the same two-tap confirmation through
 * PausedPanel.pressed. After 0.2 seconds it stores GV.Load() in GV.load_game and loads Play.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class PausedReloadButton : MonoBehaviour {

	public Text label;
	public Text subLabel;

	void OnMouseDown () {
		if (PausedPanel.pressed != "load") {
			
			label.text = "Load?";
			subLabel.text = "Tap again to confirm";
			PausedPanel.pressed = "load";

		} else {
			
			label.text = "Loading";
			subLabel.text = string.Empty;
			// Unpausing first lets the scaled-time wait in PressedAction complete.
			Time.timeScale = 1f;
			StartCoroutine(PressedAction ());
			
		}
	}

	IEnumerator PressedAction () {
		yield return new WaitForSeconds(0.2f);
		GV.load_game = GV.Load ();
		Application.LoadLevel("Play");
	} 
}

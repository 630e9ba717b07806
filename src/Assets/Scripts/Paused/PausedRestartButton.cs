/*
 * Restarts on a second consecutive tap: the first tap records "restart" in PausedPanel.pressed and
 * asks for confirmation, the second resets GV and reloads the Play scene without loading a save.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class PausedRestartButton : MonoBehaviour {

	public Text label;
	public Text subLabel;

	void OnMouseDown () {
		if (PausedPanel.pressed != "restart") {
			
			label.text = "Restart?";
			subLabel.text = "Tap again to confirm";
			PausedPanel.pressed = "restart";

		} else {
			
			label.text = "Restarting";
			subLabel.text = string.Empty;
			Time.timeScale = 1f;
			StartCoroutine(PressedAction ());
			
		}
	}

	IEnumerator PressedAction () {
		yield return new WaitForSeconds(0.2f);
		GV.Init();
		GV.load_game = 0;
		Application.LoadLevel ("Play");
	}
}

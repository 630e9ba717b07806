/*
 * Saves through GV.Save on a second consecutive tap, after a first tap records "save" and asks for
 * confirmation.
 */
using UnityEngine;
using UnityEngine.UI; 

public class PausedSaveButton : MonoBehaviour {

	public Text label;
	public Text subLabel;

	void OnMouseDown () {
		if (PausedPanel.pressed != "save") {
			
			label.text = "Save?";
			subLabel.text = "Tap again to confirm";
			PausedPanel.pressed = "save";

		} else {
			
			label.text = "Saved";
			subLabel.text = string.Empty;
			GV.Save ();
		}
	}
}

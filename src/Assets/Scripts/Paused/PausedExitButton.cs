/*
 * Quit button on the pause screen. The first tap asks for confirmation and sets the shared
 * PausedPanel.pressed to "quit". The second tap restores GV.prev_state, shows an interstitial and
 * loads Intro.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class PausedExitButton : MonoBehaviour {

	public Text label;
	public Text subLabel;

	void OnMouseDown () {
		if (PausedPanel.pressed != "quit") {
			
			label.text = "Quit?";
			subLabel.text = "Tap again to confirm";
			PausedPanel.pressed = "quit";

		} else {
			
			label.text = "Quiting";
			subLabel.text = string.Empty;
			// WaitForSeconds counts scaled time, so unpausing first lets the delay finish.
			Time.timeScale = 1f;
			StartCoroutine(PressedAction ());
			
		}
	}

	IEnumerator PressedAction () {
		yield return new WaitForSeconds(0.2f);
		GV.state = GV.prev_state;
		AdMobManager.ShowInterstitial ();
		Application.LoadLevel ("Intro");
	}
}

/*
 * Animates a Text component. new_text restarts two coroutines: one reveals the string a few
 * characters per frame, ahead of a tail of random characters, and the other fades alpha up over 30
 * frames. A mouse click after more than 10 characters are shown jumps straight to the full text at
 * its original color.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TypeWriter : MonoBehaviour {

	private string new_txt = string.Empty;
	private Text txt;
	private bool is_typing, is_fading_in;
	private Color org_col;
	private int displayed;

	void Awake() {
		txt = GetComponent<Text>();
		org_col = txt.color;
	}
	
	public void new_text (string text) {
		new_txt = text;
		// An empty string is stored but leaves the display unchanged.
		if (new_txt != string.Empty) {
			if (is_typing) {
				StopCoroutine ("type_text");
			}
			if (is_fading_in) {
				StopCoroutine ("fade_in");
			}
			is_typing = true;
			is_fading_in = true;
			displayed = 0;
			StartCoroutine("type_text");
			StartCoroutine("fade_in");
		}
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0) && is_typing && displayed>10) {
			StopCoroutine ("type_text");
			StopCoroutine ("fade_in");
			txt.text = new_txt;
			txt.color = org_col;
			displayed = txt.text.Length;
			is_typing = false;
			is_fading_in = false;
		}
	}
	
	IEnumerator type_text () {
		// The step grows with length: 1000 characters gives 1000/250+5 = 9 characters per frame,
		// and 100 gives 5.
		int delta_i = new_txt.Length/250 + 5;
		for (int i=1; i<=new_txt.Length; i+=delta_i) {
			txt.text = new_txt.Substring(0, i);
			// Characters from i up to index 551 are shown as random printable ASCII, with spaces
			// and newlines kept so the layout matches the final text.
			int num_rdm_c = Mathf.Min(551, new_txt.Length) - i;
			if (num_rdm_c > 0) {
				for (int j=0; j<num_rdm_c; j++) {
					if ((new_txt[i+j] == ' ') || (new_txt[i+j] == '\n'))
						txt.text += new_txt[i+j];
					else
						txt.text += (char)Random.Range(33, 126);				
				}
			} 
			displayed = i; 
			yield return null;
		}
		txt.text = new_txt;
		is_typing = false;
	}

	IEnumerator fade_in () {
		int steps = 30;
		for (int i=1; i<=steps; i++) {
			// Alpha reaches 1 on frame 30, in steps of 1/30.
			txt.color = new Color (org_col.r, org_col.g, org_col.b, (float)i/steps);
			yield return null;
		}
		is_fading_in = false;
	}
	
}

/*
 * Sets the attached TextMesh, once in Start, to five credit headings, with two blank lines between
 * them.
 */
using UnityEngine;

public class CreditMainText : MonoBehaviour {

	TextMesh tm;

	// Use this for initialization
	void Start () {
		tm = GetComponent<TextMesh> ();

		string t = "Story & Design By";
		t += "\n\n\nArt Direction";
		t += "\n\n\nBeta Testers";
		t += "\n\n\nSound and Music";
		t += "\n\n\nMore About Us";

		tm.text = t;
	}

}

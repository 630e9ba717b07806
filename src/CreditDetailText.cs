/*
 * Sets the attached TextMesh, once in Start, to the credit names, with two blank lines between
 * entries.
 */
using UnityEngine;

public class CreditDetailText : MonoBehaviour {

	TextMesh tm;

	// Use this for initialization
	void Start () {
		tm = GetComponent<TextMesh> ();

		string t = "Alex Sample";
		t += "\n\n\nJordan Rivers";
		t += "\n\n\nJordan Rivers, Kit";
		t += "\n\n\nwww.freesound.org";

		tm.text = t;
	}

}

/*
 * Holds which confirm-twice pause button was tapped last, cleared on Start.
 */
using UnityEngine;

public class PausedPanel : MonoBehaviour {

	public static string pressed;

	void Start () {
		pressed = string.Empty;
	}

	void Update () {
	}
}

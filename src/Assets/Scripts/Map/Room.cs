/*
 * Fades a room sprite between fully visible and half transparent, starting from invisible.
 */
using UnityEngine;
using System.Collections;

public class Room : MonoBehaviour {

	private SpriteRenderer ren;

	void Awake () {
		ren = GetComponent<SpriteRenderer> ();
		ren.color = new Color (ren.color.r, ren.color.g, ren.color.b, 0f);
	}

	public void fade_in () {
		StartCoroutine(change_alpha(1.0f));
	}

	public void fade_out () {
		StartCoroutine(change_alpha(0.5f));
	}
	
	IEnumerator change_alpha (float new_alpha) {
		// The step is fixed at 1/30 of the gap measured at the start, applied once per frame, and
		// alpha is then set exactly; overlapping fades each add their own steps.
		float diff = new_alpha - ren.color.a;
		int num_steps = 30;
		for (int i=0; i<num_steps; i++) {
			ren.color += new Color (0f, 0f, 0f, diff / num_steps);
			yield return null;
		}
		ren.color = new Color (ren.color.r, ren.color.g, ren.color.b, new_alpha);
	}
}

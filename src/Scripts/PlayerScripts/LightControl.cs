/*
 * Animates the attached light's spot angle and intensity toward a narrow, bright target or a wide,
 * dim target over a fixed number of frames.
 */
using UnityEngine;
using System.Collections;

public class LightControl : MonoBehaviour {
	private int steps;
	private float tgt_ang;
	private float tgt_int;

	public void shrink(){
		// Starting and stopping by name lets a new request cancel a running transition before
		// setting the new targets.
		StopCoroutine("change");
		steps = 20;
		tgt_ang = 20f;
		tgt_int = 8f;
		StartCoroutine("change");
	}
	
	public void expand(){
		StopCoroutine("change");
		steps = 40;
		tgt_ang = 110f;
		tgt_int = 4f;
		StartCoroutine("change");
	}
	
	private IEnumerator change() {
		float curr_ang = light.spotAngle;
		float curr_int = light.intensity;
		
		// Going from 110°/4 to shrink's 20°/8 over 20 frames gives steps of -4.5° and +0.2 per
		// frame.
		float step_ang = (tgt_ang - curr_ang) / steps;
		float step_int = (tgt_int - curr_int) / steps;
		
		for(int i=0; i<steps; i++){
			light.spotAngle += step_ang;
			light.intensity += step_int;
			yield return null;
		}
		
		light.spotAngle = tgt_ang;
		light.intensity = tgt_int;
	}
}

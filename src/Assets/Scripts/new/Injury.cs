/*
 * Flickers a sprite at a random alpha while its stored alpha drops by 0.03 each tick, then
 * destroys the object.
 */
using UnityEngine;
using System.Collections;

public class Injury : MonoBehaviour {
	private SpriteRenderer ren;
	private float cr;
	private float cg;
	private float cb;
	private float ca;

	void Start () {
		ren = GetComponent<SpriteRenderer>();
		cr = ren.color.r;
		cg = ren.color.g;
		cb = ren.color.b;
		ca = ren.color.a;
		
		ren.color = new Color(cr, cg, cb, 0.75f);
		StartCoroutine(flick());
	}
	
	IEnumerator flick(){
		while(ca > 0f){
			// Jitter of up to 0.1 is clamped between 0 and the current fading alpha; with a
			// starting alpha of 1, about 34 ticks pass before destruction.
			float ca1 = ca + Random.Range(-0.1f, 0.1f);
			if(ca1 < 0f){
				ca1 = 0f;
			} else if(ca1 > ca){
				ca1 = ca;
			}
			ren.color = new Color(cr, cg, cb, ca1);
			ca -= 0.03f;
			yield return new WaitForSeconds(0.02f);
		}
		Destroy(gameObject);
	}
}

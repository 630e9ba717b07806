/*
 * Fades a sprite in or out over ten frames and refuses a new fade while one is running; Start
 * fades out at once, so the element begins hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FadeUI : MonoBehaviour {
	private bool can_fade = true;
	private SpriteRenderer ren;
	private Text txt;

	void Start () {
		ren = GetComponent<SpriteRenderer>();
		txt = transform.Find("Canvas/Text").GetComponent<Text>();
		fadeOut();
	}
	
	public void fadeIn(){
		if(can_fade && txt.text != string.Empty)
			StartCoroutine(fade(0));
	}
	
	public void fadeOut(){
		// Fades out only from a fully opaque sprite, so calling it while already hidden or
		// mid-fade does nothing.
		if(can_fade && ren.color.a > 0.99f)
			StartCoroutine(fade(1));
	}

	IEnumerator fade(int mode){
		Color col = ren.color;
		int steps = 10;
		can_fade = false;
		float a_diff;
		if(mode == 0){
			a_diff = 0.1f;
		} else {
			a_diff = -0.1f;
		}
		
		for(int i=0; i<steps; i++){
			ren.color += new Color(0f, 0f, 0f, a_diff);
			yield return null;
		}
		
		// Snaps alpha to exactly 1 or 0 after the ten 0.1 steps, removing float drift and any
		// starting alpha other than 0 or 1.
		if(mode == 0){
			ren.color = new Color(col.r, col.g, col.b, 1f);
		} else {
			ren.color = new Color(col.r, col.g, col.b, 0f);
		}
		can_fade = true;
	}
}

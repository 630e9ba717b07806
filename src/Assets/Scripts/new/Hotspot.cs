/*
 * A clickable marker inside a Location. Its lowercase object name decides whether a click reports
 * a point of interest or a move, and it fades in and out while pulsing in size.
 */
using UnityEngine;
using System.Collections;

public class Hotspot : MonoBehaviour {
	private Location location;
	private SpriteRenderer ren;
	private string id;
	private string type;
	private bool can_press;
	private Vector3 org_scale;

	void Awake(){
		ren = GetComponent<SpriteRenderer>();
		location = transform.parent.gameObject.GetComponent<Location>();
		org_scale = transform.localScale;
	}

	void Start () {
		id = gameObject.name.ToLower();
		// The first three characters choose the handler, either "poi" or "mov"; clicks ignore
		// other prefixes, and Substring throws on names shorter than three characters.
		type = id.Substring(0,3);
		ren.color = new Color(1f, 1f, 1f, 0f);
	}
	
	void OnMouseDown() {
		if(!can_press) return;
		if(GV.state == GV.STATE.paused) return;
		if(GV.state == GV.STATE.gameover) return;
		AudioManager.play ("click");
		
		if(type == "poi"){
			location.poi_pressed(id);
		} else if (type == "mov") {
			// The move markers are hidden before the location handles the move.
			location.hide_mov();
			location.mov_pressed(id);
		}
	}
	
	public void show(){
		StartCoroutine(anime());
		StartCoroutine(show1());
	}
	
	private IEnumerator show1(){
		for(int i=1; i<=10; i++){
			ren.color = new Color(1f, 1f, 1f, i/10f);
			yield return null;
		}
		// Clicks are accepted only after the fade-in finishes, while hide blocks them at once.
		can_press = true;
	}
	
	public void hide(){
		can_press = false;
		StartCoroutine(hide1());
	}
	
	private IEnumerator hide1(){
		for(int i=9; i>=0; i--){
			ren.color = new Color(1f, 1f, 1f, i/10f);
			yield return null;
		}
		gameObject.SetActive(false);
	}

	private IEnumerator anime(){
		int steps = 30;
		float start_scale = 0.8f;
		float end_scale = 1.2f;
		// Scale changes by 0.4/30, about 0.013, each frame, so one sweep from 0.8 to 1.2 takes
		// about 30 frames; deactivation in hide1 ends the loop.
		float scale_step = (end_scale - start_scale) / steps;
		
		while(true){
			for(float s = start_scale; s<end_scale; s += scale_step){
				transform.localScale = org_scale * s;
				yield return null;	
			}
			for(float s = end_scale; s>start_scale; s -= scale_step){
				transform.localScale = org_scale * s;
				yield return null;	
			}
		}
	}
}

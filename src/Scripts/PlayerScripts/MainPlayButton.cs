/*
 * A play-screen button that sends its object name to the play controller on click, shows a pressed
 * state for half a second, and can fade away and back. Buttons with flash_if_off blink between
 * their two sprites whenever they are not "on".
 */
using UnityEngine;
using System.Collections;

public class MainPlayButton : MonoBehaviour {
	public Sprite offSprite;
	public Sprite onSprite;
	public bool flash_if_off;

	private PlayController PlayCtrlScr;
	private SpriteRenderer ren;
	/// <summary>
	/// This is static, so one press blocks every MainPlayButton until that button's reset_press
	/// runs.
	/// </summary>
	private static bool can_press = true;
	private bool hidden;
	private bool flashing;
	private Vector3 org_scale;
	private Vector3 org_pos;

	void Awake(){
		PlayCtrlScr = GameObject.Find("Play Controller").GetComponent<PlayController>();
	}

	void Start () {
		ren = GetComponent<SpriteRenderer>();

		org_scale = transform.localScale;
		org_pos = transform.position;
		change_icon("off");
	}

	void OnMouseDown(){
		if(!can_press) return;
		if(hidden) return;
		if(GV.state == GV.STATE.transition) return;
		if(GV.state == GV.STATE.paused) return;
		if(GV.state == GV.STATE.gameover) return;
		AudioManager.play ("click");

		can_press = false;
		transform.localScale = org_scale * 0.95f;
		change_icon("on");
		PlayCtrlScr.play_btn_pressed(gameObject.name);
		StartCoroutine(reset_press());
	}
	
	public void show(){
		// hidden stays true until the fade-in ends, so clicks stay blocked during the fade.
		if(hidden) StartCoroutine("show1");
	}
	
	public void hide(){
		if(!hidden){
			hidden = true;
			change_icon("off");
			StartCoroutine("hide1");
		}
	}

	public void change_icon(string icon){
		if(icon == "on"){
			if(flash_if_off) flash(false);
			ren.sprite = onSprite;
		} else {
			if(flash_if_off){
				flash(true);
			} else {
				ren.sprite = offSprite;
			}
		}
	}
	
	public void flash(bool on){
		if(on){
			if(!flashing){
				flashing = true;
				// Started by name, because only coroutines started by name can be stopped with
				// StopCoroutine(string).
				StartCoroutine("flash1");
			}
		} else {
			if(flashing){
				// Stopping leaves whichever sprite was shown last; the "on" branch of change_icon
				// sets the sprite right after.
				StopCoroutine("flash1");
				flashing = false;
			}
		}
	}

	private IEnumerator show1(){
		transform.position = org_pos;
		int steps = 10;
		for(int i=1; i<=steps; i++){
			ren.color = new Color(ren.color.r, ren.color.g, ren.color.b, (float)i / steps);
			yield return null;
		}
		hidden = false;
	}
	
	private IEnumerator hide1(){
		int steps = 10;
		for(int i=steps-1; i>=0; i--){
			ren.color = new Color(ren.color.r, ren.color.g, ren.color.b, (float)i / steps);
			yield return null;
		}
		// After fading out, the button is moved 10 units down, off its click position; show1
		// restores org_pos before fading back in.
		transform.position = org_pos - new Vector3(0f, 10f, 0f);
	}

	private IEnumerator reset_press(){
		yield return new WaitForSeconds(0.5f);
		transform.localScale = org_scale;
		can_press = true;
	}

	private IEnumerator flash1() {
		while(true){
			ren.sprite = offSprite;
			yield return new WaitForSeconds(0.5f);
			ren.sprite = onSprite;
			yield return new WaitForSeconds(0.5f);
		}
	}
}

/*
 * Shows one story choice as a sprite with a text label and passes clicks to the play controller;
 * an empty label hides the sprite and also blocks the click.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChoiceButton : MonoBehaviour {
	public int btn_idx;
	private PlayController PlayCtrl;
	private Text choiceTxt;
	private SpriteRenderer ren;
	private Color col_show;
	private Color col_hide;

	void Start(){
		PlayCtrl = GameObject.Find("Play Controller").GetComponent<PlayController>();
		choiceTxt = transform.Find("Canvas/Text").GetComponent<Text>();
		ren = GetComponent<SpriteRenderer>();
		// Both colours keep the sprite's starting RGB and differ only in alpha, so set_text
		// toggles visibility without tinting.
		col_hide = new Color(ren.color.r, ren.color.g, ren.color.b, 0f);
		col_show = new Color(ren.color.r, ren.color.g, ren.color.b, 1f);
	}

	void OnMouseDown(){
		if(GV.state != GV.STATE.story) return;
		if(choiceTxt.text == string.Empty) return;
		PlayCtrl.choose(btn_idx, choiceTxt.text);
	}
	
	public void set_text(string txt){
		choiceTxt.text = txt;
		if(txt == string.Empty){
			ren.color = col_hide;
		} else {
			ren.color = col_show;
		}
	}
}

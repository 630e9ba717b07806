/*
 * Toggles a story panel and this button between raised and lowered positions, using the button's
 * current sprite as the record of which position comes next.
 */
using UnityEngine;
using System.Collections;

public class StoryPanelButton : MonoBehaviour {
	
	public Sprite upSprite;
	public Sprite downSprite;
	public GameObject storyPanel;

	private SpriteRenderer ren;

	MoveUI sp_move, sb_move;
	
	/// <summary>
	/// Cleared while a slide runs and restored 0.3 seconds later, so taps during the animation are
	/// ignored.
	/// </summary>
	bool can_move = true;
	
	float sp_y_down = -11.5f;
	float sp_y_up = -2.4f;
	float sb_y_down = -5.5f;
	float sb_y_up = 0.75f;
	
	void Start () {
		ren = GetComponent<SpriteRenderer> ();
		sp_move = storyPanel.GetComponent<MoveUI>();
		sb_move = GetComponent<MoveUI>();
		ren.sprite = downSprite;
	}
	
	void Update () {
	}
	
	void OnMouseDown () {
		if (!can_move)
			return;
		if (GV.state == GV.STATE.paused)
			return;
		if (GV.state == GV.STATE.gameover)
			return;
		AudioManager.play ("click");
		StartCoroutine(move1 ());
	}

	public void move() {
		if (!can_move)
			return;
		StartCoroutine(move1 ());
	}
	
	IEnumerator move1 () {
		can_move = false;
		// Showing upSprite means the panel is down, so this raises it and swaps to downSprite; a
		// sprite matching neither leaves both still.
		if (ren.sprite == upSprite) {
			sp_move.move (0f, sp_y_up);
			sb_move.move (0f, sb_y_up);
			ren.sprite = downSprite;
		}
		else if (ren.sprite == downSprite) {
			sp_move.move (0f, sp_y_down);
			sb_move.move (0f, sb_y_down);
			ren.sprite = upSprite;
		}
		yield return new WaitForSeconds(0.3f);
		can_move = true;
	}

	public void move_up() {
		if (!can_move)
			return;
		StartCoroutine(move_up1 ());
	}
	
	/// <summary>
	/// Only raises: if downSprite is showing the panel is already up, nothing moves and can_move is
	/// left untouched.
	/// </summary>
	IEnumerator move_up1 () {
		if (ren.sprite == upSprite) {
			can_move = false;
			sp_move.move (0f, sp_y_up);
			sb_move.move (0f, sb_y_up);
			ren.sprite = downSprite;
			yield return new WaitForSeconds(0.3f);
			can_move = true;
		}
	}
	
}

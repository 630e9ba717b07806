/*
 * Base behaviour for one map location. Start hides the location's own sprite, sorts child objects
 * into point-of-interest and movement lists by name prefix, and deactivates every child. The show_
 * and hide_ methods push text through Map.PlayCtrl and toggle those hotspot lists. renew_state and
 * end_story call the virtual renew_scene first, so an override can refresh scene_txt or story_txt
 * before it is displayed. The press handlers are empty virtual hooks.
 */
using UnityEngine;
using System.Collections.Generic;

public class Location : MonoBehaviour {
	
	private List<GameObject> poi_list;
	private List<GameObject> mov_list;
	protected Map map;

	protected string see_txt = "What should I investigate?\n\nTap a magnifying glass above to investigate an item.";
	protected string move_txt = "Where should I go next?\n\nTap an arrow icon above to go or enter there.";

	protected string scene_txt = string.Empty;
	protected string story_txt = string.Empty;

	
	protected string ending_txt = "\n\nI collapse onto the floor; my frail body writhes and trembles in a pool of blood. As I rapidly lose my consciousness and strength, the screams and chaos around me fade away. My last hours in this world is riddled with mysteries - it's a gruesome death, and one without closure.\n\n\n- The End -";

	protected string ending_txt2 = "\n\nI collapse onto the floor; my face turns blue from the stoppage of blood circulation. As I rapidly lose my strength and consciousness, the screams and chaos around me fade away. My last hours in this world is riddled with mysteries - it's a wasteful death, and one without closure.\n\n\n- The End -";


	public Location () {

	}
	

	public virtual void Start () {

		// The Map is taken from the root of this object's hierarchy.
		map = transform.root.GetComponent<Map> ();

		// Alpha 0 leaves the location's own sprite invisible.
		GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 0f);

		poi_list = new List<GameObject>();
		mov_list = new List<GameObject>();
		foreach (Transform child in transform) {
			string name = child.gameObject.name;
			// Each child name needs at least three characters, since Substring(0,3) throws on
			// shorter ones. The check ignores case, so "POI_door" counts as a point of interest.
			string header = name.Substring(0,3).ToLower();
			if (header == "poi") {
				poi_list.Add(child.gameObject);
			} else if (header == "mov") {
				mov_list.Add(child.gameObject);
			}
			// Every child starts inactive, including children matching neither prefix; show_poi
			// and show_mov reactivate only their own lists.
			child.gameObject.SetActive(false);
		}
	
	}
	
	public virtual void renew_state () {
		renew_scene();
		show_scene();
	}
	
	public virtual void renew_scene () {
	}
	
	public void show_scene () {
		Map.PlayCtrl.update_story (scene_txt);
		Map.PlayCtrl.renew_state (GV.STATE.explore);
	}
	
	public void show_description () {
		Map.PlayCtrl.update_story (story_txt);
	}
	
	public void show_story (string c0="", string c1="", string c2="", string c3="", string c4="") {
		Map.PlayCtrl.update_story (story_txt,c0,c1,c2,c3,c4);
		Map.PlayCtrl.renew_state (GV.STATE.story);
	}
	
	public void end_story () {
		renew_scene();
		Map.PlayCtrl.update_story (story_txt);
		Map.PlayCtrl.renew_state (GV.STATE.explore);
	}
	

	/// <summary>
	/// Returns false once health reaches 0. For example, health 15 with delta -20 clamps to 0 and
	/// returns false. A negative delta also spawns the injury effect and plays "beat".
	/// </summary>
	protected bool adjust_health (int delta_h) {
		if (delta_h < 0) {
			Instantiate (Map.PlayCtrl.injury);
			AudioManager.play ("beat");
		}
		
		GV.health = Mathf.Clamp(GV.health + delta_h, 0, 100);
		if (GV.health == 0) {
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// The default id of -1 skips the achievement unlock. The panel always receives ending_txt.
	/// </summary>
	public void show_ending (int ending_id=-1) {
		GV.state = GV.STATE.gameover;
		GameObject gameoverObj = Instantiate(Map.PlayCtrl.gameoverPanel) as GameObject;
		gameoverObj.GetComponent<Gameover>().ending(ending_txt);

		if (ending_id >= 0) {
			gameoverObj.GetComponent<Gameover>().unlock_achieve (ending_id);
		}
	}
	
	/// <summary>
	/// With no followers only "i" changes, to "I". With followers, first-person singular words
	/// become plural, so "my" becomes "our". Any other word is returned unchanged.
	/// </summary>
	protected string pron (string p) {
		if (GV.followers == 0) {
			if (p == "i")
				return "I";
			else
				return p;
		} else {
			if (p == "I")				return "We";
			if (p == "i")				return "we";
			if (p == "me")				return "us";
			if (p == "my")				return "our";
			if (p == "My")				return "Our";
			if (p == "mine")				return "ours";
			if (p == "I'm")				return "We're";
			if (p == "i'm")				return "we're";
		}
		return p;
	}
	
	public void show_poi() {
		Map.PlayCtrl.update_story (see_txt);
		foreach (GameObject poi in poi_list) {
			poi.SetActive(true);
			poi.GetComponent<Hotspot>().show();
		}
	}
	
	public void hide_poi() {
		foreach (GameObject poi in poi_list) {
			// Only active hotspots get hide(), so ones never shown since Start are left alone.
			if (poi.activeSelf) {
				poi.GetComponent<Hotspot>().hide();
			}
		}
	}
	
	public void show_mov() {
		Map.PlayCtrl.update_story (move_txt);
		foreach (GameObject mov in mov_list) {
			mov.SetActive(true);
			mov.GetComponent<Hotspot>().show();
		}
	}
	
	public void hide_mov() {
		foreach (GameObject mov in mov_list) {
			if (mov.activeSelf) {
				mov.GetComponent<Hotspot>().hide();
			}
		}
	}
	
	public virtual void poi_pressed(string id) {
	}

	public virtual void mov_pressed(string id) {
	}

	public virtual void choice_pressed(int id, string txt) {
	}
}

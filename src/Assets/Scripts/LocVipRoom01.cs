/*
 * Describes Room 01, showing a one-time vision and an extra line when Diego follows, and lets the
 * player take the Command Center card. The card is offered through show_story, and choice_pressed
 * records it as 'taken' in GV.item.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocVipRoom01: Location {

	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;

	public LocVipRoom01() : base() {
	}

	public override void Start() {
		base.Start ();
	}

	public override void renew_state() {
		scene_txt = pron ("I") + " step into Room 01. It's nicely furnished with a single bed, a home theater system and a private bathroom. Judging from the premium decor and the dainty medallions in the drawers, the room belongs a very high level officer - possibly the commander - of the spaceship.";

		// The vision text is added only while 'vision 1' is 'no'. The flag is set in the same
		// call, so the vision shows on the first entry only.
		if (GV.know ["vision 1"] == "no") {
			scene_txt += "\n\nSuddenly, I'm struck by a flash of vision. My head is suddenly bombarded by fragmented images of dark, thundery storm clouds, an airplane cockpit and a violent turbulence that flips the airplane by 90 degrees. Then, the vision disappears as quickly as it came. I feel very nauseous.";
			GV.know ["vision 1"] = "yes";
		}

		if (GV.npc ["diego"] == "follow") {
			scene_txt += "\n\n'This is your room, commander.', Diego cuts in.";
		}

		show_scene ();
	}

	public override void poi_pressed(string id) {
		switch (id) {
		case "poi_room":
			// The offer repeats until the card is 'taken'. Choosing 'Leave it' changes no value,
			// so the next search offers the card again.
			if (GV.item ["commander card"] != "taken") { 
				story_txt = "I search the room and find a 'Command Center' card key in the pocket of one of the uniforms. The card seems important.";
				show_story ("Take the Command Center card", "Leave it", "", "", "");
			} else {
				story_txt = "I search the room further and find nothing of interest.";
				show_description ();
			}
			break;
		default:
			story_txt = "There is nothing worth checking out here.";
			show_description ();
			break;
		}
	}

	// define what happens after location button is pressed
	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		switch (id) {
		case "mov_door_e":
			map.move_to ("loc_officerq_n", false);
			break;
		}
	}

	public override void choice_pressed(int id,string txt) {
		switch (txt.ToLower()) {
		case "take the command center card":
			story_txt = "I take the Command Center card and put it in my pocket.";
			GV.item ["commander card"] = "taken";
			AudioManager.play ("ruffle");
			end_story();
			break;
		case "leave it": 
			story_txt = "I'm not ready to take charge yet. It's a heavy responsibility.";
			end_story ();
			break;
		}
	}
}

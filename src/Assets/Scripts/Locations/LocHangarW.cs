/*
 * Describes the hangar's west side and lets the player take binoculars from the northern small
 * spacecraft, which records GV.item["binoculars"] as "taken". The only exit leads back to
 * loc_hangar_c.
 */
using UnityEngine;

public class LocHangarW : Location {
  public LocHangarW() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		scene_txt  = pron("I'm") + " at the western side of the spacecraft hangar. ";
		scene_txt += "There are two service stations high up on an elevated platform: one of them is servicing a small spacecraft; the other is idle. ";
		scene_txt += "The small spacecrafts have little room for cargos and weaponry. They are probably designed for scouting missions.";
		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_console":
				story_txt = "I check out the console but find nothing of interest.";
				show_description();
				break;

			case "poi_spacecraft_n":
				story_txt = "I check out the cockpit of the spacecraft, and find a pair of binoculars.";
				// These two button labels must match the lowercase cases in choice_pressed, which
				// compares txt.ToLower().
				show_story("Take the binoculars", "Leave the binoculars");
				break;

			case "poi_spacecraft_s":
				story_txt = "I check out this spacecraft but find nothing of interest.";
				show_description();
				break;

			default:
				story_txt = "There is nothing worth checking out here.";
				show_description();
				break;
		}
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		hide_mov();
		switch (id) {
			case "mov_ne":
				map.move_to("loc_hangar_c", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		switch (txt.ToLower()) {
			// Taking sets the entry to "taken" each time this choice is made; the cockpit text and
			// the offer do not depend on it.
			case "take the binoculars":
				story_txt = "I take the binoculars with me.";
				end_story();
				GV.item["binoculars"] = "taken";
				AudioManager.play("ruffle");
				break;

			case "leave the binoculars":
				story_txt = "I've good eyesight. I don't need the binoculars.";
				end_story();
				break;
		}
	}
}

/*
 * A game location for the southern engineering room. renew_state builds the scene description and
 * shows it. poi_pressed answers point-of-interest taps with fixed text. mov_pressed and
 * choice_pressed send the player to other locations by key through map.move_to.
 */
using UnityEngine;

public class LocEngineeringS : Location {
  public LocEngineeringS() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		// Plain assignment resets scene_txt before the next line appends to it, so calling
		// renew_state again does not stack old text.
		scene_txt  = pron("I'm") + " in the southern part of the engineering room. ";
		scene_txt += "There are some computer terminals on the elevated platform, a heap of junks to the west and a dismantled HoverCart near the center.";

		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_console":
				story_txt = "This computer terminal displays maintainence schedules and records for every section of the spaceship. It also has a detailed service record for the androids, fighter aircrafts and cargo aircrafts on board.";
				show_description();
				break;

			case "poi_junk":
				story_txt = "This is a messy heap of containers, engineering tools, multimeters, wires, batteries and weapon parts. There is nothing important here.";
				show_description();
				break;

			// Any unrecognised id still gets a reply here, instead of the tap being silently
			// ignored.
			default:
				story_txt = "There is nothing worth checking out here.";
				show_description();
				break;
		}
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		// Movement controls are hidden before the switch, so an id other than "mov_n" leaves them
		// hidden with no move.
		hide_mov();
		switch (id) {
			case "mov_n":
				map.move_to("loc_engineering_c", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		// Only the lowercased text is compared, so "Level 1" also matches, and the numeric id is
		// ignored.
		switch (txt.ToLower()) {
			case "level 1":
				map.move_to("loc_liftlobby1", false);
				break;
		}
	}
}

/*
 * Runs a rotation puzzle at the hangar's east side: the player turns a robotic arm in unequal
 * clockwise and counter clockwise steps until its offset from a card in a locked cockpit is
 * exactly zero. Start draws the step sizes and the starting offset once. poi_pressed shows the
 * offset at the console, and choice_pressed moves the arm and writes the outcome into
 * GV.item["room card 01"]. That entry moves from "cockpit" to "floor" when the arm aligns, then to
 * "taken" when the spacecraft is inspected again, which is how the console and the spacecraft hand
 * off to each other.
 */
using UnityEngine;

public class LocHangarE : Location {
	/// <summary>
	/// Degrees removed from cur_deg by one clockwise press; Random.Range on ints excludes its upper
	/// bound, so this is 13, 14 or 15.
	/// </summary>
	private int cw_deg;
	/// <summary>
	/// Degrees added to cur_deg by one counter clockwise press: 10, 11 or 12.
	/// </summary>
	private int cc_deg;
	private int tgt_deg;
	/// <summary>
	/// Current offset of the arm from the card, shown to the player; alignment means exactly 0.
	/// </summary>
	private int cur_deg;

	public LocHangarE() {}

	public override void Start() {
		base.Start();

		cw_deg  = Random.Range(13, 16);
		cc_deg  = Random.Range(10, 13);
		int cw  = Random.Range(2, 4);
		int cc  = Random.Range(3, 6);
		// Building the start offset from whole press counts guarantees a solution. For example, 2
		// clockwise and 3 counter clockwise presses of 14 and 11 degrees give 28 - 33 = -5. From
		// -5, three counter clockwise presses then two clockwise presses run through 6, 17, 28, 14
		// and 0. The result can itself be 0, as with 2 * 15 - 3 * 10.
		tgt_deg = cw * cw_deg - cc * cc_deg;
		cur_deg = tgt_deg;
	}

	public override void renew_state() {
		scene_txt  = pron("I'm") + " at the eastern side of the spacecraft hangar. ";
		scene_txt += "A big spacecraft is being serviced by the elevated service station.";
		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_spacecraft":
				story_txt  = "The big spacecraft is equipped with Gatling guns, plasma guns and rocket launchers. Half of the fuselage is a cargohold, which is currently empty. The spacecraft is probably designed for hunting and defense missions.";
				if (GV.item["room card 01"] == "cockpit") {
					story_txt += "\n\n";
					story_txt += "The window pane of the cockpit has been removed for servicing. Through the opening, I can see blood stain on the pilot seat and a shiny metallic card on the instrument panel. The cockpit door is locked. The spacecraft is big, so it's impossible for me to climb into the opening to retrieve the card.";
					show_description();
				} else if (GV.item["room card 01"] == "floor") {
					story_txt += "\n\n";
					story_txt += "The card key previously on the instrument panel of the cockpit is now on the floor. I pick it up and see a 'Room 01' printed on it. Since I tried so hard to retrieve it, there is no reason why I shouldn't take it with me.";
					GV.item["room card 01"] = "taken";
					AudioManager.play("ruffle");
					show_description();
				} else {
					story_txt += "\n\n";
					story_txt += "I've already retrieved the 'Room 01' card key from the cockpit.";
					show_description();
				}
				show_description();
				break;

			case "poi_console":
				// The arm controls are offered only while the card is still in the cockpit.
				if (GV.item["room card 01"] == "cockpit") {
					story_txt  = "I inspect the console. Through the interface I can rotate the robotic arm to the position of the metallic card on the instrument panel of the cockpit to retrieve it.";
					story_txt += "\n\n";
					story_txt += "Through a top down camera, I observe that the robotic arm is now ";
					story_txt += cur_deg.ToString();
					story_txt += " degrees from the position of the card.";
					show_story("Rotate clockwise", "Rotate counter clockwise", "Reset", "Leave the console");
				}else{
					story_txt = "I don't need to mess with the robotic arm anymore.";
					show_description();
				}
				break;

			default:
				story_txt = "There is nothing worth checking out here";
				show_description();
				break;
		}
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		hide_mov();
		switch (id) {
			// to other areas
			case "mov_nw":
				map.move_to("loc_hangar_c", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		switch (txt.ToLower()) {
			case "rotate clockwise":
				cur_deg -= cw_deg;
				// Equality with 0 is tested after every press, so the player can overshoot and
				// come back. Any order of the right presses reaches 0 no later than the last of
				// them.
				if (cur_deg == 0) {
					story_txt = "The robotic arm is now perfectly aligned with the card! I tap some buttons to lower the arm, grab the card and drop it onto the floor.";
					end_story();
					GV.item["room card 01"] = "floor";
				} else {
					story_txt  = "The robotic arm is now ";
					story_txt += cur_deg.ToString();
					story_txt += " degrees from the position of the card.";
					show_story("Rotate clockwise", "Rotate counter clockwise", "Reset", "Leave the console");
				}
				AudioManager.play("robot");
				break;

			case "rotate counter clockwise":
				cur_deg += cc_deg;
				if (cur_deg == 0) {
					story_txt = "The robotic arm is now perfectly aligned with the card! I tap some buttons to lower the arm, grab the card and drop it onto the floor.";
					end_story();
					GV.item["room card 01"] = "floor";
				} else {
					story_txt  = "The robotic arm is now ";
					story_txt += cur_deg.ToString();
					story_txt += " degrees from the position of the card.";
					show_story("Rotate clockwise", "Rotate counter clockwise", "Reset", "Leave the console");
				}
				AudioManager.play("robot");
				break;

			case "reset":
				cur_deg = tgt_deg;
				story_txt  = "The robotic arm returns to its original position. It is now ";
				story_txt += cur_deg.ToString();
				story_txt += " degrees from the position of the card.";
				show_story("Rotate clockwise", "Rotate counter clockwise", "Reset", "Leave the console");
				AudioManager.play("robot");
				break;

			case "leave the console":
				// Leaving restores the start offset, so the next visit to the console begins from
				// tgt_deg again.
				cur_deg = tgt_deg;
				story_txt  = "I give up for now. The degrees of clockwise rotation and counter clockwise rotation are not the same, ";
				story_txt += "so it's incredibly challenging to line up the robotic arm with the card.";
				end_story();
				break;
		}
	}
}

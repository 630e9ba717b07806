/*
 * Northern engineering location with two puzzles. Its console offers the locker password only once
 * GV.plot["eng music"] is "known", a flag set in LocEngineeringC, and the right guess sets "eng
 * locker" to "unlocked" for the cabinet there. While GV.npc["snoop"] is "engineering", its android
 * lets the player register Snoop either to follow or to chase an alien; after that the hotspot
 * only recalls where Snoop was found.
 */
using UnityEngine;

public class LocEngineeringN : Location {
  public LocEngineeringN() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		scene_txt  = pron("I'm") + " in the northern part of the engineering room. There are some computer terminals on the northern platform and a few androids in the center.";

		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_crate":
				story_txt = "Some of these containers are opened, revealing mechanical parts, batteries, circuit boards and miscellaneous tools. I don't need them now.";
				show_description();
				break;

			case "poi_console":
				story_txt = "I examine the console. The touch interface is intuitive to use.";
				// The password utility appears only while "eng locker" is "locked"; after
				// unlocking, only the first sentence is shown.
				if (GV.plot["eng locker"] == "locked") {
					story_txt += " After some exploration I manage to find and run the utility for unlocking the cabinet in the room, but it prompts for a password.";
					if (GV.plot["eng music"] == "known") {
						// Only "Try Strauss" unlocks; the other two guesses and Give up leave the
						// lockers locked, so the console can be tried again.
						show_story("Try Danube", "Try Johann", "Try Strauss", "Give up");
					} else {
						story_txt += " Unfortunate I've no idea what the password is.";
						show_description();
					}
				} else {
					show_description();
				}
				break;

			case "poi_robot":
				// Registration is offered only while GV.npc["snoop"] is "engineering". Both
				// register choices change that value, while Quit the setup keeps it, so the menu
				// can be reopened.
				if (GV.npc["snoop"] == "engineering") {
					story_txt  = "One of these android has been recently repaired, so its operating system has been reset. The touch screen on its chest presents an intuitive setup menu.";
					story_txt += "\n\n";
					story_txt += "Out of curiosity, I explore the menu and stumble upon an option to register an 'olfactory signature'. As part of the registration, it requests for an item to be inserted into a slot on the android's abdomen.";
					show_story("Register myself", "Register an alien", "Quit the setup");
				} else {
					story_txt = "Here is where I found Snoop.";
					show_description();
				}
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
			case "mov_s":
				// The only exit leads back to loc_engineering_c; other ids do nothing once the
				// hotspots are hidden.
				map.move_to("loc_engineering_c", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		switch (txt.ToLower()) {
			case "try danube":
				story_txt = "The console notifies that the password is incorrect.";
				end_story();
				break;

			case "try johann":
				story_txt = "The console notifies that the password is incorrect.";
				end_story();
				break;

			case "try strauss":
				story_txt = "The console notifies that the password is correct, and all the lockers are now unlocked.";
				// This is the value LocEngineeringC checks before its cabinet offers the Room 08
				// card.
				GV.plot["eng locker"] = "unlocked";
				end_story();
				break;

			case "give up":
				story_txt = "It's pointless guessing in a life and death situation.";
				end_story();
				break;

			case "register myself":
				story_txt  = "I rip out a piece of my trousers that hasn't been tainted by alien blood and put it into the android's abdominal slot.";
				story_txt += "\n\n";
				story_txt += "When asked to name the android, I contemplate briefly and input 'Snoop'.";
				story_txt += "\n\n";
				story_txt += "After wrapping up the rest of the setup procedure, Snoop chirps 'Hello universe, care for a towel?' and begins to follow me wherever I go.";
				story_txt += "\n\n";
				story_txt += "Oh well, welcome to the party, Snoop.";
				AudioManager.play("robot");
				GV.npc["snoop"] = "follow";
				// Only the follow path counts Snoop as a follower; the chase path below leaves
				// GV.followers as it is.
				GV.followers++;
				end_story();
				break;

			case "register an alien":
				story_txt  = "I rip out a piece of my trousers that has some alien blood stain and put it into the android's abdominal slot.";
				story_txt += "\n\n";
				story_txt += "When asked to name the android, I contemplate briefly and input 'Snoop'.";
				story_txt += "\n\n";
				story_txt += "After wrapping up the rest of the setup procedure, Snoop chirps 'Hello universe, care for a towel?' before shuffling out of the engineering room by itself.";
				story_txt += "\n\n";
				story_txt += "Well, good luck with the alien hunting, Snoop.";
				AudioManager.play("robot");
				GV.npc["snoop"] = "chase";
				end_story();
				break;

			case "quit the setup":
				story_txt = "I can't decide what the best way is yet. I need to consider more.";
				end_story();
				break;
		}
	}
}

/*
 * Handles the tunnel between the level 4 lobby and the engine area, where an android carries alien
 * eggs with the Room 11 card beneath them. While GV.plot["android eggs"] is "alive", poi_pressed
 * offers Duke's intervention if Duke is "enhanced", else shooting if the laser pistol was taken,
 * else only a description. Both actions set the eggs to "dead". Shooting also marks the card
 * "destroyed", while Duke's punches leave it in place, so the card is offered afterwards only
 * while GV.item["room card 11"] is still "android".
 */
using UnityEngine;

public class LocNexusN : Location {
  public LocNexusN() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		scene_txt  = pron("I'm") + " in a largely empty, dimly lit tunnel. The tunnel seems to serve mainly as a buffer zone between the elevator lobby and the northern room. A wide central pathway stretches from the southern hatch to the big northern hatch. It's lit up on both sides like an airport runway.";
		scene_txt += "\n\n";
		scene_txt += "An android stands at a corner, casting a big shadow on the wall behind it. Though motionless, it appears to be online.";
		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_robot":
				if (GV.plot["android eggs"] == "alive") {
					story_txt  = "I take a closer look at the android. There is a lid on the abdominal section of the android. When I open the lid, I'm disgusted to see a hive with three alien eggs in an empty compartment. One of them is already hatched; a newborn jellyfish alien is sitting inside the cracked shell, touching the surrounding electronics with its tiny but lethal tentacles, as if trying to become acquainted with its new world.";
					story_txt += "\n\n";
					story_txt += "There is no sign of any adult alien nearby.";

					// Duke is checked first, so with Duke enhanced and the pistol taken only
					// Duke's options appear.
					if (GV.plot["duke body"] == "enhanced") {
						story_txt += "\n\n";
						story_txt += "Duke climbs down from my back and approachs the alien hive.";
						show_story("Let Duke see the abomination", "Stop Duke");
					} else if (GV.item["laser pistol"] == "taken") {
						show_story("Shoot the abomination", "Leave it");
					} else {
						show_description();
					}
				} else {
					story_txt = "The eggs and the baby alien in the abdominal compartment of the android have been taken care of.";
					// Only the shooting route sets "destroyed", so this extra sentence follows a
					// laser shot.
					if (GV.item["room card 11"] == "destroyed") {
						story_txt += " The electronics inside has been completely fried too.";
					}
					if (GV.item["room card 11"] == "android" && GV.item["room card 11"] != "destroyed") {
						story_txt += "\n\n";
						story_txt += "Buried in the slimy mess is a card with 'Room 11' printed on it.";
						// Taking the card sets "taken", which ends this offer on later visits.
						show_story("Take the Room 11 card", "Leave the card");
					} else {
						show_description();
					}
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
			// to other locations
			case "mov_door_s":
				map.move_to("loc_liftlobby4", false);
				break;

			// to other area
			case "mov_door_n":
				map.move_to("loc_engine_s", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		switch (txt.ToLower()) {
			case "let duke see the abomination":
				story_txt  = "'Be careful, Duke! they are aliens, and they are dangerous!' I pat Duke's soft, tiny head.";
				story_txt += "\n\n";
				story_txt += "Duke blinks at me, turns around, and lands her fist on the eggs and the baby alien. Before I can yell 'Stop!', she has unleashed two more punches, turning the eggs and the baby alien into a gooey pulp that smells like rotten fish.";
				story_txt += "\n\n";
				story_txt += "I am flabbergasted, but also amazed by the incredible strength baby Duke demonstrates.";
				end_story();
				// Only the eggs change here; the card stays "android" and can be picked up on the
				// next inspection.
				GV.plot["android eggs"] = "dead";
				break;

			// Stopping Duke changes no state, so the Duke option is offered again next time.
			case "stop duke":
				story_txt = "I quickly grab Duke's wrist before it reaches the compartment.\n\n'Don't touch them, Duke! They are aliens, and they are dangerous!'\n\nBaby Duke nods relunctantly before hopping onto my back again.";
				end_story();
				break;

			case "shoot the abomination":
				story_txt  = "I shoot the eggs and the baby alien with my laser pistol. They are instantly turned into a steaming pile of goo. Unfortunately, the shooting also completely fries the electronics of the android.";
				AudioManager.play("laser");
				GV.plot["android eggs"] = "dead";
				// Marking the card destroyed removes it from the game, since the take offer
				// requires "android".
				GV.item["room card 11"] = "destroyed";
				end_story();
				break;

			// Declining leaves the eggs "alive", so the same choice returns on the next
			// inspection.
			case "leave it":
				story_txt = "Their parents might go after me if I destroy the eggs. I should leave them.";
				end_story();
				break;

			case "take the room 11 card":
				story_txt = "I put the Room 11 card key into my pocket. My pocket is full of stuff now.";
				GV.item["room card 11"] = "taken";
				AudioManager.play("ruffle");
				end_story();
				break;

			case "leave the card":
				story_txt = "Whoever lives in Room 11 won't be thrilled by a stranger barging into their room.";
				end_story();
				break;
		}
	}
}

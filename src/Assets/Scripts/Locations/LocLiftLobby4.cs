/*
 * Runs the level 4 elevator lobby, with four hatches to other locations, an elevator panel and a
 * container that can hold the HoverCart key. The key is offered only while GV.plot["duke body"] is
 * "normal" and GV.item["cart key"] is "container". Taking it needs two choices, first bending over
 * and then taking the key, and only the second writes "taken".
 */
using UnityEngine;

public class LocLiftLobby4 : Location {
  public LocLiftLobby4() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		scene_txt  = pron("I'm") + " in an elevator lobby. ";
		scene_txt += "There are two elevators in the center of the lobby. A big '4' is printed on the side of the elevator housing. The slate blue walls are made of steel panels tiled and bolted seamlessly together; they are covered in greasy palm prints and hardened smudges. Some hexagonal containers are randomly stacked at a corner.";
		scene_txt += "\n\n";
		scene_txt += "There is a big hatch in every wall.";
		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_crate":
				// Both conditions must hold; with Duke in any other state, or the key elsewhere,
				// only the emptied container is described.
				if (GV.plot["duke body"] == "normal" && GV.item["cart key"] == "container") {
					story_txt  = "One of the containers has been opened, but its content has been emptied save for a shiny metal plate at the bottom of the container.";
					show_story("Bend over to take the plate", "Leave it");
				} else {
					story_txt  = "One of the containers has been opened, but its content has been emptied.";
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
			// to other locations
			case "mov_door_s":
				map.move_to("loc_nexus_s", false);
				break;

			case "mov_door_w":
				map.move_to("loc_engineering_c", false);
				break;

			case "mov_door_e":
				map.move_to("loc_cargohold", false);
				break;

			case "mov_door_n":
				map.move_to("loc_nexus_n", false);
				break;

			// Here only the "mov_lift" id opens the elevator panel; unmatched ids do nothing after
			// hide_mov.
			case "mov_lift":
				story_txt = pron("I") + " enter one of the elevators and look at the control panel. Which button should I press?";
				show_story("Level 1", "Level 2", "Level 3", "Level 4");
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		switch (txt.ToLower()) {
			case "level 1":
				map.move_to("loc_liftlobby1", false);
				AudioManager.play("lift");
				break;

			case "level 2":
				map.move_to("loc_liftlobby2", false);
				AudioManager.play("lift");
				break;

			case "level 3":
				map.move_to("loc_liftlobby3", false);
				AudioManager.play("lift");
				break;

			case "level 4":
				map.move_to("loc_liftlobby4", false);
				AudioManager.play("lift");
				break;

			case "bend over to take the plate":
				story_txt = "I reach into the container to grab the shiny metal plate. It turns out to be a card with 'HoverCart' printed on it.";
				// The lowercase "leave it" label still matches, since txt is lowercased before the
				// switch; the same case also answers the earlier "Leave it".
				show_story("Take the HoverCart key", "leave it");
				break;

			case "take the hovercart key":
				story_txt = "I put the cart key into my pocket. It might be useful later.";
				GV.item["cart key"] = "taken";
				AudioManager.play("ruffle");
				end_story();
				break;

			// Both refusals share this branch, so declining at either step leaves GV.item["cart
			// key"] unchanged.
			case "leave it":
				story_txt = "I don't think it's something important.";
				end_story();
				break;
		}
	}
}

/*
 * Airlock location. renew_state assembles the scene text from a fixed description, a body
 * paragraph added only while GV.npc["greg"] is "dead in airlock", and the northern exit, then
 * shows it. Hotspot and move presses arrive with the hotspot names Scenes gives loc_airlock, and
 * the decontaminator's three choices come back to choice_pressed.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocAirlock : Location {
	
	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;
	
	public LocAirlock () : base() {

	}

    public override void Start()
    {
		base.Start ();

    }
	
	public override void renew_state () {
			
		scene_txt = "This is the airlock of the spaceship. Blast nozzles of de-contaminators protrude from the eastern and western wall. The air feels sterile.";

		if (GV.npc ["greg"] == "dead in airlock") {
			
			
			scene_txt += "\n\nThe dead body of a spaceman lies on the floor. His arms and legs are spread out. Blood is gushing out from the holes on the space suit like water from a fountain. It's a gruesome sight.";
			
		}

		scene_txt += "\n\nThe big exit to the north leads back to the armory.";
		
		show_scene ();

	}
	
	public override void poi_pressed (string id) {
		
		switch(id.ToLower()) {
				
		case "poi_decontaminator": 
			// explore

			story_txt = "These are the blast nozzles of a de-contaminator. The control is in the armory room.";
			show_story("Look closer at the nozzles", "Smell the nozzles", "Walk away");
				
		break;
				
		default:
		// default description
		
			story_txt = "There is nothing worth checking out here";
			show_description ();
		
		break;

		}
		
	}
	
	public override void mov_pressed( string id ) {

		Debug.Log (id);
		hide_mov ();

		switch (id) {
				
		// The only exit leads to loc_armory_s, whose own row lists mov_door_s; any other id does
		// nothing once the hotspots are hidden.
		case "mov_door_n":
			// enter the armory

				map.move_to ("loc_armory_s");				

		break;	

				
		}

	}
	

	
	public override void choice_pressed( int id, string txt ) {
		
		// Choices are told apart by their first three lowercase letters: "Look closer at the
		// nozzles" gives "loo", "Smell the nozzles" gives "sme" and "Walk away" gives "wal". Every
		// choice text here must be at least three characters long.
		switch (txt.ToLower().Substring(0, 3)) {
				
		case "loo":

			story_txt = "Each nozzle has a red ring with a 'LAH-0009' printed on it. The code evokes a mixed feeling of familiarity and sinisterness.";
			end_story();

		break;
		
		case "sme":
				
			story_txt = "The nozzles smell like bleach. What kind of de-contamination chemical does a spaceship use? The usual ethylene oxide or nitrogen dioxide? Are they effective against unknown bacteria or vermins in outer space?";
			end_story();

		break;
		
		case "wal":

			story_txt = "This is just a de-contaminator, no?";
			end_story();
					
		break;

		}
		
	}
}

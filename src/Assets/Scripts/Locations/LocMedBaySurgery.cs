/*
 * Runs the surgery room: poi_pressed opens a short choice dialogue for the cabinet device or the
 * surgical table, and choice_pressed resolves the clicked button by the first three letters of its
 * label. The cabinet dialogue goes from pressing the button to taking or putting down the device,
 * and taking it sets GV.item["amputator"] to "taken", which hides the device on later inspections.
 * The table dialogue costs 5 health or ends the game, depending on what adjust_health returns.
 */
using System;
using UnityEngine;

public class LocMedBaySurgery : Location {

	override public void Start () {
		base.Start ();
	}

	public override void renew_state () {
		scene_txt = "The surgery room is spacious and amply lit. In the center is a surgical table surrounded by a myriad of medical instruments and holographic wall panels. Robotic arms with spotlights, probes, drills and scalpels stretch out from the walls and ceilings in all directions. They are motionless, yet somewhat menacing." +
			"\n\nAt the southern wall is a metal cabinet. Glass containers and an assortment of surgical tools fill the shelves behind the glass doors." +
			"\n\nThe exit from this room is through the sliding doorway in the north western direction.";
		show_scene();
	}
	
	override public void poi_pressed (string id){
		switch (id.ToLower ()) {
		case "poi_cabinet":
			story_txt = "Inside the cabinet are surgical tools, gloves, glass containers with tissue samples and bottles of drugs.";
			// Any value other than "taken" means the device is still on the shelf, so it and its
			// two buttons are offered; once taken, only the plain cabinet text is shown.
			if (GV.item["amputator"] != "taken") {
				story_txt += "\n\nA special ring-shaped device catches my attention. About 15cm in diameter, it has a button and a tiny screen that displays 'Battery 88%'.";
				show_story("Press the button", "Put down the device", String.Empty, String.Empty, String.Empty);
			}else{
				story_txt += " I've no use for anything else.";
				show_description();
			}
			break;
			
		case "poi_surgical_table":
			story_txt = "This is a surgical table. Its glossy, leathery segments appear aged under the surgical light. The robotic arms surrounding it can be manipulated with a touch controller. The control seems straightforward.";
			show_story("Attempt to manipulate the arms", "Leave the controller alone", String.Empty, String.Empty, String.Empty);
			break;
			
		case "poi_screen":
			story_txt = "The holographic image shows the upper section of a human spinal cord. It must belong to someone who has recently gone under the knife.";
			show_description();
			break;
			
		default:
			story_txt = "There is nothing worth checking out here.";
			show_description();
			break;
		}
	}
	
	override public void mov_pressed(string id){
		Debug.Log(id);
		hide_mov ();
		switch (id) {
		case "mov_door_nw":
			map.move_to("loc_medbay_corridor", false);
			break;
			
		}
	}
	

	override public void choice_pressed(int id, string txt){
		// Labels are matched by prefix: "Press the button" gives "pre", "Take the amputator" gives
		// "tak", both "Put down the device" and "Put down the amputator" give "put", "Attempt to
		// manipulate the arms" gives "att", and "Leave the controller alone" gives "lea".
		switch (txt.ToLower().Substring(0,3)) {
		case "pre":
			story_txt = "I press the button. A tiny knob protrudes from the ring's interior, emits a laser beam and sweeps it 180 degree across the center. Then, several nozzles pop out and spray powdery substance toward the center of the ring - this appears to be a highly advanced amputation device for use in emergencies.";
			show_story("Take the amputator", "Put down the amputator", String.Empty, String.Empty, String.Empty);
			break;
		
		case "tak":
			story_txt = "I decide to carry the amputator device with me.";
			end_story ();
			// This value is what removes the device from later cabinet descriptions.
			GV.item["amputator"] = "taken";
			AudioManager.play("ruffle");
			break;

		case "put":
			story_txt = "I leave the device alone, worrying that I might accidentally injure myself with it.";
			end_story ();
			break;

		case "att":
			// If adjust_health(-5) returns true, the player survives and sees a story message. If
			// it returns false, the death text is prepended to ending_txt and show_ending(-1) is
			// called instead.
			if (adjust_health (-5)) {
				story_txt = "I touch a button. Almost instantly, a robotic arm swings toward me from behind and cuts my temple. I'm startled and suffer -5 health loss." +
						"\n\nI should think twice before touching anything from now on.";
				end_story();
			} else {
				ending_txt = "I touch a button. Almost instantly, a robotic arm swings toward me from behind and lops off the top of my skull." + ending_txt;
				show_ending(-1);
			}
			// Played after either outcome.
			AudioManager.play("robot");
			break;
		
		case "lea":
			story_txt = "I'm not a surgeon. I should leave surgical operation to an expert.";
			end_story ();
			break;
		}
	}

}

/*
 * Describes the southern corridor of the officer quarter and sends each movement button either
 * north to the centre or to one of Rooms 09 to 12. Doors 09 to 11 use the same card values as the
 * other corridors, while Room 12 opens without any check.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocOfficerQS : Location {

	static Dictionary<string, int> books;

	public LocOfficerQS() : base() {
	}

	public override void Start() {
		base.Start ();
	}

	public override void renew_state() {
		scene_txt =  pron ("I") + " walk along the southern corridor of the officer quarter. There are four rooms in my vicinity: Room 09 to the northwest, Room 10 to the northeast, Room 11 to the southwest and Room 12 to the southeast."; 
		show_scene ();
	}

	public override void poi_pressed(string id) {
	}

	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		switch (id) {
		case "mov_n":
			map.move_to ("loc_officerq_c", false);
			break;
		// A 'taken' card is inserted and switched to 'used' without entering, so entering takes a
		// second press. Any value other than 'taken' or 'used' leaves the door locked.
		case "mov_door_09":
			if (GV.item ["room card 09"] == "taken") {
				story_txt = "I insert the Room 09 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 09"] = "used";
				end_story ();
			} else if (GV.item ["room card 09"] == "used") {
				map.move_to ("loc_viproom_09", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		case "mov_door_10":
			if (GV.item ["room card 10"] == "taken") {
				story_txt = "I insert the Room 10 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 10"] = "used";
				end_story ();
			} else if (GV.item ["room card 10"] == "used") {
				map.move_to ("loc_viproom_10", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		case "mov_door_11":
			if (GV.item ["room card 11"] == "taken") {
				story_txt = "I insert the Room 11 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 11"] = "used";
				end_story ();
			} else if (GV.item ["room card 11"] == "used") {
				map.move_to ("loc_viproom_11", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		// Room 12 opens with no card or flag check.
		case "mov_door_12":
			map.move_to ("loc_viproom_12", false);
			break;
		}
	}

	public override void choice_pressed(int id, string txt) {
	}
}

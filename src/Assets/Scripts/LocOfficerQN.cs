/*
 * Describes the northern corridor of the officer quarter and handles its exits: south back to the
 * centre, plus the doors of Rooms 01 to 04. Moving south can instead start a one-time scene with
 * Shiri and Samuel. That scene is shown through show_story with two labelled choices, which
 * choice_pressed then resolves. The chosen reply records a 'spirit sighting' version, and that
 * value also stops the scene from triggering again.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocOfficerQN : Location {

	static Dictionary<string,int> books;

	static Dictionary<string,int> tools;

	public LocOfficerQN() : base() {
	}

	public override void Start() {
		base.Start ();
	}
		
	// override this method to define the location appears
	public override void renew_state() {
		scene_txt =  pron("I") + " walk along the northern corridor of the officer quarter. There are four rooms in my vicinity: Room 01 to the northwest, Room 02 to the northeast, Room 03 to the southwest and Room 04 to the southeast.";

		show_scene ();
	}

	public override void poi_pressed(string id) {
		
	}

	// define what happens after location button is pressed
	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		switch (id) {
		case "mov_s":
			// The scene needs both Samuel and Shiri following and the flag still at 'no'. When it
			// fires the player does not move; because either choice sets the flag away from 'no',
			// the next southern press moves normally.
			if (GV.npc ["samuel"] == "follow" && GV.npc ["shiri"] == "follow" && GV.know["spirit sighting"] == "no") {
				story_txt = "'Samuel, is it?' Shiri suddenly whispers. She walks up to Samuel, caresses his face, and points toward the direction Samuel is gazing at. Samuel returns a hollow smile." + "\n\nI suggest to Shiri that Samuel might have fallen into a state of shock after a traumatic encounter with some aliens." + "\n\n'No, that's not the reason - there is a spirit hovering above him. I can sense it. The spirit is being bound to Samuel by a supernatural force.' Shiri asserts." + "\n\n'The spirit seems lost... and confused... but, it's reaching out to Samuel...' Shiri gesticulates like a mentally ill as she speaks.";
				// With at least two followers, the text adds a line about how the other companions
				// react.
				if (GV.followers >= 2) {
					story_txt += "\n\nMy companions appear somewhat rattled by Shiri's psychotic ramblings.";
				}
				// These labels must equal the case strings in choice_pressed once lowered with
				// ToLower, or picking them does nothing.
				show_story ("Hush Shiri up", "Remain silent", "", "", "");
			} else {
				map.move_to ("loc_officerq_c", false);
			}
			break;
		// Card doors take two presses. 'taken' inserts the card and sets 'used' without moving,
		// 'used' moves in, and any other value shows the locked message.
		case "mov_door_01":
			if (GV.item ["room card 01"] == "taken") {
				story_txt = "I insert the Room 01 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 01"] = "used";
				end_story ();
			} else if (GV.item ["room card 01"] == "used") {
				map.move_to ("loc_viproom_01", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		// Room 02 has no card check and always opens.
		case "mov_door_02":
			map.move_to ("loc_viproom_02", false);
			break;
		case "mov_door_03":
			if (GV.item ["room card 03"] == "taken") {
				story_txt = "I insert the Room 03 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 03"] = "used";
				end_story (); 
			} else if (GV.item ["room card 03"] == "used") {
				map.move_to ("loc_viproom_03", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		case "mov_door_04":
			if (GV.item ["room card 04"] == "taken") {
				story_txt = "I insert the Room 04 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 04"] = "used";
				end_story ();
			} else if (GV.item ["room card 04"] == "used") {
				map.move_to ("loc_viproom_04", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		// Choices are matched by their lower-cased label text, not by id, so renaming a button
		// label means changing its case string here too.
		switch (txt.ToLower ()) {
		case "remain silent":
			story_txt = "'Oh god... I see now! That's Samuel's own spirit trying to enter his own body! How did your spirit leave you, Samuel? HOW!!' Samuel tilts his head slightly, but remains expressionless. Shiri's face turns pale and begins to ramble incoherently." + "\n\nI pull the hysterical Shiri away from Samuel to calm her down. I assure Shiri that once we've dealt with the more pressing crisis at hand, we'll do everything in our power to help poor Samuel recovers his 'spirit'." + "\n\nMy persuasion seems to work.";
			end_story ();
			GV.know["spirit sighting"] = "v2";
			break;
		case "hush shiri up":
			story_txt = "I sternly order Shiri to stop rambling and making everyone nervous.\n\n'You don't believe me? You think I'm making stuff up?! What do I gain from it?!' Shiri sulks." + "\n\n" + "I assure Shiri that once we've dealt with the more pressing crisis at hand, we'll sit down to properly exchange our views on spiritualism. She agrees to stop harassing Samuel and embarassing herself.";
			if (GV.followers >= 2) {
				story_txt += "\n\nEveryone appears relieved as soon as I hush Shiri up successfully.";
			}
			end_story ();
			// 'Hush Shiri up' records version v1 and also sets 'shiri unhappy', while 'Remain
			// silent' records v2 only. Either value ends the scene in mov_pressed, because the
			// flag no longer equals 'no'.
			GV.know["spirit sighting"] = "v1";
			GV.plot ["shiri unhappy"] = "yes";
			break;
		}
	}
}

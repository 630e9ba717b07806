/*
 * Describes the central junction of the senior officers' quarter and routes each movement button
 * either to a neighbouring location or to one of the card-locked doors of Rooms 05 to 08.
 * renew_state builds scene_txt, may append a one-time explosion line, and then calls show_scene.
 * mov_pressed calls hide_mov first and then switches on the button id. The door cases read and
 * update string values in GV.item, GV.npc and GV.plot, which the other location classes also read
 * and write; for example, LocRecreation sets 'room card 06' to 'taken'. Room 07 also resolves an
 * encounter whose outcome depends on which characters currently hold the value 'follow'.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocOfficerQC : Location {

	static Dictionary<string, int> books;

	public LocOfficerQC() : base() {
	}

	public override void Start() {
		base.Start ();
	}

	public override void renew_state() {
		scene_txt =  pron ("I'm") + " in the center of the living quarter for senior officers. " +
			"A narrow corridor stretches westward from the eastern door before branching north and south. " +
			"Jazz music thumps and riffs and in the mint scented air. A portrait screen on the eastern wall displays a slideshow of contemporary paintings from Peter Doig, Cui Ruzhuo, Gerhard Richter, to name a few. The minimalistic wallpaper and carpet evoke a zen garden." +
				"\n\n" + "In my immediate vicinity are four rooms: Room 05 to the northwest, Room 06 to the northeast, Room 07 to the southwest and Room 08 to the southeast."; 

		// The explosion text appears only while the value is exactly 'no'. It is switched to 'yes'
		// in the same call, so later visits show the plain scene, and any other starting value
		// never shows it.
		if (GV.plot ["room 12 explosion"] == "no") {
			scene_txt += "\n\nSuddenly, a loud explosion comes from one of the last rooms down the southern corridor.";
			GV.plot ["room 12 explosion"] = "yes";
		}

		show_scene ();
	}

	public override void poi_pressed(string id) {
	}

	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		// There is no default branch, so an id that matches no case does nothing beyond hide_mov.
		switch (id) {
		case "mov_door_e":
			map.move_to ("loc_liftlobby2", false);
			break;
		case "mov_s":
			map.move_to ("loc_officerq_s", false);
			break;
		case "mov_n":
			map.move_to ("loc_officerq_n", false);
			break;
		// Card doors take two presses. With the card 'taken', the first press only inserts it,
		// plays the sound and marks it 'used' without moving. The next press, now 'used', moves
		// into the room. Any other value shows the locked message.
		case "mov_door_05":
			if (GV.item ["room card 05"] == "taken") {
				story_txt = "I insert the Room 05 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 05"] = "used";
				end_story ();
			} else if (GV.item ["room card 05"] == "used") {
				map.move_to ("loc_viproom_05", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		case "mov_door_06":
			if (GV.item ["room card 06"] == "taken") {
				story_txt = "I insert the Room 06 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 06"] = "used";
				end_story ();
			} else if (GV.item ["room card 06"] == "used") {
				map.move_to ("loc_viproom_06", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		// The Room 07 checks run in order. A card still in 'container' always reads as locked, and
		// a 'taken' card is inserted as at the other doors. After that the card no longer matters
		// and Diego's value decides: 'dead' or 'follow' enters, 'reject' refuses, and any other
		// value triggers the ambush below.
		case "mov_door_07":
			if (GV.item ["room card 07"] == "container") {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			} else if (GV.item ["room card 07"] == "taken") {
				story_txt = "I insert the Room 07 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 07"] = "used";
				end_story ();
			} else if (GV.npc["diego"] == "dead" || GV.npc["diego"] == "follow") {
				map.move_to ("loc_viproom_07", false);
			} else if (GV.npc["diego"] == "reject") {
				story_txt = "I've decided not to provoke the paranoid person inside.";
				end_story ();
			} else {
				story_txt = "The moment I open the door, someone fires a laser bolt at me.";
				AudioManager.play ("laser");
				// The defended outcome needs Greg both following and holding a weapon other than
				// 'none'. If either check fails, the player faces the shot unprotected, and the
				// sub-case is chosen first by Hao's value and then by health.
				if (GV.npc ["greg"] != "follow" || GV.plot ["greg weapon"] == "none") {
					if (GV.npc ["hao"] == "follow") {
						story_txt += "\n\nI dart the laser bolt in time. Unfortunately it hits Hao on his eye, killing him instantly. I quickly slam the door shut and drag Hao's body to the corridor between Room 05 and Room 07. His heart has stopped beating. The person who fired at " + pron ("me") + " must be very paranoid now. I don't wish to blame him or her, considering our unfortunate situation, so I decide to leave them alone.";
						GV.npc ["hao"] = "dead";
						// Hao's death moves one count from followers to dead; for example,
						// followers 3 and dead 1 become 2 and 2.
						GV.followers--;
						GV.dead++;
						end_story ();
					} else if (adjust_health (-20)) {
						story_txt += "\n\nThe laser bolt hits my shoulder, narrowly missing my heart. I quickly slam the door shut. The person who fired at " + pron ("me") + " must be very paranoid now. I don't wish to blame him or her, considering our unfortunate situation, so I decide to leave them alone." + "\n\nI suffer -20 health.";
						end_story ();
					} else {
						ending_txt = story_txt + "\n\nI quickly slam the door shut, before realizing that the laser bolt has blasted a big hole in my stomach." + ending_txt; 
						show_ending (-1);
					}
					// This is set after all three unprotected outcomes, including the fatal one,
					// so a later press on this door takes the 'reject' branch and the ambush does
					// not replay.
					GV.npc ["diego"] = "reject";
				} else if (GV.plot ["greg weapon"] == "shotgun") {
					story_txt += "\n\nI dart the laser bolt in time. Greg is quick to unleash two rounds from his plasma shotgun. The plasma bolts hit the head of the shooter, killing him instantly." + "\n\n" + "I check his corpse. The name badge on his uniform reads 'Diego'." + "\n\n'Good thing you suggested that I carry a shotgun - I just saved your life with it!'" + "\n\n" + "I thank Greg. We all heave a sigh of relief.";
					GV.npc ["diego"] = "dead";
					GV.dead++;
					end_story ();
				} else {
					story_txt += "\n\nI dart the laser bolt in time. Greg is quick to return fire with his laser pistol. His laser bolt shatters the man's laser pistol." + "\n\n'DON'T MOVE!' shouts Greg." + "\n\n'Please calm down and listen to us very carefully, Diego. We mean absolutely no harm!' I spot his name on his uniform." + "\n\n" + "Diego looks at us distrustfully. Greg puts down his pistol and explains our current situation to him. It takes us a while to win his trust and get him to talk." + "\n\n'After the last jump, I kept hearing screaming and crying. I thought everyone has gone mad. Then, I started doubting my sanity when I realized that Mi'raj has changed! The conference room has swapped position with the screening room, and the Iridium ore containers in the cargohold have been replaced by some cryonics pods - with monkeys and aliens in them! This is NOT the same mining spaceship I had been on for the last few months!" + "\n\n'Of course I recognize you - you are our commander! A few hours ago, you were getting your wound healed in a tissue reparation pod, because your right thigh was injured while mining Iridium on an asteroid.' Diego points at me." + "\n\n'You don't remember me at all? I'm the cargohold supervisor of Mi'raj! After losing my wife in a car accident in Mexico, I moved to Florida to join this mission as a way to escape from my grief... but now I totally regret it! I want no part of this anymore!'" + "\n\n" + "Diego will be instrumental in solving our mysteries, so I ask him to join " + pron ("me") + ". After a little persuation, He agrees.";
					GV.know ["im commander"] = "yes";
					GV.know ["swapped rooms"] = "yes";
					GV.npc ["diego"] = "follow";
					GV.followers++;
					end_story ();
				}
			}
			break;
		case "mov_door_08":
			if (GV.item ["room card 08"] == "taken") {
				story_txt = "I insert the Room 08 card into the door slot. It opens the door successfully.";
				AudioManager.play ("open");		
				GV.item ["room card 08"] = "used";
				end_story ();
			} else if (GV.item ["room card 08"] == "used") {
				map.move_to ("loc_viproom_08", false);
			} else {
				story_txt = "The door is securely locked. There is a card slot on the door. I need a card key to enter this room.";
				end_story ();
			}
			break;
		}
	}

	public override void choice_pressed(int id,string txt) {
	}
}

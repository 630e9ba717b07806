/*
 * Central engineering location, the hub of a puzzle shared with LocEngineeringN. With Hao
 * following, the android hotspot leads to asking for the carrier frequency and then picking it
 * from five options to demodulate the tune. With Amira following, the music is then named and
 * GV.plot["eng music"] becomes "known", which LocEngineeringN needs before it offers the locker
 * password. Once "eng locker" is "unlocked", the cabinet here yields the Room 08 card. All state
 * lives in GV entries held as strings, and choice_pressed matches lowercased choice text, sending
 * anything unmatched to the frequency check.
 */
using UnityEngine;

public class LocEngineeringC : Location {
  public LocEngineeringC() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		scene_txt  = pron("I") + " enter a large engineering facility. ";
		scene_txt += "Set against the northern, western and southern wall is an elevated U-shape platform where tool lockers and computer workstations are located. Below the platform, dismantled components of HoverCarts, android body parts, toolboxes, tablet devices, metal containers and cables of many colors and sizes are scattered all over the greasy floor.\n\n";
		scene_txt += "The ventilators on the ceiling are not working, causing a lingering stench of grease in the air. ";
		scene_txt += "Below the ventilators is a gantry with motorized rails. A diamagnetic grappler is attached to the rails via a mechanical arm.\n\n";
		scene_txt += "Occupying the center area is a towering cyclindrical structure with an android being spread-eagled and clamped firmly inside. It looks like an android maintenance machine.";
		// The tune line depends on "eng demod", and the song's name is added only once "eng music"
		// is "known".
		if (GV.plot["eng demod"] == "no") {
			scene_txt += "\n\nThe android inside is online; its mouth is broadcasting a soft but high-pitch tune.";
		} else {
			scene_txt += "\n\nThe android inside is online; its mouth is broadcasting a piece of classical music.";
		}
		if (GV.plot["eng music"] == "known") {
			scene_txt += " It's 'By the Beautiful Blue Danube' by Johann Strauss II.";
		}

		show_scene();
	}

	public override void poi_pressed(string id) {
		switch(id) {
			case "poi_cabinet":
				if (GV.plot["eng locker"] == "unlocked") {
					// The card is offered only while its item state is "locker"; taking it sets
					// "taken", after which this branch finds nothing.
					if (GV.item["room card 08"] == "locker") {
						story_txt = "I walk up the platform to check the lockers. After rummaging through stacks of operating manuals, I find a card with 'Room 08' inscribed on it.";
						show_story("Take the Room 08 card", "Leave the card");
					} else {
						story_txt = "I check the lockers again and find nothing of interest.";
						show_description();
					}
				} else {
					story_txt = "I walk up the platform to check the lockers. They are all electronically locked.";
					show_description();
				}
				break;

			case "poi_robot":
				if (GV.plot["eng demod"] == "no") {
					story_txt  = "I walk up to the robot and listen to the tune from its mouth closely, but I'm unable to make sense of the tune.";
					// Without Hao following, only the first sentence is shown and no choice is
					// offered.
					if (GV.npc["hao"] == "follow") {
						story_txt += "\n\n";
						story_txt += "Hao hears it too. He walks up to the android and rests his ear on its mouth. 'What is this annoying tune? Is this some sort of malfunction?' He turns around, 'These androids look very sophisticated. It might be capable of understanding voice commands'.";
						story_txt += "\n\n";
						story_txt += "Facing the android again, Hao tries to enunciate his voice commands slowly and clearly.";
						story_txt += "\n\n";
						story_txt += "'What is your name?' No response.\n";
						story_txt += "'What are you singing?' Silence.\n";
						story_txt += "'Name the song.' Nothing.\n";
						story_txt += "\n";
						story_txt += "Undeterred, Hao tries some more, 'Show me the frequency spectrum.'";
						story_txt += " ";
						story_txt += "This time, the screen on the android's chest clears up to display a Bode plot. 'There is a narrowband audio signal modulated to a carrier frequency of around 21000Hz. If we demodulate this signal, the tune might become audible.'";
						show_story("Ask android to demodulate the tune", "Ask about the carrier frequency");
					} else {
						show_description();
					}
				} else {
					story_txt = "I listen to the familiar classical music quietly again.";
					// Amira's remark here is a second way to set "eng music" to "known", besides
					// the demodulation answer.
					if (GV.npc["amira"] == "follow") {
						story_txt += "\n\n'It's By the Beautiful Blue Danube by Johann Strauss II.' remarks Amira. 'I'm a fan of classical music. I'm 100% sure of it.'";
						GV.plot["eng music"] = "known";
					}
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
				map.move_to("loc_engineering_s", false);
				break;

			case "mov_door_e":
				map.move_to("loc_liftlobby4", false);
				break;

			case "mov_n":
				map.move_to("loc_engineering_n", false);
				break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		string[] opts = new string[5];

		switch (txt.ToLower()) {
			// Hao events
			// What should the demodulation frequency be?
			case "ask android to demodulate the tune":
				story_txt = "What should the demodulation frequency be?";
				// Slot 0 is always "21000Hz"; slots 1 to 4 get random values from 20001 to 21999,
				// since Random.Range with ints excludes its maximum.
				opts[0] = "21000Hz";
				for(int i = 1; i < 5; ++i){
					opts[i] = Random.Range(20001,22000).ToString()+"Hz";
				}
				// Once the carrier is known, it overwrites one of slots 1 to 4 and never slot 0.
				// For example, with "21042Hz" known and Range (1, 5) picking 3, opts[3] becomes
				// "21042Hz".
				if (GV.know["eng carrier"] != "unknown") {
					opts[Random.Range(1, 5)] = GV.know["eng carrier"];
				}
				show_story(opts[0], opts[1], opts[2], opts[3], opts[4]);
				break;

			case "ask about the carrier frequency":
				if (GV.know["eng carrier"] == "unknown") {
					// The carrier is drawn once, from 21001 to 21098 Hz, and kept, so later asks
					// and the demodulation options show the same value.
					GV.know["eng carrier"] = Random.Range(21001, 21099).ToString() + "Hz";
				}
				story_txt  = "The android displays a ";
				story_txt += GV.know["eng carrier"];
				story_txt += " on the screen.";
				end_story();
				break;

			case "take the room 08 card":
				story_txt = "I take the Room 08 card and put it in my pocket.";
				GV.item["room card 08"] = "taken";
				AudioManager.play("ruffle");
				end_story();
				break;

			case "leave the card":
				story_txt = "I shouldn't anyhow barge into someone else's private room.";
				end_story();
				break;

			default:
				// The raw option text, such as "21042Hz", is compared with the stored carrier. The
				// fixed "21000Hz" never matches, as the carrier is at least 21001Hz, and while the
				// carrier is still "unknown" no option matches at all. A match sets "eng demod" to
				// "yes", which changes the robot and scene texts.
				if (txt == GV.know["eng carrier"]) {
					story_txt = "The android demodulates the tune and broadcasts a piece of familiar classical music. Is it ... Beethoven?";
					GV.plot["eng demod"] = "yes";
					if (GV.npc["amira"] == "follow") {
						story_txt += "\n\n";
						story_txt += "'It's By the Beautiful Blue Danube by Johann Strauss II.' remarks Amira. 'I'm a fan of classical music. I'm 100% sure of it.'";
						GV.plot["eng music"] = "known";
					}
				} else {
					story_txt  = "The android demodulates the tune and broadcasts an abhorrent sound, to which I quickly shout, 'Undo the demodulation!'";
					story_txt += "\n\n";
					story_txt += "The android obliges.";
				}
				end_story();
				break;
		}
	}
}

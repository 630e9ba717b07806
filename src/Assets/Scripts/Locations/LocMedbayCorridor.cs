/*
 * Runs the medbay corridor, a hub whose mov_pressed leads to the pod room, the surgery and the
 * waiting area. Scanner A offers a scan only while GV.know["brain"] is "no" and GV.npc["klara"] is
 * "follow"; the scan sets the knowledge to "yes", so later visits only report that it was done.
 * Scanner B offers the Room 04 card until GV.item["room card 04"] is "taken". choice_pressed
 * matches the clicked label in full after lower-casing.
 */
using System;
using UnityEngine;

public class LocMedbayCorridor : Location {
	private string scanner;

	override public void Start () {
		base.Start ();
	}

	public override void renew_state () {
		scene_txt = pron("I'm") + " standing in the carpeted hallway of a medical facility. The navy blue, needle-felt floor carpet has a design pattern that resembles the silhouette of a spaceship. Down the corridor to the east are two body scanners. The north western doorway leads to the wound reparation room. Behind the south eastern sliding door is a surgery room. In the south western direction is a waiting area with medical cabinets and couches.";
		show_scene();
	}
	
	override public void poi_pressed (string id){
		switch (id.ToLower()) {
		case "poi_scanner_a":
			story_txt = "This is a full body scanner. The scanning arc is slim and translucent. I lack the medical knowhow to ascertain whether this is an X-ray, CT or MRI machine - or something far more advanced.\n\nThe scanner is online.";
			// Any value other than "no" counts as already scanned and gives that text.
			if (GV.know["brain"] == "no"){
				// If Klara is not following, only the description is shown, and the player must
				// come back with her to get the scan.
				if (GV.npc["klara"] == "follow"){
					story_txt += " To scan myself, I should ask Klara to operate the console as I lie down.";
					show_story("Ask Klara to scan me", "Leave the scanner", String.Empty, String.Empty, String.Empty);
				}else{
					story_txt += " To scan myself, I'll need someone with the right knowhow to operate the console as I lie down.";
					show_description();
				}
			}else{
				story_txt += " Klara has already scanned me with it.";
				show_description();
			}
			break;

		case "poi_scanner_b":
			story_txt = "This is a full body scanner. The scanning arc is slim and translucent. It's currently offline.";
			// Any value other than "taken" leaves the card on the floor with its pick-up choice.
			if (GV.item["room card 04"] != "taken") {
				story_txt += "\n\nA card can be seen on the floor underneath the scanner, partially eclipsed by its dark shadow.";
				show_story("Pick up the card", "Leave the card", String.Empty, String.Empty, String.Empty);
			}else{
				show_description();
			}
			break;

		default:
			story_txt = "There is nothing worth checking out here.";
			show_description();
			break;
		}
	}
	
	override public void mov_pressed(string id){
		Debug.Log(id);
		hide_mov();
		switch (id) {
		case "mov_door_se":
			map.move_to ("loc_medbay_surgery", false);
			break;
		
		case "mov_door_nw":
			map.move_to ("loc_medbay_pod", false);
			break;

		case "mov_sw":
			map.move_to ("loc_medbay_waiting", false);
			break;
		}
	}
	

	override public void choice_pressed(int id, string txt){
		// Each case is the lower-cased form of a label passed to show_story above; for example,
		// "Ask Klara to scan me" becomes "ask klara to scan me". A label changed in one place must
		// be changed in the other.
		switch (txt.ToLower()) {
		
		case "pick up the card":
			story_txt = "I bend down to pick up the card. It has a 'Room 04' printed on it. I put the card into my pocket.";
			end_story();
			GV.item["room card 04"] = "taken";
			AudioManager.play("ruffle");
			break;
			
		case "leave the card":
			story_txt = "Fearing what might be lurking in the shadow, I ignore the card for now.";
			end_story();
			break;
		
				
		case "leave the scanner":
			story_txt = "I can't be certain this is indeed a body scanner. What if it's an autopsy machine? I had better leave it alone.";
			end_story();
			break;

		case "ask klara to scan me":
			story_txt = "'Need my help?' Klara asks. 'I'm not sure if I know how to operate it, but I'll do my best.'" +
				"\n\nI crawl onto the scanner bed through the scanning arc. After some head scratching and trials and errors, the scanning arc emits a soft beep, and starts sliding up and down my body. I try my best to keep still for the scanning duration, which lasts 2 minutes. At the same time, a detail hologram of my anatomy is being constructed live before my eyes." +
				"\n\nKlara presses something on the console to remove the body tissues and the skeletons, leaving only the central nervous system in the hologram. She appears astonished by what she sees." +
				"\n\n'Your cerebrum has 5 lobes. A normal brain has 4: frontal, parietal, occipital and temporal. There is a small mysterious lobe between your frontal lobe and your temporal lobe. It is much, much more wrinkled than the rest of your brain. For your information, our frontal lobe is associated with reasoning and problem solving; the temporal lobe deals with perception and memory.'" +
				"\n\n'It doesn't look like a tumor, so what is it? Another difference is that, your Hippocampus is eight-shaped... Were you aware of these anatomical anomalies of yours in the past?'" +
				"\n\nThe past? Unfortunately, I don't really have one right now.";
			// Recording this stops scanner A from offering the scan again.
			GV.know["brain"] = "yes";
			end_story ();
			break;
		
		}
	}

}

/*
 * Runs the waiting area: poi_pressed offers dialogues for the medical android and the cabinet,
 * choice_pressed resolves them by the first three letters of the clicked label, and mov_pressed
 * hides the movement controls before moving to the corridor or the beds room. GV.item["sedative"]
 * tracks the syringe: it is offered only while the value is "cabinet", and taking or injecting it
 * changes the value to "taken" or "used", so it can be gained or consumed once.
 */
using System;
using UnityEngine;

public class LocMedBayWaiting : Location {

	override public void Start () {
		base.Start ();
	}

	public override void renew_state () {
		scene_txt = "This is the waiting area of the medical room. The two large metal cabinets in the room has hundreds of see-through drawers, where medical kits, bottles of pills and medicinal syrups are kept." +
			"\n\nThere are two couches in the center. Beside them, an android with a red cross on its head stands motionless." +
			"\n\nOpposite the south-facing couch is an exit door.";
		show_scene();
	}
	
	override public void poi_pressed (string id){
		switch (id.ToLower()) {
		case "poi_robot":
			story_txt = "The medical android has a control panel on the chest. Beaming a cold but strangely inviting smile, arms partially lifted, the android seems ready to treat me.";
			show_story("Tinkle with the control panel", "Leave the android", String.Empty, String.Empty, String.Empty);
			break;

		case "poi_cabinet":
			story_txt = "The cabinet contains plasters, gauzes, disposable syringes, bottles of painkillers and antibiotics. They're mostly medical supplies for treating minor wounds and illness.";
			// Only the exact value "cabinet" offers the syringe; any other value shows the plain
			// cabinet text.
			if (GV.item["sedative"] == "cabinet") {
				story_txt += "\n\nIn one of the drawers, I find a box of disposable syringes labelled 'sedative'.";
				show_story("Take a sedative syringe", "Inject the sedative into my body", "Put down the sedative syringe", String.Empty, String.Empty);
			}else{
				show_description();
			}
			break;

		default:
			story_txt = "There is nothing worth checking out here";
			show_description();
			break;
		}
	}
	
	override public void mov_pressed(string id){
		Debug.Log(id);
		hide_mov();
		switch (id) {
		case "mov_ne":
			map.move_to("loc_medbay_corridor", false);
			break;
			
		case "mov_door_s":
			map.move_to("loc_medbeds", false);
			break;
			
		}
	}
	

	override public void choice_pressed(int id, string txt){
		// Prefixes map to the labels offered above: "tin" for the control panel, "lea" for leaving
		// the android, and "tak", "inj" and "put" for the three sedative buttons.
		switch (txt.ToLower().Substring(0,3)) {
		// This branch changes no game state, so the android can be triggered again on every visit.
		case "tin":
			story_txt = "After randomly pressing a button on the control panel, the android stretches out its arm, as if inviting me to shake its hand. As soon as I grab its hand, I feel a prick on my palm - the android has injected something into my body!" + 
				"\n\nI immediately feel wobbly and have to rest on the couch. I hope it isn't something harmful. I should think twice before touching anything next time.";
			end_story();
			AudioManager.play("robot");
			break;
		
		case "lea":
			story_txt = "I ponder momentarily and grin in reciprocation, 'No thanks!'";
			end_story();
			break;

		case "tak":
			story_txt = "I put one of the sedative syringes into my pocket. I might find a use for it later.";
			end_story ();
			GV.item["sedative"] = "taken";
			AudioManager.play("ruffle");
			break;

		case "inj":
			story_txt = "I inject the sedative into the ulnar artery under my wrist. I instantly feel tranquil and sleep on the couch for a while. My health gains +5.";
			// The +5 is applied before the state becomes "used"; the return value of adjust_health
			// is not read here.
			adjust_health(5);
			end_story ();
			GV.item["sedative"] = "used";
			break;

		case "put":
			story_txt = "I leave the sedative syringe alone. I've no intention to sedate myself, anyone, or anything.";
			end_story ();
			break;
		}
	}

}

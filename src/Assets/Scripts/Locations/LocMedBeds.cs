/*
 * Runs the hospital ward, which depends on more state than the other medbay rooms: Amira in
 * GV.npc["amira"], a creature in the lavatory in GV.plot["medbed alien"], and the syringe and
 * amputator items picked up elsewhere. poi_pressed builds the available choices from those values,
 * and choice_pressed matches the clicked label in full, lower-cased, and writes the outcome back
 * to the globals. mov_pressed can turn leaving by the north door into an ambush. Amira moves from
 * "injured" to "rest", "dead" or "follow".
 */
using System;
using UnityEngine;

public class LocMedBeds : Location {

	override public void Start () {
		base.Start ();
	}

	/// <summary>
	/// Only sets scene_txt; renew_state calls it and then shows the scene.
	/// </summary>
	override public void renew_scene () {
		scene_txt = pron ("I") + " enter a room that resembles a hospital ward." + 
				"\n\nDirectly facing the northern door are 5 beds positioned against the southern wall, separated by small partitions. From the center bed, a trail of blood stretches to the lavatory at the north western corner." +
				"\n\nTwo couches and a medical android occupy a sitting area at the north eastern corner. The android mans an ECG machine, but it's currently offline." +
				"\n\nThere is a second exit door in the eastern wall.";
	}

	public override void renew_state () {
		renew_scene ();
		show_scene();
	}

	override public void poi_pressed (string id){
		// Has room for five labels, though at most three are filled: an optional amputator choice,
		// at most one injection choice, and the leave choice, which is always added.
		string[] choices = new string[5];
		int c = 0;
		switch (id.ToLower ()) {
		case "poi_bed":
			// States are tested in this order. Any value not listed, such as "follow" after the
			// egg-yoke injection, reaches the last branch, which describes her as saved.
			if (GV.npc["amira"] == "rest"){
				story_txt = "The bed is drenched in blood. Amira is in a deep sleep; her condition seems stable; her amputation wound seems fine for now. While this isn't exactly a safe place to rest, carrying an unconscious person around with me is simply not an option right now.";
				show_description ();
			}else if (GV.npc["amira"] == "dead"){
				story_txt = "The bed is drenched in blood. Amira's cold, pulseless body rests here.\n\nRest in peace, Amira.";
				show_description();
			}else if (GV.npc["amira"] == "injured"){
				story_txt = "A woman is lying in the center bed, grasping her upper right arm; her lower arm has been inflicted multiple deep slice wounds; her bone is visible  amid shredded tissues and gushing blood. Due to the loss of blood, the woman is in a semi-conscious state." +
					"\n\nShe's donning a hijab; her uniform bears a name badge that reads 'Amira'. Amira's face becomes paler with each passing second; she's going to bleed to death if I don't act fast.";
				// c counts the filled slots and is the index of the next free one. Example: with
				// the amputator "taken" and syringe "tr-56", choices[0] is the amputator,
				// choices[1] is TR-56 and choices[2] is leave, so c ends at 3.
				if (GV.item["amputator"] == "taken"){
					choices[c] = "Use the amputator on her arm";
					c++;
				}
				// Because of the else-if chain, only one syringe content can be offered at a time.
				if (GV.item["syringe"] == "cyanide"){
					choices[c] = "Inject her with cyanide";
					c++;
				}else if (GV.item["syringe"] == "tr-56"){
					choices[c] = "Inject her with TR-56";
					c++;
				}else if (GV.item["syringe"] == "yoke"){
					choices[c] = "Inject her with alien egg yoke";
					c++;
				}
				choices[c] = "Leave her to seek help";
				c++;

				// c is at least 1, since the leave choice is always added, and at most 3, so these
				// branches cover every case; unused buttons get String.Empty.
				if (c == 1)
					show_story (choices[0], String.Empty, String.Empty, String.Empty, String.Empty);
				else
				if (c == 2)
					show_story (choices[0], choices[1], String.Empty, String.Empty, String.Empty);
				else
				if (c == 3)
					show_story (choices[0], choices[1], choices[2], String.Empty, String.Empty);
			}else{
				story_txt = "The bed is drenched in blood. Here's where I saved Amira.";
				show_description();
			}
			break;
			
		case "poi_toilet":
			story_txt = "The floor and the toilet bowl in the lavatory are smeared with blood coming from the bed. Bits of human tissue are littered around the toilet seat.";
			
			// The bubbling text and flush choice appear only while the value is "toilet"; flushing
			// the toilet or the creature's escape removes them.
			if (GV.plot["medbed alien"] == "toilet") {
				story_txt += " The water in the bowl is blood red and bubbling like a lava pit. There is something underneath the blood water, but I can't make out what it's.";
				show_story("Flush the toilet", "Leave the toilet", String.Empty, String.Empty, String.Empty);
			}else{
				show_description();
			}
			
			break;
			
		case "poi_robot":
			story_txt = "On close inspection, the ECG machine is a slide-out component unit from the android. When not in use, it can be stowed into a compartment in the android's abdomen. I see other slide-out units on the android but I'm not familiar with them.";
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
		switch (id) {
			
		case "mov_door_e":
			map.move_to("loc_liftlobby3", false);
			break;
			
		case "mov_door_n":
			// While the creature is in the lavatory, this door triggers the attack instead of a
			// move, and the player stays in this room.
			if (GV.plot["medbed alien"] == "toilet") {
				story_txt = "As the northern door slides open, something scampers towards me from behind. Before I can turn around, I am jolted by a piercing pain - Something just took out a chunk of flesh from my buttock and escaped through the door I opened. The creature must have come from the lavatory." +
					"\n\nI scream in agony and suffer -10 health loss.";
				// Set before the health check, so the ambush fires at most once; the next press of
				// this door moves to the waiting room.
				GV.plot["medbed alien"] = "escaped";
				// On true the game goes on with the story text; on false the same text is
				// prepended to ending_txt and the ending is shown.
				if (adjust_health(-10)){
					end_story();
				}else{
					ending_txt = story_txt + ending_txt;
					show_ending(-1);
				}

			}else{
				map.move_to("loc_medbay_waiting", false);
			}
			break;
		}
	}
	

	override public void choice_pressed(int id, string txt){
		// Labels are compared whole after lower-casing, so each case must equal a label built in
		// poi_pressed; for example, "Inject her with TR-56" becomes "inject her with tr-56".
		switch (txt.ToLower()) {
		case "flush the toilet":
			story_txt = "I land a punch on the flush button on the wall. Water comes gushing down and flushes away the blood water - and whatever hiding in it - within seconds. After the bubbling ceases, the water becomes clear.";
			end_story();
			GV.plot["medbed alien"] = "flushed";
			break;
			
		case "leave the toilet":
			story_txt = "I shouldn't provoke whatever that's hiding in the blood water.";
			end_story();
			break;
		
		case "use the amputator on her arm":
			story_txt = "I slide the amputator taken from the surgery room onto the elbow of Amira's mangled arm, and turn it on. Immediately, a blazing fast guillotine amputation is executed before my eyes: Needles pop out of the amputator to inject anesthasia into Amira's arm; a laser beam is swept to slice off the lower arm; finally, some powdery substance is sprayed onto the gaping wound, causing the blood to rapidly coagulate. Throughout the process, the tiny screen on the ring dutifully reports every step. The entire process takes only 2 minutes to complete." +
				"\n\nBy now, Amira is already unconcious, but her condition has stabilized. I should let her rest.";
			end_story();
			GV.npc["amira"] = "rest";
			break;

		case "inject her with cyanide":
			story_txt = "I inject the cyanide from the lab into Amira's upper arm. Within seconds, her heart stops and her lips turn gray, even as her bleeding continues." + 
				"\n\nAmira's now dead.";
			end_story();
			GV.npc["amira"] = "dead";
			// After any of the three injections the syringe is set to "taken", so its contents are
			// no longer offered; GV.dead counts the death.
			GV.item["syringe"] = "taken";
			GV.dead++;
			break;

		case "inject her with tr-56":
			story_txt = "I inject the TR-56 from the lab into Amira's upper arm. Immediately, she convulses violently and froths at the mouth. Seconds later, her face turns purple and her heart stops." + 
				"\n\nAmira's now dead.";
			end_story();
			GV.npc["amira"] = "dead";
			GV.item["syringe"] = "taken";
			GV.dead++;
			break;

		case "inject her with alien egg yoke":
			story_txt = "I inject the alien egg yoke into Amira's upper arm. Immediately, a miracle unfolds before my eyes: her wounds start to heal rapidly. In less than 15 minutes, all the wounds have closed up, leaving behind unsightly but non-fatal residual scars." +
				"\n\nUnfortunately, Amira is no longer able to feel her lower arm. Perhaps, even though the accelerated angiogenesis process has healed the surface wounds, it has failed to reconstruct the more complex tissues underneath." +
				"\n\nAfter some time, Amira has recovered enough to sit up and talk. I ask her what she knows about our current situations." +
				"\n\n'I woke up in a pod in the room up north. In my last memory, I was going about my job, assessing aeronautics journals in the library - I am... I was... the chief archivist of a technical institute.'" +
				"\n\n'We're trapped in a spaceship, aren't we? There're aliens everywhere! One of them almost killed me!' She speaks while swallowing her own tears." +
				"\n\n'Mi'raj... the name of the spaceship... is Arabic. Is it built by an Arab country? The technologies on board... they even surpass what the Russians and the Chineses can achieve!'" +
				"\n\n'Am I on my way to heaven? But now is not my time yet! Please let me go back to my husband and my daughter! Please let me go back to Al-Kharj! InshaAllah!'" +
				"\n\nI suggest to her that, although it's dangerous to wander around with aliens abound, solving the mysteries of this 'spaceship' might be our only way out of it." +
				"\n\nWith this reasoning, I manage to pursuade Amira to join " + pron("me") + ".";
			end_story();
			GV.npc["amira"] = "follow";
			GV.item["syringe"] = "taken";
			// "follow" is not one of the bed checks, so later inspections show the saved-Amira
			// text; GV.followers counts the new companion.
			GV.followers++;
			break;

		case "leave her to seek help":
			story_txt = "I should find someone else to help her in a hurry. I'm no doctor.";
			end_story();
			break;
		}
	}

}

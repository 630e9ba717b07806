/*
 * Runs the wound-reparation pod room where the game begins: renew_state builds the scene text,
 * poi_pressed answers inspected points of interest, and mov_pressed handles the one exit.
 * GV.plot["game start"] links them, because renew_state prints the waking-up prologue only while
 * it is "yes", and leaving through the south-east door sets it to "no".
 */
using System;
using UnityEngine;

public class LocMedBayPod : Location {

	override public void Start () {
		base.Start ();
	}

	public override void renew_state () {
		// The prologue is prefixed only until the player first leaves through mov_door_se, so a
		// return visit shows just the room text below.
		if (GV.plot["game start"] == "yes") {
			scene_txt = "I open my eyes. A blindingly bright red text hovers before me, blinking gently." + 
				"\n\n'Wound reparation aborted abnormally. 85% Completed. Please re-attach the neural stimulator to continue.'" + 
				"\n\nI feebly wave. The text folds itself into an origami heart before bouncing away. Moments later, the cylindrical glass lid in front of me slides open. I sit up and look around." +
				"\n\nI'm sitting in a pod, wearing a futuristic uniform that feels fitting and comfortable. A blood-stained tear on my trousers reveals multiple long scars on my left thigh. The scars are painless, but the thin strips of scab on them feel fresh and somewhat crusty." +
				"\n\nI've no memory of who I'm, where I'm and how I get here. A sense of dread instantly envelops me like a pall over a casket." +
				"\n\nI step out of the pod to examine my surrounding.\n\n";
		}else{
			scene_txt = String.Empty;
		}
		// Both branches leave scene_txt set, so this append always has a base; on a return visit
		// it is String.Empty plus the room text.
		scene_txt = scene_txt + "The room is dimly lit. Consoles with shiny buttons and holographic panels lining every wall provide ample illumination. The holographic panels project 3D models of human anatomy annotated with descriptions and figures. The soundproof environment feels dry and dead, save for the drones of electronics and my plodding footsteps." +
			"\n\nIn the center of the room are a dozen of pods, just like the one I woke up in. Some of them are opened." + 
			"\n\nThe doorway at the south eastern corner leads outside.";
		show_scene();
	}


	/// <summary>
	/// Every case only sets story_txt, and the single show_description after the switch shows
	/// whichever text was picked; unknown ids get the default line.
	/// </summary>
	override public void poi_pressed (string id){
		switch (id.ToLower()) {
		case "poi_pod":
			story_txt = "I peer into the opened pod and touch the bed. It feels warm. There is a blood stain on the middle section of the bed. Someone must have used this pod to treat themselves before I woke up.";
			break;
			
		case "poi_console":
			story_txt = "The console comprises an array of screens and control buttons. The screens play a slideshow of anatomical images annotated with esoteric medical jargons. I had better not tinker with something I don't understand.";
			break;
			
		case "poi_screen":
			story_txt = "This holographic image shows the cross section of a human thigh. A red text blinks hypnotically:" + 
				"\n\n'85% Complete. Please re-attach the neural stimulator to continue.'" + 
				"\n\nThe pod appears to stimulate the brain to produce neural signals that accelerate wound reparation at the cellular level. Does such an advanced technology exist on Earth? Is this just a movie prop?";
			break;
			
		default:
			story_txt = "There is nothing worth checking out here.";
			break;
		}
		show_description ();
	}
	
	override public void mov_pressed(string id){
		Debug.Log(id);
		switch (id) {
		case "mov_door_se":
			// Cleared before moving so that coming back here skips the prologue.
			GV.plot ["game start"] = "no"; 
			map.move_to ("loc_medbay_corridor", false);
			break;

		}
	}
	

	/// <summary>
	/// Nothing in this room calls show_story, so no choices are offered and the handler only logs
	/// the id.
	/// </summary>
	override public void choice_pressed(int id, string txt){
		Debug.Log(id);
	}
}

/*
 * Describes the recreation room, where the bar can hand out the Room 06 card and the massage pods
 * give a one-time random health boost. poi_pressed offers choices through show_story, and
 * choice_pressed resolves them by their lower-cased labels. The 'taken' value it stores for the
 * Room 06 card is the one LocOfficerQC checks at that door.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocRecreation : Location {

	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;

	public LocRecreation() : base() {
	}

	public override void Start () {
		base.Start ();
	}

	public override void renew_state() {
		scene_txt = pron ("I'm") + " in a recreation room, a cosy place where the crew relax and mingle. Two sets of crescent-shaped couches are placed in two opposite quadrants of the room. Filling up the remaining quadrants are a mini bar and three massage pods arranged in a triangle formation. The air is diffused with the fragrance of fine wine.\n\nFor a fleeting moment, I almost forget about the alien menace and the mysteries around me.\n\nThe southern door leads to the elevator lobby. The northern doorway will take " + pron ("me") + " to a fitness hall.";
		show_scene ();
	}
		
	public override void poi_pressed(string id) {
		switch (id) {
		case "poi_bar":		
			story_txt = "The mini bar is stocked with a decent selection of wines. Cabernet Sauvignon, Shiraz, Gewurztraminer fill the top shelves; Completing the selection are Chardonnay, Merlot and Pinot Noir on the bottom shelves. However, most of the bottles are nearly empty, and I don't think they brew their own wines here.\n\nApart from the wines, there is a coffee machine and a juice blender behind the counter.";

			// The card is offered for any value other than 'taken'.
			if (GV.item ["room card 06"] != "taken") {
				story_txt += "\n\nWhile browsing the wine collection, I discover a card in the ice bucket. I take it out and see a 'Room 06' on it.";
				show_story ("Take the Room 06 card", "Leave the card", "", "", "");
			} else {
				show_description ();
			}
			break;
		case "poi_couch_s":
			story_txt = "This purple couch is velvety and bouncy. There are two empty wine glasses on the coffee table. A psychedelic hologram is bobbing, wobbling and throbbing on the ceiling. I feel trippy.";
			show_description ();
			break;
		case "poi_couch_n":
			story_txt = "This purple couch is velvety and bouncy. There is a cup of coffee on the coffee table. A hologram machine on the ceiling is simulating aurora borealis and falling snowflakes. It feels like Christmas in Norway.";
			show_description ();
			break;
		case "poi_massage":
			story_txt = "These gleaming white pods look like the reparation pods in the medical area, except that they are designed for massage. I explore the control panel and find quite a few types of massages I can treat myself to.";
		
			// The massage menu appears only while 'done massage' is 'no'. Every massage choice
			// sets it to 'yes', so the menu is offered once.
			if (GV.plot ["done massage"] == "no") {
				story_txt += " I mean, why not?";
				show_story ("Try Ashiatsu", "Try Balinese", "Try Swedish", "Try Tantric", "Don\'t massage");
			} else {
				story_txt += "\n\nHowever, now is not the time to indulge in massages.";
				show_description ();
			}
			break;
		default:
			story_txt = "There is nothing worth checking out here.";
			show_description ();
			break;
		}
	}

	// define what happens after location button is pressed
	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		switch (id) {
		case "mov_door_n":
			map.move_to ("loc_fitness", false);
			break;
		case "mov_door_s":
			map.move_to ("loc_liftlobby2", false);
			break;
		}
	}

	public override void choice_pressed(int id,string txt) {
		switch (txt.ToLower()) {
		case "take the room 06 card":
			story_txt = "I flick away the ice water on the card and put it into my pocket.";
			end_story();
			GV.item ["room card 06"] = "taken";
			AudioManager.play ("ruffle");
			break;
		case "leave the card": 
			story_txt = "I don't want to get into a brawl with a drunkard in his room now.";
			end_story ();
			break;
		// The escaped apostrophe is the same character, so this case matches 'Don't massage' after
		// ToLower.
		case "don\'t massage":
			story_txt = "I've big mysteries to solve now. A massage won't take me closer to the answers.";
			end_story ();
			break;
		// Every label not matched above lands here, including all four 'Try ...' massage labels.
		default:
			// Unity's integer Random.Range excludes its upper bound, so the boost is 5 to 10; for
			// example, a 7 reads '+7 health' and calls adjust_health(7).
			int health_extra = Random.Range (5, 11);
			story_txt = "I hop into one of the massage pods, turn it on and close my eyes. My body is rubbed, kneaded, squeezed, poked, vibrated and even punched for a good 15 minutes." + "\n\nI enjoy a +" + health_extra.ToString () + " health boost. I wish I could have a second go, but I've some big mysteries to solve now.";
			GV.plot ["done massage"] = "yes";
			adjust_health (health_extra);
			end_story ();
			break;
		}
	}
}

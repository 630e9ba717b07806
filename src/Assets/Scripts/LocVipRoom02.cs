/*
 * Describes Room 02 and its one searchable spot, a tablet whose article text is shown as a
 * description. Reading it sets the 'endosymbio intro' knowledge flag. No choices are offered here,
 * so choice_pressed has nothing to handle.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocVipRoom02 : Location {

	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;

	public LocVipRoom02() : base() {
	}

	public override void Start() {
		base.Start ();
	}

	public override void renew_state() {
		scene_txt = pron ("I") + " step into Room 02. It's nicely furnished with a single bed, a home theater system and a private bathroom. There is a small human skeleton model displayed on the desk.";
		show_scene ();
	}

	public override void poi_pressed(string id) {
		switch (id) {
		case "poi_room":
			// The full article is shown on every search, not only the first.
			story_txt = "I find a tablet device in a drawer. It has a collection of files related to astrobiology and endosymbiosis research. I can't understand most of it apart from an article titled 'The History of Endosymbiotication':" + "\n\n'Mankind has entered a new age of transhumanism when Sabri Keko became the first human to undergo nose augmentation to acquire the sense of smell of a dog’s nose. It was achieved with a revolutionary technology called endosymbiotication – a process which allows a human cell to host the organelles of a foreign cell with the help of a symbiotic agent. This enables the host cell to acquire select attributes and functions of the foreign cell.'" + "\n\n'A year later, researchers declared another success of endosymbiotication: a human's legs were successfully augmented with the cells of a leopard's leg. The world lauded the achievement and voiced their desparation in adopting endosymbiotication. The World Ethic Organization granted the technology a shift clearance for mass commercialization. Adoption by first world elites came fast and furious.'" + "\n\n'Before long, a group of scientists announced their joint venture into a dangerous territory – neurological augmentation. So far, 12 select volunteering elites in the whole world have undergone neural implants. Although their status are being closely monitored, the origin of the foreign cells used in the neural augmentation trials has remained classified. The controversy has divided the transhumanism research community.'";
			// Setting the flag to 'yes' again on later reads has no further effect.
			GV.know ["endosymbio intro"] = "yes";
			show_description ();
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
		// The single exit leads back to the northern corridor, whose Room 02 door has no card
		// check.
		case "mov_door_w":
			map.move_to ("loc_officerq_n", false);
			break;
		}
	}

	public override void choice_pressed(int id, string txt) {
		
	}
}

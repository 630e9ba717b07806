/*
 * A game location for a tunnel between the lift lobby and a southern hatch, whose scene text and
 * cart interaction branch on GV.plot["cart"], GV.plot["duke body"], GV.item["cart key"] and
 * GV.item["dms key"]. Tapping the cart either moves it at once when Duke is enhanced, offers to
 * use the cart key, or only describes it. choice_pressed then handles the offered buttons and sets
 * the plot and item flags that later calls to renew_scene and poi_pressed read. Movement buttons
 * hand off to the shared map to travel north or south.
 */
using UnityEngine;

public class LocNexusS : Location {

	public LocNexusS () {

	}

	public override void Start () {
		base.Start ();
	}

	public override void renew_scene () {
		
		scene_txt = pron("I'm") + " in a largely empty, dimly lit tunnel. The tunnel seems to serve mainly as a buffer zone between the elevator lobby and the southern room. A wide central pathway stretches from the northern hatch to the big southern hatch. It's lit up on both sides like an airport runway.";

		// Only the exact value "not driven" shows the pinned corpse; any other value, including
		// "driven", gives the moved-cart text.
		if (GV.plot["cart"] == "not driven") {
			scene_txt += "\n\nA transport cart is parked at one side. A corpse is lying on the floor; his arm is pinned under the cart; his neck has been severed.";
		} else {
			scene_txt += "\n\nThe transport cart is parked at one side. It has been moved away from the corpse which was previously pinned under it.";
		}
	}

	public override void renew_state () {
		renew_scene ();
		show_scene ();
	}

	public override void poi_pressed (string id) {
		switch (id) {
			case "poi_cart":
				if (GV.plot["cart"] == "not driven") {
					story_txt = "Wanting to find out if there is anything under the transport cart, I give it a push, but it's too heavy to move.\n\nI examine the dashboard of the cart, and see a card slot with a universal power switch icon on it.";
					// The enhanced-Duke branch is checked before the cart key, so with both
					// present the cart is pushed and the key option is never offered; the cart
					// flag is set to "driven" here directly, without going through choice_pressed.
					if (GV.plot["duke body"] == "enhanced") {
						story_txt += "\n\nSensing my intention to move the cart, baby Duke jumps down from my back and gives the cart a push herself. To my amazement, the cart inches forward! Those little arms of baby Duke seem to be capable of tremendous force!\n\nI give baby Duke a scratch on her neck before letting it climb onto my back again. I simply can't believe what I just saw.\n\nOn the floor, beside the squashed hand of the corpse, I see a card with a 'DMS' inscription.";
						show_story("Take the DMS key", "Leave the DMS key");
						GV.plot["cart"] = "driven";
					} else if (GV.item["cart key"] == "taken") {
						show_story("Insert the HoverCart key into the slot", "Leave the cart");
					} else {
						story_txt += " Unfortunately I don't have a means to move the cart.";
						show_description ();
					}
				} else if (GV.item["dms key"] == "floor") {
					story_txt = "The vehicle has already been moved from its original location. On the floor, the DMS card key is still there, beside the squashed hand of the corpse.";
					show_story("Take the DMS key", "Leave the DMS key");
				} else {
					story_txt = "I examine the hover cart and found nothing else of interest.";
					show_description ();
				}
				break;

			default :
				story_txt = "There is nothing worth checking out here";
				show_description ();
				break;
		}
	}

	public override void mov_pressed (string id) {
		Debug.Log (id);
		// Movement buttons are hidden before map.move_to starts the transition; an id matching no
		// case still hides them and moves nowhere.
		hide_mov ();
		switch (id) {
			case "mov_door_n":
				map.move_to ("loc_liftlobby4");
				break;
			case "mov_door_s":
				map.move_to ("loc_hangar_c");
				break;
		}
	}

	public override void choice_pressed (int id, string txt) {
		// Choices are matched by lowercased button text, so each case label must be the lowercase
		// form of a string passed to show_story; a text matching no case does nothing.
		switch (txt.ToLower()) {
			case "insert the hovercart key into the slot":
				story_txt = "I insert the HoverCart key into the key slot. Almost instantly, the HoverCart floats up and hovers about 15cm from the floor. The dashboard lights up. The touch screen on it shows a top down view of the HoverCart and its surrounding. Moving the real HoverCart to another location is just a matter of dragging the virtual HoverCart to a new location on the screen, and the navigation system will do the driving and obstacle avoidance for me.\n\nWithout hopping onto the vehicle, I move the HoverCart forward by a small distance. With the cart removed, I can now see a card with a 'DMS' inscription beside the squashed hand of the corpse.";
				show_story("Take the DMS key", "Leave the DMS key");
				GV.plot["cart"] = "driven";
				break;

			case "leave the cart":
				story_txt = "I don't think I know how to drive a futuristic hover cart.";
				end_story ();
				break;

			case "take the dms key":
				story_txt = "I pick up the DMS key, wipe away the grease with my sleeve and put it in my pocket.";
				end_story ();
				GV.item["dms key"] = "taken";
				AudioManager.play ("ruffle");
				break;

			case "leave the dms key":
				story_txt = "I've enough stuff in my pocket already.";
				end_story ();
				break;
		}
	}

}

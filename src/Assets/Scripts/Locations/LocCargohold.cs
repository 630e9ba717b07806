/*
 * Runs the cargohold location: scene text, inspectable spots, the exit, and a
 * superconductor-charging puzzle that decides whether the man on the grappler lives. Start fills a
 * 4x4 table of random currents and shuffles a hidden charging order, whose total becomes the
 * target. Inspecting the console resets the puzzle and offers four charge choices. Each charge
 * goes through the default branch of choice_pressed, which advances order, asks check_repeat for
 * the running total, and has make_ch_text relabel the choices for the next step. After the fourth
 * charge, Execute compares that total with the target and writes the outcome into the shared GV
 * state.
 */
using UnityEngine;

public class LocCargohold: Location {
	
	/// <summary>
	/// Current table indexed [superconductor, charging step]: charge[s, k] is what superconductor s
	/// (0 = A … 3 = D) adds when it is the k-th one charged. Start fills it once with values from
	/// 30 to 69, since Random.Range with int bounds excludes the upper bound.
	/// </summary>
	private int [,] charge;
	/// <summary>
	/// game_ans is the hidden permutation: game_ans[k] is the superconductor charged at step k in
	/// the order that defines the target. play_ans records the player's picks in the same way, one
	/// per step.
	/// </summary>
	private int [] game_ans, play_ans;
	/// <summary>
	/// game_sum is the target total for game_ans. play_sum is the player's total as returned by
	/// check_repeat, which is -1 right after a repeated pick.
	/// </summary>
	private int game_sum, play_sum;
	/// <summary>
	/// Labels for the four charge choices, rebuilt by make_ch_text for the step about to be taken.
	/// </summary>
	private string [] ch;
	/// <summary>
	/// Index of the last completed charging step: -1 before any charge and 3 once all four are
	/// charged. The console and Restart both set it back to -1, and make_ch_text reads column
	/// order+1.
	/// </summary>
	private int order = -1;
	
	public override void Start() {
		base.Start();
		charge = new int[4,4];
		game_ans = new int[] {0, 1, 2, 3};
		play_ans = new int[4];
			ch = new string[4];

		int i, j;
		for(i=0;i<4;i++) {
			for(j=0;j<4;j++) {
				charge[i,j] = Random.Range(30, 70);
			}
		}
		// Shuffle the identity order with 20 swaps of two distinct positions. Every swap keeps
		// game_ans a permutation of 0–3, so the target corresponds to charging each superconductor
		// exactly once.
		for(i=0;i<20;i++) {
			int a = Random.Range(0, 4);
			int b;
			// Redraw b until it differs from a, so each pass really exchanges two entries.
			while(true) {
				b = Random.Range(0, 4);
				if(a != b) break;
			}
			j = game_ans[a];
			game_ans[a] = game_ans[b];
			game_ans[b] = j;
		}
		
		// The target adds the current of the superconductor placed at each step. Example: game_ans
		// = {2,0,3,1} gives charge[2,0] + charge[0,1] + charge[3,2] + charge[1,3].
		game_sum = 0;
		for(i=0;i<4;i++) {
			game_sum += charge[game_ans[i], i];
		}
	}

	public override void renew_scene() 
	{
		scene_txt = pron("I'm")+" in a large cargohold. Cryonic containers are stored on 10 meters high, multi-level pallet racks located at the northern and southern sides of the cargohold. A large quantity of hexagonal containers are piled up in a disorderly fashion in the center of the room.\n\nBelow the ceiling is a gantry with motorized rails. A diamagnetic grappler is attached to the rails via a mechanical arm. The function of the grappler is to transport the containers.";
		// The hanging man is described only while his state is "ceiling"; the console and door
		// handlers below key off the same value.
		if(GV.npc["kwame"] == "ceiling") scene_txt += "\n\nA man is standing upside down on the grappler, screaming his lung out for help.";
		scene_txt += "\n\nThe door on the west wall will take me back to the elevator lobby.";

	}


	public override void poi_pressed(string id) 
	{
		switch(id) 
		{

		case "poi_crate_s":
			story_txt = "These containers are cryonic pods. A small translucent section on a side of the pod reveals two primates being kept in cryonic suspension in each pod. State of the art insulation material preserves the temperature of the liquid nitrogen inside at -200 degree celsius. A status panel on the pod displays the temperature and vital signs of the primates inside.\n\nSeveral of the pods have malfunctioned. Their status panels report a temperature of more than 10 degree celsius, and 'deceased' is shown in place of the vital signs.";

			// "keep the primates in pods" leaves the state at "cryo", so the choice is offered
			// again on the next visit. Any state other than "cryo" or "awake" gets the
			// released-chimps text.
			if(GV.plot["cargo chimps"] == "cryo") {
				story_txt += "\n\nFor the remaining functional pods, the primates' vital signs are summarized as 'weak'. There is a 'resuscitate' switch on the pod that allows me to end the cryonic suspension.";
				show_story( "Resuscitate the primates", "Keep the primates in pods");
			}
			else if(GV.plot["cargo chimps"] == "awake") {
				story_txt += "\n\nI ended the cryonic suspension of the remaining functional pods. The resuscitated chimps are now huddling together fearfully on their opened pods, scrutinising their unfamiliar surrounding.";
				show_description();
			}
			else {
				story_txt += "\n\nThe chimps I released earlier are now feasting on fruits and vegetables in the hydroponic hall. I hope aliens won't go after them.";
				show_description();
			}
			break;

		case "poi_crate_n":
			story_txt = "These containers are cryonic pods. A small translucent section on a side of the pod reveals unfamiliar lifeforms being kept in cryonic suspension in each pod. State of the art insulation material preserves the temperature of the liquid nitrogen inside at -200 degree celsius. A status panel on the pod relays the temperature and vital signs of the lifeforms inside.\n\nSeveral pods have been forced opened from the inside.";

			if(GV.plot["cargo aliens"] == "cryo") {
				story_txt += "\n\nFor the remaining pods, the vitals of the lifeforms are summarized as 'unstable'. There is a 'resuscitate' switch on the pod that allows me to end the cryonic suspension.";
				// The resuscitate choice is offered only once the laser pistol has been taken,
				// because that choice's handler has the player shoot the aliens.
				if(GV.item["laser pistol"] == "taken") show_story( "Resuscitate the lifeforms", "Keep the lifeforms in pods");
				else {
					story_txt += "\n\nWithout a weapon, I had better not do anything stupid.";
					show_description();
				}
			}
			else {
				story_txt += "\n\nI exterminated all the alien lifeforms previously preserved in the pods. The entire area is covered in steaming piles of gunk.";
				show_description();
			}
			break;

		case "poi_truck":
			story_txt = "The HoverCart is carrying some of the ubiquitous hexagonal containers. There is nothing of interest here.";
			show_description();
			break;

		case "poi_disc":
			if(GV.npc["kwame"] == "ceiling") {
				story_txt = "'Helppppp!' screams a young man standing upside down on a diamagnetic grappler, about 20 meters from the floor.\n\n'Please let me down! Helppppp!'\n\n'How did you end up there?' I yell.\n\n'I don't know! I was just wandering around when this grappler thing suddenly sucked me up and flipped me over! I'm going to throw up! Please hurry!' He begs mercifully.\n\nI should find a way to save him."; 
				show_description();
			}
			else if(GV.npc["kwame"] == "dead") {
				story_txt = "This is a diamagnetic grappler, connected to the ceiling gantry via a mechanical arm. It's used for transporting cargo around the cargohold with an anti-gravity field.\n\nBelow the grappler lies a young man's lifeless body. I flip his corpse over to check his name on the uniform: He's Kwame.\n\nRest in peace, Kwame.";
				show_description();
			}
			else if(GV.npc["kwame"] == "follow") {
				story_txt = "This is a diamagnetic grappler, connected to the ceiling gantry via a mechanical arm. It's used for transporting cargo around the cargohold with an anti-gravity field.\n\nHere's also where Kwame was previously found.";
				show_description();
			}
			else if(GV.npc["kwame"] == "floor") {
				story_txt = "'Thank you very much! I can't imagine what would have happened if you hadn't shown up in the nick of time! I'm Kwame.'\n\nAfter making sure that Kwame is alright, I start grilling him.\n\n'Unlike the 3 people I spoke to while ago, I didn't wake up from a sleep or a moment of unconsciousness. My surrounding just changed suddenly when I was coaching my boys to do a Dollyeo-Chagi - I'm a Taekwondo instructor, from South Africa. I went from kicking sandbag to kicking back by the pool!' He tries to make light of the situation.\n\n'This spaceship gives me a strange sense of deja vu. The ubiquitous holograms, the hydroponic towers and the hover vehicles... All of these have appeared at one time in my dream or imagination before. Were they a premonition?'\n\n'The crew? Yes, I vaguely remember some, but I cannot find the same faces here now. There were no aliens in my premonition also...'\n\nKwame's clairvoyance might bring me closer to solving the mysteries of the spaceship, so I invite him to join me.";
				// Talking to him after he is lowered moves him from "floor" to "follow" and counts
				// him as a follower, so this dialogue plays once; later visits take the "follow"
				// branch.
				GV.know["premonition"] = "yes";
				GV.npc["kwame"] = "follow";
				GV.followers ++;
				show_description();
			}
			break;

		case "poi_console":
			if(GV.npc["kwame"] == "ceiling") {
				// The puzzle text shows the full current table and the target, but never the
				// hidden order itself.
				story_txt = "This console allows me to manually charge the 4 superconductors (labeled A,B,C and D) that power the diamagnetic grappler, which in turn generates an anti-gravity field.\n\nAll 4 superconductors must be charged. They can be charged in any order, for example, ABCD, CABD, DABC, etc. But, if a superconductor is accidentally charged twice, a circuitry will reset their current, and charging must be restart from the beginning.\n\nAnother tricky thing is, depending on the order they are charged, each superconductor will carry a different amount of electric current.\n\nThe electric current that each superconductor carries, in ascending order of charging, are:\n" + make_explanation() + "\n\nTo lower the man on the grappler, I've to generate an anti-gravity of 9.8 meter per squared second, which corresponds to a total electric current of "+game_sum+"MA.\n\nCurrently, the total electric current is 0 MA.\n\nWhich conductor should I charge first?"; 
				// Reset before make_ch_text so the offered labels show step-0 currents (column
				// order+1 = 0) and the next charge is stored as step 0.
				order = -1;
				make_ch_text();
				// Only the four charge choices are offered here. The default branch of
				// choice_pressed receives them, with id 0–3 selecting A–D.
				show_story( ch[0], ch[1], ch[2], ch[3]);
			}
			else {
				story_txt = "This is the console for controlling the diamagnetic grappler. I no longer have a use for it.";
				show_description();
			}
			break;
		
		default:
			story_txt = "There is nothing worth checking out here";
			show_description();
			break;
		}
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		hide_mov();
		switch(id) {
			case "mov_door_w":
				// Leaving while the man still hangs kills him: instead of moving to the lobby, his
				// state becomes "dead" and GV.dead is incremented.
				if(GV.npc["kwame"] == "ceiling") {
					story_txt = "'Helppppppp!' I turn toward the direction of the scream. A young man plummets 20 meter from a grappler to the steel floor and breaks his neck in a resounding thud - he dies instantly.";
					if(GV.followers >= 2) story_txt += "\n\nMy companions gasp in utter shock.";
					GV.npc["kwame"] = "dead";
					GV.dead ++;
					end_story();
				}
				else map.move_to( "loc_liftlobby4");
			break;
		}
	}

	public override void choice_pressed(int id, string txt) {

		// Choices are matched on their lower-cased label text. The four "Charge superconductor …"
		// labels match no case and fall through to default, which uses the numeric id instead.
		switch(txt.ToLower()) {

			case "resuscitate the primates":
				story_txt = "One by one, I press the 'resuscitate' switches on the remaining pods. After about thirty minutes of watching the temperature rise from -200 degree to 20 degree, the top lid of each pod slides open to reveal a pair of chimpanzees.\n\nThe chimps slowly sit up, struggling to adjust their eyes to the bright light in the room. When they finally do, their expression is a mix of confusion and shock.";
				end_story();
				GV.plot["cargo chimps"] = "awake";
				break;
				
			case "keep the primates in pods":
				story_txt = "Releasing the primates as potential food source for the marauding aliens doesn't sound like a good idea.";
				end_story();
				break;
				
			case "resuscitate the lifeforms":
				story_txt = "One by one, I press the 'resuscitate' switches on the remaining pods. After about thirty minutes of watching the temperature climb from -200 degree to 20 degree, the top lid of each pod slides open to reveal the aliens inside. Some of them don't look the same as the jellyfish aliens lurking around the spaceship now.\n\nBut I couldn't care less. Without giving them a chance to fully come to, I draw my laser pistol and fire at them repeatedly until they turn into steaming heaps of gunk.\n\nStill, the biggest one among them manages to get close enough to slit my upper arm before succumbing. I suffer -15 health loss."; 
				GV.plot["cargo aliens"] = "dead";
				AudioManager.play("laser");
				// adjust_health returns a bool. On false, the scene text is put in front of
				// ending_txt and show_ending(-1) is called instead of end_story.
				if(adjust_health( -15)) 
					end_story();
				else {
					ending_txt = story_txt + ending_txt;
					show_ending(-1);
				}
				break;
				
			case "keep the lifeforms in pods":
				story_txt = "I've had enough encounters with marauding aliens now. I don't need more of them.";
				end_story();
				break;
				
			case "give up":
				story_txt = "The problem is a bit too challenging for me to solve now. I'll come back to it later.";
				end_story();
				break;
				
			// Repeats the console setup: order goes back to -1 and step-0 labels are shown, while
			// the target and the current table stay as they are.
			case "restart":
				story_txt = "I reset the power to start anew.\n\nThe electric current that each superconductor carries, in ascending order of charging, are:\n" + make_explanation() + "\n\nTo lower the man on the grappler, I've to generate an anti-gravity of 9.8 meter per squared second, which corresponds to a total electric current of "+game_sum+"MA.\n\nCurrently, the total electric current is 0 MA.\n\nWhich conductor should be charged first?"; 
				order = -1;
				make_ch_text();
				show_story( ch[0], ch[1], ch[2], ch[3]);
				break;

			case "execute":
				// The final total has three outcomes. Example with game_sum = 200: a total of 201
				// or more leaves him stuck and allows a retry, 199 or 200 lowers him, and 198 or
				// less drops him. Success therefore allows a total one below the target but not
				// one above.
				if(play_sum >= game_sum + 1) {
					story_txt = "After pressing the 'Execute' button, the young man is still bound to the grappler. That means, the newly generated anti-gravity field still far exceeds the spaceship's downward gravity.";
					show_story( "Restart", "Give up");
				}
				else if(play_sum >= game_sum - 1) {
					story_txt = "The newly generated anti-gravity field balances out the spaceship's gravity fairly nicely.\n\nAfter pressing the 'Execute' button, the young man on the grappler flips over and descends gently. In appreciation, he does a Fouette like a ballerina on his way down. Quite a joker.\n\nI should go talk to him now.";
					end_story();
					// Setting "floor" enables the rescue dialogue at the grappler and closes the
					// console puzzle.
					GV.npc["kwame"] = "floor";
				}
				else {
					story_txt = "The newly generated anti-gravity field fails to balance out spaceship's gravity.\n\nAfter pressing the 'Execute' button, the young man plummets 20 meter to the steel floor and breaks his neck in a resounding thud - he dies instantly.";
					if(GV.followers >= 2) story_txt += "\n\nMy companions gasp in utter shock. I try hard to convince them that I've done my very best.";
					end_story();
					GV.npc["kwame"] = "dead";
					GV.dead ++;
				}
				// Played after each of the three outcomes.
				AudioManager.play("robot");
				break;

			default:
				// Advance first so that check_repeat sees the step being taken: the first charge
				// after a reset arrives with order = 0.
				order ++;

				play_sum = check_repeat(id);
				// On a repeat, order has already moved forward; only Restart or another console
				// inspection puts it back to -1.
				if(play_sum == -1) {
					story_txt = "I accidentally re-charge a previously charged superconductor, triggering a complete power reset. I've to restart all over again.";
					show_story( "Restart", "Give up");
				}
				else {
					story_txt = "The current sum of electric current is " + play_sum + "MA, versus the required sum of "+game_sum+"MA.";
					// order == 3 means four distinct superconductors have been charged. Only
					// Execute, Restart or Give up are offered then, and make_ch_text is not called
					// because the table has no column for a fifth step.
					if(order == 3) {
						story_txt += "\n\nShould I channel all the electric current to the grappler now?";
						show_story( "Execute", "Restart", "Give up");
					}
					else {
						story_txt += "\n\nWhich superconductor should I charge next?";
						make_ch_text();
						show_story( ch[0], ch[1], ch[2], ch[3], "Restart");
					}
				}
				break;
		}
	}

	/// <summary>
	/// Records the player's pick for step order and returns the total so far, recomputed from
	/// play_ans on each call rather than accumulated. It returns -1 if id was picked at an earlier
	/// step, and then leaves play_ans[order] unwritten. Example: picking A and then C, with
	/// charge[0,0] = 45 and charge[2,1] = 52, returns 97; picking A again on the third step finds
	/// play_ans[0] == 0 and returns -1.
	/// </summary>
	private int check_repeat(int id) {
		// Step 0 has no earlier picks to compare against, so it only stores the pick and returns
		// that single current.
		if(order == 0) {
			play_ans[0] = id;
			return charge[id, order];
		}
		else {
			int j;
			int sum = 0;
			for(j=0;j<order;j++) {
				if(play_ans[j] == id) return -1 ;
				sum += charge[play_ans[j],j];
			}
			play_ans[order] = id;
			sum += charge[play_ans[order], order];
			return sum;
		}
	}

	/// <summary>
	/// Each label shows what that superconductor would add if charged next, which is column order+1
	/// of the table, so it must be called with order between -1 and 2.
	/// </summary>
	private void make_ch_text() {
		ch[0] = "Charge superconductor A (+" + charge[0, order+1] + "MA)";

		ch[1] = "Charge superconductor B (+" + charge[1, order+1] + "MA)";

		ch[2] = "Charge superconductor C (+" + charge[2, order+1] + "MA)";

		ch[3] = "Charge superconductor D (+" + charge[3, order+1] + "MA)";
	}

	/// <summary>
	/// Builds one line per superconductor listing its currents for the first through fourth
	/// charging positions, each line starting with a newline. This is the table shown at the
	/// console and after Restart.
	/// </summary>
	private string make_explanation() {
		string [] exp = new string [4];
		string [] name = new string [] { "A", "B", "C", "D" };
		int i;
		for(i=0;i<4;i++) exp[i] = "\n" + name[i] + ": " +charge[i, 0] + "MA, " + charge[i, 1] + "MA, " + charge[i, 2] + "MA, " + charge[i, 3] + "MA";
		return exp[0] + exp[1] + exp[2] + exp[3];
	}
}

/*
 * Describes the pool room and runs the Victor encounter, whose outcome also decides whether the
 * pool aliens survive. poi_pressed reads Victor's value in GV.npc to pick the first meeting, a
 * waiting scene or a past-tense note, and the first meeting opens a choice. choice_pressed turns
 * the selected label into Victor following, studying or dead. In the last two cases, Snoop's
 * 'chase' value decides whether Snoop dies in the pool. The pool view itself is rebuilt from these
 * flags each time it is checked.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocPool : Location {

	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;

	static Dictionary<string, int> foods;

	public LocPool() :base() {
	}

	public override void Start () {
		base.Start ();
	}

	// override this method to define the location appears
	public override void renew_state() {
		scene_txt = "The walkway slopes down to an oval-shaped pool. The inviting fragrance from pots of Violets, Crocuses and Dahlias nearby sets the mood for a relaxing swim. On the ceiling, A hologram panel simulates the gentle, radiant rays of a summer sun on Earth.";

		show_scene ();
	}
		
	// define what specific regions on the screen are tappable.
	public override void poi_pressed(string id) {
		switch (id) {
		case "poi_chair":
			// 'pool' is the first meeting and offers two choices. 'study' waits for the aliens to
			// die and then recruits Victor. Any other value, including 'follow' and 'dead', only
			// shows the past-tense line.
			if (GV.npc ["victor"] == "pool") {
				story_txt = "'Hello. I'm... Victor.' greets a man by the pool. Victor is in his 40s, sporting silver hair, a gray beard and a cool countenance." + "\n\n" + "I approach him, wasting no time in introducing myself and exchanging information." + "\n\n'Like you, my memory is foggy, but I remember a zoo, and a large number of animals which I've an in-depth knowledge of. I guess that makes me a zoologist? The last thing I remember... I think I was being rushed to the hospital... I was mauled by a...' Victor fails to recall the rest." + "\n\n'It's strange. I can still feel pain even though the wounds are not here. Our brains are so easily fooled.' He touches his ribs." + "\n\n'Anyway, I saw some half-chimp, half-alien hybrids they're creating in the lab. The crustacean species is not from Earth, but they exhibit the same lifecycle of birth, reproduction and death as all organisms on Earth.' He points at the aliens mating in the pool." + "\n\n'90% of the high level organisms on Earth are tamable. If these aliens are similar to the organisms on Earth in some way, it might be possible for us to monitor and study their nature, behaviors and eventually find a way to subjugate them. This is a more desirable approach than violent confrontations, which might lead to further casualties.'";
				show_story ("We should learn to tame them", "We have no time to tame them", "", "", "");
			} else if (GV.npc ["victor"] == "study") {
				if (GV.plot ["pool aliens"] == "alive") {
					story_txt = "Victor is very pre-occupied with the mating aliens. I hope he finds his insights soon.";
					show_description ();
				} else {
					story_txt = "Victor is visibly shocked by the unexpected turn of event." + "\n\n'What just happened? Why did an android walk straight into the pool?'" + "\n\nWe peep into the pool. Through the wobbly ripples we see the carcasses of the mating aliens crushed under Snoop's wreckage. I decide not to tell Victor the truth - it's not important anyway." + "\n\n'Well, now that the aliens are dead, my study is officially interrupted. No point hanging around here anymore. Where are you headed to?'" + "\n\n" + "Victor has decided to join " + pron ("me") + ".";

					GV.npc ["victor"] = "follow";
					GV.followers++;
					show_description ();
				}
			} else {
				story_txt = "Here is where I previously found Victor, the experienced zoologist.";
				show_description ();
			}
			break;
		case "poi_pool":
			// Only the exact value 'alive' shows the mating aliens; any other value describes them
			// as dead.
			if (GV.plot ["pool aliens"] == "alive") {
				story_txt = pron ("I") + " peep into the pool. Through the wobbly ripples " + pron ("i") + " see two adult size jellyfish aliens engaging in a kind of mating dance.";
			} else {
				// The ripples turn 'crimson' only when Victor is dead, and Snoop's value picks
				// which wreckage crushed the aliens. The line about Victor's body is added
				// separately below for the same dead case.
				string colour = "wobbly";
				if (GV.npc ["victor"] == "dead") {
					colour = "crimson";
				}
				if (GV.npc ["snoop"] == "dead") {
					story_txt = pron ("I") + " peep into the pool. Through the " + colour + " ripples " + pron ("i") + " see the carcasses of the mating aliens crushed under Snoop's wreckage.";
				} else {
					story_txt = pron ("I") + " peep into the pool. Through the " + colour + " ripples " + pron ("i") + " see the carcasses of the mating aliens crushed under a treadmill and three display panels.";
				}
			}

			if (GV.npc ["victor"] == "dead") {
				story_txt += "\n\nVictor's body lies face down beside them.";
			}

			show_description ();
			break;
		default:
			story_txt = "There is nothing worth checking out here";
			show_description ();
			break;
		}
	}

	// define what happens after location button is pressed
	public override void mov_pressed(string id) {
		Debug.Log (id);
		hide_mov ();

		switch (id) {
		case "mov_s":
			map.move_to ("loc_fitness", false);
			break;
		}
	}

	public override void choice_pressed(int id,string txt) {
		// Choices are matched by lower-cased label text, so each case must equal a label passed to
		// show_story, lowered.
		switch (txt.ToLower ()) {
		case "we should learn to tame them":
			story_txt = "Victor is pleased that we've a common ground on this matter." + "\n\n'The lab might have useful research reports about the crustaceans. Coupled with my experience, I should be able to come up with a taming strategy or two. It\'s better to travel in a group, so let\'s go!' Victor looks determined." + "\n\n" + "Victor has joined " + pron ("me") + ".";
			end_story ();
			GV.npc ["victor"] = "follow";
			GV.followers++;
			break;
		// Refusing does not end the exchange; it opens a second pair of choices, handled by the
		// two cases below.
		case "we have no time to tame them":
			story_txt = "'I guess our stands on this matter differ. No problem.' Victor maintains his cool manner. 'I shall stay here a little longer to observe the mating ritual. I'll look you up when I've some insights.'" + "\n\nI advise against it." + "\n\n'We should try different approaches in parallel. I don't wish to wander around the spaceship and parade ourselves as food to hungry aliens, and may I advise you to find a place to hide in the meaning time.' Victor insists.";
			show_story ("Kill Victor, then the aliens", "Leave Victor with his study", "", "", "");
			break;
		case "kill victor, then the aliens":
			story_txt = "It's simply too dangerous to let the aliens mate and reproduce more baby aliens to go after us. I draw out my laser pistol and shoot Victor in his chest." + "\n\nVictor is shocked by my sudden move. Clutching his chest, he stumbles and tumbles into the pool. The aliens are somewhat perturbed by the surprise intrusion, but soon resume their mating dance as if nothing happened.";
			AudioManager.play ("laser");
			// Killing Victor always leaves the aliens dead. If Snoop was chasing, Snoop dies too,
			// so dead rises by two (for example 1 to 3); otherwise it rises by one.
			GV.npc ["victor"] = "dead";
			GV.dead++;
			if (GV.followers >= 2) {
				story_txt += "\n\nMy companions are all flabbergasted by my action, but they eventually accept that it's too dangerous to let the aliens mate and multiply unhindered.";
			}
			if (GV.npc ["snoop"] == "chase") {
				story_txt += "\n\nAt this critical moment, Snoop, the android I sent away earlier to hunt for aliens, comes out of nowhere and strides into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
				AudioManager.play ("robot");
				GV.npc ["snoop"] = "dead";
				GV.plot ["pool aliens"] = "dead";
				GV.dead++;
			} else {
				story_txt += "\n\nWasting no time, I push a treadmill - including its giant screens - from the southern platform, down the stairs and into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
				GV.plot ["pool aliens"] = "dead";
			}

			end_story ();
			break;
		// Victor is set to 'study' whatever follows. Without Snoop chasing, the aliens stay
		// 'alive', and poi_chair keeps showing him busy until they die.
		case "leave victor with his study":
			story_txt = "I've no choice but to respect Victor's decision.\n\n'I shall share my study and strategy with you as soon as possible. You can then decide if we should adopt them.' He smiles confidently.";
			GV.npc ["victor"] = "study";
			if (GV.npc ["snoop"] == "chase") {
				story_txt += "\n\nAs " + pron ("i") + " turn to leave, Snoop, the android I sent away earlier to hunt for aliens, comes out of nowhere and strides into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
				AudioManager.play ("robot");
				GV.npc ["snoop"] = "dead";
				GV.plot ["pool aliens"] = "dead";
				GV.dead++;
			}
			end_story ();
			break;
		}
	}
}

/*
 * Runs the northern power room, where the player can win over Hao with a five-question quiz at the
 * orb. Inspecting the core poses the first question and sets hao_q to 0. Each choice_pressed call
 * stores the picked option in hao_a, advances hao_q, and either asks the next question or, after
 * the fifth answer, grades all five. A perfect set makes Hao a follower. Each failed set advances
 * a countdown in GV.plot, and the third failure marks him as refusing further talk.
 */
using UnityEngine;

public class LocEngineN: Location {
	
	/// <summary>
	/// Index of the question waiting for an answer: -1 when no quiz is running and 0–4 while one
	/// is. choice_pressed relies on the core inspection having set it to 0 before the first answer
	/// arrives.
	/// </summary>
	private int hao_q;
	/// <summary>
	/// Position of the option chosen for each of the five questions, checked together after the
	/// last answer.
	/// </summary>
	private int [] hao_a;
	
	
	public override void Start() 
	{
		base.Start();
		hao_a = new int[5];
		hao_q = -1;

	}

	public override void renew_state() 
	{
		
		scene_txt = pron("I'm")+" in northern part of the power room. In the center, a gigantic, glowing, magenta orb throbs periodically like a human heart. The orb is surrounded by massive ventilation fans on the floor. There are eight nuclear fusion reactors to the south.";

		show_scene();
	}


	public override void poi_pressed(string id)
	{
		switch(id) 
		{

		case "poi_reactor":
			story_txt = "According to the schematic on the confinement vessel, the reactors are nuclear fusion reactors using deuterium and tritium. The fusion reaction heats up water to produce steam. The steam is channeled into steam turbines, which in turn drive electric generators. Both the steam turbines and the electric generators are in a chamber below which is not accessible from this room.";
			show_description();
			break;

		case "poi_vent":
			story_txt = "There are four giant ventilators in the room; however, they are not operating at peak efficiency now, resulting in the somewhat warm temperature of the room.\n\nThrough the gaps between the spinning blades, I can see a giant chamber below with some complex machinery and even bigger fans. The circumferences of the ventilators are guarded by an invisible force field, so it's not possible to accidentally walk into the spinning blades.";
			show_description();
			break;

		case "poi_core":
			story_txt = "This is the dark matter supercollider, a gigantic, pulsating orb that exudes a magenta glow. It's responsible for generating wormholes for the spaceship to carry out hyper jumps. Hyper jumps help the spaceship to traverse light years across the galaxy in minutes.";
			// Once Hao rejects or follows, the quiz is not offered again; any other state starts
			// it.
			if(GV.npc["hao"] == "reject") {
				story_txt += "\n\nHao sees me, smiles back politely, and loses himself in his scientific world again.";
				show_description();
			}
			else if(GV.npc["hao"] == "follow") {
				story_txt += "\n\nHere is where I first met Hao.";
				show_description();
			}
			else {
				story_txt += "\n\nStanding in front of the dark matter supercollider is a middle-age Chinese man with a grayish goatee. His name is Hao, according to the name badge on the uniform.\n\n'What an amazing accomplishment this is! For whatever reason they put me in this world, or in this future, I don't want to go back!' Hao raves excitedly, oblivious to the strangers and imminent danger around him.\n\nSensing my approach, he turns around. 'This is unbelievable, right? I mean, how do they manage to capture dark matters?' ";
				show_story( "Perhaps from dark matter clusters in space", "They're everywhere, passing through earth", 
				"They can be harvested sub-atomically", "They're by-products of nuclear fission" , "I don't know...");
				// Set after show_story so the next choice_pressed stores its answer as question 0.
				hao_q = 0;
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
		switch(id) {
			case "mov_s":
				map.move_to( "loc_engine_s");
				break;

		}
	}


	public override void choice_pressed(int id, string txt) {
		// Store the answer under the current question, then advance. The switch below tests how
		// many answers have been given, so case 1 asks the second question.
		hao_a[hao_q] = id;
		hao_q ++;

		switch(hao_q) {
			case 1:
				story_txt = "'But even if they can find dark matters, how do they contain them?'";
				show_story( "They respond to electromagnetic force", "They bind themselves to gamme radiation", 
				"They bind themselves to antimatters", "They respond to gravitational pull" ,"I don't know...");
				break;
			case 2:
				story_txt = "'I guess the binding force can be found in the centre of this orb? But aren't dark matters invisible? How can we explain this shiny orb?'";
					show_story( "Acceleration to near light speed gives them mass", "Acceleration shifts their quantum state from energy to mass", 
					"Centrifugal force triggers their photonic properties", "Radiation triggers sub-atomic implosion that emits light" ,"I don't know...");
				break;
			case 3:
				story_txt = "'Hmmmmm ... so this rapid collision of dark matters at very high speed gives rise to wormholes. Is that what you've in mind?'";
				show_story( "Yes, if it causes a sharp bending of spacetime", "Yes, if it creates faster-than-light propulsion energy", 
					"Yes, if it creates a slingshot curvature in spacetime", "Yes, if it suppresses time dilation" ,"I don't know...");
				break;
			case 4:
				story_txt = "'But what about the time dilation issue theorized by Einstein?'";
				show_story( "Time dilation is inevitable, sadly", "Time dilation is out of scope of relativity", 
					"Wormhole traversal does not cause time dilation", "Wormhole traversal reverses it with time contraction" ,"I don't know...");
				break;
			case 5:
				if(hao_a[0] == 1 && hao_a[1] == 3 && hao_a[2] == 0 && hao_a[3] == 0 && hao_a[4] == 2) {
					story_txt = "Hao thinks about my answers and smiles brightly. 'You are reading my mind there, pal.'\n\nNow that I've his attention, I ask him what he knows about our current situation.\n\n'I believe that this spaceship is embarking on an interstellar expedition. This dark matter supercollider here is capable of warping the spaceship to some far flung corners of the galaxy very quickly. It has been in outer space for years or decades, and it seems to have found, and landed on, a planet with lifeforms.'\n\n'How did I end up here? Well, I haven't a clue. The last thing I remember was getting into a row with a colleague in the physics lab. Then, I hurried back to my desk to get some shut-eye before the next lecture. When I opened my eyes again, I found myself at the bar of the spaceship.'\n\n'Kidnap? Cryonics? They are interesting theories, but they don't account for the losses and discontinuities in our memories.'\n\n'Anyway, you seem like a smart fellow and I could use another brain to solve this mystery together.'\n\nHao has joined " + pron("me") + ".";
					GV.npc["hao"] = "follow";
					GV.followers ++;
					end_story();
				}
				else {
					// Failure count kept as a string, stepping "0" → "1" → "2" → "3"; reaching "3"
					// also marks Hao as "reject". Example: with the countdown at "2", a wrong set
					// makes it "3" and shows the final dismissal. Any other value is left
					// unchanged.
					if(GV.plot["hao countdown"] == "0") GV.plot["hao countdown"] = "1";
					else if(GV.plot["hao countdown"] == "1") GV.plot["hao countdown"] = "2";
					else if(GV.plot["hao countdown"] == "2") {
						GV.plot["hao countdown"] = "3";
						GV.npc["hao"] = "reject";
					}
					if(GV.plot["hao countdown"] != "3") {
						story_txt = "Hao thinks about my answers and smiles half-heartedly. 'Your answers are ... fascinating. I shall give them some serious thought. I... promise.' Hao turns around, eyes once again transfixed by the wondrous orb.";
					}
					else {
						story_txt = "Hao thinks about my answers and smiles politely. 'Your responses are far from enlightening. I wish to be left alone, if you don't mind.' Hao turns around, eyes once again transfixed by the wondrous orb.\n\nI guess my communication with Hao has finally broken down.";
					}
					// Reset so that the next look at the orb restarts the quiz from the first
					// question.
					hao_q = -1;
					end_story();
				}
				break;
		}
	}

}

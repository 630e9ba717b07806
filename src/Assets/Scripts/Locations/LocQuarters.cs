/*
 * Four crew-room locations, each a Location subclass, turn the global GV state into scene text,
 * point descriptions and button choices. For each room, renew_state builds scene_txt and calls
 * show_scene. poi_pressed answers a tapped point with either show_description or show_story plus
 * button labels. choice_pressed then matches the lowercased label of the chosen button and usually
 * finishes with end_story. mov_pressed hides the move buttons and asks map to go to a corridor
 * location. The rooms hold no state of their own, so every decision reads and writes GV plot, item
 * and npc values and the followers and dead counters that other locations also check.
 */
using System.Collections.Generic;
using UnityEngine;

public class LocQuarterNE : Location {
	
	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;
	
	public LocQuarterNE () : base() {

	}

    public override void Start()
    {
		base.Start ();

    }
	
	public override void renew_state () {
		
		// Only the exact value "taken" in GV.item["torch"] lights the room; the starting value
		// "locker", or any other value, leaves the dark text, and the points below use the same
		// gate.
		if (GV.item ["torch"] == "taken") {
			scene_txt = pron ("I") + " enter Crew Room 02. It's pitch black, so I take out my torch and shine it around the room.\n\n"
				+ 
				"The room is designed to be shared by ten crew memebers. Double decker beds are lined up against one side of the room; facing the beds are basic desks set against the opposite wall; shared wardrobes provide storage spaces for the crew's clothes and belongings, and their positions between the beds offer limited privacy. The TV/gaming corner and the bathroom are located at the north. The overall decor is bare but functional.";
		} else {
			scene_txt = pron ("I") + " enter Crew Room 02. It's pitch black, probably due to a loss of power. I can barely see anything.";
		}

		show_scene ();

	}
	
	public override void poi_pressed (string id) {
		
		// Each case checks the torch before anything else, so without it no plot or npc value is
		// read or changed.
		switch(id) {

		case "poi_restroom": 
			// explore
				
			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to check out the bathroom.";
				show_description ();
							
			} else if (GV.plot["facial mask"] == "bathroom") {
				
				// plot "facial mask" starts as "bathroom" and choice_pressed sets it to "used", so
				// the mask is offered only until it has been applied once.
				story_txt = "I inspect the bathroom with my torch and find toothpaste, tooth brush and packets of facial mask.";
				// These labels come back to choice_pressed lowercased, and its case strings must
				// match them letter for letter.
				show_story("Apply the facial mask", "Leave the facial mask");
				
			} else {
				
				// Reached once the mask value is anything other than "bathroom", normally "used".
				story_txt = "I inspect the bathroom with my torch and find toothpaste, tooth brush and used packets of facial mask.";
				show_description ();
				
			}

		break;
			
		case "poi_bed":
			// explore

			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to investigate the beds.";
				show_description ();
							
			} else if(GV.npc["cecile"] == "crewq" || GV.npc ["cecile"] == "dead") {
					
				// The "cecile" value starts as "crewq" and becomes "dead" when the bodies are shot
				// before she is woken; either way three bodies lie here and Inspect Cecile is
				// offered, while "follow" drops that button.
				story_txt = "I shine the torch at the beds and see three bodies lying in them. Their eyes are closed; their arms cross over their chests. I gingerly approach the bodies to shine at the name plates on their uniforms - they are James, Eunseo and Cecile.";
				show_story("Inspect James", "Inspect Eunseo", "Inspect Cecile", "Shoot the bodies");
				
			} else {
				
				story_txt = "I shine the torch at the bodies of James and Eunseo. They lie there peacefully, with their eyes closed and arms crossing over their chests. Here's where I brought Cecile back to life.";
				// Same choices minus the waking option, since the woken body is no longer on the
				// bed.
				show_story("Inspect James", "Inspect Eunseo", "Shoot the bodies");
				
			}
			break;

		case "poi_desk":
			// explore
			
			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to check out the desk.";
				
			} else {
				
				story_txt = "I inspect the desk with my torch and find a depressing suicide note:\n\n'We have no memory and no identity; our eyesights are declining; Some aliens are hunting us. We are sure of one thing: we weren't from this wretched place hours ago.'\n\n";
				
				story_txt += "'Maybe there is no afterlife, no god, no judgment after all. Maybe, when we die, we simply get thrown into another universe or another time, over and over again? Pretty sure we got here by mistake, so how about starting over? Well, farewell shitty world. Next!'";
							
			}

			// One display call serves both branches, so the dark text and the note both end as a
			// plain description with no choices.
			show_description ();

		break;
				
		default:
		// default description
		
			story_txt = "There is nothing worth checking out here.";
			// Any point id not named above gets this fallback text.
			show_description ();
		
		break;

		}
		
	}
	
	public override void mov_pressed( string id ) {

		Debug.Log (id);
		// The move buttons are hidden before the switch, so an id that matches no case still hides
		// them and moves nowhere.
		hide_mov ();

		switch (id) {
				
		// The only exit from this room leads back to the "loc_crewq_n" corridor.
		case "mov_door_w":
			// enter the west door

				map.move_to ("loc_crewq_n");

		break;	
				
		}

	}
	
	
	public override void choice_pressed( int id, string txt ) {
		
		// Matching is on the lowercased button text, so a label passed to show_story as "Apply the
		// facial mask" arrives here as "apply the facial mask".
		switch (txt.ToLower()) {
				

		case "apply the facial mask":
				
		story_txt = "I run some hot water to loosen my facial pores. Then, I squirt the mask out of a packet and pat it all over my face. Very soon, my face is covered in a tortoise green mask.";
		
		// Marked used before the rest of the text is built, so the bathroom afterwards shows used
		// packets and never offers the mask again.
		GV.plot["facial mask"] = "used";				
			
		// A following Duke flees: her npc value becomes "escape" and the followers counter drops
		// by one, the reverse of the += 1 done when someone joins.
		if (GV.npc["duke"] == "follow") {			
		
			story_txt += "\n\nUnfortunately, baby Duke was terrified by my eerie transformation. She leapt off my shoulders and bolted for the door.\n\n'Duke! Come back!' I cry out in futility while frantically scraping the mask off my face.\n\n";

			story_txt += "I lost poor Duke. I hope she'll be safe out there.";
				
			GV.npc["duke"] = "escape";
			GV.followers -= 1;
		}

		story_txt += "\n\nMinutes later, I rinse my mask away, and observe that some of my acnes are gone.";
		
		// A following Amira only adds a remark; no state changes for her.
		if (GV.npc["amira"] == "follow") {			
			story_txt += " Amira winks approvingly, 'You look nice.'";
		}

		story_txt += " I enjoy a +3 health boost.";

		// The boost is applied after the text is built, and its amount matches the +3 named in the
		// text.
		adjust_health( 3 );

		end_story();
						
		break;
		
		case "leave the facial mask":
		
		story_txt = "I don't have time for beauty regimen.";
		end_story();

		break;
			
		case "inspect james":
				
			// The "bodies shot" flag only switches the wording; this choice changes no state.
			if (GV.plot["bodies shot"] == "yes") {
						
				story_txt = "I examine James' dead body. His crossed hands are cupping a bottle of cyanide; His body bears numerous laser shot wounds inflicted by me; His expression is one of serenity, not agony." +
					"\n\nRest in peace, James.";
					
			} else {
				
				story_txt = "I examine James' dead body. His crossed hands are cupping a bottle of cyanide; His expression is one of serenity, not agony." +
					"\n\nRest in peace, James.";
			}

			end_story();
				
		break;
		
		case "inspect eunseo":
		
			// Three outcomes, in this order: already shot, alien already killed, or the alien
			// still alive, which triggers the fight below.
			if (GV.plot["bodies shot"] == "yes") {
									
				story_txt = "I examine Eunseo's dead body. Her rigid fingers are grasping a bottle of cyanide; her body is riddled with laser shot wounds inflicted by me; her stomach has a gaping hole - it was burrowed by a jellyfish alien, which now lies dead on the floor." +
				"\n\nRest in peace, Eunseo.";
				
				end_story();
					
			} else if (GV.plot["eunseo alien"] == "killed") {
				story_txt = "I examine Eunseo's dead body. Her rigid fingers are grasping a bottle of cyanide; her stomach has a gaping hole - it was burrowed by a jellyfish alien, which now lies dead on the floor." +
				"\n\nRest in peace, Eunseo.";
				end_story();
			} else {
				
				// The damage is passed to adjust_health as a negative amount. Without a following
				// Greg, or with weapon "none", it is -20; Greg with "shotgun" gives -10; Greg with
				// any other weapon gives -15. For example, a following Greg whose weapon value is
				// neither "none" nor "shotgun" gives -15.
				int damage = 0;
				string shooters = "I'm";

				if (GV.npc["greg"] != "follow" || GV.plot["greg weapon"] == "none") {

					damage = -20;
					
				} else {
					
					if (GV.plot["greg weapon"] == "shotgun") {
						damage = -10;
					} else {
						damage = -15;
					}
					
					shooters = "Greg and I are";

				}

				// When adjust_health returns true the story goes on and the alien is marked
				// killed, so later inspections take the second branch; when it returns false the
				// ending text is built and show_ending(-1) is called instead of end_story.
				if (adjust_health( damage )) {
					
					story_txt = "I examine Eunseo's dead body, and discover that her stomach has been ripped open, and a jellyfish alien is feeding on her womb."
					+ "\n\nI aim my laser pistol at it, but before I can pull the trigger, the alien springs forward and stabs my chest aggressively with its sharp tentacles."
					+ "\n\nFortunately, amidst the havoc, " + shooters + " still able to fire a few lethal shots at the alien to take it down. I suffer " + damage.ToString () + " health loss.";
					
					GV.plot["eunseo alien"] = "killed";
					end_story();
					AudioManager.play("laser");
				
				} else {
					
					// The new text is put in front of whatever ending_txt already holds, which
					// stays as its tail.
					ending_txt = "I examine Eunseo's dead body, and discover that her stomach has been ripped open, and a jellyfish alien is feeding on her womb."
					+ "\n\nI aim my laser pistol at it, but before I can pull the trigger, the alien springs forward and stabs my neck repeatedly with its sharp tentacles, rupturing my carotid artery." + ending_txt;
					
					show_ending (-1);
				
				}
			}
				
		break;
		
		case "inspect cecile":
				
			// Shooting the bodies while she is asleep sets her npc value to "dead", so this branch
			// gives the dead-body text.
			if (GV.plot["bodies shot"] == "yes") {
									
				story_txt = "I examine Cecile's dead body. Her soft fingers are clutching a bottle of sedative; her body is riddled with laser shot wounds inflicted by me;" +
				"\n\nRest in peace, Cecile.";
							
				end_story();
					
			} else {
				
				story_txt = "I detect respiratory movement on Cecile's chest - she's alive!\n\nI raise her upper body with a pillow and slap her forehead to wake her. Gradually, she opens her eyes, revealing bright yellow sclera with no iris and pupil - like the eyes of a blind eagle."
				+ "\n\n'Why am I still alive? Let me die...' Cecile whimpers while pushing and writhing vainly to fight her sedation.\n\nI explain to her that she wrongly ingested sedative instead of cyanide, and that her companions, James and Eunseo, are dead. After a self introduction and a brief rundown of " + pron("my") + " situation, I let her do the talking."
				+ "\n\n'We spoke to others on the spaceship. Unlike them, the three of us had no alternative memories. Worse, my head and eyes hurt really badly, and my eyesight was failing rapidly. With no memories and no eyesight, I cannot find a reason to go on, so the three of us decide to end our lives together. Being blind, I won't survive for long anyway. Suicide is much more desirable than being eaten alive!'";
				
				// Either vision knowledge flag set to "yes" switches her reply from other people's
				// memories to the player's own.
				if (GV.know["vision 1"] == "yes" || GV.know["vision 2"] == "yes") {
					story_txt += "\n\nI describe my so-called alternative memories to Cecile.\n\n'How can you be sure that what you remember are your real memories? Maybe everything here is real, but your strange memories are a result of... I don't know... some space-time distortion or corruption?' ";
				} else {
					story_txt += "\n\n'How can you be sure that what others remember are their real memories? Maybe everything here is real, but their so-called past memories are a result of... I don't know... some space-time distortions or corruption?' ";
				}
					
				story_txt += "\n\nCecile's rich imagination is on full throttle. She has a valid point, but theories need to be supported by evidences, so I promise to hold her hand and take her along to assist my fact-finding."
					+ "\n\nThe hour-long sedation has helped Cecile to come to her senses, so she accepts my invitation and promises not to kill herself again.";
				
				// She joins: npc value "follow" plus one follower, which also removes Inspect
				// Cecile from the bed choices.
				GV.npc["cecile"] = "follow";
				GV.followers += 1;
				
				end_story();
							
			}

		break;
		
		case "shoot the bodies":
				
			// A second press after the bodies are shot only refuses, with no state change.
			if (GV.plot["bodies shot"] == "yes") {
						
				story_txt = "I've already shot the bodies and exterminated the alien once hidden in Eunseo. There is no need to desecrate the corpses further.";
				end_story();
							
			} else {

				// Set before the branches, so any later press takes the refusal branch above and
				// Eunseo's inspection takes its shot-body text.
				GV.plot["bodies shot"] = "yes";
				
				// If the alien was already killed during an inspection there is nothing left to
				// crawl out; otherwise it is killed here, so after shooting the alien never
				// attacks.
				if (GV.plot["eunseo alien"] == "killed") {
						
					story_txt = "From a distance, I pull out my laser pistol and fire rounds after rounds at the bodies.";
							
					if (GV.npc["amira"] == "follow") {
						story_txt += "\n\nAmira covers up her face and screams, 'Enough! They're already dead!'\n\nI lower my laser pistol, not wanting to upset Amira further.";
					}
					
				} else {
					
					story_txt = "From a distance, I pull out my laser pistol and fire rounds after rounds at the bodies. A jellyfish alien crawls out of the stomach of Eunseo's corpse and tries to escape. I quickly unleash a few lethal shots to swiftly exterminate it.";
					GV.plot["eunseo alien"] = "killed";
					
				}

				AudioManager.play("laser");
				
				// An unwoken Cecile dies in the volley: her value becomes "dead" and the dead
				// counter rises by one. A following Cecile is untouched.
				if (GV.npc["cecile"] != "follow") {
					GV.npc["cecile"] = "dead";
					GV.dead += 1;
				}
							
			}

			end_story();

		break;

		}
		
	}
	
	
}


public class LocQuarterNW : Location {
	
	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;
	
	public LocQuarterNW () : base() {

	}

    public override void Start()
    {
		base.Start ();

    }
	
	public override void renew_state () {
		
			// This room needs no torch; the scene is the same whatever the item state.
			scene_txt = pron ("I") + " enter Crew Room 01. The room is designed to be shared by ten crew memebers. Double decker beds are lined up against one side of the room; facing the beds are basic desks set against the opposite wall; shared wardrobes provide storage spaces for the crew's clothes and belongings, and their positions between the beds offer limited privacy. The TV/gaming corner and the bathroom are located at the north. The overall decor is bare but functional.";

		show_scene ();

	}
	
	public override void poi_pressed (string id) {
		
		switch(id) {

		case "poi_restroom": 
			// explore
			
				story_txt = "I inspect the bathroom and find toothpaste, tooth brush and some condoms.";

			// The pants are offered only while item "long pants" still holds its starting value
			// "crewq"; taking them sets "taken", which hides the offer from then on.
			if (GV.item["long pants"] == "crewq") {
				
				story_txt += " There is a pair of very long pants hung over a towel hook. Someone from this room must be REALLY tall.";
				show_story("Take the pants", "Leave the pants");
				
			} else {

				show_description ();
				
			}
				
		break;
			
		case "poi_bed":
			// explore

				story_txt = "I inspect the double decker beds and find a bottle of abortion medicine. Someone must have gotten pregnant accidentally.";
				show_description ();

		break;

		case "poi_desk":
			// explore
				
				story_txt = "I find a personal tablet device in one of the drawers. It belongs to a crew member called Olivia. She keeps a diary of some sort, and this is the last entry:" +
					"\n\n'Caught Klara sneaking off to the Engineering today. Again, Leonid is too busy to know better. What does Klara see in Srikanth? His youth? Doesn't the 15 years age difference bother her? What disgusts me the most is how she cleverly covers her trails with her ultra annoying 'My Leonie~~' in front of poor Leonid - and he actually buys it! Haiz... Leonid is simply too nice to that ugly whore.'";
				
				// The reactions of Leonid and Srikanth are nested inside the check on Klara, so
				// they appear only when she is also following.
				if (GV.npc["klara"] == "follow") {
					story_txt += "\n\nKlara is visibly shocked. 'I NEVER! I would never stray from my husband for another man!'";
					
					if (GV.npc["leonid"] == "follow")
						story_txt += " Leonid hugs Klara assuringly, 'I know... I know...'";

					if (GV.npc["srikanth"] == "follow") {
						story_txt += " Srikanth shakes his head vigorously. His eyes balls are on the verge of popping out.";
					}

					// This bridge line is added only when reactions have broken into the diary
					// text.
					story_txt += "\n\nThe diary entry continue:";
				}

				// This part of the entry is added in every case, after any reactions.
				story_txt += "\n\n'Anyway I shouldn't stick my nose in others' affair when I've my own mess to deal with. I've decided not tell Miller about our baby. I'm just going to abort it quietly. It's against the company's rule to get pregnant during a space mission, and there is nothing Miller can do about it. I'll find a suitable occasion to tell him when we're back on Earth again.'";

				show_description ();

		break;
				
		default:
		// default description
		
			story_txt = "There is nothing worth checking out here.";
			show_description ();
		
		break;

		}
		
	}
	
	public override void mov_pressed( string id ) {

		Debug.Log (id);
		hide_mov ();

		switch (id) {
				
		// The only exit leads to the "loc_crewq_n" corridor.
		case "mov_door_e":
			// enter the east door

				map.move_to ("loc_crewq_n");
					
		break;	
				
		}

	}
	
	
	public override void choice_pressed( int id, string txt ) {
		
		// Both pants choices arrive here lowercased; only taking them changes state.
		switch (txt.ToLower()) {
				
		case "take the pants":
		
				story_txt = "I take the pair of long pants, fold it up and tuck it under my left armpit.";
		
				GV.item["long pants"] = "taken";
				end_story();

		break;
		
		case "leave the pants":
		
				story_txt = "My pants are fine despite the tear on the thigh area.";
				end_story();
		
		break;

		}
		
	}
}

public class LocQuarterSE : Location {
	
	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	
	public LocQuarterSE () : base() {

	}

    public override void Start()
    {
		base.Start ();

    }
	
	public override void renew_state () {

		// Same torch gate as the other dark room; here the corner and bathroom lie to the south.
		if (GV.item ["torch"] == "taken") {
			scene_txt = pron ("I") + " enter Crew Room 04. It's pitch black, so I take out my torch and shine it around the room.\n\n"
				+ 
					"The room is designed to be shared by ten crew memebers. Double decker beds are lined up against one side of the room; facing the beds are basic desks set against the opposite wall; shared wardrobes provide storage spaces for the crew's clothes and belongings, and their positions between the beds offer limited privacy. The TV/gaming corner and the bathroom are located at the south. The overall decor is bare but functional.";
		} else {
			scene_txt = pron ("I") + " enter Crew Room 04. It's pitch black, probably due to a loss of power. I can barely see anything.";
		}

		show_scene ();

	}
	
	public override void poi_pressed (string id) {

		
		switch(id) {

		case "poi_restroom": 
			// explore
				
			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to check out the bathroom.";
							
			} else {
				
				story_txt = "Using the torch, I inspect the bathroom and find toothpaste, tooth brush and a can of shaving foam. Nothing is of interest to me.";
				
			}

			// Shared display for the dark and lit texts, so the bathroom never offers choices.
			show_description ();

		break;
			
		case "poi_bed":
			// explore

			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to check out the beds.";
							
			} else {
				
				// A following Victor changes who peels off the photos; the diary text added after
				// it is the same in both cases.
				if(GV.npc["victor"] == "follow") {

					story_txt = "On the wall behind one of the beds are many photos of Victor taken with some chimps.\n\n'I don't remember any of these... but aren't these chimps lovely?' coos Victor, who proceeds to peel off the photos for a closer look. There are some codes written behind the photos: DUK-2, DUK-4, DUK-5, etc.";
					
				} else {
					
					story_txt = "On the wall behind one of the beds are many photos of someone taken with some chimps. I peel off the photos to take a closer look. There are some codes written behind the photos: DUK-2, DUK-4, DUK-5, etc.";
				}
					
				story_txt += "\n\nOn the bed is a digital diary. It belongs to Victor. The last entry of the diary goes like this:\n\n'No matter how many times I've done it, I still can't get used to it. I always tried to make their last day a happy day - I gave them all the fruits they liked; I played hide and seek with them in the hydroponic hall; I piggybacked them and ran up and down the spaceship.'"
				+ "\n\n'But, somehow, they always knew. They knew that I did everything for a reason. Before I gave them the shot, they always stared peacefully at me, as if telling me that they were grateful for what I did, and they wanted to see me again on the other side. Well, I hope you won't, buds, because I might be going to hell for sacrificing you all for our selfish gain.'";
			}

			show_description ();

		break;

		case "poi_desk":
			// explore
				
			if (GV.item["torch"] != "taken") {
		
				story_txt = "The room is simply too dark for me to check out the desk.";
							
			} else {
				

				story_txt = "Using the torch, I find a personal tablet device in one of the drawers. It has a diary by someone called Ittiporn. The last entry of the diary goes like this:\n\n'Does Hao have to get into a spat with Hiroshi every time they sit at the same eating table? Has Hao no respect for his superior?'\n\n'Hiroshi did have a point. Einstein's theory - nothing travels faster than the speed of light, and simultaneity is relative - applies only to the physical world. Isn't there so much more to our existence than our physical presence?'\n\n'As twins, Thong and I always know what the other is thinking about at the same time. Even though we are hundreds of light years apart now, I can still feel his joy and sorrow. His feelings and thoughts don't hsve to travel hundreds of light years to reach me.'\n\n'I'm quite sure that there exists a special realm beyond the physical world, where our latent powers, like telepathy, prevail in a way that defies even the latest theories of science. But, how can we prove something scientifically, if the laws or theories of science don't apply there?'";				
				
				// Hao's remark is appended only when he is following, after the full diary text.
				if (GV.npc["hao"] == "follow") {					
					story_txt += "'I seem to get into fights with people wherever I go...' Hao looks down, feeling embarassed with himself.'";				
				}

			}

			show_description ();

		break;
				
		default:
		// default description
		
			story_txt = "There is nothing worth checking out here.";
			show_description ();
		
		break;

		}
		
	}
	
	public override void mov_pressed( string id ) {

		Debug.Log (id);
		hide_mov ();

		switch (id) {
				
		// The only exit leads to the "loc_crewq_s" corridor.
		case "mov_door_w":
			// enter the west door

				map.move_to ("loc_crewq_s");
					
		break;	
				
		}

	}
	
	
	/// <summary>
	/// Left empty: no point in this room calls show_story, so it never offers choices.
	/// </summary>
	public override void choice_pressed( int id, string txt ) {


	}
}

public class LocQuarterSW : Location {
	
	static Dictionary<string, int> books;
	static Dictionary<string, int> tools;
	static Dictionary<string, int> foods;
	
	public LocQuarterSW () : base() {

	}

    public override void Start()
    {
		base.Start ();

    }
	
	public override void renew_state () {
			
			// No torch check; this room is always described as lit.
			scene_txt = pron ("I") + " enter Crew Room 03. The room is designed to be shared by ten crew memebers. Double decker beds are lined up against one side of the room; facing the beds are basic desks set against the opposite wall; shared wardrobes provide storage spaces for the crew's clothes and belongings, and their positions between the beds offer limited privacy. The TV/gaming corner and the bathroom are located at the south. The overall decor is bare but functional.";

		show_scene ();

	}
	
	public override void poi_pressed (string id) {
		
		
		switch(id) {

		case "poi_restroom": 
			// explore
				
			story_txt = "I inspect the bathroom and find toothpaste, tooth brush and jars of facial lotion.";
			// The lotion is offered every time; the once-only rule is enforced in choice_pressed
			// through plot "facial lotion".
			show_story("Apply the facial lotion", "Leave the facial lotion");
				
		break;
			
		case "poi_bed":
			// explore
				
				
			if (GV.npc ["klara"] == "follow") {
				story_txt = "I found Klara on this bed.";
				show_description();
			} else {
			
				story_txt = pron ("I") + " find a ravishing brunette huddling on the lower deck of one of the beds. As soon as she discovers " + pron ("me") + ", she pulls up her blanket and shouts, 'Don't come ANY closer! Where's my Leonie? Did you see him?!' " + pron ("I") + " keep a distance from her while trying to engage her in a conversation, but she refuses to listen. 'Find my Leonie for me, please!'";
				
				// npc "leonid" starts as "hydro", so at first she is only described; the value
				// "dead" brings choices, and "follow" brings the reunion.
				if (GV.npc ["leonid"] == "hydro") {
					
					story_txt += "\n\nI don't know where 'Leonie' is, so I decide not to agitate her.";
					show_description ();
					
				} else if (GV.npc ["leonid"] == "dead") {
					
					// The locket button is added only after the locket has been taken.
					if (GV.item ["locket"] == "taken") {
						show_story ("Show her the locket", "Tell her about Leonid's death", "Leave her");
					} else {
						show_story ("Tell her about Leonid's death", "Leave her");
					}
					
				} else if (GV.npc ["leonid"] == "follow") {
					
					// Assigned anew rather than appended, so the reunion text replaces the
					// frightened-woman text built above.
					story_txt = "'Klara!' Leonid makes a dash for the ravishing brunette huddling on the lower deck of a bed. 'Leonie!' Klara screams. They hug, clearly ecstatic about their reunion.\n\nLeonid takes out some fruits and shares them with everyone. I gain +5 health from eating two yummy avocados.\n\n'Leonid and I both woke up on this spaceship a few hours ago. We had been together the whole time until we came face to face with those grotesque aliens. For my safety, Leonid told me to hide here while he went out to look for food.' Klara begins to speak.\n\n'So your name badge has fallen off your uniform? I am... was... a brain surgeon in Samara, Russia. My Leonie worked in the ministry of foreign affairs next to my hospital. We just got married.'\n\n'Klara, we've been married for four years!' Leonid deadpans.\n\nKlara is stunned. She turns to me, 'Do you think we might have been kidnapped and cryonically frozen for some government experiments? How long have we been sleeping? Decades? Centuries? Our memories must have been damanged by the long sleep... But why us?'\n\n'My Leonie is back and I don't want to go anywhere without him. Oh, take this. I found it by the pool.'\n\nKlara hands me a 'Room 10' card key. She has decided to join " + pron ("me") + ".";
				
					// Eating the fruit gives +5 health, as the text says.
					adjust_health( 5 );

					// Klara joins and hands over room card 10; the followers counter rises to
					// match.
					GV.npc ["klara"] = "follow";
					GV.item ["room card 10"] = "taken";

					AudioManager.play ("ruffle");
					GV.followers += 1;

					show_description ();

				}
			}

		break;

		case "poi_desk":
		// explore
				
				story_txt = "I inspect the desk and find some digital diaries and a Christian cross necklace.";
				// Neither cross choice changes any state.
				show_story("Take the cross", "Leave the cross");
				
		break;
				
		default:
		// default description
		
			story_txt = "There is nothing worth checking out here";
			show_description ();
		
		break;

		}
		
	}
	
	public override void mov_pressed( string id ) {

		Debug.Log (id);
		hide_mov ();

		switch (id) {
				
		case "mov_door_e":
			// enter the east door

				map.move_to ("loc_crewq_s");
					
		break;	
				
		}

	}

	
	
	public override void choice_pressed( int id, string txt ) {
		
		// Lowercased text dispatch, as in the other rooms: for example "Show her the locket"
		// arrives as "show her the locket".
		switch (txt.ToLower()) {			
				
		case "show her the locket":
				
				story_txt = "I take out the locket I found on Leonid and dangle it in front of her. 'Klara, right? I find this on Leonid's body. He was already killed in the hydroponic hall. I'm very sorry...'"
					+ "\n\nKlara is inconsolable. She cries for a whole hour while " + pron("i") + " sit and wait quietly. When she finally calms down, she describes her encounter so far to " + pron ("me") + ".\n\n'Leonid and I both woke up on this spaceship a few hours ago. We had been together the whole time until we came face to face with those grotesque aliens. For my safety, Leonid told me to hide here while he went out to look for food. Before he left, he said that he was worried about our son. I became worried that Leonid might be losing his mind, because we didn't have a son! But, It wasn't the right time to question his sanity...'\n\n'So your name badge has fallen off your uniform? I was a brain surgeon in Samara, Russia. Leonid worked in the ministry of foreign affairs next to my hospital. We just got married.'\n\n'Do you think we might have been kidnapped and cryonically frozen for some government experiments? How long have we been sleeping? Decades? Centuries? Our memories must have been damanged by the long sleep... But why us?'"
					+ "\n\n'I've lost Leonid. I've lost everything. Do you mind if I follow you? Oh, take this. I found it by the pool.'\n\nKlara hands me a 'Room 10' card key. She has decided to join " + pron ("me") + ".";
				// Same joining steps as the reunion: follower status, room card 10 and followers
				// += 1.
				GV.npc ["klara"] = "follow";
				GV.item ["room card 10"] = "taken";
				
				AudioManager.play ("ruffle");
				GV.followers += 1;
				end_story ();
								
		break;
		
		case "tell her about leonid's death":
				
				// No state changes, so a later visit to the bed offers the same choices again.
				story_txt = "The woman froze. 'You're LYING! Leonid will come back to me! You GET OUT! GET OUT!' She becomes very emotional. I shall leave her alone.";
				end_story ();

		break;
		
		case "leave her":
				
				// Also leaves her state unchanged, so she can be approached again.
				story_txt = "I can't bring her Leonid. I should just leave her alone.";
				end_story ();

				break;
		
		case "apply the facial lotion":
					
			// The starting value is "no"; only the first application gives the boost, and any
			// later choice gets the refusal text.
			if (GV.plot["facial lotion"] == "used") {
					
				story_txt = "I've had my share of beauty regimen. It's time to focus on the mysteries at hand.";
						
			} else {
						
				story_txt = "I gently rub the miracle cream all over my face and neck. The microbeads exfoliate the dead skin, and the combined toner and moisturizer formula calms and hydrates my skin, rendering it supple, refreshed and silky smooth.";
									
				if (GV.npc["klara"] == "follow") {							
					story_txt += "\n\nKlara caresses my face approvingly, 'Your skin looks invigorated now.'";
				}

				story_txt += "\n\nI enjoy a +8 health boost from the relaxing beauty treatment.";
				
				// Marked used together with the health gain, so the +8 can be taken only once.
				GV.plot["facial lotion"] = "used";
				adjust_health( 8 );

			}
						
			end_story();
					
		break;
				
		case "leave the facial lotion":
				
			story_txt = "Now is simply not the time for vanity.";
			end_story();
				
		break;

		case "take the cross":
					
				// Despite the label, the outcome matches leaving it: the cross is not taken and no
				// item value is set.
				story_txt = "But, they are aliens, not Satan.\n\nI ponder a little, and leave the cross where I found it.";
						
				end_story();
				break;
				
		case "leave the cross":
				
				story_txt = "They are aliens, not Satan.\n\nI ponder a little, and leave the cross where I found it.";
				
				end_story();
						
		break;


		}
		
	}
}

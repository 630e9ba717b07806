/*
 * Runs the conversation with the man in the commander chair and picks which of fourteen endings
 * closes the game. poi_pressed opens the talk at stage 0 and builds the first menu. Every later
 * button press arrives in choice_pressed, which writes the reply for the current stage and may
 * advance stage. A second chain of stage checks at its end then appends the next question and
 * builds that stage's menu through add_choice and show_choices. Topics raised are kept in told as
 * 0/1 flags and summed into miraj_count, id_count and rift_count when a stage closes; these
 * counts, with the good_ship and kind_man snapshots from renew_state, choose the stage 7 text and
 * the grand_ending case.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A Location whose only point of interest with its own handling is poi_command and whose only exit
/// leads south. All conversation state lives in the instance fields below and is set up in Start.
/// </summary>
public class LocCommandN : Location {
	/// <summary>
	/// Scores for three lines of reasoning, filled at stage ends from told flags. miraj_count
	/// reaches at most 4 (unknown world, rift passage, then magnetar and precision error at Turn
	/// silent). id_count reaches at most 5 (two self-introduction reveals plus three late
	/// revelations). rift_count reaches at most 5 (four shared stories plus the Hyper Rift theory).
	/// </summary>
	int miraj_count, id_count, rift_count;
	/// <summary>
	/// Per-conversation flags keyed by topic: 1 once the topic has been raised in this talk, 0
	/// otherwise. GV.know decides which options appear; told records which were actually chosen. A
	/// reveal sets 1 rather than adding, so picking it twice from a re-shown menu still counts
	/// once.
	/// </summary>
	Dictionary<string, int> told;
	/// <summary>
	/// Current step of the conversation, 0 to 8. choice_pressed dispatches on it twice: once to
	/// answer the pressed choice, and once to build the menu of the stage it moved to.
	/// </summary>
	int stage;
	/// <summary>
	/// Menu buffer shared by every stage. add_choice writes at ch_count and increments it, so each
	/// menu build resets ch_count to 0 first and adds no more than five labels, the array's length.
	/// </summary>
	string[] ch; int ch_count;
	/// <summary>
	/// Snapshots taken in renew_state from global plot values and follower counts. Stage 8 reads
	/// these stored values and does not recompute them.
	/// </summary>
	bool good_ship, kind_man;
	static Dictionary<string, int> ep, eq;

	// Use this for initialization
	public override void Start () {
		// The base Location setup runs before this class's own fields are initialised.
		base.Start ();

		// Every key that choice_pressed later reads or sums is created here with 0. Indexing a
		// Dictionary with a missing key throws KeyNotFoundException, so a topic never raised must
		// still exist as 0 for sums such as rift_count's.
		told = new Dictionary<string, int> ();
		told ["commander log"] = 0;
		told ["magnetar"] = 0;
		told ["miraj lost"] = 0;
		told ["jump warning"] = 0;
		told ["im commander"] = 0;
		told ["vision 1"] = 0;
		told ["vision 2"] = 0;
		told ["alien talk"] = 0;
		told ["brain"] = 0;
		told ["endosymbio intro"] = 0;

		// These four story topics feed rift_count, and the theory flag is checked with it in
		// stages 7 and 8.
		told ["hyper rift"] = 0;
		told ["swapped rooms"] = 0;
		told ["spirit sighting"] = 0;
		told ["blueprint"] = 0;
		told ["premonition"] = 0;

		// Counters and stage start at zero. poi_pressed later resets only stage and the menu, so
		// these keep whatever earlier choices added to them.
		miraj_count = 0;
		id_count = 0;
		rift_count = 0;
		// Five slots match the largest menus built, such as stage 1 with all five answers or stage
		// 3 with four stories plus End story sharing.
		ch = new string[5]; ch_count = 0;
		stage = 0;
	}

	public override void renew_state () {
		// The scene text is rebuilt on every renew_state call, before show_scene displays it.
		scene_txt = pron ("I'm") + " at the cockpit section of the command center. Here is where the commander issue orders and coordinate the flight crew in the command room and the navigation room." +
			"\n\nA man is sitting at the commander chair, with his back facing us.";

		// good_ship is true only when the DMS optimisation plot value is "right" and redirect
		// power is anything but "4". For example, "right" with "2" gives true and "right" with "4"
		// gives false. Stage 8 uses it to split the rift endings and to choose between blind jumps
		// and the homecoming.
		good_ship = GV.plot ["dms optimization"] == "right" && GV.plot ["redirect power"] != "4";
		// kind_man needs at least seven followers and more followers than dead. 8 followers with 3
		// dead gives true; 7 followers with 7 dead gives false, because the second test is strict.
		kind_man = GV.followers >= 7 && GV.followers > GV.dead;

		show_scene ();
	}

	/// <summary>
	/// Handles a tap on a point of interest. Only poi_command starts the conversation; any other id
	/// shows a generic line through show_description.
	/// </summary>
	public override void poi_pressed (string id) {
		switch (id) {
		case "poi_command":
			story_txt = "As " + pron ("i") + " approach the commander chair, it swivels around to reveal a man donning a similar uniform as mine. His name badge reads 'Hiroshi'.";

			// The hatch plot value chooses between two openings. With "unlocked2" Hiroshi holds us
			// at gunpoint; otherwise his shotgun is knocked away first. The same value later
			// forces the stage 7 and 8 branches in which the DMS is destroyed.
			if (GV.plot ["command hatch"] == "unlocked2") {
				story_txt += " Hiroshi's holding a plasma shotgun. As he sees me, he promptly points the shotgun at me." +
					"\n\n'Who are you? Drop your weapons and don't come any closer!' Seeing the nervous trembling of his body and the sweats on his forehead, I accede to his demand in order not to agitate him." +
					"\n\n'Please don't shoot. We are friendly.'";
			} else {
				story_txt += " Hiroshi appears startled by my presence. 'Who are you?' He's holding a plasma shotgun." +
					" Before he can raise the shotgun at me, I blast it away with my laser pistol. 'Please! We come in peace!' Seeing the nervous trembling of his body and the sweats on his forehead, I toss my laser pistol onto the floor." +
					"\n\n'Here you go. We are friendly.'";
			}

			// Greg's line appears only when he is following and his weapon plot value is not
			// "none".
			if (GV.npc ["greg"] == "follow" && GV.plot ["greg weapon"] != "none") {
				story_txt += " I turn around and signal Greg to drop his weapon too.";
			}

			story_txt += "'Who... who are you?' Hiroshi stutters." +
				"\n\n'I believe that you, like us, are struggling with lost memories and identity crises. We're all trying put the pieces together, so a few heads are better than one.' I assure him.";

			// Puts the conversation back at stage 0 with an empty menu buffer, ready for the
			// add_choice calls below.
			stage = 0;
			ch_count = 0;
			// The self-introduction options depend on GV.know, meaning what the player learned
			// elsewhere. Choosing one in stage 0 then sets the matching told flag.
			if (GV.know ["vision 1"] == "yes") {
				add_choice ("Reveal vision about piloting a plane");
			}
			if (GV.know ["im commander"] == "yes") {
				add_choice ("Reveal my identity as the commander");
			}
			
			// With at least one reveal available, End self introduction is added last and the menu
			// is shuffled. show_choices never moves the last label, so the end option stays at the
			// bottom. With no reveals, the single fallback is shown unshuffled.
			if (ch_count > 0) {
				add_choice ("End self introduction");
				show_choices (true);
			} else {
				add_choice ("I lost my memories");
				show_choices (false);
			}
			break;
		default:
			story_txt = "There is nothing worth checking out here.";
			show_description ();
			break;
		}
	}

	/// <summary>
	/// Hides the movement buttons before acting. Only mov_s leads anywhere, to loc_command_s
	/// without the flag move_to takes; any other id only hides them.
	/// </summary>
	public override void mov_pressed (string id){
		Debug.Log (id);
		hide_mov ();
		switch (id) {
		case "mov_s":
			map.move_to ("loc_command_s", false);
			break;
		}
	}

	/// <summary>
	/// Advances the conversation by one button press. The first if-chain answers txt for the
	/// current stage and may change stage. Branches that keep the same menu call
	/// show_choices(false) and return early where the closing chain has a block for that stage. The
	/// closing chain appends the follow-up line and builds the menu for the stage just reached.
	/// Matching is by exact text, so each label tested here must equal the one given to add_choice.
	/// </summary>
	public override void choice_pressed (int id, string txt) {
		// Cleared so each press shows only this turn's reply plus whatever the menu-building
		// blocks append.
		story_txt = string.Empty;
		if (stage == 0) {
			// Hiroshi's own account is shared by both ways of closing stage 0 and follows the
			// player's last line.
			string other = "\n\n'I appeared in this room hours ago. I was just standing here, looking out the window, at the stars in the dark void.' Hiroshi gazes out of the window that spans the entire northern wall." +
				"\n\n'I explored the spaceship and met a lady called Mia, who was hiding in the meeting room. She told me about an armory, so we ran there. We met Miller. I taught them both to use the pistols. Mia and I were later attacked by a swarm of aliens at an elevator lobby. She didn't survive the attack. I ran as quickly as I could back to this command center, where I've been hiding since.'" +
				"\n\n'I was the chief executive of a defense contractor company in the United States. I was in a shareholder meeting when a power outage suddenly struck. That's the last thing I remember.'";

			// Both reveals stay in stage 0: they set their told flag and re-show the buffer
			// unshuffled, so the player can make the other reveal or end. No return is needed,
			// because the closing chain has no stage 0 block.
			if (txt == "Reveal vision about piloting a plane") {
				story_txt = "'I can remember much less than the rest of you. I had a momentary vision of sitting in a cockpit and flying a plane. The weather was stormy, with thundery flashes all around me. Suddenly, the plane hit a turbulence and flipped.'" +
					"\n\n'That might or might not be the last event I encountered before waking up here.'" +
					"\n\n'I woke up in a reparation pod when it aborted its reparation. I was obviously injured, but everything that happened between these two events has been a blank to me.' I show Hiroshi the scabs on my thighs.";

				told ["vision 1"] = 1;
				// Re-uses the buffer exactly as poi_pressed built it, so the option just chosen is
				// still listed.
				show_choices (false);
			} else if (txt == "Reveal my identity as the commander") {
				story_txt = "'He... he was the commander of Mi'raj.' Diego interrupts." +
					"\n\n'And you were our deputy commander, Hiroshi. But Mi'raj has changed - it's no longer an Iridium mining ship. Things are different here.' He adds.";

				told ["im commander"] = 1;
				show_choices (false);
			} else if (txt == "I lost my memories") {
				story_txt = "'Until now, nothing that came back to me makes any sense, so I would rather not talk about them and confuse everybody. What about you?' I turn the table." + other;
				stage = 1;
			} else if (txt == "End self introduction") {
				story_txt = "'That's all I can say about myself. What about you?' I turn the table." + other;
				// Reveals are counted only when the introduction ends. With both made, id_count
				// rises by 2; with one, by 1.
				id_count += told ["vision 1"] + told ["im commander"];
				stage = 1;
			}
		} else if (stage == 1) {
			// Only the correct answer sets miraj lost and adds 1 to miraj_count, and it is listed
			// only when GV.know marks the ship as lost. Every other answer still moves to stage 2,
			// with Hiroshi supplying the fact himself.
			if (txt == "Lost in an unknown world") {
				story_txt =
					"'One of the galactic holograms in the navigation room south of here is unable to establish the current location of the spaceship. Either the mapping system has malfunctioned, or the spaceship is lost. I believe that the chances of the latter are higher.' I explain." +
					"\n\n'Yes. I saw all the 'unknown' annotations on that hologram too. It's very alarming...' Hiroshi nods in agreement.";

				told ["miraj lost"] = 1;
				miraj_count++;
				stage = 2;
			} else {
				if (txt == "I'm not sure") {
					story_txt = "'The spaceship is lost? How did it get lost?' I scratch my head." +
						"\n\n'One of the galactic holograms in the navigation room south of here is unable to establish the current location of the spaceship. Either the mapping system has malfunctioned or the spaceship is lost. I believe that the chances of the latter are higher.' explains Hiroshi somewhat impatiently.";
				} else {
					story_txt = "'Are... you sure about that?' Hiroshi is puzzled by my answer." +
						"\n\n'I spent some time exploring the navigation room south of here. One of the galactic holograms is unable to establish the current location of the spaceship. I would imagine Mi'raj is somewhat lost in an uncharted part of the universe... maybe another galaxy, outside the Milky Way?' Hiroshi hazards a guess.";
				}
				stage = 2;
			}
		} else if (stage == 2) {
			// Same pattern as stage 1: the rift passage answer sets commander log and adds 1 to
			// miraj_count. Every answer moves to stage 3.
			if (txt == "Due to retreating into rifting passage") {
				story_txt =
					"'I've explored the communication console south east of here. The last thing that Mi'raj did was retreating urgently into a rifting passage. The passage was created to allow the spaceship to traverse a very huge distance in a short time. I believe that something unusual might have happened to Mi'raj in the retreat.' I deduce." +
					"\n\n'Even though I've lost my memories, I don't believe that this is technically possible. You're talking like a science fiction storyteller.' Hiroshi tries to dismiss the possibility." +
					"\n\n'What if this is not our world, or timeline?' I counter, while walking to the communication console to playback the commander's log again." +
					"\n\n'Another thing is that... now that I've heard you speak, I believe that the person who ordered the retreat was you...' I put it gently.";

				told ["commander log"] = 1;
				miraj_count++;
				stage = 3;
			} else {
				if (txt == "I'm not sure") {
					story_txt =
						"'Well, I've explored the communication console south east of here. The last thing that Mi'raj did was retreating urgently into a rifting passage. Mi'raj might have encountered an accident, or anomaly, in the retreat.' Hiroshi walks over to the communication console to playback the commander's log." +
						"\n\n'That's... your voice, isn't it? Do you remember ordering the retreat?' I probe gently.";

					stage = 3;

				} else {
					story_txt =
						"'Your answer contradicts what I heard over here.' Hiroshi walks over to the communication console to playback the commander's log." +
						"\n\n 'The last thing that Mi'raj did was retreating urgently into a rifting passage. Mi'raj might have encountered an accident, or anomaly, in the retreat.'" +
						"\n\n'That's... your voice, isn't it? Do you remember ordering the retreat?' I probe gently.";

					stage = 3;
				}
				// The two non-scoring answers share Hiroshi's reaction to hearing his own log; the
				// scoring answer has its own version of the scene above.
				story_txt += "\n\n'That's indeed my voice, but I neither ordered the retreat nor caused the loss of lives on this spaceship.'" +
					"\n\n'So sad for me, because I'm faced with the irony that even if we ever made it back to Earth, I might be found culpable of manslaughter or some life endangerment crimes that I've never committed.'" +
					"\n\n'That's like going from one prison to another. Suddenly, the prospect of returning to Earth isn't so attractive to me anymore.' Hiroshi's tone becomes hostile." +
					"\n\n'You're thinking way too far ahead, Hiroshi. A commander doesn't make his decisions lightly. I'm sure there are grounds for exoneration. Beside, even if we ever made it back to the Milky Way, it might take us another few years or even decades to travel back to Earth!' I try my best to assuage Hiroshi's negativity.";
			}
		} else if (stage == 3) {
			// Each story sets its told flag, re-shows the same menu and returns. Without the
			// return, the closing stage 3 block would append the chair-kick line again and rebuild
			// the menu.
			if (txt == "Let Diego share his story") {
				story_txt = "'The Mi'raj I was in was a mining ship. Our cargohold had crates and crates of Iridium ore, not cryonic pods with aliens and primates.'" +
					"\n\n'Are there any other differences besides the cargo?' questions Hiroshi." +
					"\n\n'Yes. The screening room and the meeting room have swapped places. The water of the fountain in the mess hall spirals in an opposite direction. The commander mentioned a biology lab to me - we didn't have that either.'" +
					"\n\n'Most of the crew members here are the same, with minor differences. For one, you wore contact lens. Here, you wear glasses.";
				// The extra remark depends on Klara following at the moment the story is told.
				if (GV.npc ["klara"] == "follow") {
					story_txt += " Klara spoke with a Russian accent, but here, she has a hint of UK accent.";
				}
				story_txt += "'" +
				"\n\nHiroshi appears disturbed.";
				told ["swapped rooms"] = 1;
				show_choices (false);
				return;
			} else if (txt == "Let Shiri share her story") {
				story_txt =
					"'I was a spirit medium, I can see spirits sometimes. Now, I see Samuel's spirit hovering above his body. The spirit appears confused... a little panic, even.' Shiri wraps her dainty arms around Samuel's massive waist. She appears to be rather protective of him." +
					"\n\n'Do you mean we've a ghost among us? Are spirits the same as ghosts?' Hiroshi frowns." +
					"\n\n'A person's spirit only leaves his body when he dies. Samuel is alive, so his spirit must have been pulled out of his body by accident. I suspect that this unusual phenomenon is linked to the rifting accident of the spaceship.' Shiri dodges Hiroshi's question." +
					"\n\n'Maybe Samuel is just in a state of... traumatic withdrawal? What do you think, commander?' Hiroshi smirks scornfully.";
					
				told ["spirit sighting"] = 1;
				show_choices (false);
				return;
			} else if (txt == "Let Martha share her story") {
				story_txt =
					"'As I mentioned to the hungry commander, I was a TV producer. My colleague Emir has built a spaceship similar to Mi'raj in a sound stage for his TV series. They are not exactly the same, but very close.'" +
					"\n\n'So you suspect that we're in a reality show, watched by millions of faceless audiences?' questions Hiroshi." +
					"\n\n'No. I think this is too elaborate to be just a sick prank. This spaceship is real.' Martha rejects the notion of a prank. 'I've known Emir for 20 years. He's really smart, but a down to earth family man, not someone you would associate with some top secret government spaceship project. The similarity between his spaceship design and Mi'raj is an incredibly intriguing coincidence.'" +
					"\n\nHiroshi listens attentively.";
				told ["blueprint"] = 1;
				show_choices (false);
				return;
			} else if (txt == "Let Kwame share his story") {
				story_txt = "'Mi'raj came into my dream a long time ago. As I told the commander, I walked the same hallways, opened the same hatches, entered the same rooms and looked at the same holographic paintings.'" +
					"\n\n'Are you sure you were not dreaming about something you saw in a video game or a movie? Did you see any of us?' questions Hiroshi." +
					"\n\n'It's not possible. I don't play video games. I'm a fan of real science, not fiction. I don't remember the faces in my dream well, but I somehow knew that I was part of the crew of the spaceship, and in charge of the cargohold. I just didn't know what the cargo were. One last thing - the androids look the same too.'" +
					"\n\n'The dream felt like an alternate reality. It felt so real that I remember it till this day.'" +
					"\n\nHiroshi listens attentively.";
				told ["premonition"] = 1;
				show_choices (false);
				return;
			} else if (txt == "End story sharing"){
				// Stories are added to rift_count once, when sharing ends. Three stories with
				// GV.know marking the theory as known gives rift_count 3 and stage 4. Two stories,
				// or any number without the theory known, go straight to stage 5.
				rift_count += told ["swapped rooms"] + told ["spirit sighting"] + told ["blueprint"] + told ["premonition"];

				if (rift_count >= 3 && GV.know["hyper rift"] == "yes") {
					story_txt = "'These are some stories!' Hiroshi is visibly atonished. 'They can't be mere coincidences, can they?' Hiroshi lapses into deep contemplation.";
					stage = 4;
				} else {
					story_txt = "'We've no time for old wives' tales. We must not allow ourselves to succumb to irrationality in a crisis.' Hiroshi advises.";
					// The nodding line appears only with more than two followers.
					if (GV.followers > 2) {
						story_txt += "\n\nMy companions nod.";
					}
					stage = 5;
				}
			} else {
				story_txt = "'I wish I'd an answer for all of us...' I scratch my head, feeling defeated." +
					"\n\n'Well, I guess the mystery will remain forever unsolved. Damn it!' Hiroshi pinches his own forehead in frustration.";
				stage = 5;
			}
		} else if (stage == 4) {
			// Presenting the theory adds 1 more to rift_count. Three stories plus the theory
			// therefore reach the value 4 tested in stages 7 and 8, and four stories plus the
			// theory give 5.
			if (txt == "Present the Hyper Rift theory") {
				story_txt = "'Hyper Rift is a theory about parallel universes in a spacetime rift, as well as the interactions and crossovers among them during a rifting event.' I share Prof Montgomery's theory with everyone. 'As we can all agree by now, Mi'raj might have had a rifting accident hours ago.'" +
					"\n\n'The article implies that Hyper Rift is just a hoax...'" +
					"\n\n'Everything is a hoax until we can prove it. I believe that we just became the living proofs of the theory.' I quickly interrupt." +
					"\n\n'So, did we come from another universe?' Hiroshi's curiosity is aroused." +
					"\n\n'The article doesn't go into detail about the crossover part of the theory, but I think it might refer to a spiritual crossover, not a physical crossover. The wounds on my body belong to this body, in this universe, but my spirit and part of my memory came from another universe. These parallel universes have different degrees of similarities and dissimilarities.'";

					// One paragraph is added for each story actually shared in stage 3, read from
					// the told flags rather than from GV.know.
					if (told ["swapped rooms"] == 1) {
						story_txt += "\n\n'Diego's original universe also has a Mi'raj, but ours doesn't, so his universe is the most similar to this one. Still, there are major dissimilarities, such as the their primary missions - mining versus life seeking.'";
					}
					if (told["premonition"] == 1) {
						story_txt +=
					"\n\n'The rift might not be the only way our spirits can crossover to another universe. Kwame dreamed about Mi'raj before. His spirit might have visited this universe - or another universe with a Mi'raj in it - through dreaming.'";
					}
					if (told["blueprint"] == 1) {
						story_txt += "\n\n'In Martha's case, her brush with Mi'raj is nothing more than a film prop, but think deeper - where did the prop designer get his inspiration from? It's not too far-fetched to assume that he had seen an actual Mi'raj in another universe through his dream. Of course, the reverse might also be true - this Mi'raj might have been inspired by the film prop!'";
					}
					if (told["spirit sighting"] == 1) {
						story_txt += "\n\n'The most unsettling case is Samuel's. I'm afraid that his is a tragic case of an incomplete crossover. The spirit seen by Shiri could have come from another universe, or it could be Samuel's own spirit being forced out of his body...'";
					}

					story_txt += "\n\n'So what happened to the original spirits of our present bodies? Gone over to our universes?'" +
					"\n\n'They've either died, drifting in the Hyper Rift, or, like you say, swapped places with us.' I suggest several possibilities. 'If they've swapped places with us, they're probably in the same state of confusion and amnesia over there as we're over here...'" +
					"\n\nI take a deep breath. For now, everyone seems fairly satisfied with my deductions.";

				told ["hyper rift"] = 1;
				rift_count ++;
				stage = 5;
			} else {
				// Declining the theory leaves told hyper rift at 0. That rules out the rift-jump
				// branch of stage 7 and endings 3 to 8.
				story_txt = "'Listen - I wish there was a unified scientific theory that could explain all the strange occurances, but there wasn't one. Yielding to whimsical or unproven theories will only distance us from the truth, and we don't want that.' I advise earnestly." +
					"\n\n'I'm with you on this...' Hiroshi lends his support.";
				stage = 5;
			}
		} else if (stage == 5) {
			// Magnetar and precision error are the scoring topics of stage 5. Each sets its flag
			// and re-shows the menu, so both can be raised before Turn silent.
			if (txt == "Talk about the magnetar") {
				story_txt = "'The commander's log refers to a magnetar. We've already found out that a magnetar is a radioactive star. The retreat was necessary to prevent the crew from getting radioactive poisoning.'";
				// The TR-22 addition depends on GV.know, and Cecile's line on her following.
				if (GV.know["tr-22 defect"] == "yes") {
					story_txt += "\n\n'Additionally, I found out that radiation can cause the TR-22 symbiotic agent to breakdown, so even a short radioactive exposure might be extremely harmful to crew members who have TR-22 in their endosymbiotic augmentation.' I add. 'All in all, I believe that the urgent retreat was a sensible decision to make at the time.'";
				}
				if (GV.npc ["cecile"] == "follow") {
					story_txt += "\n\n'My blindness is probably a good example of this breakdown.' Cecile adds. Her bright yellow eyes hardly blink.";
				}
				story_txt += "\n\nHiroshi nods quietly.";
				told ["magnetar"] = 1;
				show_choices (false);
				return;
			} else if (txt == "Talk about the precision error") {
				story_txt =
					"'I found a precision error warning at the navigation planning terminal.'" +
					"\n\n'The planning crew was eager to head home, so they planned a jump that was too big and too ambitious. They've either completely overlooked the warning or failed to report it to you. The error caused the spaceship to deviate to a wrong wormhole exit, where it encountered the deadly magnetar.'" +
					"\n\n'Where were YOU at that time?' Hiroshi's lips twitch." +
					"\n\n'Like I said earlier, I was recovering in a reparation pod. I might have delegated the jump mission to you - after all, you were the deputy commander.' I remind him.";
				told ["jump warning"] = 1;
				show_choices (false);
				return;
			} else if (txt == "Turn silent") {
				story_txt = "'I guess we've covered everything about the spaceship accident. Time to return to the present to tackle the crisis at hand.' Hiroshi decides to let the matter rest.";
				// Both stage 5 flags reach miraj_count here. With the two earlier points, raising
				// both topics gives 4. A player who got one earlier answer wrong needs both topics
				// to reach the 3 that stage 7 requires; with both earlier answers wrong the score
				// stops at 2.
				miraj_count += told["magnetar"] + told["jump warning"];
				stage = 6;
			} else {
				// Alien invasion and wrong DMS optimisation are wrong answers. Hiroshi objects,
				// the menu is re-shown unchanged, and stage stays 5.
				story_txt = "'What? Where did you get the idea from?' Hiroshi's eyes almost pop out. 'Is there any audio log or file to back up your claim?'" +
					"\n\nMy credibility just nosedives.";
				show_choices (false);
				return;
			}
		} else if (stage == 6) {
			// Like the earlier reveals, each of the three revelations sets a flag and re-shows the
			// menu, returning before the closing chain can rebuild it.
			if (txt == "I've another vision"){
				story_txt = "'I... I actually had a second vision after the first one.' I confess. 'In the second vision, I was again piloting a plane, flying through stormy weather. But, the cockpit looked foreign, filled with strange symbols, geometric shapes and squirmy lines that glow in the dark in multi colors. The craziest thing was that the plane hit a pterodactyl...' I pause to watch Hiroshi's reaction." +
					"\n\n'Are you pulling a fast one on me? A pterodactyl?' Hiroshi can't believe what he just heard. 'So what happened next? Did your plane crash? Were you alone in the plane?'" +
					"\n\n'The vision ended right there... with a loud bang and a blinding flash. I didn't see anyone else.'";
				told ["vision 2"] = 1;
				show_choices (false);
				return;
			} else if (txt == "I was seen talking to aliens") {
				story_txt = "'According to Mia's diary, she saw me communicate with the aliens on Mi'raj before we froze them. I believe that I get this ability from an endosymbiotic enhancement.' I deduce. 'But I don't believe that there is an organism on Earth that's capable of interacting with a life form unknown to it.'" +
					"\n\n'Endosymbiotication requires foreign cells - what is the source of your foreign cells?' Hiroshi asks pointedly." +
					"\n\n'I couldn't find any information about it in my room.'";
				told ["alien talk"] = 1;
				show_choices (false);
				return;
			} else if (txt == "I've an abnormal brain") {
				story_txt = "'Klara performed a scan on me earlier. She found out that my brain was abnormal - It has an extra lobe and an oddly shaped hippocampus. That led me to suspect that I had some augmentation done to my brain back on Earth.'" +
					"\n\n'In theory, the endosymbiotication technology allows the human cells to host foreign cell components without changing the physical appearance of the host.'" +
					"\n\n'But my brain has changed. I suspect that the magnetar accident might have triggered a mutation of the augmented cells.' my voice trembles, exposing my anxiety." +
					"\n\n'Would your brain and memories be overtaken by the foreign cells over time?' Klara reads my deepest fear out loud. 'If that happened, would you still be... you?'";
				told ["brain"] = 1;
				show_choices (false);
				return;
			} else if (txt == "End sharing") {
				
				// Adds up to 3 to id_count. Together with the two stage 0 reveals, this lets
				// id_count reach 5, the value stage 8 tests.
				id_count += told ["vision 2"] + told ["alien talk"] + told ["brain"];
				
				// Hiroshi's long theory appears only when all three revelations were made in this
				// stage.
				if (told ["vision 2"] + told ["alien talk"] + told ["brain"] == 3) {
					story_txt = "My revelations are followed by a long silence that buries everyone in deep thought." +
						"\n\n'I DO have a hypothetical explanation for this mystery.' Hiroshi breaks the silence." +
						"\n\n'I believe that your brain is hosting components from foreign cells with an extra-terrestrial origin, or from an advanced race once ruled the Earth. The origin might date as far back as the dinosaur era.'" +
						"\n\n'Where might the foreign cells come from?'" +
						"\n\n'Your government might have discovered the remain of this advanced being, but kept it from the rest of the world. Once the endosymbiotication technology became a reality, they seize the opportunity to resurrect this being in order to study it - and you agreed to be the lab rat.'" +
						"\n\n'The foreign cells came from the neural system of the advanced being, so it's possible that they also carry its memory imprints with them. When the cells started to overtake your brain, the memory imprints manifested themselves in your vision.'" +
						"\n\nA long and tense silence follows." +
						"\n\n'Anyway, this is just a theory. We don't have any ways to prove it - not on this spaceship anyway.' I change the subject quickly.";
				} else {
					story_txt = "'Honestly speaking, I'm not sure what to make of your conditions. You certainly don't look like you're in any immediate danger, or showing any symptoms of mental or physical illnesses.' Hiroshi assures. 'Let's deal with the alien crisis first - it's our immediate threat.'";
				}

				// The single Next button makes the following press arrive at stage 7, whose
				// branches never look at txt.
				stage = 7; show_story ("Next");
			} else {
				// Nevermind, offered when no revelation was available, moves on without scoring,
				// and so does any unmatched label.
				story_txt = "'Now is not the time to hold back secrets from us, you know.' Hiroshi is let down by my reservation, but he opts not to pursue it.";
				stage = 7; show_story ("Next");
			}
		} else if (stage == 7) {
			// Logs the three scores that decide the branches below.
			Debug.Log ("miraj_count=" + miraj_count);
			Debug.Log ("id_count=" + id_count);
			Debug.Log ("rift_count=" + rift_count);

			// Three outcomes, mirrored exactly in stage 8. An unlocked2 hatch or fewer than 3
			// miraj points lead to Hiroshi wrecking the DMS. Otherwise the rift branch needs the
			// theory told and rift_count of at least 4, and anything else is the plan to fly home.
			// Example: miraj_count 4, theory told and rift_count 4 give the rift plan.
			if (GV.plot ["command hatch"] == "unlocked2" || miraj_count < 3) {
				// The two openings differ only in whether Hiroshi first picks up his shotgun; in
				// the unlocked2 case he is already holding it.
				if (GV.plot ["command hatch"] == "unlocked2") {
					story_txt = "Without warning, Hiroshi walks over to the DMS control center and fires a few plasma bolts at it before I can stop him. A series of small explosions ensue and turn the terminal into a smoky heap of wreckage.";

				} else if (miraj_count < 3) {
					story_txt = "Without warning, Hiroshi picks up his plasma shotgun, walks over to the DMS control center and fires a few bolts at it before I can stop him. A series of small explosions ensue and turn the terminal into a smoky heap of wreckage.";
				}

				// The common aftermath is appended to whichever opening was written above.
				story_txt +=
					"'What are you DOING?! Now you've completely destroyed our chances of finding Earth!' I scream at him, but it's too late. The DMS control center is now beyond repair." +
					"\n\n'We are stuck in this quandary because even in highly qualified hands, a space jump can still go horribly wrong. Do you seriously think that we, who had zero training in flying a spaceship, should attempt it?'" +
					"\n\n'What if we failed? If we were lucky, we might fly straight into a black hole or a supernova, and our death would be swift. But, if we were unlucky, rifting could happen again. Who know what it would do to us next time? Maybe it would turn us into aliens? Or worse - maybe it would merge us with the aliens into some hideous conjoined abominations?'" +
					"\n\nHiroshi's frightening hypotheses sound far worse than death. They are unsettling, yet quite probable. After all, we know so little about the rifting phenomenon.";
				
				// Hiroshi's Hyper Rift argument is added only when the rift conditions also hold.
				if (rift_count >= 4 && told ["hyper rift"] == 1) {
					story_txt += "\n\n'If the Hyper Rift theory were real, we would just be trading places with our parallel selves in the rift. Can you live with your conscience trading their normal lives with our current ones? Aren't their lives just as precious as ours once were?'";
				}

				story_txt += "\n\nA painfully long pause follows." +
					"\n\n'We should either wait to be rescued or... or we take our own lives now.' I conclude solemnly.";

			} else if (told ["hyper rift"] == 1 && rift_count >= 4) {
				// rift_count of 4 alone is not enough, because four stories without the theory
				// also reach 4. That is why the told flag is checked as well.
				story_txt = "In the end of our discussion, we walk over to the DMS and the engine control centers to explore our options." +
					"\n\n'We might be able to use the same way that brought us here to get out - by staging a rifting event.' I suggest, while poring over the charts and tables on display on the engine console. 'These historical propulsion data... they were calculated to fly Mi'raj all the way to the exit wormholes. What if we only apply a fraction of the values? That would force rifting to occur before the spaceship reaches its destination, no?'" +
					"\n\n'That is a rather clever idea.' Hiroshi praises." +
					"\n\n'There's one issue though - if the Hyper Rift theory was true, we would potentially be swapping places with some innocent, parallel versions of ourselves. Is that really fair? Can we live with our consciences in the future?'" +
					"\n\n'Is it fair that, out of maybe billions of parallel universes, ours was involved in the last crossover? Is it fair that our families suddenly lost their spouses and parents for no reason? Can those who took our places live with their consciences while enjoying their happy, alien-free existence?' Hiroshi fumes. 'Really, what is the meaning of fairness and conscience in this twisted scheme of thing, commander?'" +
					"\n\n'Hmmm ... that's looking at the bright side. What if we ended up in a universe far worse than the current one?'" +
					"\n\n'Far worse than being preyed by aliens? I don't know about you, but I'm more than willing to risk it.'" +
					"\n\nI turn to others, and realize that this is everyone's stand on the matter as well.";

			} else {
				// Reached with at least 3 miraj points and no unlocked2 hatch when the rift
				// conditions fail, for example when the theory was never presented.
				story_txt = "In the end of our discussion, we walk over to the DMS and the engine control centers to explore our options." +
					"\n\n'These control centers appear to be fully functional. If we learn to operate them, we should be able to fly the spaceship and create wormholes for hyper jumps.'";
				story_txt += "\n\n'What? Do you know what to expect inside a wormhole? Do you know how to set a target or time a jump?' Hiroshi is understandably shocked by my intention to fly Mi'raj." +
					"\n\n'Not yet, no. However, everything is logged in this spaceship, so we've a vast archive of historical navigation data to serve as reference, and to learn from. It might take us many cycles, but we'll get there eventually.' I say positively. 'At the moment, Mi'raj appears lost because the localization system doesn't work outside the Milky Way. To get around this, we can find the Milky Way ourselves - manually, using the spaceship's telescope - and re-enter it.'" +
					"\n\n'I happen to have learned that the navigation planning console can be used to search for wormholes. Once found, we can jump our way back to the Milky Way, one nearest wormhole at a time, to avoid the mistake of the previous crew.' Hiroshi enthuses." +
					"\n\n'That's perfect!' I turn to others, and realize that everyone shares our views on how to move forward. Hiroshi and I have suddenly become a shining beacon of hope with our methodical thinkings." +
					"\n\n'But first, we've to take care of the alien infestation. Let's head to the armory now.' Hiroshi leads the way.";
			}

			// The Game over button brings the next press to stage 8, which only picks the ending.
			stage = 8; show_story ("Game over");
		} else if (stage == 8) {
			// Same three-way test as stage 7, so the ending follows the text just shown. In the
			// wrecked-DMS branch, id_count below 5 (any of the five self-revelations missing)
			// gives ending 0; otherwise kind_man chooses 1 over 2.
			if (GV.plot ["command hatch"] == "unlocked2" || miraj_count < 3) {
				if (id_count < 5) {
					grand_ending (0);
				} else if (kind_man) {
					grand_ending (1);
				} else {
					grand_ending (2);
				}
			} else if (told ["hyper rift"] == 1 && rift_count >= 4) {
				// In the rift branch good_ship is tested first, then id_count, each split by
				// kind_man. good_ship gives 3 or 4; a bad ship with id_count 5 gives 5 or 6;
				// otherwise 7 or 8.
				if (good_ship) {
					if (kind_man) {
						grand_ending (3);
					} else {
						grand_ending (4);
					}
				} else if (id_count >= 5) {
					if (kind_man) {
						grand_ending (5);
					} else {
						grand_ending (6);
					}
				} else if (kind_man) {
					grand_ending (7);
				} else {
					grand_ending (8);
				}
			} else if (!good_ship) {
				if (GV.followers >= 12) {
					grand_ending (9);
				} else if (GV.dead >= 10) {
					grand_ending (10);
				} else if (kind_man) {
					grand_ending (11);
				} else {
					grand_ending (12);
				}
			} else {
				grand_ending (13);
			}
		}

		// Closing chain: appends Hiroshi's next line and builds the menu for the stage just
		// entered. Stages 0, 7 and 8 have no block here, and branches that keep their menu return
		// before reaching it.
		if (stage == 1) {
			story_txt += "\n\n'You seem to have done more exploration than I did. Any idea where we're now?' asks Hiroshi.";
			// Each build resets ch_count, so labels start at index 0 and overwrite the previous
			// menu.
			ch_count = 0;
			add_choice ("Lost in a parallel universe");
			add_choice ("Lost in the Milky Way");
			add_choice ("Outside a magnetar");
			if (GV.know ["miraj lost"] == "yes") {
				add_choice ("Lost in an unknown world");
			}
			add_choice ("I'm not sure");
			show_choices (true);

		} else if (stage == 2) {
			story_txt += "\n\n'How did something as big as a spaceship get lost? We're talking about a high-tech, large scale mapping system that triangulate with stars tens or hundreds of light years away, aren't we?' Hiroshi throws a fit of frustration.";
			ch_count = 0;
			add_choice ("Due to power reactor malfunction");
			add_choice ("Due to wrong DMS optimisation");
			// The scoring answer appears only when the commander log is known; the two wrong
			// causes are always listed.
			if (GV.know ["commander log"] == "yes") {
				add_choice ("Due to retreating into rifting passage");
			}
			add_choice ("I'm not sure");
			show_choices (true);
		} else if (stage == 3) {
			story_txt += "\n\n'Why can't I remember what I did? Why am I even here?' Hiroshi unleashes a powerful kick on the commander's chair, hurling it to the far side of the room.";
			ch_count = 0;
			if (GV.know ["swapped rooms"] == "yes") {
				add_choice ("Let Diego share his story");
			}
			// Shiri's option tests != "no" while the other three test == "yes". Any value of
			// spirit sighting other than "no" therefore shows it.
			if (GV.know ["spirit sighting"] != "no") {
				add_choice ("Let Shiri share her story");
			}
			if (GV.know ["blueprint"] == "yes") {
				add_choice ("Let Martha share her story");
			}
			if (GV.know ["premonition"] == "yes") {
				add_choice ("Let Kwame share his story");
			}
			if (ch_count > 0) {
				add_choice ("End story sharing");
				show_choices (true);
			} else {
				add_choice ("I've no answer");
				show_choices (false);
			}
		} else if (stage == 4) {
			story_txt += "\n\n'What do you think? Do you have a plausible explanation?' Everyone stares at me, as if begging for an answer.";
			ch_count = 0;
			// Both options always appear, unshuffled, with the theory first.
			add_choice ("Present the Hyper Rift theory");
			add_choice ("There's no scientific explanation");
			show_choices (false);
		} else if (stage == 5) {
			story_txt += "\n\n'Fair enough. Anyway, I wonder why I ordered a retreat to a rifting passage? What was it that we were trying to escape from?' Hiroshi attempts to pursue the root cause of the rifting accident again.";
			ch_count = 0;
			if (GV.know ["magnetar"] == "yes") {
				add_choice ("Talk about the magnetar");
			}
			if (GV.know ["jump warning"] == "yes") {
				add_choice ("Talk about the precision error");
			}
			// Two wrong answers are always listed next to the scoring ones. Turn silent, added
			// last, is the only way on and keeps the last slot when shuffled.
			add_choice ("Talk about alien invasion");
			add_choice ("Talk about wrong DMS optimisation");
			add_choice ("Turn silent");
			show_choices (true);
		} else if (stage == 6) {
			story_txt += "\n\n'There are... something else, Hiroshi.' I hesitate." +
				"\n\n'What is it?'";
			ch_count = 0;
			// None of the three revelations is offered unless the endosymbio intro is known;
			// without it the menu is only Nevermind.
			if (GV.know ["endosymbio intro"] == "yes") {
				if (GV.know ["vision 2"] == "yes") {
					add_choice ("I've another vision");
				}
				if (GV.know ["alien talk"] == "yes") {
					add_choice ("I was seen talking to aliens");
				}
				if (GV.know ["brain"] == "yes") {
					add_choice ("I've an abnormal brain");
				}
			}
			if (ch_count > 0) {
				add_choice ("End sharing");
			} else {
				add_choice ("Nevermind");
			}
			// This menu is never shuffled, so the revelations stay in the order added.
			show_choices (false);
		}
	}

	/// <summary>
	/// Callers must reset ch_count to 0 before a build and add at most five labels, because index 5
	/// is outside the array.
	/// </summary>
	void add_choice(string c){
		ch [ch_count] = c;
		ch_count++;
	}

	/// <summary>
	/// Shows the first ch_count labels as buttons, optionally after shuffling. With mix, five
	/// random swaps are made between indices drawn by Random.Range(0, ch_count - 1). The int
	/// overload excludes its upper bound, so indices run from 0 to ch_count - 2 and the last label
	/// never moves. For ch_count 4, slots 0 to 2 are mixed and slot 3 stays.
	/// </summary>
	void show_choices(bool mix){
		if (mix) {
			string temp;
			for (int j = 0; j < 5; j++) {
				int r1 = Random.Range (0, ch_count - 1);
				int r2 = Random.Range (0, ch_count - 1);
				temp = ch [r1];
				ch [r1] = ch [r2];
				ch [r2] = temp;
			}
		}

		// show_story takes one to five labels, so each count maps to its own call; a count of 0
		// shows no buttons.
		if (ch_count == 1) {
			show_story (ch [0]);
		} else if (ch_count == 2) {
			show_story (ch [0], ch [1]);
		} else if (ch_count == 3) {
			show_story (ch [0], ch [1], ch [2]);
		} else if (ch_count == 4) {
			show_story (ch [0], ch [1], ch [2], ch [3]);
		} else if (ch_count == 5) {
			show_story (ch [0], ch [1], ch [2], ch [3], ch [4]);
		}
	}

	/// <summary>
	/// Writes ending i into ending_txt and shows it; stage 8 passes only values 0 to 13. The shared
	/// passages are built first because several endings reuse them: first_jump embeds
	/// wormhole_entry, blind_jumps embeds alien_purge and first_jump, and rift_jump embeds
	/// wormhole_entry.
	/// </summary>
	void grand_ending(int i){
		string wormhole_entry = "The entry wormhole opened by the DMS enveloped us in a ball of darkness and momentarily shutdown every system on the spaceship. The constellation around us contorted and stretched before vanishing from sight. Without any visual reference, we couldn't tell whether the spaceship was speeding through the darkness. Maybe everything flew by so fast that our eyes couldn't register them. Maybe nothing inside the hyper passage could reflect light.";
		string alien_purge = "For the next few activity cycles, we trained ourselves to use the heavy weaponry in the armory, under Hiroshi's tutelage. Shotgun, machine gun, ripper, terminator - we learned them all. We aggressively sought and took out the alien hives one by one. We vigilantly looked out for each other - training together, eating together and taking turn to sleep. Eventually, we managed to wipe out the aliens.";
		string first_jump = "The first jump was absolutely nerve-wrecking. " + wormhole_entry + " Minutes later, all systems were back online, and we cheered the sight of of a new constellation again.";
		string blind_jumps = alien_purge + "\n\n" + "To our devastation, we soon discovered that the telescope of the spaceship has been damaged. Without the tool and skill to repair it, we lost one of the most instrumental equipments for our plan to succeed. " +
			"Instead of waiting for a miracle, we decided to press forward, even if it meant jumping blindly into random wormholes located by the navigation planning console." +
			"\n\n" + "Many more activity cycles passed before we became comfortable enough with our knowledge of the spaceship to execute our plan. " + first_jump + "\n\n" +
			"We made many, many jumps since, and witnessed countless beautiful constellations, but we never made it back to the Milky Way. The constant 'unknown' annotations on the galaxy hologram gradually became a harbinger of our doomed fate.";
		// Ends with the dots, the waking line and a blank line, so each of cases 3 to 8 continues
		// straight into its own scene.
		string rift_jump = "After a few hours of exploring the command center, we identified all the terminals and programs involved in the execution of hyper jumps. We set them to re-apply the settings of the previous jump - all except the propulsion settings, which were deliberately set 90% lower. The direction of propulsion was arbitrarily set, as we had no plan to exit normally from the hyper passage." +
			"\n\n" + "My heart skipped several beats when I initiated the moment of truth. " + wormhole_entry +
			"\n\n" + "Seconds later, the faint rumbling of the spaceship's thrusters died down. I cracked a bitter smile, turned around to look the others for one last time." +
			"\n\n" + "." +
			"\n\n" + "." +
			"\n\n" + "." +
			"\n\n" + "I open my eyes." +
			"\n\n";
		// Cases 3 to 8 open with rift_jump, 9 to 12 with blind_jumps, and 13 with alien_purge and
		// first_jump.
		switch (i) {
		// Wrecked DMS with id_count below 5.
		case 0:
			ending_txt = "Even the strongest survival instinct can snap under diminished odds and extreme emotional turmoils. In the end, we chose not to persevere." +
				"\n\n" + "Hiroshi turned off the cooling system of the power room and disabled the fail-safe mechanism of one of the power reactors. As the power reactor was becoming increasingly overheated, a warning siren started blaring, which drove the aliens in the ventilation tunnels into a scuttling and scratching frenzy." +
				"\n\n" + "We held each other's hands and bowed our heads. Through our nervous grips, we sent silent farewells and prayers to each other." +
				"\n\n" + "Then the siren stopped. Within seconds, Mi'raj, and everything inside it, were engulfed by a massive ball of nuclear explosion." +
				"\n\n" + "For a fleeting moment, I found myself gazing at the explosion from a distance, marveling at how spectacularly my life had ended.";
			break;
		// Wrecked DMS with id_count 5 and kind_man.
		case 1:
			ending_txt = "Call it the basic survival instinct of all living things - in the end, we chose to persevere, to wait for a miracle." +
				"\n\n" + "But before that, we had to take out the jellyfish aliens first." +
				"\n\n" + "For the next few activity cycles, we trained ourselves to use the heavier weaponry in the armory, under Hiroshi's tutelage. We aggressively sought and took out the alien hives one by one. We vigilantly looked out for each other - training together, eating together and taking turn to sleep. Thanks to our large number, we always had the upper hand." +
				"\n\n" + "Eventually, we managed to wipe out the aliens, but we lost Hiroshi";
			// The names of whichever of these four companions still follow are appended after
			// Hiroshi's, each with a leading comma. With none following, the sentence names
			// Hiroshi alone.
			if (GV.npc ["klara"] == "follow") {
				ending_txt += ", Klara";
			}
			if (GV.npc ["samuel"] == "follow") {
				ending_txt += ", Samuel";
			}
			if (GV.npc ["srikanth"] == "follow") {
				ending_txt += ", Srikanth";
			}
			if (GV.npc ["diego"] == "follow") {
				ending_txt += ", Diego";
			}

			ending_txt += " in the heat of the battle.\n\nLife on the spaceship went on for a few years uneventfully. During the activity cycles, we kept ourselves busy with music, virtual reality games and space traveling knowledge from the digital archive. During the sleep cycle, we prayed for miracles to happen, prayed for a rescue spaceship to appear on the radar, prayed that we would wake up one day and resume our lives before Mi'raj again. " +
				"\n\n" + "Well, God didn't hear us." +
				"\n\n" + "When the last power reactor became depleted, we didn't want to die a slow death in cold and hunger, so we ended our lives quickly and painlessly with cyanide." +
				"\n\n" + "I never regained the memories of my life before Mi'raj.";

			break;
		// Wrecked DMS with id_count 5 but without kind_man.
		case 2:
			ending_txt = "Call it the basic survival instinct of all living things - in the end, we chose to persevere, to wait for a miracle." +
				"\n\n" + "But before that, we had to take out the jellyfish aliens first." +
				"\n\n" + "In the next few activity cycles, the remaining handful of us trained ourselves to use the heavy weaponry in the armory, under Hiroshi's tutelage. Unfortunately, the aliens grew and reproduced too quickly. Soon, we became greatly out-numbered. Even though we banded together as much as possible, one by one we fell prey to our merciless predators." +
				"\n\n" + "We had no time to mourn our losses." +
				"\n\n" + "Hiroshi programmed an android to eject himself from the airlock while the rest of us were sleeping. 'It will be a beautiful death. See you in another universe.' were the last words in his suicide log." +
				"\n\n" + "After his departure, we lost the will to fight on. We stopped our combat trainings. Later, we stopped eating altogether." +
				"\n\n" + "I wasn't the last to go. I was at the beautiful fountain when an alien got me. In my last moments, I saw my blood spiral up and rain down on my dismembered body." +
				"\n\n" + "'This is a beautiful death too, Hiroshi.' With this last thought, I closed my eyes.";
			break;
		// Rift jump with good_ship and kind_man.
		case 3:
			ending_txt = rift_jump +
				"I find myself inside the cockpit of an airplane, cruising steadily above the golden clouds in the sky. Slouching against the pilot seat, I turn my head to one side to avert the smarting first rays of the rising sun over the horizon. The time is just past the crack of dawn." +
				"\n\n" + "'Are you alright, captain? You... don't look well.' asks Hiroshi, my co-pilot. 'Air control just informed us that the second runway at Tullamarine has been cleared for landing. Are we ready for descent?'" +
				"\n\n" + "I hastily nod, despite being distracted by an inexplicable sense of lost time and the pain on my thigh." +
				"\n\n" + "'Rise and shine, cabin crew. Please prepare for landing'";
			break;
		// Rift jump with good_ship but without kind_man.
		case 4:
			ending_txt = rift_jump +
				"I'm lying prone on a crooked metallic surface. As I struggle to get up, I almost passes out from a sharp pain in my lower torso." +
				"\n\n" + "I find myself trapped inside the broken fuselage of a crashed airplane, without my left leg. Rain is pelting down heavily on the burning wreckage and the corpses bobbing around me in the pitch black sea. I scream in every direction, but there is nothing but rogue waves on the distant horizon." +
				"\n\n" + "As I gradually lose my strength and consciousness, a swarm of jellyfish pay a visit. Their glowing yellow bells light up the sea like stars in the galaxy." +
				"\n\n" + "Corpses... jellyfish... starry galaxy... I was consumed by an indescribable sense of deja vu before collapsing into my own pool of blood.";
			break;
		// Rift jump, ship not good, id_count 5 and kind_man.
		case 5:
			ending_txt = rift_jump +
				"I find myself staring out the window of a tall tower overseeing a packed cluster of futuristic high rise buildings in a hemispherical glass dome. Outside the tower, beings with giant wings bask under three tiny suns as they fly in criss-cross patterns among the buildings. Shadows turn, stretch and shrink quickly while the dome cruises at high speed across violet clouds. Further outside, I see a few other domes cruising at different altitudes." +
				"\n\n" + "'Good morning, executor.' A female being walks into the room with a circular tablet. Her wings are tucked neatly behind her back. 'The full genesis report is ready, executor. Please review and approve it. We're ready to depart for the next planet, at your order.'" +
				"\n\n" + "I pore over the tablet. My mind rapidly deciphers the glowing symbols and squirmy lines to reveal a detailed report on the seeding of life on this planet. It contains data about the anatomy, life cycle, adaptability and food chain order for millions of organisms." +
				"\n\n" + "'Yes. Please proceed.' I spread my wings courteously.";
			break;
		// Rift jump, ship not good, id_count 5 without kind_man.
		case 6:
			ending_txt = rift_jump +
				"I find myself staring out the window of a tall tower overseeing a packed cluster of futuristic high rise buildings in a hemispherical glass dome. Outside the tower, beings with giant wings bask under two giant moons - one white, one orange - as they fly in criss-cross patterns among the buildings. The dome cruises at high speed through ash gray smog, passing miles and miles of smoky ruins belonging to once glorious civilizations. Now, they are at war with each other, desecrating their lands with bombardments and massacres." +
				"\n\n" + "'Good evening, executor.' A female being walks into the room with a circular tablet. Her wings are tucked neatly behind her back. 'The full judgment report is ready, executor. Please review and approve it. We're ready to reset this planet, at your order.'" +
				"\n\n" + "I pore over the tablet. My mind rapidly deciphers the glowing symbols and squirmy lines to reveal a detailed report on how 14 of the species on this planet rose to the pinnacles of their civilizations through 10 millenniums of biological evolution and monumental achievements. Now, consumed by envy, greed and lust for power, they channel their scientific breakthroughs and resources into high tech weaponry, and use it against each other. Centuries of war have caused the mass extinction of neutral species and driven the planet to the brink of annihilation." +
				"\n\n" + "'Yes... please proceed.' I rustle my wings forlornly.";
			break;
		// Rift jump with neither good_ship nor id_count 5, and with kind_man.
		case 7:
			ending_txt = rift_jump +
				"I find myself inside the command center of a spaceship, slouching against the commander chair, eyes transfixed at a cluster of swirling violet bells of a giant planetary nebula. The spaceship is charging at a tenth of light speed toward Earth, turning surrounding planets and stars into prolate spheroids as they whiz by." +
				"\n\n" + "'It's kind of like a school of jellyfish, isn't it?' utters Hiroshi, my deputy commander, adoringly. 'Anyway - GREAT NEWS! We've just received the broadcast from Earth! They'll be opening the wormhole in 60 minutes. We're all set to initiate the final jump protocol, commander!'" +
				"\n\n" + "I nod quickly, despite being distracted by an inexplicable sense of lost time." +
				"\n\n" + "'It's good to finally return home after twelve long years, commander!' Cecile shouts ecstatically from behind the communication terminal.";
			break;
		// Rift jump with neither good_ship, id_count 5 nor kind_man.
		case 8:
			ending_txt = rift_jump +
				"I twitch feebly on a surface lit table, struggling to fight the strong dose of sedative in my body." +
				"\n\n" + "I'm lying face up. Through the fuzzy reflection from the ceiling, I see my naked, emancipated body. My skin is greenish white with a scaly texture, and my big, bulbous eyes are black with tiny spots of orange and green. My skull has been cut open, exposing partially incised brain lobes. Hundreds of micro-electrodes transmit neural signals from my brain via gossamer-thin cables to an EEG machine." +
				"\n\n" + "Standing beside my dissection table are a male human and a female human. The male human draws something into a syringe while the female human is making an audio log:" +
				"\n\n" + "'Endosymbiotication trial #13: Cellular organelles from human subject HS-22 were successfully acquired by the neural cells of MA-31 with the help of RT-65. However, the symbiosis lasted just 1 day before the human organelles devour MA-31's organelles. During the symbiotic period, MA-31 showed greatly improved cognitive ability. After the transformation, the human cells have been multiplying and aggressively overtaking MA-31's brain. MA-31 must be put down before it develops a full human cognition.'" +
				"\n\n" + "I mustered the last bit of my strength to utter my last word - 'Stop' - before the horrified male human rushes to my side to administer the jab.";
			break;
		// Blind jumps with at least twelve followers.
		case 9:
			ending_txt = blind_jumps +
				"\n\n" + "Miracle did happen in our final jump - well, sort of." +
				"\n\n" + "Upon exit, we came face to face with an Earth-like planet orbiting in the Goldilocks zone of a yellow dwarf star. Mi'raj's scanner reported that the planet was 80% the size of Earth, 50% covered in water and had plenty of oxygen; it was home to some low level aquatic organisms, but no life-threatening predators. In short, it's habitable enough to be called a new home." +
				"\n\n" + "Upon landing, we transferred some plants from the hydroponic hall to the native soil. To our amazement, they propagated rapidly. And so it began the mission of civilization building that continues until this day. We made cave dwellings, water dams and farms; we carved all the knowledge in Mi'raj's database onto stone tablets for preservation before the last power reactor depleted. We procreated actively to churn out baby after baby." +
				"\n\n" + "We named the planet Mi'raj in honor of the founding spaceship." +
				"\n\n" + "Now, I'm already too old to toil the farms or grind the stones, but there are still a lot to do. Hopefully our capable offspring will carry on our legacy. And, may they find Earth one day.";
			break;
		// Blind jumps with fewer than twelve followers and at least ten dead.
		case 10:
			ending_txt = blind_jumps +
				"\n\n" + "The harbinger came true after our last jump, which sent us into a vast, empty void of the universe with no stars and planets. With just two working power reactors left, there wasn't sufficient power to drive the DMS for another jump." +
				"\n\n" + "We didn't want to die in cold and hunger, so we ended our lives quickly and painlessly with cyanide." +
				"\n\n" + "Shortly before I took my last breath, I had another vision - I saw glass domes with densely packed skyscrapers hover in the sky. Below the domes, dinosaurs roamed free on a sprawling grassland." +
				"\n\n" + "Then, I closed my eyes.";
			break;
		// Blind jumps, fewer than twelve followers, fewer than ten dead, with kind_man.
		case 11:
			ending_txt = blind_jumps +
				"\n\n" + "Our last jump was best described as the irony of fate. As it flew out of the wormhole, Mi'raj had a close shave with a stationary spaceship. At first, we were ecstatic. We thought we had returned to the Milky Way. We scrambled to establish contact. But our ecstasy soon turned into despair when we discovered that the other spaceship was";
			// This case checks GV.know for the theory, not told, so it depends on what the player
			// learned rather than on whether the theory was presented.
			if (GV.know ["hyper rift"] == "yes") {
				ending_txt += " none other than Spaceship Ascendancy - another victim claimed by a rifting accident.";
			} else {
				ending_txt += " another victim of a rifting mishap that happened many, many cycles ago. Its name is Spaceship Ascendancy.";
			}
			ending_txt +=
				"\n\n" + "There were 17 crew members aboard Ascendancy. They encountered rifting because one of the spaceship's thrusters unexpectedly malfunctioned in the hyper passage. None of the crew manifested any physical or psychological abnormalities after the accident." +
				"\n\n" + "Ascendancy was an old spaceship with neither the technology nor the equipment for charting new wormholes, so it had no choice but to wait for rescue. For a moment, they too thought that Mi'raj was the miracle they had been praying for. " +
				"\n\n" + "Ascendancy went missing soon after the start of its mission, so it had a great deal more reserved nuclear power than Mi'raj, enough to last a stationary spaceship several decades. After the power of Mi'raj had depleted, we transferred ourselves to Ascendancy and lived out the remaining of our days there. When someone passed on, we simply put their body into a cryonic pod and kept it in Mi'raj." +
				"\n\n" + "I lived for another 3 decades after the last jump before dying in my sleep, without ever regaining my lost memories.";
			break;
		// Blind jumps with none of the earlier tests passing.
		case 12:
			ending_txt = blind_jumps +
				"\n\n" + "The harbinger finally came true in our last jump - Mi'raj deviated in the hyper passage and flew straight into a supernova upon exit. The shockwave and intense radiation from the supernova caused the power reactors of Mi'raj to explode. Within a split second, Mi'raj, and everything inside it, were engulfed by a massive ball of nuclear explosion. Our demises were painless and instantaneous." +
				"\n\n" + "For a fleeting moment, I found myself gazing at the celestial wonder from a great distance, lamenting how insignificant my life was in the grand scheme of the universe.";
			break;
		// Flight branch with a good ship.
		case 13:
			ending_txt = alien_purge +
				"\n\n" + "Many more activity cycles passed before we became comfortable enough with our knowledge of the spaceship to execute our plan. We found the Milky Way with the telescope - it turned out that we were lost somewhere in the Canis Major Dwarf, about 18 thousands light years from the closet edge of the Milky Way. Along its direction we located a few wormholes with the navigation planning console." +
				"\n\n" + first_jump +
				"\n\n" + "The next few jumps went smoothly, save for a few minor hitches. When the 'unknown' annotations on the galaxy hologram were replaced by planet and star codes for the first time, we screamed and wept tears of joy." +
				"\n\n" + "The wormhole closest to Earth is about 4.7 light years from it. Upon exit, we started broadcasting our coordinates to Earth continuously, requesting for an exit wormhole to be opened on Earth. It will be our most challenging jump yet, because the opening will be much smaller than natural wormholes. It will also be short-lived, so timing and synchronization will be more vital than ever. To tell the truth, I'm not very confident." +
				"\n\n" + "It will be almost half a decade before the message reaches Earth. In the mean time, we're speeding at 10% of the speed of light toward it." +
				"\n\n" + "Every sleep cycle, I think about what kind of life I once had, and will have, back on Earth. How will this Earth look like? Where do I live? Do I have a family? Have my children all grown up? What should I say to them?" +
				"\n\n" + "No worries. I'll have years to polish my homecoming speech. Meanwhile, this is the commander, signing off.";
			break;
		}

		// The letter is found by offsetting from 'A': case 0 gives Ending A and case 13 gives
		// Ending N.
		ending_txt += "\n\n\n\n- Ending " + (char)('A' + i) + " -";

		// The same index goes on unchanged to show_ending.
		show_ending (i);
	}
}

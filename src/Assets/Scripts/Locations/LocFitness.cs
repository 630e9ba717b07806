/*
 * Drives the fitness hall: renew_state builds the scene text, and poi_pressed, mov_pressed and
 * choice_pressed each set story_txt and hand it to the inherited display calls. Progress lives in
 * the shared GV dictionaries, so once a choice sets the torch or the Room 03 card to "taken", the
 * lockers and the court show different text from then on. poi_pressed opens a two-button story,
 * and the button label comes back lowercased as the txt that choice_pressed switches on. While the
 * pool aliens live, the south door does not move the player: it plays a scripted attack and kills
 * the aliens.
 */
using UnityEngine;

public class LocFitness : Location {
	// Use this for initialization
	public override void Start () {
		base.Start();
	}
		
	/// <summary>
	/// Rebuilds scene_txt on each call, with pron() giving the pronoun forms spliced into the
	/// narration, then shows it.
	/// </summary>
	public override void renew_state(){
        scene_txt = pron("I'm") + " standing on the elevated walkway of a fitness hall. The walkway slopes down to the swimming pool to the north. The walkway is connected by stairs to a tennis court to the west and a mini gym to the east. The way back to the recreation room is via the southern exit.\n\nI inhale the sweat-free, nicely deodorized air as " + pron("I") + " stride down the walkway. Echoes of " + pron("my") + " footsteps bounce for seconds before subsiding - this place is highly echoic.";
		show_scene ();
	}

    public override void poi_pressed(string id)
    {
        // Each case sets story_txt first. show_story offers two choices that come back through
        // choice_pressed, while show_description only shows the text.
        switch (id)
        {
            case "poi_locker":
                // Any torch value other than "taken" counts as still in the locker, so the take or
                // leave offer comes back on every visit until "Take the torch" is chosen.
                if (GV.item["torch"] != "taken")
                {
                    story_txt = "I rummage through the small lockers. Among the contents are clean towels, tennis rackets, tennis balls, running shoes, swimsuits and a torch.";
                    // These labels must match the case strings in choice_pressed once lowercased.
                    // If they don't, the choice falls through that switch and nothing happens.
                    show_story("Take the torch", "Leave the torch");
                }
                else
                {
                    story_txt = "I rummage through the small lockers. Among the content are clean towels, tennis rackets, tennis balls, running shoes and swimsuits. I don't need any of these.";
                    show_description();
                }
                break;
            case "poi_gym":
                story_txt = "The mini gym is squeaky clean - there's no sign of recent use. I guess, when you're on a spaceship, brain matters more than brawn?";
                show_description();
                break;
            case "poi_treadmill":
                story_txt = "One of the threadmills is online. A picturesque simulated scenery is displayed on three sides of the runner's position. A cute shiba inu is running in the virtual scenery, ahead of the runner, challenging he or she to catch it.\n\nThe adorable setup makes me want to do some running. Who wouldn't want to go after a shiba inu?";
                show_story("Try the threadmill", "Leave the threadmill");
                break;
            case "poi_court":
                story_txt = "This is a tennis court. An invisible force field is enacted around the court to trap custom-made tennis balls inside during a play session. In the center of the court is a bloody spinal cord and a shattered pelvis. They look like they've been gnawed at but subsequently thrown down from the vent hole right above them. It's a ghastly sight.";
                // Klara's reaction is added only while she follows. She hides behind Leonid when
                // he follows too, and behind the player otherwise.
                if (GV.npc ["klara"] == "follow")
                {
                    story_txt += "\n\n'Gosh!' Klara screams and hides behind ";
                    if (GV.npc ["leonid"] == "follow")
                    {
                        story_txt += "Leonid.";
                    }
                    else
                    {
                        story_txt += "me.";
                    }
                }
                // The card offer repeats until the take choice succeeds. After that the court
                // falls back to the description of the remains alone.
                if (GV.item["room card 03"] != "taken")
                {
                    story_txt += "\n\nFrom a distance I see a metallic card and a name badge among the bloody skeletal remains. The metallic card has a 'Room 03' printed on it. The name badge reads 'Olivia'.";
                    show_story("Try to take the Room 03 card", "Leave the card");
                }
                else
                {
                    show_description();
                }
                break;
            default:
                story_txt = "There is nothing worth checking out here";
                show_description();
                break;
        }
    }

    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        // Called before the switch, so the movement controls are hidden for every id, including
        // one that leads nowhere.
        hide_mov();
        switch (id)
        {
            case "mov_n":
                map.move_to("loc_pool");
                break;
            case "mov_door_s":
                if (GV.plot["pool aliens"] == "alive")
                {
                    // Victor's state decides the text and the counters. A following Victor costs a
                    // follower and adds a death, while "study" only adds a death, because he was
                    // never counted among the followers.
                    if (GV.npc["victor"] == "follow")
                    {
                        story_txt = "'Ahhhhhhh!' A painful loud scream reverberates through the fitness hall, causing me to turn around. To my horror, Victor, who was trailing behind " + pron("me") + ", has been impaled by a trunk-size tentacle through his stomach. The massive tentacle lifts him up, slams him around a few times before retreating back to the pool.";
                        // A Snoop in the "chase" state is spent here: he becomes dead and the
                        // death count rises. Without him, the player's treadmill push finishes the
                        // aliens instead.
                        if (GV.npc["snoop"] == "chase")
                        {
                            story_txt += "\n\nAt this critical moment, Snoop, the android I sent away earlier to hunt for aliens, comes out of nowhere and strides into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
                            GV.npc["snoop"] = "dead";
                            GV.dead ++;
                        }
                        else
                        {
                            story_txt += "\n\nWasting no time, I push a treadmill - including its giant screens - from the eastern platform, down the stairs and into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
                        }
                        GV.npc["victor"] = "dead";
                        GV.followers --;
                        GV.dead ++;
                    }
                    else if (GV.npc["victor"] == "study")
                    {
                        story_txt = "'Ahhhhhhh!' A painful loud scream reverberates through the fitness hall, causing me to turn around. To my horror, Victor, who was sitting by the pool side just seconds ago, has been impaled by a trunk-size tentacle through his stomach. The massive tentacle lifts him up, slams him around a few times before retreating back to the pool.";
                        story_txt += "\n\nWasting no time, I push a treadmill - including its giant screens - from the eastern platform, down the stairs and into the pool. An explosion ensues, electrocuting the two aliens under a spectacular firework of electric sparks and arcs.";
                        GV.npc["victor"] = "dead";
                        GV.dead ++;
                    }
                    GV.plot["pool aliens"] = "dead";
                    end_story();
                }
                else
                {
                    map.move_to("loc_recreation");
                }
                break;
        }
    }

    /// <summary>
    /// txt is lowercased before the switch, so the mixed-case button labels match these lowercase
    /// cases; id is not read.
    /// </summary>
    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "take the torch":
                story_txt = "I take the torch. It might come in handy somewhere.";
                end_story();
                GV.item["torch"] = "taken";
                AudioManager.play("ruffle");
                break;
            case "leave the torch":
                story_txt = "The spaceship is well illuminated.";
                end_story();
                break;
            case "try the threadmill":
                story_txt = "I run and run and run ... by the time I catch up with the shiba inu, I'm completely out of breath. The shiba inu turns around and mocks me with a 'Much tired?' thought bubble before running away - again.\n\nHow foolish I was - now is simply NOT a good time to drain my energy for a cute virtual animal. I suffer -5 health loss.";
                // A false result from adjust_health is treated as death. The run narration starts
                // the ending, ending_txt2 follows it, and show_ending(-1) replaces end_story.
                if (adjust_health(-5))
                {
                    end_story();
                }
                else
                {
                    ending_txt = story_txt + ending_txt2;
                    show_ending(-1);
                }
                break;
            case "leave the threadmill":
                story_txt = "It's unwise to exhaust myself, given " + pron("my") + " dire situation.";
                end_story();
                break;
            case "try to take the room 03 card":
                // Health is charged before the card is recorded. If the -10 leaves the player
                // alive the card is marked taken; otherwise the card flag stays unchanged and the
                // tentacle narration is placed before the existing ending_txt.
                if (adjust_health(-10))
                {
                    story_txt = "I make a dash for the pile of bones, snatch the Room 03 card and put it into my pocket.\n\nAs I look up the vent hole, some substance drips down into my eye. It's a mixture of human blood and alien fluid. I feel a head-splitting discomfort and suffer -10 health loss.";
                    GV.item["room card 03"] = "taken";
                    AudioManager.play("ruffle");
                    end_story();
                }
                else
                {
                    ending_txt = "I make a dash for the pile of bones, snatch the Room 03 card and put it into my pocket.\n\nAs I look up the vent hole, several spear-like tentacles stretch down, impale my face and emerge from the back of my head." + ending_txt;
                    show_ending(-1);
                }
                break;
            case "leave the card":
                // Leaving the card changes no flag, so the court offers it again on the next
                // visit.
                story_txt = "The card is right under an alien hideout. It's simply too risky.";
                end_story();
                break;
        }
    }
}

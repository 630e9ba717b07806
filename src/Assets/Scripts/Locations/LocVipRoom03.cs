    /// <summary>
    /// Presents Room 03 and resolves a one-time encounter with Shiri, driven by the string stored
    /// for her in GV.npc. Looking at the room while her state is "room03" offers two choices
    /// through show_story. choice_pressed matches the lowercased button text, writes Shiri's new
    /// state and raises the shared GV.followers or GV.dead counter, so the encounter does not start
    /// again. Later looks only show a description chosen by that state. The room's single door
    /// leads back to "loc_officerq_n".
    /// </summary>
    public class LocVipRoom03 : Location
    {
        public LocVipRoom03(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            // pron supplies the opening pronoun, so the sentence reads in whichever person it
            // returns.
            scene_txt = pron("I") + " step into Room 03. It's nicely furnished with a single bed, a home theater system and a private bathroom.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            // Only "poi_room" has content of its own; any other id gets the generic message in the
            // default case.
            switch(id)  {
                case "poi_room":
                    // "room03" is the only state that offers choices; the labels passed to
                    // show_story must lowercase to the case labels in choice_pressed, or a click
                    // matches nothing.
                    if(GV.npc["shiri"] == "room03") {
                        story_txt = "As I search the desk, something glides out of the bathroom and charges towards me - it's a hideous abomination with a female human body, a jellyfish alien's head, and a bunch of long, slithery tentacles attached to both shoulders.";
                        show_story("Shoot it", "Dodge it");
                    } else if (GV.npc["shiri"] == "dead") {
                        story_txt = "Shiri's dead body lies sideways in the bed. Her brain juice is still leaking from her open skull onto the wall.";
                        show_description();
                    } else {
                        story_txt = "Here's where I suffered an attack of hallucinatory attack and almost killed Shiri. Nothing else here is of interest to me.";
                        show_description();
                    }
                    break;
                default:
                    story_txt = "There is nothing worth checking out here.";
                    show_description();
                    break;
            }

        }
        
        public override void mov_pressed(string id)
        {
            // Logs the raw id before acting, which shows which door id was sent.
            UnityEngine.Debug.Log(id);
            // Movement buttons are hidden before the switch, so an id with no case still hides
            // them without moving anywhere.
            hide_mov();
            switch(id) {
                case "mov_door_e":
                    map.move_to("loc_officerq_n", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
            // Matching on lowercased text rather than the numeric id ties each case to the label
            // strings given to show_story in poi_pressed.
            switch(txt.ToLower())
            {
                case "shoot it":
                    story_txt = "I pull out my laser pistol and aim it at the monster's head, ready to fire.";
                    // Whether Kwame is following decides the outcome of shooting: with him, Shiri
                    // survives and joins; without him, she dies.
                    if ( GV.npc["kwame"] == "follow" ) {
                        // The += keeps the sentence about drawing the pistol at the start of the
                        // text.
                        story_txt += "\n\n'Don't shoot!' The taekwondo trained Kwame fly-kicks my pistol into the air before I can pull the trigger. Without pulling back, he does a sideways kick, simultaneously hurling me to the TV wall and the monster to the bed. Kwame's kick also smashes my head against the TV wall and knocks me out momentarily. When I come to, I am shocked to realize that the attacker is a middle age woman clutching a pair of lab knives, not a monster - I just had an attack of hallucination.\n\nKwame has restrained the woman - Shiri, according to her name badge. 'Let me go! let me go! Why did you bring me here? Who are you?' Shiri protests hysterically. I calmly explain to her that I'm not responsible for our current predicament. I further recount what I remember and what I know about Mi'raj so far to her. In the end, I manage to get her to calm down and talk.\n\n'I woke up in a room with many holograms of planets and stars. Only these memories come back to me in the last hours: I'm a Nepalese. I work for a UK-based language processing start-up as a linguist. The last thing I did? I was channeling. Yup - I'm also a spirit medium.' Shiri darts my stunned stare.\n\n'I was using my body to channel a suicide spirit who wished to talk to his wife... or was she his daughter? My final moment... it is sketchy... I think someone pulled me up by my hair and knocked me out cold! I'm VERY sure I've been kidnapped, but why me?! I'm a nobody!'\n\nSounds like a load of hogwash to me, but now is not the time to judge. I invite Shiri to join " + pron("me") + ", for the sake of her safety. She agrees, though somewhat hesitantly.";
                        GV.npc["shiri"] = "follow";
                        // The counter moves together with the npc state, and other checks read it,
                        // such as the followers >= 2 test below.
                        GV.followers++;
                    } else {
                        story_txt += "\n\nAs the monster moves closer to me, it raises its tentacles to show two sharp blades. Before it plunges the blades into me, I fire at point blank range into its skull. The monster bounces back and lands on the bed, splattering its brain fluid on the wall. When my eyes recover from the intense flashes of the laser beams, I am shocked to realize that the attacker is a middle-age woman clutching a pair of lab knives, not a monster - I just had an attack of hallucination.\n\nI take a look at the uniform of the ill-fated woman - her name is Shiri.";
                        AudioManager.play("laser");
                        // With two or more followers, an extra paragraph describes how the
                        // companions react to the killing; with zero or one it is left out.
                        if ( GV.followers >= 2 ) {
                            story_txt += "\n\nMy companions are all stunned by the turn of event, but they accept my explanation that I killed Shiri out of self-defense.";
                        }
                        GV.npc["shiri"] = "dead";
                        // Raised together with the "dead" state so the shared death count matches
                        // the npc states.
                        GV.dead++;
                    }
                    // end_story runs after either branch, once all state has been written.
                    end_story();
                    break;
                case "dodge it":
                    // The story text and Shiri's recruitment apply only when adjust_health(-20)
                    // returns true; otherwise the ending path runs and Shiri's state stays
                    // "room03".
                    if ( adjust_health(-20) ) {
                        story_txt = "As the monster moves closer to me, it raises its tentacles to show two sharp blades. Before I can dodge them, it has plunged the blades into me, narrowly missing my heart. I gather all my strength into my legs and kick the monster's abdomen, which sends it flying to the bed behind it. I suffer -20 health.\n\nThe kick also smashes my head against the TV wall and knocks me out momentarily. When I come to, I am shocked to realize that the attacker is a middle age woman clutching a pair of lab knives, not a monster - I just had an attack of hallucination.\n\nI point my laser pistol at the woman - Shiri, according to her name badge. 'Go ahead and shoot, I DARE YOU! Why did you bring me here? Who are you?' Shiri yells defiantly. As I tend to my wound with the other hand, I explain to her that I'm not responsible for our current predicament. I further recount what I remember and what I know about Mi'raj so far to her. In the end, I manage to get her to calm down and talk.\n\n'I woke up in a room with many holograms of planets and stars. Only these memories come back to me in the last hours: I'm a Nepalese. I work for a UK-based language processing start-up as a linguist. The last thing I did? I was channeling. Yup - I'm also a spirit medium.' Shiri darts my stunned stare.\n\n'I was using my body to channel a suicide spirit who wished to talk to his wife... or was she his daughter? My final moment... it is sketchy... I think someone pulled me up by my hair and knocked me out cold! I'm VERY sure I've been kidnapped, but why me?! I'm a nobody!'\n\nSounds like a load of hogwash to me, but now is not the time for pointless arguments. I invite Shiri to join " + pron("me") + ", for the sake of her safety. She agrees, but somewhat distrustingly.";
                        GV.npc["shiri"] = "follow";
                        GV.followers++;
                        end_story();
                    } else {
                        // Prepends to whatever ending_txt already holds, so this sentence is the
                        // first line of the ending.
                        ending_txt = "The monster lunges at me and plants a pair of sharp blades into my chest, one of which goes straight through my heart and out from my back." + ending_txt;
                        show_ending(-1);
                    }
                    break;
            }
        }
}

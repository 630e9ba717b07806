    /// <summary>
    /// Presents Room 12 and an encounter with the unconscious Srikanth, keyed on his GV.npc entry.
    /// While he is neither "dead" nor "follow", looking at the room offers to wake him or leave
    /// him, plus a cyanide injection when the "syringe" item holds "cyanide". choice_pressed
    /// matches the lowercased button text. Waking him recruits him and raises GV.followers;
    /// injecting him kills him, changes the syringe and raises GV.dead; leaving him changes
    /// nothing. The west door leads to "loc_officerq_s".
    /// </summary>
    public class LocVipRoom12 : Location
    {
        public LocVipRoom12(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            // pron is called with lowercase forms here because the pronouns fall in the middle of
            // the sentence.
            scene_txt = "Room 12 is nicely furnished with a single bed, a home theater system and a private bathroom, but as soon as " + pron("i") + " step into it, " + pron("i'm") + " immediately suffocated by a lingering smell of burnt electronics. The broken wreckages of an exploded android and crooked circuit boards are scattered all over the room.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    if(GV.npc["srikanth"] == "dead") {
                        story_txt = "Amid the disastrous mess is Srikanth's stiff, ashen corpse.";
                        show_description();
                    } else if(GV.npc["srikanth"] == "follow"){
                        story_txt = "Here is where I found Srikanth, the self-taught hacker.";
                        show_description();
                    } else {
                        story_txt = "A young, slender man is lying unconscious beside a pile of wreckages. The name badge on his uniform reads 'Srikanth'.";
                        // The syringe must hold cyanide for the injection option to appear.
                        if (GV.item["syringe"] == "cyanide") {
                            show_story("Wake him up", "Inject cyanide into him", "Leave him");
                        } else {
                            show_story("Wake him up", "Leave him");
                        }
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
            UnityEngine.Debug.Log(id);
            // Movement is hidden before the switch; an id with no case only hides it.
            hide_mov();
            switch(id) {
                case "mov_door_w":
                    map.move_to("loc_officerq_s", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
            switch(txt.ToLower())
            {
                case "wake him up":
                    // pron fills each pronoun, so the text reads in whichever person it returns.
                    story_txt = "I pull Srikanth out of the room and slap his face lightly to try to wake him up. Surprisingly, it works - shortly, Srikanth opens his big eyes.\n\n'What ... what happened? Who ... who are you?' He's in a daze.\n\n" + pron("I") + " explain " + pron("my") + " situation to him, and ask him about what just happened and what he remembers.\n\n'I am a computer science student at IIT Bombay. The last thing I remember was attending a lecture. The lecturer was blabbering away. I wasn't listening - I was hacking on my notebook computer... hacking the institute's network.' Srikanth struggles to recall.\n\n'I woke up in an android workshop on level 4. I was sitting on a pile of mechanic tools, with this android by my side. Feeling puzzled and confused, I snuck around aimlessly before deciding to hide in this room. We're in a spaceship, aren't we?'\n\n'This android followed me all the way to this room. Her movements were so fluid, She could almost pass for a human, you know? I became curious of her AI chips, so I opened her up, tinkered with some circuit boards... Well, the rest is history. I must have short-circuited something.' He sighs, glances around the mess and picks up a chunk of burnt electronics, 'Here... this is her brain. TWENTY 128-bit processing cores...'\n\nSrikanth changes the subject suddenly as he recalls something far more pressing than the inner working of an android. 'Before hiding here, I saw two aliens drag human body parts up a ceiling vent! I was terrified! I screamed for mam and pita! Please let me follow you! Please!'\n\nI gave the teary young Srikanth a reassuring hug and invite him join " + pron("me") + ".";
                    GV.npc["srikanth"] = "follow";
                    GV.followers++;
                    end_story();
                    break;
                case "inject cyanide into him":
                    // Only the wording depends on followers: when there are any, the text adds
                    // that nobody notices the injection.
                    if ( GV.followers > 0) {
                        story_txt = "I slip the syringe with cyanide into Srikanth's wrist and push the plunger. Nobody notices my inconspicuous move. Srikanth's heart stops beating almost instantaneously, and his face color changes from dark brown to ashen gray.\n\nSrikanth is now dead.";
                    } else {
                        story_txt = "I slip the syringe with cyanide into Srikanth's wrist and push the plunger. His heart stops beating almost instantaneously, and his face color changes from dark brown to ashen gray.\n\n Srikanth is now dead.";
                    }
                    GV.npc["srikanth"] = "dead";
                    // Changes the syringe from "cyanide" to "taken", so the check in poi_pressed
                    // no longer offers the injection.
                    GV.item["syringe"] = "taken";
                    GV.dead++;
                    end_story();
                    break;
                case "leave him":
                    // No state changes, so the encounter is still available on later looks.
                    story_txt = "He might turn aggressive if I wake him up like this. I should let him wake up by himself.";
                    end_story();
                    break;
            }
        }
}

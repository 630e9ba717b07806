    /// <summary>
    /// Presents Room 04 and an encounter with Samuel whose options depend on three pieces of shared
    /// state: Samuel's GV.npc entry, whether the "long pants" item is "taken", and whether
    /// GV.followers is zero. Cleaning him up needs the pants and uses them, shooting him is offered
    /// only when the player has no followers, and leaving him changes nothing, so the encounter can
    /// be repeated. choice_pressed matches the lowercased button text to apply each outcome. The
    /// west door leads back to "loc_officerq_n".
    /// </summary>
    public class LocVipRoom04 : Location
    {
        public LocVipRoom04(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 04. It's nicely furnished with a single bed, a home theater system and a private bathroom.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    if(GV.npc["samuel"] == "room04") {
                        story_txt = "A man is sitting on a chair, motionless, facing the doorway, staring blanking at the ceiling. His mouth is murmuring softly.\n\n'Sam... Samuel?' I note the name on his name badge. Samuel stands up, revealing a towering, nearly 2 meters tall physique. Ignoring " + pron("my") + " presence, he raises his left arm, as if trying to grab something in the air. I introduce myself and try to get him to talk, but he isn't listening, focusing on the invisible object in the air instead.\n\nThere is an unbearable foul smell in the air. I walk behind Samuel and see a wet lump on his buttocks - he has defecated in his pants.";
                        // Holding the pants is what makes "Clean up Samuel" available.
                        if(GV.item["long pants"] == "taken") {
                            // The shoot option appears only while the player has no followers.
                            if (GV.followers == 0) {
                                show_story("Clean up Samuel", "Leave Samuel", "Shoot Samuel");
                            } else {
                                show_story("Clean up Samuel", "Leave Samuel");
                            }
                        } else {
                            // Without the pants, the story explains why cleaning him is
                            // impossible, and only shooting or leaving can remain.
                            story_txt += "\n\nI rummage through Samuel's wardrobe while covering my nose with one hand, but can't find another pair of pants to change for him.";
                            if (GV.followers == 0) {
                                show_story("Shoot Samuel", "Leave Samuel");
                            } else {
                                // With followers and no pants there is nothing to choose, so a
                                // plain description replaces the choice panel.
                                story_txt += " I can't just clean him up and then let him walk around naked, so there is nothing else I can do for Samuel.";
                                show_description();
                            }
                        }
                    } else if(GV.npc["samuel"] == "follow"){
                        story_txt = "Here is where I found Samuel. The pair of soiled pants with poops in it is still on the bathroom floor.I had better leave the stinky room as soon as possible before I faint.";
                        show_description();
                    } else if(GV.npc["samuel"] == "dead"){
                        story_txt = "Samuel's dead body lies here. His head is covered in a coat of coagulated blood.";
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
            UnityEngine.Debug.Log(id);
            // Movement is hidden before the switch; an id with no case only hides it.
            hide_mov();
            switch(id) {
                case "mov_door_w":
                    map.move_to("loc_officerq_n", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
            switch(txt.ToLower())
            {
                case "clean up samuel":
                    // pron fills the pronouns inside the text, so the recruitment line reads in
                    // whichever person it returns.
                    story_txt = "I lead Samuel into the bathroom, pull down his pants and underwear, and flush him with the shower. Once lathered and rinsed, I towel him dry and put a new pair of pants on him. Throughout the shower, his stares switch between me and the invisible object in the air.\n\nI try to get the clean Samuel to talk, but he still won't. However, His gaze at me has softened, like that of a child begging for candies.\n\n'You're not safe here, Sam. Come with " + pron("me") + "?' I tuck at Samuel's giant hand. He smiles.\n\nSamuel has joined " + pron("me") + ".";
                    GV.npc["samuel"] = "follow";
                    GV.followers++;
                    // Marks the pants as "used", so they no longer pass the "taken" test in
                    // poi_pressed.
                    GV.item["long pants"] = "used";
                    end_story();
                    break;
                case "leave samuel":
                    // No state changes, so Samuel stays "room04" and the encounter runs again on
                    // the next look.
                    story_txt = "I leave poor Samuel in his room. I'm not ready to clean up stinky poop.";
                    end_story();
                    break;
                case "shoot samuel":
                    story_txt = "I pull out my laser pistol and fire a point blank shot through Samuel's temple. His hefty body plummets onto the floor. His eyes remain wide open as blood spurts like tap water from his temple.\n\nI've killed Samuel.";
                    AudioManager.play("laser");
                    GV.npc["samuel"] = "dead";
                    // The death counter rises together with the "dead" state.
                    GV.dead++;
                    end_story();
                    break;
            }
        }
}

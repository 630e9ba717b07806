    /// <summary>
    /// Room 08 location holding the calibration notes: renew_state describes the room through
    /// show_scene, poi_pressed on poi_room shows the work log and sets GV.know["dms params"] to
    /// "yes", and mov_pressed exits west to loc_officerq_c. The log gains an extra reaction line
    /// only when GV.npc["hao"] is "follow". The flag is written each time the log is read, so
    /// repeat searches set the same value again.
    /// </summary>
    public class LocVipRoom08 : Location
    {
        public LocVipRoom08(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 08. It's nicely furnished with a single bed, a gaming system and a private bathroom. Judging from the tools lying around the desk and the greasy basin in the bathroom, the occupant is a senior officer who's in charge of the engineering facility.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    story_txt = "On a tablet device in the room, I found a work log by Hao about the optimization of the dark matter supercollider:\n\n'I calibrated the DMS again. I'm getting closer and closer to the smoothest and the most flawless jump! I wish, one day, a measurement instrument that worked during a traversal would be invented. Without such an instrument, DMS optimization will always have to rely on trials and errors, and that can be a very dangerous thing.'\n\n'Currently, relative to their original factory settings, the collsion rate should be a little less than 105%; the density of DM should be slightly more than 95%; the pressure should be much lower, but I would not want to go below 80% yet'.\n\nI make a mental note of this instruction.";
                    // The reaction is appended to the log already assigned, so it must come after
                    // that assignment; for any other Hao state the log is shown alone.
                    if ( GV.npc["hao"] == "follow" ) {
                        story_txt += "\n\n'I... I wrote that? I'm responsible for calibratinga warping device?' Hao seems pleased with himself.";
                    }
                    // Set before show_description is called, whatever Hao's state is.
                    GV.know["dms params"] = "yes";
                    show_description();
                    break;
                default:
                    story_txt = "There is nothing worth checking out here";
                    show_description();
                    break;
            }

        }
        
        public override void mov_pressed(string id)
        {
            UnityEngine.Debug.Log(id);
            hide_mov();
            switch(id) {
                case "mov_door_w":
                    map.move_to("loc_officerq_c", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

    /// <summary>
    /// Room 07 location whose text depends on GV.npc["diego"]: renew_state appends a body line when
    /// that entry is "dead" and an ownership line otherwise, then calls show_scene. poi_pressed
    /// checks the same entry for "dead", "follow" or any other value to choose what searching
    /// reveals, and mov_pressed exits east to loc_officerq_c. The room only reads that entry and
    /// sets no flags, so its text changes only when other code changes Diego's state.
    /// </summary>
    public class LocVipRoom07 : Location
    {
        public LocVipRoom07(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 07. It's nicely furnished with a single bed, a home theater system and a private bathroom.";
            // Any value other than "dead", including "follow", takes the else branch, so a
            // following Diego still gets the ownership sentence.
            if (GV.npc["diego"] == "dead") {
                scene_txt += "\n\nDiego's dead body lies here.";
            } else {
                scene_txt += " The room belongs to Diego.";
            }
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            switch(id)  {
                case "poi_room":
                    // Each branch compares one value, so exactly one runs: for example "follow"
                    // fails the first test and gets the refusal to search, while any third value
                    // gets the plain empty search.
                    if (GV.npc["diego"] == "dead") {
                        story_txt = "Diego's dead body lies here. Greg's shot has left a big hole on his chest.\n\nI search the room but find nothing of interest.";
                        show_description();
                    } else if (GV.npc["diego"] == "follow") {
                        story_txt = "Here is where I found Diego. I shouldn't be rummaging through his personal belongings in his presence.";
                        show_description();
                    } else {
                        story_txt = "I search the room but find nothing of interest.";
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
            hide_mov();
            switch(id) {
                case "mov_door_e":
                    map.move_to("loc_officerq_c", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

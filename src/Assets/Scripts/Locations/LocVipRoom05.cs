    /// <summary>
    /// Room 05 location: renew_state builds the scene text from pron("I") plus a fixed description
    /// and passes it to show_scene, poi_pressed maps a point-of-interest id to story text shown
    /// through show_description, and mov_pressed leaves through the east door to loc_officerq_c.
    /// The room reads no GV state and writes none, so its text is the same on every visit, and
    /// choice_pressed ignores every choice.
    /// </summary>
    public class LocVipRoom05 : Location
    {
        public LocVipRoom05(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            // The sentence starts with the result of pron("I") instead of a literal word, so its
            // opening word comes from that base-class helper.
            scene_txt = pron("I") + " step into Room 05. It's nicely furnished with a single bed, a home theater system and a private bathroom. This is a small microscope and some plant seeds on the desk.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    // Only poi_room yields the diary entry, and reading it records nothing, unlike
                    // the rooms that set GV.know flags.
                    story_txt = "I search the room and find a digital diary in the bathroom. The last entry in the diary goes like this:\n\n‘What an exhausting day! When the gravity generator breaks down, we at the  hydroponic hall are the WORST hit! Who would expect FLOODING to happen on a spaceship? Well, that’s the sort of reality you don’t see in a glorified science fiction story.'\n\n‘Srikanth and Carole had a hard time also. They and the rest in Engineering had to configure every droid onboard to take up clean-up duty at the hydroponic and the pool. They said that they would make the clean-up duty voice activated after this. Make TOTAL sense.’\n\n‘Since the beginning of our mission, the gravity generator had malfunctioned 5 times, resulting in significant losses of fertilized solution and crops. When we return to Earth, I’ll propose a backup gravity generator to be fitted into Mi’raj for the benefit of the future crew.’";
                    show_description();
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
            // hide_mov runs before the switch for every id, including any id that has no case
            // below.
            hide_mov();
            switch(id) {
                case "mov_door_e":
                    // The false argument is passed on every move out of these rooms; what it
                    // controls lies inside map.move_to.
                    map.move_to("loc_officerq_c", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

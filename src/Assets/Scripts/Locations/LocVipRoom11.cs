    /// <summary>
    /// Room 11 location with Mia's diary: renew_state shows a fixed description via show_scene,
    /// poi_pressed on poi_room shows the diary entry and marks GV.know["alien talk"] as "yes", and
    /// mov_pressed exits east to loc_officerq_s. No GV.npc state is consulted and choice_pressed is
    /// empty, so this room offers only searching and leaving. Reading the diary again rewrites the
    /// same flag value.
    /// </summary>
    public class LocVipRoom11 : Location
    {
        public LocVipRoom11(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 11. It's nicely furnished with a single bed, a home theater system and a private bathroom.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            switch(id)  {
                case "poi_room":
                    // The diary is one literal in which \n\n splits the quoted paragraphs; unlike
                    // rooms 08 and 09, no follower line is appended.
                    story_txt = "I search the room and find a digital diary by someone called Mia. This is the last entry in the diary:\n\n‘Today, I witnessed something I’ve never seen the commander do before.’\n\n‘He was in the cargohold with Kwame. While Kwame was busy putting the sedated aliens into the cryonic pods, I saw the commander hum some low pitch tones with his mouth to communicate with the unsedated aliens – and they actually responded with a similar kind of tones! I was really shocked! When and how did the commander learn to interact with these newly discovered aliens?’\n\n‘Among the crew, we are getting uneasy about the mission courses he has been planning out, as they continue to take us closer and closer to the edge of the Milky Way. He, of all people, should understand that we’ve not charted the wormholes beyond the Milky Way, so a small deviation in the next traversal can spell big trouble! We might be lost for all eternity, just like Ascendency! What is it that you’re seeking, our dear commander?’\n\n‘But he’s THE commander of Mi’raj - extremely smart, fluent in 12 languages and has a strong instinct in, well, just about everything. Who dares to defy his orders? Even Hiroshi dares not look him straight in the eyes when they argue over something. Well, I hope you're really onto something, commander.’";
                    // Set before show_description, matching rooms 08 and 09.
                    GV.know["alien talk"] = "yes";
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
            hide_mov();
            switch(id) {
                case "mov_door_e":
                    // This door leads to loc_officerq_s, the same target as rooms 09 and 10, while
                    // rooms 05, 07 and 08 lead to loc_officerq_c.
                    map.move_to("loc_officerq_s", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

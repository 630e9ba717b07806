    /// <summary>
    /// Room 10 location with the magazine article: renew_state shows a fixed room description,
    /// poi_pressed on poi_room shows the article and then sets GV.know["hyper rift"] to "yes", and
    /// mov_pressed exits west to loc_officerq_s. No GV.npc entry is read, so the article text is
    /// the same on every visit and with any companion.
    /// </summary>
    public class LocVipRoom10 : Location
    {
        public LocVipRoom10(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 10. It's nicely furnished with a single bed, a home theater system and a private bathroom.";
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    // The whole article is one literal, with \n\n separating its title and quoted
                    // paragraphs inside the single string.
                    story_txt = "I discover a personal tablet device beside the bathtub. An article published by Astro Myths magazine catches my attention. The title of the article is\n\n'Hyper Rift - Science or Hoax?'\n\n'Hyper Rift was a controversial theory postulated by the late Prof Ray Montgomery to account for the anomalies linked to the hyper jump tragedies befalling Spaceship Ascendency and Voyager Vanguard.'\n\n'It's known that if the entry wormhole failed to remain open throughout the duration of a spaceship's traversal, the associated points of spacetime would tear from each other, causing a momentary suspension of the spaceship in a spacetime rift before it vanished.'\n\n'Voyager Vanguard was found drifting near Colony Gliese two years after it vanished. The rescued crew exhibited acute symptoms of memory losses and mental abnormalities, with some members even claiming to have made contact with another version of themselves in the rift. Two of the crew have committed suicide. The surviving crew has since been institutionalized for psychiatric treatment.'\n\n'But what really happened inside the rift? According to Prof Montgomery's Hyper Rift theory, the rift is a vortext of confluence for an infinite number of parallel universes. A suspension in the Hyper Rift might have exposed the Vanguard crew to inter-universe interaction or crossover.'\n\n'The astro community has roundly dismissed, some even ridiculed, Prof Montgemery's Hyper Rift theory as a hoax. They argued that there hadn't been any scientific proof of the existence of either parallel universes or crossover.'\n\n'Meanwhile, the destiny of Spaceship Ascendency remains unclear.'";
                    show_description();
                    // Here the flag is written after show_description is called, the reverse of
                    // rooms 08, 09 and 11, so any read of GV.know inside that call would still see
                    // the earlier value.
                    GV.know["hyper rift"] = "yes";
                    break;
                default:
                    story_txt = "There is nothing worth checking out here";
                    // Any id other than poi_room falls here and changes no flag.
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
                    map.move_to("loc_officerq_s", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

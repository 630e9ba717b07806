    /// <summary>
    /// Room 09 location: renew_state and poi_pressed each add a line of Amira's dialogue when
    /// GV.npc["amira"] is "follow", and poi_pressed on poi_room also sets GV.know["miraj meaning"]
    /// to "yes" before calling show_description. mov_pressed exits east to loc_officerq_s. The
    /// follow check is repeated in both methods rather than stored, so the scene and the search
    /// text each reflect the value at the moment they run.
    /// </summary>
    public class LocVipRoom09 : Location
    {
        public LocVipRoom09(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 09. It's nicely furnished with a single bed, a home theater system and a private bathroom. There is also a prayer mat on the floor.";
            // Only the exact value "follow" adds the line; any other state shows the plain room.
            if (GV.npc["amira"] == "follow") {
                scene_txt += "\n\n'I think this must be... my room?' Amira suspects.";
            }
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    story_txt = "I search the drawer and find the book of Qur'an in the drawer. One of the pages that has been bookmarked contains some information about the origin of Mi'raj:\n\n'In the Year of Sadness, the Prophet Muhammad’s beloved wife and his uncle died. The Muslim community experienced ever increasing harassment in Makkah. The Prophet Muhammad visited the nearby city of Taif to preach Allah and seek asylum from the Meccan oppressors; he was eventually mocked and expelled.'\n\n'In the midst of his hardship, the Prophet Muhammad had a divine experience, which is now known as Isra’ and Mi’raj. During the month of Rajab, the Prophet Muhammad travelled to Jerusalem (Isra’), visited the Al-Aqsa Mosque, and from there he ascended into heaven (Mi’raj). While there, he received instructions from previous prophets about the number of prayers the Muslim community should observe each day.'";
                    // Appended after the page text so Amira's confirmation reads as a reply to it.
                    if ( GV.npc["amira"] == "follow" ) {
                        story_txt += "\n\n'Yes, Mi'raj means ascension to heaven.' Amira confirms.";
                    }
                    // The flag is set on every search, whether or not Amira is following.
                    GV.know["miraj meaning"] = "yes";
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
                    map.move_to("loc_officerq_s", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }
}

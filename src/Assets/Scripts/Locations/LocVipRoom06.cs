    /// <summary>
    /// Presents Room 06, where searching reveals a clue derived from a randomly generated
    /// nine-digit command code. The first search creates the code, stores it in GV.plot and stores
    /// the matching puzzle string in GV.know. Later searches reuse both, so the clue stays the same
    /// while that shared state holds. When Diego is following, the scene adds a line naming the
    /// room's owner.
    /// </summary>
    public class LocVipRoom06 : Location
    {
        public LocVipRoom06(): base() {}


        public override void Start(){
            base.Start();
        }

        public override void renew_state()
        {
            scene_txt = pron("I") + " step into Room 06. It's nicely furnished with a single bed, a home theater system and a private bathroom. Judging by the room decor and the certificates displayed on the wall, it belongs to a rather high ranking officer.";
            if(GV.npc["diego"] == "follow") {
                scene_txt += "\n\n'This is Hiroshi's room. He's the deputy commander of Mi'raj.', says Diego.";
            }
            show_scene();
        }  
        
        public override void poi_pressed(string id) 
        {
            
            switch(id)  {
                case "poi_room":
                    // "unknown" marks that no code exists yet; generating only then keeps the code
                    // and its puzzle fixed once they are created.
                    if( GV.plot["command code"] == "unknown") {
                        GV.plot["command code"] = generate_command_code();
                        GV.know["command puzzle"] = generate_command_puzzle(GV.plot["command code"]);
                    }
                    story_txt = "I search the bed and find a personal tablet device under the pillow. The device has a personal folder that contains some Japanese books and animes. Buried deep inside a sub-folder is a text file with the following line:\n\nJust a reminder: " + GV.know["command puzzle"] + "\n\nI wonder what is this cryptic code?";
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
                case "mov_door_w":
                    map.move_to("loc_officerq_c", false);
                    break;
            }

        }

        public override void choice_pressed(int id, string txt) 
        {
        }


        private string generate_command_code() {
            // Starts with each digit from 1 to 9 exactly once; the swaps only reorder them, so the
            // result always contains every digit once.
            string code = "123456789";
            // Swap a pair of digits 10 times, so CMD code is random
            for(int i = 0; i < 10; i++) {
                // Random.Range with integer arguments excludes the upper bound, which gives
                // indices 0 to 8; the loop redraws index2 until it differs from index1.
                int index1 = UnityEngine.Random.Range(0, 9);
                int index2;
                do {
                    index2 = UnityEngine.Random.Range(0, 9);
                } while (index1 == index2);

                char c1 = code[index1];
                char c2 = code[index2];
                // Three Replace calls swap the two characters through a placeholder; this works
                // only because each digit occurs exactly once in the string.
                code = code.Replace(c1, 'x');
                code = code.Replace(c2, c1);
                code = code.Replace('x', c2);
            }
            return code;
        }

        private string generate_command_puzzle(string seed) {
            int[] n = new int[9];
            for(int i=0;i<9;i++) {
                // Converts each character to its digit value, and reads exactly nine characters
                // from the seed.
                n[i] = seed[i] - '0';
            }
            // Each sum adds a fixed set of positions; for the seed "123456789" the result is
            // "X25-L29-H35-T19".
            int xsum = n[0] + n[2] + n[4] + n[6] + n[8];
            int lsum = n[0] + n[3] + n[6] + n[7] + n[8];
            int hsum = n[0] + n[2] + n[3] + n[4] + n[5] + n[6] + n[8];
            int tsum = n[0] + n[1] + n[2] + n[4] + n[7];
            return "X" + xsum + "-L" + lsum + "-H" + hsum + "-T" + tsum;
        }
}

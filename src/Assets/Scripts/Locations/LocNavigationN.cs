/*
 * Runs the northern navigation area: two research workstations, a one-time vision and a passcode
 * puzzle on the hatch to the command center. Start fills candidate with twelve random digit
 * arrangements and picks ans_idx. When the commander card is taken and GV.plot["command code"] is
 * known, trying the hatch writes the real code into candidate[ans_idx]. Arrangements are shown
 * four at a time, the pick is stored in sel_idx, and "Press OK" compares it with ans_idx. Each
 * wrong answer uses up GV.plot["command tries"]; at zero the hatch opens anyway as "unlocked2"
 * instead of "unlocked".
 */
using UnityEngine;

public class LocNavigationN : Location
{
    /// <summary>
    /// Twelve displayed arrangements in the form "ddd - ddd - ddd"; one slot may be replaced by the
    /// real code.
    /// </summary>
    string[] candidate;
    /// <summary>
    /// Index of the real code in candidate, 0 to 11, or -1 while the code is unknown.
    /// </summary>
    int ans_idx;

    /// <summary>
    /// First candidate on the current page of four: 0, 4 or 8.
    /// </summary>
    int start_idx;
    /// <summary>
    /// Candidate index last chosen, compared with ans_idx when OK is pressed.
    /// </summary>
    int sel_idx;
    
    public LocNavigationN() : base() { }

    //--------------------------------------------------

    /// <summary>
    /// Every class Start() should be empty, except the ones with overriden behaviours.
    /// </summary>
    public override void Start()
    {
        base.Start();

        candidate = new string[12];
        generate_candidate_codes(candidate);
        // Chosen before the code is known; mov_pressed writes the code into this slot later.
        ans_idx = Random.Range(0, 12);
    }

    //--------------------------------------------------

    /// <summary>
    /// Update the state of this scene.
    /// </summary>
    public override void renew_scene()
    {
        scene_txt = pron("I'm") + " in the northern side of the navigation room. There are two sets of workstations on each side of this area.\n\nThe hatch further north leads to the command center.";
        // The vision plays only after the first one has been seen, and only once, because vision 2
        // is set to "yes" straight after.
        if (GV.know["vision 2"] == "no" && GV.know["vision 1"] == "yes")
        {
            scene_txt += "\n\nAs I approach the northern hatch, I'm struck by another vision of storm clouds and a cockpit. This time, however, the cockpit is different from the previous one. In place of screens and buttons are unfamiliar glowing symbols and geometric shapes on the dashboard, as well as hundreds of colorful rays that dash about like small, energetic worms overhead.\n\nSuddenly, a giant flying creature looms in the fiery storm and crashes onto the windscreen. The collision impact causes me to fall down. As I raise my arms to block out the vision, it simply vanishes in a flash.\n\nThe flying creature in the vision was a pterodactyl.";
            GV.know["vision 2"] = "yes";
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on regions of interest.
    /// </summary>
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_console_right":
                story_txt = "The primary function of this workstation is to conduct research on the potential of star systems and planets in supporting life. After exploring some files and software, I begin to understand the full criteria that take into account a planet's luminosity, water distribution, air composition and metal composition.\n\nBriefly speaking, the lights from millions of planets are put through a spectroscope to obtain the chemical signatures of the planets. The workstation analyzes the signatures to reveal the planets' compositions and rank them according to their potential in supporting life. The crew convene to discuss the ranked list and select the planets most suitable for exploration, and set the itinerary for Mi'raj accordingly. The workstation carries out a new round of analysis once Mi'raj gets close enough to a planet to collect more reliable data.\n\nThe workstation has an intelligent system that continually refines the ranking criteria based on the data from another workstation.\n\nThere is a searchable database that contains millions of star codes and planet codes.";
                // GV.know["magnetar"] becomes "search" at the west platform's hologram; only then
                // is the database search offered.
                if (GV.know["magnetar"] == "search")
                {
                    story_txt += " Should I search for the mysterious bright object I saw in a hologram earlier?";
                    show_story("Search for SGR-23473243", "Leave it");
                }
                else
                {
                    story_txt += " However, I've no use for it now.";
                    show_description();
                }
                break;

            case "poi_console_left":
                story_txt = "Judging by the files and software I explore in this workstation, its primary function is to analyze the data collected from 35 previously landed or orbited planets. There is a fair amount of data for these planets, but most data belongs to the last planet, which contains \'highly evolved amphibian\' life forms.\n\nI take a look at the data and some images of the last planet - it is slightly bigger than Venus; 85% of the planet surface is acidic water, so it's not habitable by humans; it orbits around a smaller sun than ours and has 9 satellites.\n\nQuite an interesting planet, despite its deadly inhabitants.";
                show_description();
                break;

            default:
                story_txt = "There is nothing worth checking out here.";
                show_description();
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on movement areas.
    /// </summary>
    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_se":
                map.move_to("loc_navigation_e");
                break;
            
            case "mov_sw":
                map.move_to("loc_navigation_w");
                break;

            case "mov_door_n":
                // Card values other than "room01" and "taken" make the northern hatch do nothing.
                if (GV.item["commander card"] == "room01")
                {
                    story_txt = "The hatch door is securely locked down. It requires a card key and a password.";
                    show_description();
                }
                else if (GV.item["commander card"] == "taken")
                {
                    // Either unlock value, from the right code or from running out of tries, lets
                    // the player straight through.
                    if (GV.plot["command hatch"] == "unlocked" || GV.plot["command hatch"] == "unlocked2")
                    {
                        map.move_to("loc_command_s");
                    }
                    else
                    {
                        if (GV.plot["command code"] != "unknown")
                        {
                            // Restores a real slot if an earlier visit set -1 while the code was
                            // unknown.
                            if (ans_idx < 0) ans_idx = Random.Range(0, 12);
                            // Splits the stored code into three groups of three, so it must have
                            // at least nine characters. For example, "123456789" becomes "123 -
                            // 456 - 789", the same form as the other candidates.
                            candidate[ans_idx] = GV.plot["command code"].Substring(0,3) + " - " + GV.plot["command code"].Substring(3,3) + " - " + GV.plot["command code"].Substring(6,3);
                        }
                        else
                        {
                            // -1 means no candidate holds the real code, and it stays so until a
                            // later visit finds the code known.
                            ans_idx = -1;
                        }

                        story_txt = "I insert the Command Center card into the card slot. A touch panel on the door lights up to display a block of numbers in a 3 by 3 arrangement:\n\n   123\n   456\n   789\n\n\'Enter your passcode and press OK. Number of tries: " + GV.plot["command tries"] + "\'\n\nI experiment with the numbers. When I touch two numbers, one after another, the numbers swap positions. Basically, I've to re-arrange the numbers, 1 to 9, on the 3x3 positions until they satisfy a certain requirement. Once satisfied, I can press OK to submit the passcode.\n\nIf I decide the numbers for each row, row by row, what should the arrangement be?";
                        // Each visit starts again at the first page.
                        start_idx = 0;
                        show_story(candidate[start_idx], candidate[start_idx + 1], candidate[start_idx + 2], candidate[start_idx + 3], "Other arrangements");
                    }
                }
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Response to the click on the button.
    /// </summary>
    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "search for sgr-23473243":
                story_txt = "I search SGR-23473243 in the planetary database, and find the following entry:\n\nA magnetar, a neutron star with extremely high gamma ray radiation.\n\nDiameter: 25km\nMass: 1.134 solar mass\nMagnetic field: 10 billion tesla\n\nIf Mi'raj was in the proximity of this so-called magnetar, does it mean that it had been exposed to harmful radiation?\n\nWhy did Mi'raj visit a radioative star?";
                if (GV.npc["cecile"] == "follow")
                {
                    story_txt += "\n\nCecile hears my mumbling. 'Remember what I said earlier about distorted memories? Could this radiation be the cause of it?' She speculates.";
                }
                GV.know["magnetar"] = "yes";
                end_story();
                break;
            
            case "leave it":
                story_txt = "I'm not an astrophysicist. The technobabble is too much for me.";
                end_story();
                break;

            case "other arrangements":
                // Pages advance 0, 4, 8 and wrap back to 0; the page at 8 has no further "Other
                // arrangements" button, only "Abort".
                start_idx = (start_idx + 4) % 12;
                story_txt = "Which arrangement should I try?";
                if (start_idx < 8)
                {
                    show_story(candidate[start_idx], candidate[start_idx + 1], candidate[start_idx + 2], candidate[start_idx + 3], "Other arrangements");
                }
                else
                {
                    show_story(candidate[start_idx], candidate[start_idx + 1], candidate[start_idx + 2], candidate[start_idx + 3], "Abort");
                }
                break;

            case "abort":
                story_txt = "I'm not ready to enter the passcode yet.";
                end_story();
                break;
            
            case "press ok":
                // Compares positions, not text, so a random arrangement identical to the real code
                // would still count as wrong.
                if (sel_idx == ans_idx)
                {
                    story_txt = "The touch panel shows 'Passcode Accepted. Entry granted.'\n\nI can now enter the command center, but I've an ominous feeling about what might lie ahead.";
                    GV.plot["command hatch"] = "unlocked";
                    AudioManager.play("open");

                    end_story();
                }
                else
                {
                    story_txt = "The touch panel shows:\n\n\'Incorrect Password. Entry Denied.\'";

                    // Only "2" and "1" are stepped down; any other value is left as it is and
                    // still shown below.
                    if (GV.plot["command tries"] == "2") {
                        GV.plot["command tries"] = "1";
                    } else if (GV.plot["command tries"] == "1") {
                        GV.plot["command tries"] = "0";
                    }

                    story_txt += "\n\n\'Remaining Tries: " + GV.plot["command tries"] + "\'";

                    // Reaching "0" replaces the denial text with the alarm text, and the hatch is
                    // opened as "unlocked2".
                    if (GV.plot["command tries"] != "0")
                    {
                        end_story();
                    }
                    else
                    {
                        story_txt = "My last guess triggers the security alarm. A warning announcement is blared repeatedly through the spaceship from every direction.\n\n\'Warning - security breach detected\'\n\'Warning - security breach detected\'\n\'Warning - security breach detected\'\n\nTo my surprise, the siren stops shortly and suddenly, and the passcode panel now displays \'Access Granted\'.\n\nDid someone just grant me access to the Command Center remotely?\n\nI've a very bad feeling about what might lie ahead.";
                        GV.plot["command hatch"] = "unlocked2";
                        AudioManager.play("open");

                        end_story();
                    }
                }

                break;

            default:
                // Any button text not matched above is one of the arrangements; its id is added to
                // start_idx to find the chosen candidate.
                sel_idx = start_idx + id;
                // Setting 8 makes the next "Other arrangements" wrap to page 0.
                start_idx = 8;
                // Substrings at 0, 6 and 12 skip the " - " separators, so "123 - 456 - 789" is
                // shown as the rows 123, 456 and 789.
                story_txt = "The number arrangement on the 3x3 grid is now:\n\n   " + candidate[sel_idx].Substring(0,3) + "\n   " + candidate[sel_idx].Substring(6,3) + "\n   " + candidate[sel_idx].Substring(12,3) + "\n\nShould I press OK, try another arrangement, or abort?";
                show_story("Press OK", "Other arrangements", "Abort");
                break;
        }
    }
    //--------------------------------------------------

    private void generate_candidate_codes(string[] code)
    {
        string new_s = "123456789";

        // Each pass swaps two distinct digits. Passes 0, 10, ..., 110 are saved, giving exactly
        // twelve arrangements for code[0] to code[11], ten swaps apart.
        for (int i = 0; i <= 110; i++)
        {
            int r1 = Random.Range(0, 9);
            // Redraws until the two positions differ, so each pass performs a real swap.
            int r2; do { r2 = Random.Range(0, 9); } while (r1 == r2);

            char c1 = new_s[r1];
            char c2 = new_s[r2];

            // Swaps by value through the placeholder 'x'; each digit appears once, so each Replace
            // changes one character. With "123456789" and positions 0 and 2, c1 is '1' and c2 is
            // '3', giving "x23456789", then "x21456789", then "321456789".
            new_s = new_s.Replace(c1, 'x');
            new_s = new_s.Replace(c2, c1);
            new_s = new_s.Replace('x', c2);

            if (i % 10 == 0)
            {
                code[i/10] = new_s.Substring(0,3) + " - " + new_s.Substring(3,3) + " - " + new_s.Substring(6,3);
            }
        }
    }
}

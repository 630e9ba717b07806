/*
 * Runs the command center scene. The scene text, the communication terminal and the power console
 * all branch on GV.plot["redirect power"]. The indicator note lists its values as "no", "2", "3"
 * or "4", and in this class only the channel choices write it. poi_pressed sets story_txt and
 * either shows a plain description or offers labelled choices through show_story. choice_pressed
 * then matches the lowercased label text, so every label offered here has a lowercase twin case
 * there. Listening to the log records GV.know["commander log"] as "yes", and mov_pressed turns two
 * exit ids into map.move_to calls.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 Indicators:
 plot@redirect power: no | 2 | 3 | 4
 */

public class LocCommandS : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();

    }


    /// <summary>
    /// Rebuilds scene_txt from a fixed description plus one power sentence. Only the exact value
    /// "no" gives the offline sentence; any other value, such as "3" after channeling from level 3,
    /// gives the online one.
    /// </summary>
    public override void renew_scene()
    {
        scene_txt = pron("I") + " have finally entered the command center of Spaceship Mi'raj.\n\n" +
                    "Like the navigation room, the command center is dominated by computer consoles, and holographic panels occupy " +
                    "every wall surface. On the eastern platform is the communication terminal. The platform is connected via a bridge " +
                    "to another larger platform to the west, where the control stations of the dark matter supercollider, propulsion engines" + " and power are located.";

        // dynamic text
        if (GV.plot["redirect power"] == "no")
            scene_txt += "\n\n" + "A dozen of the holographic panels and the communication terminal are now offline.";
        else
            scene_txt += "\n\n" + "After power redistribution, all the wall display panels and the communication terminal are now online.";
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_comm":
                // The terminal works only once power has been channeled. While the value is "no"
                // it just reports being offline and offers no choices.
                if (GV.plot["redirect power"] == "no")
                {
                    story_txt = "This terminal is the communication terminal. It's currently offline due to insufficient power.";
                    show_description();
                }
                else
                {
                    // listen to the commander's log
                    story_txt = "The communication terminal is now online. It handles the communication with Earth and with the crew who're out on " +
                        "planetary expeditions. All official communications are archived, but I don't have the time to listen to every audio log.";
                    // After lowercasing, these two labels come back to choice_pressed as "listen
                    // to the last commander's log" and "leave it", so rewording one here means
                    // rewording its case too.
                    show_story("Listen to the last commander's log", "Leave it");
                }
                break;


            case "poi_control0":
                story_txt = "These consoles handle the acceleration and stabilization of the dark matter supercollider.\n\n" +
                    "Dark matters have to be accelerated to a certain speed to create a wormhole of an optimal size; the momentum and rate of " +
                    "collision must also be sustained with enough stability for the entire course of traversal.";
                show_description();
                break;


            case "poi_control1":
                story_txt = "These consoles control the propulsion engines.\n\n" +
                    "Due to the short-lived nature of artificial wormholes, the consoles have to synchronize the firing of the propulsion engines with " +
                    "the opening of wormhole. Upon entry, the spaceship will rely solely on inertia to reach the exit wormhole, so the consoles must " +
                    "orientate the propulsion engines with extremely high precision.";
                show_description();
                break;


            case "poi_control2":
                story_txt = "These consoles regulate and monitor the power distribution of the spaceship.\n\n" +
                    "As the opening of a wormhole leads to a power surge and voltage spikes, as a safety measure, the consoles power down sensitive and " +
                    "less essential equipments during a traversal.";

                // power not redirected yet
                if (GV.plot["redirect power"] == "no")
                {
                    // The channel choices are offered only while the value is "no", which keeps
                    // the power from being redirected a second time.
                    story_txt += "\n\n" + "A console indicates that some of the power reactors have malfunctioned, so there is now insufficent power coming to the command center. However, " +
                        "it's possible to channel some of the power from other levels to the command center.";
                    // Each of the three level labels maps to one case in choice_pressed that
                    // stores the level digit. "Don't channel" stores nothing, so the console
                    // offers the same four choices on the next visit.
                    show_story("Channel from level 2", "Channel from level 3", "Channel from level 4", "Don't channel");
                }

                // power redirected
                else
                {
                    // The stored value is spliced in as it is, so after "Channel from level 4" the
                    // text reads "from level 4, all the wall display panels...".
                    story_txt += "\n\n" + "After channeling some power from level " + GV.plot["redirect power"] + ", all the wall display panels and " +
                        "the communication terminal are now online.";
                    show_description();
                }
                break;


            default:
                story_txt = "There is nothing worth checking out here.";
                show_description();
                break;
        }
    }


    // #MOV#
    public override void mov_pressed(string id)
    {
        // Logs the raw id, then hides the movement controls before picking a destination. An id
        // with no case still hides them but moves nowhere.
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_door_s":
                map.move_to("loc_navigation_n");
                break;

            case "mov_n":
                map.move_to("loc_command_n");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        // Matches on the lowercased label text, so the order in which labels were passed to
        // show_story does not matter here.
        switch (txt.ToLower())
        {
            case "listen to the last commander's log":
                story_txt = "I listen attentively to the most recent commander's log.\n\n" +
                    "'Holy CRAP! A neutron star! Mi'raj deviated! How did it happen?! This is a WRONG exit! Full retreat! Full retreat!'\n\n" +
                    "'But our passage might be already rifting! I think it's too late to retreat! Hiroshi, is.. is your decision affirmative?'\n\n" +
                    "'We can't wait another 30 minutes to start a new jump! Between a certain doom from radiation and an immediate retreat, we don't " +
                    "have a BLOODY choice, do we?! Retreat NOW!'\n\n" +
                    "'Alright - Full retreat initiated!'\n\n" +
                    "End of audio log.";
                // Records that the log was heard. poi_comm does not read this flag, so the log
                // stays on offer on later visits.
                GV.know["commander log"] = "yes";
                end_story();
                break;

            case "leave it":
                story_txt = "I don't have time to do this right now.";
                end_story();
                break;

            case "channel from level 2":
                story_txt = "I channel some power from level 2 to this level to power up the communication terminal and the wall display panels.";
                end_story();
                // Stores the level as the string "2". renew_scene and poi_control2 treat any value
                // other than "no" as powered, and poi_control2 prints this digit back.
                GV.plot["redirect power"] = "2";
                break;

            case "channel from level 3":
                story_txt = "I channel some power from level 3 to this level to power up the communication terminal and the wall display panels.";
                end_story();
                GV.plot["redirect power"] = "3";
                break;

            case "channel from level 4":
                story_txt = "I channel some power from level 4 to this level to power up the communication terminal and the wall display panels.";
                end_story();
                GV.plot["redirect power"] = "4";
                break;

            // Leaves the value at "no", so the terminal stays offline and the power console keeps
            // offering the choice.
            case "don't channel":
                story_txt = "Power management is not my strong suit.";
                end_story();
                break;
        }
    }

}

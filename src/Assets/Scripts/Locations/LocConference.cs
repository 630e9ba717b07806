/*
 * Runs the conference room scene, where reading the presentation depends on earlier knowledge.
 * poi_pressed checks GV.know["endosymbio intro"]: while it is "no" the desk only gives a
 * description, and otherwise it opens a two-topic menu. choice_pressed answers each topic and
 * re-offers the other one plus "Leave it", so the player can move between topics until leaving.
 * Reading the TR-22 topic records GV.know["tr-22 defect"] as "yes". The only exit, west, leads to
 * loc_liftlobby1.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocConference : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    /// <summary>
    /// Sets the fixed room description and shows it. Nothing here depends on story state, so the
    /// text is the same on every visit.
    /// </summary>
    public override void renew_state()
    {
        // intro
        scene_txt = pron("I") + " enter a conference room. At the furthest end of the room is a large, curved screen " +
            "showing graphs, tables of figures and holographic models of cells. A presention was in progress before it was " +
            "halted under a mysterious circumstance." +
            "\n\nA conference table and two rows of chairs are positioned in the center. The table is largely empty save for " +
            "some tablet devices and a remote controller." +
            "\n\nThe door to the west leads back to the elevator lobby.";

        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_cabinet":
                story_txt = "I opened the cabinet and see portable storage deviecs, discs, wireless chargers and some cables. " +
                    "There is nothing of interest to me here.";
                show_description();
                break;


            case "poi_desk":
                story_txt = "I grab the remote controller and use it to browse through the presentation slides on the big screen. " +
                    "Several topics catch my attention.";

                // Only the exact value "no" blocks the slides; any other value opens the topic
                // menu.
                if (GV.know["endosymbio intro"] == "no")
                {
                    story_txt += " Unfortunately, currently I lack the necessary knowledge to understand any of them.";
                    show_description();
                }
                else
                {
                    story_txt += " I should read through them carefully, now that I've some knowhow on endosymbiotication.";
                    // Each label must match a lowercased case in choice_pressed, such as "defect
                    // of tr-22". A label with no matching case falls through the switch with no
                    // effect.
                    show_story("Defect of TR-22", "Status of TR-56 and follow-up actions", "Leave it");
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
        Debug.Log(id);
        hide_mov();
        switch (id)
        {
            case "mov_door_w":
                // Moving west goes back to loc_liftlobby1, the same lobby id LocHydroponicN uses
                // for its north door.
                map.move_to("loc_liftlobby1");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        // Dispatches on the lowercased label. Both topic cases end with show_story, which keeps
        // the menu open; only "leave it" calls end_story.
        switch (txt.ToLower())
        {
            case "leave it":
                story_txt = "I've learned enough about the research conducted on the spaceship";
                end_story();
                break;

            case "defect of tr-22":
                story_txt = "We've discovered that symbiotic agent TR-22, widely used in existing commercial augmentation products, can breakdown " +
                    "after accumulating 100,000 mrem of radiation. After breakdown, foreign endosymbionts quickly devour the host organelles to overtake " +
                    "the cells. This leads to mutation and triggers an immune response from the host.\n\nThe detail report has been dispatched to Earth " +
                    "to initiate an emergency recall of all affected products and to schedule corrective surgeries for affected adopters, with top priority " +
                    "given to neural implanters. Meanwhile, advisory has been issued to augmented crew members on board Mi’raj to steer clear of the power " +
                    "room and future expeditions until the return to Earth.\n\nThe crew’s welfare is our top priority.";
                // The TR-56 topic sets no flag, so reading only that topic leaves GV.know["tr-22
                // defect"] unchanged.
                GV.know["tr-22 defect"] = "yes";
                show_story("Status of TR-56 and follow-up actions", "Leave it");
                break;

            case "status of tr-56 and follow-up actions":
                story_txt = "JF-22’s cells prove to be too aggressive for symbiotic agent TR-56 to control. The euthanization of DUK-6 to stop " +
                    "the mutation and extreme suffering was, ethically speaking, a correct decision.\n\nWe shall proceed to synthesize 7 variations " +
                    "of TR-56 based on Klara’s recommended designs. To conserve our limited test subjects, all trials will be conducted on subject " +
                    "DUK-7. Should the new symbiotic agents fail to yield positive results, all trials involving the JF species will be ceased; " +
                    "another species will be pursued.";
                show_story("Defect of TR-22", "Leave it");
                break;

        }
    }

}

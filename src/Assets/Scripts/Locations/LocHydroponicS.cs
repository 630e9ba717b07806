/*
 * Runs the south side of the hydroponic hall, with a console, a fruit crate and an elevator up to
 * a walkway. The walkway is where the body in the western section is first spotted. With
 * binoculars taken, climbing sets GV.plot["body in hydro"] to "seen", which LocHydroponicW turns
 * into "checked" when its southwest plants are inspected. The crate adds a line when
 * GV.npc["duke"] is "follow". The only move, north, returns to the hall center.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocHydroponicS : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    public override void renew_state()
    {
        // intro
        scene_txt = pron("I'm") + " in the southern part of the hydroponic hall. There is an open elevator and a control terminal here.";
        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_console":
                story_txt = "This console monitors the water level and fertilizer concentration of every hydroponic container. It also controls the irrigation schedule. " +
                    "I don't see a need to do hi-tech gardening now right now.";
                show_description();
                break;


            case "poi_lift":
                story_txt = "This open elevator can take me to a walkway high up in the hall. It would give me a good vantage point to inspect the entire hall.";
                show_story("Take the elevator up to the walkway", "Leave it");
                break;


            case "poi_crate":
                story_txt = "The metal crates here contain newly harvested fruits. I can see " +
                    "bananas, peaches and oranges. I take a bite out of a peach - it tastes heavenly.";

                // The Duke line is appended to the crate text rather than replacing it, and the
                // point still ends as a plain description.
                if (GV.npc["duke"] == "follow")
                {
                    story_txt += "\n\nI turn my head and see that Duke is also quietly enjoying a space banana. Once finished, she puts the banana peel " +
                        "like a hat on my head.\n\nI don't say no to gifts.";
                }
                show_description();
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
            case "mov_n":
                map.move_to("loc_hydroponic_c");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "take the elevator up to the walkway":
                // The count in the text works out as 4 × 4 = 16 towers, times 15 containers each,
                // giving the stated 240.
                story_txt = "The elevated walkway is about 15 meter from the floor level and spans the entire width of the hall. " +
                    "Looking down from here gives me vertigo sickness.\n\n" +
                    "I take a moment to take in the view and count the hydroponic containers: There are four by four towers; " +
                    "each tower has 15 containers; in total, there are 240 containers of plants that produce food for the entire crew of the spaceship.";

                // Both conditions are needed. Without binoculars the body is never spotted, and
                // once LocHydroponicW has written "checked" this branch stops firing. Climbing
                // again while the value is still "seen" just writes "seen" again.
                if (GV.item["binoculars"] == "taken" && GV.plot["body in hydro"] != "checked")
                {
                    story_txt += "\n\nTo take a better look at the containers, I take out my pairs of binoculars and walk back and forth along the walkway. " +
                        "It doesn't take long for me to discover a human body lying face up in one of the rice containers.\n\n" +
                        "I quickly take the elevator back to the floor level, eager to check out the body.";
                    GV.plot["body in hydro"] = "seen";
                }
                else story_txt += "\n\nOnce satisfied, I take the elevator down to the floor level again.";

                // Both branches end the story here; the walkway offers no follow-up choice.
                end_story();
                break;


            case "leave it":
                story_txt = "There might be aliens waiting for me up there. I don't want to get attacked and plunge to my death.";
                end_story();
                break;
        }
    }

}

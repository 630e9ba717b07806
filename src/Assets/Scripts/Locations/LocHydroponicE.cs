/*
 * Runs the east side of the hydroponic hall. Inspecting the southeastern plants moves chimps
 * marked "awake" in GV.plot["cargo chimps"] to "hydro". Once they are there, a mango is offered
 * while GV.plot["monkey treat"] is "no". Both mango choices set that flag to "yes", so the offer
 * is not repeated, and only eating the mango adds health. The only move, west, returns to the hall
 * center.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocHydroponicE : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    public override void renew_state()
    {
        // intro
        scene_txt = pron("I'm") + " in the eastern side of the hydroponic hall.";

        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_plant_n":
                story_txt = pron("I") + " walk around the northeastern section of the hall, and see " +
                    "broccolis, bok choys, cabbages, celeries, lettuces, pumpkins, beans, peas and cucumbers among a large variety of produces.";
                show_description();
                break;


            // Worked case: with cargo chimps "awake" and monkey treat "no", the first check moves
            // the state to "hydro". The second check then matches, the chimp text is appended and
            // the mango choices are shown. Any cargo chimps value other than "awake" or "hydro"
            // gets the plain fruit description.
            case "poi_plant_s":
                story_txt = pron("I") + " walk around the southeastern section of the hall, and see " +
                    "apples, oranges, bananas, peaches, strawberries, mangos, avocados and melons among a large variety of fruits.";

                // plotc@cargo chimps -> plotc@cargo chimps=hydro
                if (GV.plot["cargo chimps"] == "awake") GV.plot["cargo chimps"] = "hydro";

                // circle back to the hydro
                if (GV.plot["cargo chimps"] == "hydro")
                {
                    story_txt += "\n\n" + "It's a pleasant surprise to see the chimps I rescued earlier at the cargohold have found their way to this section of the hydroponic hall. " +
                        "They are feasting in this little fruit paradise like there is no tomorrow.";

                    // Once either mango choice has stored "yes", later visits still mention the
                    // chimps but only as a description.
                    if (GV.plot["monkey treat"] == "no")
                    {
                        story_txt += " One of the chimps sees me. It tosses me a space mango, which I promptly catch in mid air.";
                        show_story("Eat the mango", "Drop the mango");
                    }
                    else show_description();
                }
                else show_description();
                break;


            case "poi_fertilizer":
                story_txt = "This is a fertilizer tank. It supplies fertilized solution to every hydroponic container via the vast network of irrigation pipes. " +
                    "My guess is that the fertilizer is recycled from the excrement of the crew. Yikes.";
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
            case "mov_w":
                map.move_to("loc_hydroponic_c");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "eat the mango":
                story_txt = "I munch on the mango voraciously. My mouth is so full that mango juice cascades down my jaw like a rainforest waterfall. " +
                    "The chimps snigger at my desperation, forgetting all about the fact that I just saved their lives."
                    + "\n\nBroken heart aside, I enjoy a +5 health boost.";
                // Adds 5 through adjust_health, matching the +5 promised in the text; the drop
                // case gives nothing.
                adjust_health(5);
                GV.plot["monkey treat"] = "yes";
                end_story();
                break;


            case "drop the mango":
                story_txt = "I drop the mango onto the floor and stomp on it. The chimp who tossed me the mango let out a loud, disapproving shriek, " +
                    "as if condemning my lack of graciousness and respect.";
                // Dropping also marks the treat as used, so no second mango is tossed.
                GV.plot["monkey treat"] = "yes";
                end_story();
                break;
        }
    }

}

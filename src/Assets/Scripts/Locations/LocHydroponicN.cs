/*
 * Runs the north side of the hydroponic hall, which has two one-shot pickups. The locker offers a
 * Room 05 card until GV.item["room card 05"] is "taken". The produce crate offers a sweet corn
 * while GV.plot["sweet corn"] is "no". Declining either offer leaves its flag alone, so the offer
 * comes back on the next look. Taking the card also plays the "ruffle" sound, and eating the corn
 * adds 3 health. Exits lead north to loc_liftlobby1 and south to the hall center.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 Indicators:
 plot@sweet corn: no | yes
 */

public class LocHydroponicN : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    public override void renew_state()
    {
        // intro
        scene_txt = pron("I'm") + " in a hydroponic hall. Towering, multi-level racks occupy a large, circular area about half the size of a soccer " +
            "stadium. The towers house hydroponic containers where a large variety of agricultural plants are cultivated in gel culture. Each hydroponic container " +
            "is individually illuminated with artificial sunlight and equipped with robotic arms for harvesting purpose. Irrigation pipes branch out from big tanks " +
            "and run along the tower frames and ceiling to supply the plants with fertilizer and water. The air feels fresh and organic, making me a little hungry." +
            "\n\nThe door to the north leads back to the elevator lobby.";

        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_cabinet":
                story_txt = "These lockers contain basic gardening tools like gloves, shears and scissors. Soilless agriculture does makes life a little easier.";

                // The check is not-equal, so any value other than "taken" counts as the card still
                // being in the purse.
                if (GV.item["room card 05"] != "taken")
                {
                    story_txt += "\n\nAmong the tools, I see a purse. I open it and find a 'Room 05' card in it.";
                    show_story("Take the Room 05 card", "Leave the card");
                }
                else show_description();
                break;


            case "poi_crate":
                story_txt = "The metal containers here contain newly harvested produce. I can see " +
                    "cabbages, beetroots, sweet corns and broccolis in them.";

                // The crate text is set before the check, so it is shown whether or not the corn
                // choice is offered.
                if (GV.plot["sweet corn"] == "no")
                {
                    show_story("Eat a sweet corn", "Leave it");
                }
                else show_description();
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
            case "mov_door_n":
                map.move_to("loc_liftlobby1");
                break;


            case "mov_s":
                map.move_to("loc_hydroponic_c");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
        switch (txt.ToLower())
        {
            case "take the room 05 card":
                story_txt = "I take the Room 05 card key and put it in my pocket.";
                end_story();
                // Marking the card "taken" closes the locker offer, since poi_cabinet then only
                // describes the tools.
                GV.item["room card 05"] = "taken";
                AudioManager.play("ruffle");
                break;


            case "leave the card":
                story_txt = "Barging into someone else's room without permission sounds barbaric.";
                end_story();
                break;




            case "eat a sweet corn":
                story_txt = "I pick up a sweet corn and munch on it like a buck-toothed squirrel. " +
                    "I enjoy a +3 health boast but feel worried that my chances of escaping from aliens might have been compromised " +
                    "due to my burgeoning waistline.\n\nAll actions come with consequences, don't they?";
                adjust_health(3);
                // Recording "yes" stops the crate from offering corn again, so the 3 health is
                // gained only once this way.
                GV.plot["sweet corn"] = "yes";
                end_story();
                break;


            // This "leave it" can only come from the crate menu, because the locker uses "Leave
            // the card" instead.
            case "leave it":
                story_txt = "I pinch my love handlers and decide to turn away.";
                // The extra remark appears only while GV.npc["martha"] is exactly "follow".
                if (GV.npc["martha"] == "follow") story_txt += "\n\n'Can't stop eating, can you?' says Martha the Antagonist.";
                end_story();
                break;
        }
    }

}

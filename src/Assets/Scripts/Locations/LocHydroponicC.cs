/*
 * Acts as the hub of the hydroponic hall. It shows a fixed description and routes the four compass
 * moves to the north, south, east and west hall sections; points of interest and choices do
 * nothing here.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocHydroponicC : Location
{
    // Use this for initialization
    public override void Start()
    {
        base.Start();
    }


    public override void renew_state()
    {
        // intro
        scene_txt = pron("I'm") + " in the center of the hydroponic hall. Compared with the rest of the spaceship, I feel like I'm " +
            "in the heart of a botanical paradise.";

        show_scene();
    }


    // #POI#
    public override void poi_pressed(string id)
    {
    }


    // #MOV#
    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        hide_mov();
        // Each compass id maps to the section on that side, and each of those sections routes back
        // here.
        switch (id)
        {
            case "mov_n":
                map.move_to("loc_hydroponic_n");
                break;


            case "mov_s":
                map.move_to("loc_hydroponic_s");
                break;


            case "mov_e":
                map.move_to("loc_hydroponic_e");
                break;


            case "mov_w":
                map.move_to("loc_hydroponic_w");
                break;
        }
    }


    public override void choice_pressed(int id, string txt)
    {
    }

}

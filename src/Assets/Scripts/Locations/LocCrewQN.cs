using UnityEngine;

public class LocCrewQN : Location
{
    public LocCrewQN() : base() { }

    //--------------------------------------------------

    /// <summary>
    /// Every class Start() should be empty, except the ones with overriden behaviours.
    /// </summary>
    public override void Start()
    {
        base.Start();
    }

    //--------------------------------------------------

    /// <summary>
    /// Update the state of this scene.
    /// </summary>
    public override void renew_state()
    {
        scene_txt = pron("I") + " walk along the northern corridor of the regular crew quarter. The door to the west reads Crew Room 01; the one to the east reads Crew Room 02.";

        show_scene();
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on regions of interest.
    /// </summary>
    public override void poi_pressed(string id)
    {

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
            case "mov_door_w":
                map.move_to("loc_quarter_nw");
                break;
            
            case "mov_door_e":
                map.move_to("loc_quarter_ne");
                break;

            case "mov_s":
                map.move_to("loc_crewq_c");
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Response to the click on the button.
    /// </summary>
    public override void choice_pressed(int id, string txt)
    {

    }
    //--------------------------------------------------
}

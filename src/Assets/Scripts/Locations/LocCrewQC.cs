using UnityEngine;

public class LocCrewQC : Location
{
    public LocCrewQC() : base() { }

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
        scene_txt = pron("I'm") + " in the center of the living quarter for regular crew. A narrow corridor stretches eastward from the western door before branching north and south. Deep forest ambient music reverberates in the lime scented air. A portrait screen on the eastern wall displays a slideshow of classical paintings from Picasso, Bondone and Da Vinci, to name a few. The retro wallpaper and carpet evoke hotels in the 60s.";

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
            case "mov_s":
                map.move_to("loc_crewq_s");
                break;
            
            case "mov_n":
                map.move_to("loc_crewq_n");
                break;

            case "mov_door_w":
                map.move_to("loc_liftlobby2");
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

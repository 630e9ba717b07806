/*
 * The raised eastern platform of the navigation room, with a galaxy hologram, a planning console,
 * and diagonal exits to the southern and northern parts of the room. The hologram describes the
 * full itinerary only when GV.know marks the wormhole as known, which the lecture room's wormhole
 * video sets; in that case it also records that the ship is lost. The console records a
 * jump-warning flag, and button presses are ignored here.
 */
using UnityEngine;

public class LocNavigationE : Location
{
    public LocNavigationE() : base() { }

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
        scene_txt  = pron("I'm") + " on the raised platform to the east of the navigation room. There is a planning workstation to the north, and a galaxy hologram to the south.";

        show_scene();
    }

    //--------------------------------------------------

    /// <summary>
    /// Respond to the click on regions of interest.
    /// </summary>
    public override void poi_pressed(string id)
    {
        switch (id)
        {
            case "poi_cartographer":
                story_txt = "This galaxy hologram displays the planned itinerary for Spaceship Mi'raj.";
                // The stored value is compared with "yes". Any other value takes the shorter
                // branch, which appends its sentence after the base line.
                if (GV.know["wormhole"] == "yes")
                {
                    story_txt += "\n\nA hyper jump has been planned to take Mi'raj from the last visited planet straight to the nearest natural wormhole from Earth. After that, Mi'raj would travel another few years before it get close enough to inform Earth of its return. Earth would then generate an exit wormhole for Mi'raj to make the final return jump.\n\nAt this juncture, the navigation system notifies that it's unable to execute the itinerary as the location of Mi'raj is unknown.";
                    // This is the same flag the southern hologram sets, so either location can
                    // mark the ship as lost.
                    GV.know["miraj lost"] = "yes";
                    show_description();
                }
                else
                {
                    story_txt += " Unfortunately, I lack the necessary knowledge to understand it.";
                    show_description();
                }
                break;
            
            case "poi_console":
                story_txt = "On this terminal, the upcoming itinerary of Mi'raj is planned, and the planning outcome is displayed on the galaxy hologram to the south.\n\nBy chance, I notice an inconspicuous system warning in a log that says, 'Jump distance exceeds 256-bit numerical precision. Accept Anyway?'\n\nDid the crew overlook this warning?";
                // Reading the console log always sets the jump-warning flag, whatever else is
                // known.
                GV.know["jump warning"] = "yes";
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
        // The movement areas are hidden before the switch, so an id other than the two diagonal
        // exits hides them without calling map.move_to.
        hide_mov();
        switch (id)
        {
            case "mov_sw":
                map.move_to("loc_navigation_s");
                break;
            
            case "mov_nw":
                map.move_to("loc_navigation_n");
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

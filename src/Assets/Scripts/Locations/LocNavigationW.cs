/*
 * Describes the western navigation platform and its galaxy hologram and jump data terminal. The
 * hologram's long explanation appears only when GV.know["wormhole"] is "yes". It then sets
 * GV.know["magnetar"] to "search" unless that is already "yes", which unlocks the database search
 * on the northern navigation console. That search sets the value to "yes", switching this hologram
 * to the radiation remark. No choices are offered here, so choice_pressed does nothing.
 */
using UnityEngine;

public class LocNavigationW : Location
{
    public LocNavigationW() : base() { }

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
        // The text is rebuilt on every call and does not depend on game state.
        scene_txt  = pron("I'm") + " on the raised platform to the west of the navigation room. There is an analysis workstation to the north, and a galaxy hologram to the south.";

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
                story_txt = "This galaxy hologram displays the historical journey undertaken by Spaceship Mi'raj.";
                // Without wormhole knowledge only a short sentence is shown, and the magnetar
                // state is left unchanged.
                if (GV.know["wormhole"] == "yes")
                {
                    story_txt += "\n\nSince it's not possible for the dark matter supercollider to open an exit wormhole remotely, Mi'raj can only jump to natural wormholes scattered across the Milky Way. This limitation is evident on the hologram - Mi'raj's journey comprises a series of squiggly white lines around wormholes, which represent normal exploratory paths around select planets, and long red lines that connect two wormholes, which represent hyper jumps.\n\nThe last planet visited by Mi'raj was 25 thousand light years from Earth. Before that, Mi'raj has made 28 hyper jumps and explored 37 planets in the Milky Way over a span of 8 years. While the hyper jump points seem random, each jump takes Mi'raj further and further from Earth and closer and closer to the edge of the Milky Way.\n\nThe last jump Mi'raj made is the most puzzling - it appears to be further than all previous jumps combined, and exited from a wormhole in the vicinity of a very bright object near the galaxy map center. Another big mystery is - that's not where Mi'raj is now.\n\nI rub the control orb of the hologram to zoom in to the bright object, and find an annotation 'SGR-23473243'.";
                    // Any value other than "yes", including "search" itself, takes this branch, so
                    // revisiting before the search rewrites "search" with no other effect.
                    if (GV.know["magnetar"] != "yes")
                    {
                        story_txt += "\n\nI must find out more about SGR-23473243.";
                        GV.know["magnetar"] = "search";
                    }
                    else
                    {
                        story_txt += "\n\nSGR-23473243 is a magnetar, or a highly radioactive star. That means, upon exit from the wormhole, Mi'raj might haven been momentarily exposed to extreme radiation!";
                    }
                    show_description();
                }
                else
                {
                    // The lead sentence above is kept and this one is appended, so both appear
                    // together.
                    story_txt += " Unfortunately, I lack the necessary knowledge to understand it.";
                    show_description();
                }
                break;
            
            case "poi_console":
                // Purely descriptive; the terminal sets no state.
                story_txt = "This terminal records and analyzes the data collected from every hyper jump. The data is used to improve the precision of future jumps, to make longer distance jumps possible.";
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
        // Only the two diagonal exits are handled; other ids just hide the movement areas.
        switch (id)
        {
            case "mov_ne":
                map.move_to("loc_navigation_n");
                break;
            
            case "mov_se":
                map.move_to("loc_navigation_s");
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

/*
 * The southern side of the navigation room, with one point of interest and exits to the western
 * and eastern parts of the room and back to the lift lobby. Inspecting the central hologram marks
 * the ship as lost in GV.know without any knowledge check, unlike the eastern hologram. Button
 * presses are ignored.
 */
using UnityEngine;

public class LocNavigationS : Location
{
    public LocNavigationS() : base() { }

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
        scene_txt = pron("I'm") + " in the southern side of a navigation room.\n\nTowering galaxy holograms dominate the center, eastern and western part of the area. Expansive star maps filled with elaborate annotations occupy every wall. The galaxy holograms rotate gently, while the star maps constantly zoom in and out of stars and planets to expand on the annotations with data or detailed descriptions. Workstations and control terminals blink and flash in jubilance.\n\nDespite the flurry of activities, the air is still and the ambience, serene.\n\nThe exit to the elevator lobby is to the south.";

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
                story_txt = "This is the biggest galaxy hologram among the three, and it shows the current location of Spaceship Mi'raj in real time.\n\nUnlike the elaborately annotated holograms on both sides, this hologram shows Mi'raj drifting in an ocean of planets marked as 'unidentifiable' and an alarming notification:\n\n'Localization Error'\n\nEither the localization system has malfunctioned, or Mi'raj is now lost in space.";
                // No GV.know entry is checked first, so this is the direct route to the lost-ship
                // flag. The eastern hologram only sets it after the wormhole video.
                GV.know["miraj lost"] = "yes";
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
        // The movement areas are hidden before the switch; an id with no case below hides them
        // without calling map.move_to.
        hide_mov();
        switch (id)
        {
            case "mov_nw":
                map.move_to("loc_navigation_w");
                break;
            
            case "mov_ne":
                map.move_to("loc_navigation_e");
                break;
            
            case "mov_door_s":
                // The southern door returns to the same lift lobby that the lecture room's east
                // door leads to.
                map.move_to("loc_liftlobby1");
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

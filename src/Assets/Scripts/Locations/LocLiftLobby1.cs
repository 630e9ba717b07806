/*
 * Drives the level 1 elevator lobby. renew_state shows the room text, poi_pressed describes the
 * noticeboard, and mov_pressed sends each of the four doors to a neighbouring location. Any other
 * movement id opens the elevator panel, whose four level buttons come back through choice_pressed
 * and move to the matching lobby with a lift sound.
 */
using UnityEngine;

public class LocLiftLobby1 : Location
{
    public LocLiftLobby1() : base() { }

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
        // The text is rebuilt in full on each call before show_scene; the escaped quotes produce
        // plain single quotes.
        scene_txt = pron("I'm") + " in an elevator lobby. There are two elevators in the center of the lobby. A big \'1\' is printed on the side of the elevator housing. Two of the wall are lined with digital noticeboards. Most of them have crashed, showing \'Please reboot\' in the center. The smell of menthol fills the air.\n\nThere is a door on every wall.";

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
            // The noticeboard text reads the same at any stage of the game; it checks no GV state.
            case "poi_board":
                story_txt = "The digital noticeboard displays the history of the spaceship's voyage - Spaceship Mi\'raj's voyage. What fascinates me most is that the voyage is not a continuous curve - it consists of short lines and dots. It's almost like the galaxy is a big pond, and the spaceship has been hopping from point to point like a frog.\n\nHad mankind discovered wormholes and the secrets of interstellar hyper jumps? Wouldn't that be amazing, if we had?\n\nThe names of the planets and stars on the galactic map are unfamiliar to me.";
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
        // Ids are matched exactly, and only the four door ids are listed, so every other id
        // reaches default and opens the elevator panel.
        switch (id)
        {
            case "mov_door_s":
                map.move_to("loc_hydroponic_n");
                break;
            
            case "mov_door_w":
                map.move_to("loc_lecture");
                break;
            
            case "mov_door_e":
                map.move_to("loc_conference");
                break;

            case "mov_door_n":
                map.move_to("loc_navigation_s");
                break;
            
            default:
                story_txt = pron("I") + " enter one of the elevators and look at the control panel. Which button should I press?";
                // These four labels must match the cases in choice_pressed after lowercasing.
                show_story("Level 1", "Level 2", "Level 3", "Level 4");
                break;
        }
    }

    //--------------------------------------------------

    /// <summary>
    /// Response to the click on the button.
    /// </summary>
    public override void choice_pressed(int id, string txt)
    {
        // The button text, not id, selects the branch; ToLower makes "Level 1" match "level 1".
        switch (txt.ToLower())
        {
            case "level 1":
                // Choosing level 1 from here moves to this same lobby again.
                map.move_to("loc_liftlobby1");
                AudioManager.play("lift");
                break;

            case "level 2":
                map.move_to("loc_liftlobby2");
                AudioManager.play("lift");
                break;

            case "level 3":
                map.move_to("loc_liftlobby3");
                AudioManager.play("lift");
                break;
            
            case "level 4":
                map.move_to("loc_liftlobby4");
                AudioManager.play("lift");
                break;
        }
    }
    //--------------------------------------------------
}

/*
 * The level-2 elevator lobby location. renew_state rebuilds and shows the scene text, and may
 * first drop Shiri from the party using the shared GV dictionaries. mov_pressed sends each door to
 * a neighbouring location, or opens the lift prompt. choice_pressed then answers that prompt by
 * moving to the chosen lobby and playing the lift sound.
 */
using UnityEngine;

public class LocLiftLobby2 : Location {
	// Use this for initialization
	public override void Start () {
		base.Start();
	}
		
	public override void renew_state(){
		// Fires only while Shiri is both unhappy and following. Setting her to "escape" makes the
		// check false on later visits, so followers drops by one only once.
		if (GV.plot["shiri unhappy"] == "yes" && GV.npc["shiri"] == "follow")
		{
			scene_txt = "As I take a moment to check my companions, I discover that Shiri has quietly left us. Wherever she's now, I hope she's safe out there.\n\n";
			GV.npc["shiri"] = "escape";
			GV.followers --;
		}
        else
        {
            // Cleared here because the lobby description below is appended with +=.
            scene_txt = "";
        }
		scene_txt += pron("I'm") + " in a big elevator lobby. There are two elevators in the center of the lobby. A big '2' is printed on the side of the elevator housing. The walls are seamlessly covered with digital screens that display the panoramas of grand vistas on earth, from Pulput Rock in Norway to Mount Roraima in South America. A calming concoction of jasmine, lavender and palmarosa permeates the air. Assorted flowers in pots filled with fertilized gel are placed on all four corners. This lobby would have been a sanctuary of sort if not for some disturbingly bloody shoeprints on the floor.\n\nThere is a door in every wall.";
		show_scene ();
	}

    public override void poi_pressed(string id)
    {
    }

    public override void mov_pressed(string id)
    {
        Debug.Log(id);
        // Movement options are hidden before the switch, so an unlisted id leaves them hidden and
        // moves nowhere.
        hide_mov();
        switch (id)
        {
            case "mov_door_s":
                map.move_to("loc_mess");
                break;
            case "mov_door_w":
                map.move_to("loc_officerq_c");
                break;
            case "mov_door_e":
                map.move_to("loc_crewq_c");
                break;
            case "mov_door_n":
                map.move_to("loc_recreation");
                break;
            case "mov_lift":
                story_txt = pron("I") + " enter one of the elevators and look at the control panel. Which button should I press?";
                // These labels must match choice_pressed's cases once lowercased, e.g. "Level 3"
                // becomes "level 3".
                show_story("Level 1", "Level 2", "Level 3", "Level 4");
                break;
        }
    }

    public override void choice_pressed(int id, string txt)
    {
        // Matches on the button text, not the id. "Level 2" reloads this same lobby.
        switch (txt.ToLower())
        {
            case "level 1":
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
}

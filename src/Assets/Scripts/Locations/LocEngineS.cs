/*
 * Runs the southern power room and its supercollider calibration. Three parallel tables hold five
 * selectable labels each for collision rate, pressure and density. curr_idx points at the label
 * currently applied for each setting, and right_idx at the expected one. Once the DMS card has
 * unlocked the terminal, the console steps through the three settings in order using cal_idx.
 * After the third choice it records in GV.plot whether all three picks match right_idx.
 */
using UnityEngine;

public class LocEngineS: Location {
	
	/// <summary>
	/// Display labels only: the puzzle compares positions in these arrays, never the percentages
	/// themselves.
	/// </summary>
	private string [] col_rate, pressure, density;
	/// <summary>
	/// curr_idx[k] is the position chosen for setting k (0 collision rate, 1 pressure, 2 density)
	/// and keeps its value between visits, starting at 100%, 81% and 92%. right_idx is the set of
	/// positions that counts as correct: 103%, 81% and 97%.
	/// </summary>
	private int [] curr_idx, right_idx;
	/// <summary>
	/// Setting that the next choice applies to: 0–2 during calibration and -1 otherwise.
	/// choice_pressed uses it to choose between calibration and the card-scan choices.
	/// </summary>
	private int cal_idx;
	
	public override void Start() 
	{
		base.Start();
		col_rate = new string[] { "94%", "97%", "100%", "103%", "106%" };
		pressure = new string[] { "77%", "81%", "85%", "89%", "93%" };
		density = new string[] { "88%", "92%", "95%", "97%", "100%" };
		curr_idx = new int[] { 2, 1, 1 };
		right_idx = new int[] { 3, 1, 3 };
		cal_idx = -1;
	}

	public override void renew_state() 
	{
		
		scene_txt = pron("I'm")+" in a power room. Eight towering power reactors occupy the center area. The reactors are flanked by two equally massive liquid tanks with 'Nitrogen' printed on them. Thick conduits that run along the floor and the ceiling pump liquid nitrogen from the tanks to the reactors.\n\nThere is a control terminal near the entrance of the room; the size of which is dwarfed by the massiveness of everything else.\n\nThe door to the south is the exit to the northern buffer zone.";

		show_scene();
	}


	public override void poi_pressed(string id)
	{
		switch(id) 
		{

		case "poi_nitro_cold":
			story_txt = "This nitrogen tank delivers liquid nitrogen via the conduits running all over the room to the power reactors.";
			show_description();
			break;

		case "poi_nitro_hot":
			story_txt = "This tank collects the heated nitrogen from the reactors and pump them to the exterior of the spaceship for cooling. Due to good insulation, it doesn't feel very warm upon touch.";
			show_description();
			break;

		case "poi_console":
			story_txt = "This is the central control terminal of the power room. I inspect the virtual schematic to study the design: The power reactors are fussion reactors that power everything from the computers to the propulsion system. However, 40% of the power is consumed by the dark matter supercollider, or DMS, further north.\n\nIt further indicates that one of the eight fusion reactors has stopped, and the ventilators are only operating at 85% of peak efficiency.\n\nFor the dark matter supercollider, its status is reported as a percentage of the factory settings:\n\n1. Collision rate "+col_rate[curr_idx[0]]+"\n2. Pressure "+ pressure[curr_idx[1]]+"\n3. DM Density "+ density[curr_idx[2]]+"\n\nThere is a card scanner beside the terminal.";
			// While the terminal is locked, the scan choice appears only if the DMS key has been
			// taken; otherwise the console is description only.
			if(GV.plot["power terminal"] == "locked") {
				if(GV.item["dms key"] == "taken") {
					show_story( "Scan the DMS card", "Leave it");
				}
				else {
					show_description();
				}
			}
			else { 
				story_txt += "\n\nThe setting menu for calibrating the DMS is now accessible. What should the collision rate be set to?";
				show_story( col_rate[0], col_rate[1], col_rate[2], col_rate[3], col_rate[4]);
				// Set after the first menu is shown so that the next choice is stored as the
				// collision rate.
				cal_idx = 0;
			}
			break;

		default:
			story_txt = "There is nothing worth checking out here.";
			show_description();
			break;
		}
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		hide_mov();
		switch(id) {
			case "mov_door_s":
				map.move_to( "loc_nexus_n");
				break;
			case "mov_n":
				map.move_to( "loc_engine_n");
				break;

		}
	}


	public override void choice_pressed(int id, string txt) {


		// The choice id is used as a position in the offered label array, so it indexes the table
		// for the current setting directly.
		if(cal_idx >= 0) {
			curr_idx[cal_idx] = id;
			cal_idx ++;
			// The status is rebuilt after storing the pick, so it already shows the value just
			// chosen.
			story_txt = "The status of the dark matter supercollider is reported as:\n\n1. Collision rate "+col_rate[curr_idx[0]]+"\n2. Pressure "+ pressure[curr_idx[1]]+"\n3. DM Density "+ density[curr_idx[2]];

			switch(cal_idx) {
				case 1: 
					story_txt += "\n\nWhat should the pressure be set to?";
					show_story( pressure[0], pressure[1], pressure[2], pressure[3], pressure[4]);
					break;

				case 2:
					story_txt += "\n\nWhat should the dark matter density be set to?";
					show_story( density[0], density[1], density[2], density[3], density[4]);
					break;
					
				case 3:
					// All three positions must match. Every calibration run overwrites the plot
					// result, so the last run decides.
					if(curr_idx[0] == right_idx[0] && curr_idx[1] == right_idx[1] && curr_idx[2] == right_idx[2]) {
						GV.plot["dms optimization"] = "right";
						story_txt += "\n\nI wrap up the optimization, and keep my fingers crossed."; }
					else {
						GV.plot["dms optimization"] = "wrong";
						story_txt += "\n\nI wrap up the optimization, hoping that I've done the right thing."; }
					end_story();
					// Back to -1 so that later choices on this screen take the card-scan branch.
					cal_idx = -1;
				break;
			}
		}
		else {
			switch(txt.ToLower()) {

				case "scan the dms card":
					story_txt = "I tap the DMS card on the scanner. The control terminal flashes 'Access Granted'.";
					// Unlocking only changes the plot state; the calibration menu appears on the
					// next console inspection.
					GV.plot["power terminal"] = "unlocked";
					end_story();
					break;
					
				case "leave it":
					story_txt = "I don't want to accidentally trigger a nuclear explosion in outer space.";
					end_story();
					break;
					
			}
		}
		
	}
}

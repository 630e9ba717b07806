/*
 * A central spacecraft-hangar location. renew_state joins four blank-line-separated paragraphs
 * into scene_txt and shows them. The only interaction is movement: "mov_se" and "mov_sw" lead to
 * the hangar's eastern and western areas, and "mov_door_n" leads through the northern door.
 * Point-of-interest taps and choices are accepted but do nothing.
 */
using UnityEngine;

public class LocHangarC : Location {
  public LocHangarC() {}

	public override void Start() {
		base.Start();
	}

	public override void renew_state() {
		// The first assignment replaces any earlier text, and each later append adds a "\n\n"
		// before the next paragraph.
		scene_txt  = pron("I'm") + " in a spacecraft hangar, dwarfed by the domineering presences of its chief occupants - a big spacecraft to the east and two smaller ones to the west.";
		scene_txt += "\n\n";
		scene_txt += "Elevated service platforms extend out from the eastern and western walls of the hangar; On top of the platforms are spacecraft service stations that control a dozen of robotic arms stretching out below them. Open elevators provide access to the 12 meters high service platforms. The eastern service station is to service the big spacecraft, whereas the western one is to service the two smaller spacecrafts.";
		scene_txt += "\n\n";
		scene_txt += "The hangar is filthy just like most areas of this level. The evenly-lit floor is covered in grits, and the air is laden with debris.";
		scene_txt += "\n\n";
		scene_txt += "The door to the north leads to the southern buffer tunnel on this level.";
		show_scene();
	}

	/// <summary>
	/// Left empty, so tapping a point of interest here shows no description.
	/// </summary>
	public override void poi_pressed(string id) {
	}

	public override void mov_pressed(string id) {
		Debug.Log(id);
		// Controls are hidden first, so an id matching none of the three cases leaves the player
		// with no movement controls.
		hide_mov();
		switch (id) {
			// to other areas
			case "mov_se":
				map.move_to("loc_hangar_e", false);
				break;

			case "mov_sw":
				map.move_to("loc_hangar_w", false);
				break;

			// to other locations
			case "mov_door_n":
				map.move_to("loc_nexus_s", false);
				break;
		}
	}

	/// <summary>
	/// Empty, so any choice offered at this location has no effect.
	/// </summary>
	public override void choice_pressed(int id, string txt) {
	}
}

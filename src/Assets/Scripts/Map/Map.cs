/*
 * Builds lookup tables of rooms and locations from the child hierarchy, tracks which rooms are
 * unlocked, and moves the view between locations. Start scans children named level*, their room*
 * children and those rooms' loc* children, mapping each location to its room, then calls move_to
 * for the current location. move_to updates GV.curr_loc_id, fades the new and old rooms, and
 * starts a coroutine that pans the map so the location sits at a fixed focus point before that
 * location's renew_state runs. The remaining methods forward to the Location component at
 * GV.curr_loc_id.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Map : MonoBehaviour {

	public static PlayController PlayCtrl;

	public LightControl roomlight;
	
	private Dictionary<string, GameObject> room; 
	private Dictionary<string, GameObject> loc; 
	private Dictionary<string, string> loc_room; 

	private Vector3 focus_pt; 

	private float z; 
	
	void Awake () {
		PlayCtrl = GameObject.Find ("Play Controller").GetComponent<PlayController>();
	}
	
	void Start () {
		z = transform.position.z;
		focus_pt = new Vector3 (0f, 4.8f, 0f); 
		room = new Dictionary<string, GameObject>();
		loc = new Dictionary<string, GameObject>();
		loc_room = new Dictionary<string, string>();

		string loc_n, room_n, level_n;
		GameObject level_o, room_o, loc_o;
		string header;

		foreach (Transform level in transform) {

			level_o = level.gameObject;
			level_n = level_o.name.ToLower();
			// Substring(0,5) throws for a child whose name is shorter than five characters, and
			// likewise for four and three at the room and location levels.
			header = level_n.Substring(0,5);
			if (header != "level")
				continue;

			foreach (Transform room1 in level_o.transform) {
				
				room_o = room1.gameObject;
				room_n = room_o.name.ToLower();
				header = room_n.Substring(0,4);
				if (header != "room")
					continue;

				room[room_n] = room_o;
	
				foreach (Transform loc1 in room_o.transform) {
					
					loc_o = loc1.gameObject;
							
					loc_n = loc_o.name.ToLower();
					header = loc_n.Substring(0,3);
					if (header != "loc")
						continue;
					loc[loc_n] = loc_o;
					loc_room[loc_n] = room_n;
				}

				// Every room starts locked; on a loaded game the saved value replaces that,
				// defaulting to 0. Locked rooms are deactivated, unlocked ones dimmed to half
				// alpha.
				GV.rm_unlock[room_n] = 0;

				if (GV.load_game == 1) {
					GV.rm_unlock[room_n] = EncryptedPlayerPrefs.GetInt(room_n, 0);
				}
				if (GV.rm_unlock[room_n] == 0) {
					room[room_n].SetActive(false);
				} else {
					room[room_n].GetComponent<Room>().fade_out();
				}
			}
		}
	
		move_to (GV.curr_loc_id, true);
	}
	
	public void move_to (string id, bool first=false) {	

		roomlight.shrink ();
		PlayCtrl.enter_transition();

		// On the first call GV.curr_loc_id already equals id, so the move counter, walking sound
		// and previous-room fade are skipped.
		if (first) {
			string new_rm_id = loc_room[id];
			
			GameObject new_rm_obj = room[new_rm_id];
			if (!new_rm_obj.activeSelf) {
				new_rm_obj.SetActive(true);
				GV.rm_unlock[new_rm_id] = 1;
			}
			new_rm_obj.GetComponent<Room>().fade_in();
		} else {
			hide_poi();
			hide_mov();
						
			string prev_rm_id = loc_room[GV.curr_loc_id];
			string new_rm_id = loc_room[id];
			// Moving to the same location still runs the pan but counts no move.
			if (GV.curr_loc_id != id) {
				GV.moves ++;
			}
			walking_sound(GV.curr_loc_id, id);
			GV.curr_loc_id = id;
			
			if (new_rm_id != prev_rm_id) {		
				GameObject new_rm_obj = room[new_rm_id];
				if (!new_rm_obj.activeSelf) {
					new_rm_obj.SetActive(true);
					GV.rm_unlock[new_rm_id] = 1;
				}
				new_rm_obj.GetComponent<Room>().fade_in();			
				
				GameObject prev_rm_obj = room[prev_rm_id];
				prev_rm_obj.GetComponent<Room>().fade_out();			
			}
		}
		
		StartCoroutine(move(0.2f, 0.03f));
	}
	
	IEnumerator move(float wait_time, float rate) {
		int num_steps = 30;

		yield return new WaitForSeconds(0.5f);
		// Moves the whole map so the target location lands on focus_pt; each of the 30 steps
		// covers a quarter of the remaining distance, then a final snap lands exactly on new_pos.
		Vector3 disp = focus_pt - loc[GV.curr_loc_id].transform.position;
		Vector3 new_pos = transform.position + disp;
		new_pos.z = z;
		for (int i=0; i<num_steps; i++) {
			transform.position = Vector3.Lerp (transform.position, new_pos, 0.25f);
			yield return new WaitForSeconds(rate);
		}
		transform.position = new_pos;

		roomlight.expand();
		loc[GV.curr_loc_id].GetComponent<Location>().renew_state();
	}
	
	void walking_sound (string id1, string id2)
	{
		// A move between two 14-character ids that both begin with loc_liftlobby plays no walking
		// sound.
		if ((id1.Length == 14) && (id2.Length == 14) && (id1.Substring(0,13) == "loc_liftlobby") && (id2.Substring(0,13) == "loc_liftlobby"))
						return;
		AudioManager.play ("walk");
	}

	public void choose(int i, string txt) {
		loc[GV.curr_loc_id].GetComponent<Location>().choice_pressed(i, txt);
	}
	
	public void show_scene() {
		loc[GV.curr_loc_id].GetComponent<Location>().show_scene();
	}
	
	public void show_poi() {
		loc[GV.curr_loc_id].GetComponent<Location>().show_poi();
	}
	
	public void hide_poi() {
		loc[GV.curr_loc_id].GetComponent<Location>().hide_poi();
	}
	
	public void show_mov() {
		loc[GV.curr_loc_id].GetComponent<Location>().show_mov();
	}
	
	public void hide_mov() {
		loc[GV.curr_loc_id].GetComponent<Location>().hide_mov();
	}
	
	
}

/*
 * Keeps every piece of game state in static fields, so any script reaches it through GV without an
 * instance. The static constructor runs Init for a fresh game and reads the stored achievement and
 * ending records once. Init rebuilds the counters and the four string dictionaries, whose values
 * the location scripts compare by exact text. Save writes the counters and each dictionary entry
 * under a prefixed key, then a saved flag. Load starts from Init and then overwrites only the keys
 * Init created, so entries missing from an older save keep their new-game values.
 */
using UnityEngine;
using System.Collections.Generic;

/* global game state: the player's progress and the story's plot, items, people and knowledge */
public class GV {

	public enum STATE { explore, story, transition, paused, gameover }
	public enum STORE { none, google, amazon, webdemo }

	public static STATE state, prev_state;
	public static STORE appstore = STORE.none;

	/* player param */
	public static int health, moves, followers, dead;
	public static int load_game;
	/// <summary>
	/// Init does not reset this, so it survives new games and loads within a session.
	/// </summary>
	public static int tutorial_on = 0;
	public static string curr_loc_id;

	/* achievements: the grand endings A to N */
	public static int num_achieve = 14;
	/// <summary>
	/// Field initializers run in textual order, so num_achieve is already 14 here and the array
	/// gets 14 slots.
	/// </summary>
	public static int[] achieved = new int[num_achieve];
	public static int max_endings;

	/* room name -> 0 or 1, filled by Map */
	public static Dictionary<string, int> rm_unlock;

	/* story param */
	public static Dictionary<string, string> plot, item, npc, know;

	/// <summary>
	/// Runs once, after the field initializers and before any GV member is first used.
	/// </summary>
	static GV () {
		Init ();
		// Reads the keys "achieved_0" to "achieved_13", each passed a second argument of 0.
		for (int i=0; i<num_achieve; i++)
			achieved[i] = EncryptedPlayerPrefs.GetInt ("achieved_" + i, 0);
		max_endings = EncryptedPlayerPrefs.GetInt ("max_endings", 0);
	}

	/* subroutine: a new game */
	public static void Init () {
		state = STATE.explore;
		prev_state = STATE.explore;
		health = 100;
		moves = 0;
		followers = 0;
		dead = 0;
		load_game = 0;
		// Every new game starts at this location id.
		curr_loc_id = "loc_medbay_pod";
		rm_unlock = new Dictionary<string, int> ();

		// Values are strings compared by exact text in location scripts; for example "bodies shot"
		// starts as "no" and is set to "yes" when the crew room bodies are shot.
		plot = new Dictionary<string, string> {
			{"airlock", "closed"}, {"airlock access", "locked"}, {"aliens on greg", "alive"},
			{"amira countdown", "0"}, {"android eggs", "alive"}, {"bodies shot", "no"},
			{"body in hydro", "no"}, {"cargo aliens", "cryo"}, {"cargo chimps", "cryo"},
			{"cart", "not driven"}, {"command code", "unknown"}, {"command hatch", "locked"},
			{"command tries", "2"}, {"dms optimization", "no"}, {"done massage", "no"},
			{"duke body", "normal"}, {"eng demod", "no"}, {"eng locker", "locked"},
			{"eng music", "unknown"}, {"eunseo alien", "alive"}, {"facial lotion", "no"},
			{"facial mask", "bathroom"}, {"game start", "yes"}, {"greg weapon", "none"},
			{"gun cabinet", "closed"}, {"hao countdown", "0"}, {"kung pao", "not eaten"},
			{"lift alien", "present"}, {"medbed alien", "toilet"}, {"mess aliens", "alive"},
			{"monkey treat", "no"}, {"pool aliens", "alive"}, {"power terminal", "locked"},
			{"redirect power", "no"}, {"room 12 explosion", "no"}, {"shiri unhappy", "no"},
			{"sweet corn", "no"}
		};

		item = new Dictionary<string, string> {
			{"amputator", "cabinet"}, {"binoculars", "spacecraft"}, {"cart key", "container"},
			{"commander card", "room01"}, {"dms key", "floor"}, {"laser pistol", "cabinet"},
			{"locket", "leonid"}, {"long pants", "crewq"}, {"room card 01", "cockpit"},
			{"room card 03", "court"}, {"room card 04", "floor"}, {"room card 05", "purse"},
			{"room card 06", "bar"}, {"room card 07", "container"}, {"room card 08", "locker"},
			{"room card 09", "martha"}, {"room card 10", "klara"}, {"room card 11", "android"},
			{"sedative", "cabinet"}, {"syringe", "cabinet"}, {"torch", "locker"}
		};

		npc = new Dictionary<string, string> {
			{"amira", "injured"}, {"cecile", "crewq"}, {"diego", "room07"}, {"duke", "lab"},
			{"greg", "airlock"}, {"hao", "engine"}, {"klara", "crewq"}, {"kwame", "ceiling"},
			{"leonid", "hydro"}, {"martha", "kitchen"}, {"samuel", "room04"}, {"shiri", "room03"},
			{"snoop", "engineering"}, {"srikanth", "room12"}, {"victor", "pool"}
		};

		know = new Dictionary<string, string> {
			{"alien talk", "no"}, {"birthday", "no"}, {"blueprint", "no"}, {"brain", "no"},
			{"command puzzle", "unknown"}, {"commander log", "no"}, {"dark matter", "no"},
			{"dms params", "no"}, {"endosymbio intro", "no"}, {"eng carrier", "unknown"},
			{"hyper rift", "no"}, {"im commander", "no"}, {"jump warning", "no"},
			{"magnetar", "no"}, {"miraj lost", "no"}, {"miraj meaning", "no"},
			{"premonition", "no"}, {"spirit sighting", "no"}, {"swapped rooms", "no"},
			{"tr-22 defect", "no"}, {"vision 1", "no"}, {"vision 2", "no"}, {"wormhole", "no"}
		};
	}

	/* subroutine: save the game */
	public static void Save () {
		EncryptedPlayerPrefs.SetInt ("health", health);
		EncryptedPlayerPrefs.SetInt ("moves", moves);
		EncryptedPlayerPrefs.SetInt ("followers", followers);
		EncryptedPlayerPrefs.SetInt ("dead", dead);
		EncryptedPlayerPrefs.SetString ("curr_loc_id", curr_loc_id);
		// Each prefix ends with a space, so plot key "bodies shot" is stored as "plot bodies
		// shot", and keys that are equal in different dictionaries stay apart.
		save_dict ("plot ", plot);
		save_dict ("item ", item);
		save_dict ("npc ", npc);
		save_dict ("know ", know);

		/* Map reads each room's unlock under the room's own name */
		foreach (KeyValuePair<string, int> rm in rm_unlock)
			EncryptedPlayerPrefs.SetInt (rm.Key, rm.Value);

		// The flag is written after all data, and Load reads nothing else unless it is 1.
		EncryptedPlayerPrefs.SetInt ("saved", 1);
		// Unity's PlayerPrefs.Save writes the modified preferences to disk.
		PlayerPrefs.Save ();
	}

	/* subroutine: load the saved game; 0 and a new game if there is none */
	public static int Load () {
		// Init comes first, so a missing save still leaves a fresh game behind the return value 0.
		Init ();
		if (EncryptedPlayerPrefs.GetInt ("saved", 0) == 0)
			return 0;

		// The value Init just set is passed as the second argument of each read.
		health = EncryptedPlayerPrefs.GetInt ("health", health);
		moves = EncryptedPlayerPrefs.GetInt ("moves", moves);
		followers = EncryptedPlayerPrefs.GetInt ("followers", followers);
		dead = EncryptedPlayerPrefs.GetInt ("dead", dead);
		curr_loc_id = EncryptedPlayerPrefs.GetString ("curr_loc_id", curr_loc_id);
		load_dict ("plot ", plot);
		load_dict ("item ", item);
		load_dict ("npc ", npc);
		load_dict ("know ", know);
		return 1;
	}

	static void save_dict (string prefix, Dictionary<string, string> dict) {
		foreach (KeyValuePair<string, string> kv in dict)
			EncryptedPlayerPrefs.SetString (prefix + kv.Key, kv.Value);
	}

	static void load_dict (string prefix, Dictionary<string, string> dict) {
		// The loop walks a copied list of keys so the dictionary can be written during it; only
		// keys that Init created are read back.
		foreach (string key in new List<string> (dict.Keys))
			dict[key] = EncryptedPlayerPrefs.GetString (prefix + key, dict[key]);
	}
}

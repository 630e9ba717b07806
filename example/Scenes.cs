// The scenes that the game's scripts load, built in code: just the objects the scripts find by name or hold in fields.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene the game's scripts load, in code: plain GameObjects named as the scripts look
/// them up, with script components added and their public fields wired to the objects built
/// alongside. Register hands each builder to Engine under a scene name, and Program.Main then loads
/// "Intro" by that name.
/// </summary>
public static class Scenes {

	/* level, room, location id, Location class and hotspots of every location of the Play scene */
	static readonly string[] locations = {
		"1 room_command loc_command_n LocCommandN mov_s poi_command",
		"1 room_command loc_command_s LocCommandS mov_door_s mov_n poi_comm poi_control0 poi_control1 poi_control2",
		"1 room_conference loc_conference LocConference mov_door_w poi_cabinet poi_desk",
		"1 room_hydroponic loc_hydroponic_c LocHydroponicC mov_e mov_n mov_s mov_w",
		"1 room_hydroponic loc_hydroponic_e LocHydroponicE mov_w poi_fertilizer poi_plant_n poi_plant_s",
		"1 room_hydroponic loc_hydroponic_n LocHydroponicN mov_door_n mov_s poi_cabinet poi_crate",
		"1 room_hydroponic loc_hydroponic_s LocHydroponicS mov_n poi_console poi_crate poi_lift",
		"1 room_hydroponic loc_hydroponic_w LocHydroponicW mov_e poi_plant_n poi_plant_s poi_water",
		"1 room_lecture loc_lecture LocLecture mov_door_e poi_console poi_desk",
		"1 room_liftlobby1 loc_liftlobby1 LocLiftLobby1 mov_door_e mov_door_n mov_door_s mov_door_w poi_board mov_lift",
		"1 room_navigation loc_navigation_e LocNavigationE mov_nw mov_sw poi_cartographer poi_console",
		"1 room_navigation loc_navigation_n LocNavigationN mov_door_n mov_se mov_sw poi_console_left poi_console_right",
		"1 room_navigation loc_navigation_s LocNavigationS mov_door_s mov_ne mov_nw poi_cartographer",
		"1 room_navigation loc_navigation_w LocNavigationW mov_ne mov_se poi_cartographer poi_console",
		"2 room_crewq loc_crewq_c LocCrewQC mov_door_w mov_n mov_s",
		"2 room_crewq loc_crewq_n LocCrewQN mov_door_e mov_door_w mov_s",
		"2 room_crewq loc_crewq_s LocCrewQS mov_door_e mov_door_w mov_n",
		"2 room_fitness loc_fitness LocFitness mov_door_s mov_n poi_court poi_gym poi_locker poi_treadmill",
		"2 room_kitchen loc_kitchen LocKitchen mov_w poi_cabinet poi_floor poi_sink",
		"2 room_liftlobby2 loc_liftlobby2 LocLiftLobby2 mov_door_e mov_door_n mov_door_s mov_door_w mov_lift",
		"2 room_mess loc_mess LocMess mov_door_n mov_e poi_fountain poi_longtable_e poi_longtable_w poi_table_ne poi_table_nw poi_table_se poi_table_sw",
		"2 room_officerq loc_officerq_c LocOfficerQC mov_door_05 mov_door_06 mov_door_07 mov_door_08 mov_door_e mov_n mov_s",
		"2 room_officerq loc_officerq_n LocOfficerQN mov_door_01 mov_door_02 mov_door_03 mov_door_04 mov_s",
		"2 room_officerq loc_officerq_s LocOfficerQS mov_door_09 mov_door_10 mov_door_11 mov_door_12 mov_n",
		"2 room_fitness loc_pool LocPool mov_s poi_chair poi_pool",
		"2 room_quarter_ne loc_quarter_ne LocQuarterNE mov_door_w poi_bed poi_desk poi_restroom",
		"2 room_quarter_nw loc_quarter_nw LocQuarterNW mov_door_e poi_bed poi_desk poi_restroom",
		"2 room_quarter_se loc_quarter_se LocQuarterSE mov_door_w poi_bed poi_desk poi_restroom",
		"2 room_quarter_sw loc_quarter_sw LocQuarterSW mov_door_e poi_bed poi_desk poi_restroom",
		"2 room_recreation loc_recreation LocRecreation mov_door_n mov_door_s poi_bar poi_couch_n poi_couch_s poi_massage",
		"2 room_viproom_01 loc_viproom_01 LocVipRoom01 mov_door_e poi_room",
		"2 room_viproom_02 loc_viproom_02 LocVipRoom02 mov_door_w poi_room",
		"2 room_viproom_03 loc_viproom_03 LocVipRoom03 mov_door_e poi_room",
		"2 room_viproom_04 loc_viproom_04 LocVipRoom04 mov_door_w poi_room",
		"2 room_viproom_05 loc_viproom_05 LocVipRoom05 mov_door_e poi_room",
		"2 room_viproom_06 loc_viproom_06 LocVipRoom06 mov_door_w poi_room",
		"2 room_viproom_07 loc_viproom_07 LocVipRoom07 mov_door_e poi_room",
		"2 room_viproom_08 loc_viproom_08 LocVipRoom08 mov_door_w poi_room",
		"2 room_viproom_09 loc_viproom_09 LocVipRoom09 mov_door_e poi_room",
		"2 room_viproom_10 loc_viproom_10 LocVipRoom10 mov_door_w poi_room",
		"2 room_viproom_11 loc_viproom_11 LocVipRoom11 mov_door_e poi_room",
		"2 room_viproom_12 loc_viproom_12 LocVipRoom12 mov_door_w poi_room",
		"3 room_airlock loc_airlock LocAirlock mov_door_n poi_decontaminator",
		"3 room_armory loc_armory_n LocArmoryN mov_door_n mov_s poi_locker1 poi_locker2 poi_weapons",
		"3 room_armory loc_armory_s LocArmoryS mov_door_s mov_n poi_console poi_rockets poi_weapons",
		"3 room_lab loc_lab_n LocLabN mov_door_s mov_s poi_bench poi_cabinet poi_crates poi_fusion poi_robot",
		"3 room_lab loc_lab_s LocLabS mov_door_w mov_n poi_cabinet poi_dissect_chimp poi_dissect_creature poi_dissect_eggs",
		"3 room_liftlobby3 loc_liftlobby3 LocLiftLobby3 mov_door_e mov_door_ne mov_door_s mov_door_w mov_lift",
		"3 room_medbay loc_medbay_corridor LocMedbayCorridor mov_door_nw mov_door_se mov_sw poi_scanner_a poi_scanner_b",
		"3 room_medbay loc_medbay_pod LocMedBayPod mov_door_se poi_console poi_pod poi_screen",
		"3 room_medbay loc_medbay_surgery LocMedBaySurgery mov_door_nw poi_cabinet poi_screen poi_surgical_table",
		"3 room_medbay loc_medbay_waiting LocMedBayWaiting mov_door_s mov_ne poi_cabinet poi_robot",
		"3 room_medbeds loc_medbeds LocMedBeds mov_door_e mov_door_n poi_bed poi_robot poi_toilet",
		"4 room_cargohold loc_cargohold LocCargohold mov_door_w poi_console poi_crate_n poi_crate_s poi_disc poi_truck",
		"4 room_engine loc_engine_n LocEngineN mov_s poi_core poi_reactor poi_vent",
		"4 room_engine loc_engine_s LocEngineS mov_door_s mov_n poi_console poi_nitro_cold poi_nitro_hot",
		"4 room_engineering loc_engineering_c LocEngineeringC mov_door_e mov_n mov_s poi_cabinet poi_robot",
		"4 room_engineering loc_engineering_n LocEngineeringN mov_s poi_console poi_crate poi_robot",
		"4 room_engineering loc_engineering_s LocEngineeringS mov_n poi_console poi_junk",
		"4 room_hangar loc_hangar_c LocHangarC mov_door_n mov_se mov_sw",
		"4 room_hangar loc_hangar_e LocHangarE mov_nw poi_console poi_spacecraft",
		"4 room_hangar loc_hangar_w LocHangarW mov_ne poi_console poi_spacecraft_n poi_spacecraft_s",
		"4 room_liftlobby4 loc_liftlobby4 LocLiftLobby4 mov_door_e mov_door_n mov_door_s mov_door_w mov_lift poi_crate",
		"4 room_nexus_n loc_nexus_n LocNexusN mov_door_n mov_door_s poi_robot",
		"4 room_nexus_s loc_nexus_s LocNexusS mov_door_n mov_door_s poi_cart"
	};

	/// <summary>
	/// Each scene name pairs with the builder method of the same name, and Program.Main calls this
	/// before its first LoadLevel.
	/// </summary>
	public static void Register () {
		Engine.AddScene ("Intro", Intro);
		Engine.AddScene ("Play", Play);
		Engine.AddScene ("DemoLanding", DemoLanding);
	}

	/// <summary>
	/// Creates a named object and parents it; a null parent leaves it at the root, which is how
	/// top-level objects such as "Map" and "Pause Panel" are made.
	/// </summary>
	static GameObject Obj (string name, Transform parent = null) {
		GameObject go = new GameObject (name);
		go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// Shorthand for an object that holds one component of type T. The component is returned so the
	/// caller can set its fields, and it reaches the object through .gameObject or .transform.
	/// </summary>
	static T Add<T> (string name, Transform parent = null) where T : Component {
		return Obj (name, parent).AddComponent<T> ();
	}

	/* an object with a sprite and its script */
	static T WithSprite<T> (string name, Transform parent = null) where T : Component {
		// The SpriteRenderer is added before T, so the renderer is already on the object when T is
		// attached.
		GameObject go = Obj (name, parent);
		go.AddComponent<SpriteRenderer> ();
		return go.AddComponent<T> ();
	}

	static void Intro () {
		// The audio manager, ChartManager and AdMobManager are built only when no object by this
		// name exists yet, so loading Intro again neither makes a second set nor restarts the
		// theme. AdMobManager.Awake keeps its own object across loads with DontDestroyOnLoad.
		if (GameObject.Find ("Audio Manager (Persistent)") == null) {
			GameObject audio = Obj ("Audio Manager (Persistent)");
			AudioSource source = audio.AddComponent<AudioSource> ();
			audio.AddComponent<AudioManager> ();
			// The clip is loaded from Resources by path, and the as cast yields null rather than
			// throwing if what loads is not an AudioClip.
			source.clip = Resources.Load ("Audio/main_theme") as AudioClip;
			source.Play ();
			Add<ChartManager> ("ChartManager");
			Add<AdMobManager> ("AdMobManager");
		}
		// The same GameoverRestart and GameoverLoad scripts that sit on the Restart and Load
		// buttons of the game-over panel serve here as the title screen's New Game and Continue.
		WithSprite<GameoverRestart> ("New Game");
		WithSprite<GameoverLoad> ("Continue");

		/* the panel's pages, side by side: the endings, then the credits */
		AchievePanelControl panel = Add<AchievePanelControl> ("Achievements Panel");
		Transform endings = Obj ("Endings", panel.transform).transform;
		Transform credits = Obj ("Credits", panel.transform).transform;
		// Only Credits is moved, to x 14.4, and Endings stays at the panel's origin.
		credits.position = new Vector3 (14.4f, 0f, 0f);
		// panel.tot_ending points at the Max Endings text; no panel field is set for the boxes
		// below, which exist only as children of Endings.
		panel.tot_ending = Add<Text> ("Max Endings", endings);
		// Fourteen boxes are named by letter: i = 0 gives "Ending A" with end_id 0, and i = 13
		// gives "Ending N" with end_id 13. Each gets both a good and a bad sprite and its own
		// Letter text child, so fourteen objects share the name Letter.
		for (int i = 0; i < 14; i++) {
			EndingBox box = WithSprite<EndingBox> ("Ending " + (char)('A' + i), endings);
			box.end_id = i;
			box.good_end = new Sprite ("good_end");
			box.bad_end = new Sprite ("bad_end");
			box.label = Add<Text> ("Letter", box.transform);
		}
		WithSprite<ShowAchievement> ("Show Achievements");
		WithSprite<ShowLeaderboard> ("Show Leaderboard");
		Add<TextMesh> ("Credit Main Text", credits).gameObject.AddComponent<CreditMainText> ();
		Add<TextMesh> ("Credit Detail Text", credits).gameObject.AddComponent<CreditDetailText> ();
		// Stores is shared with DemoLanding, so both scenes get the same two store buttons.
		Stores ();

		RandomSprite character = WithSprite<RandomSprite> ("Character");
		character.dir = "Characters";
		character.rotateRate = 2f;
		// Shadow is a bare SpriteRenderer child of the character, with no script.
		Add<SpriteRenderer> ("Shadow", character.transform);
	}

	/// <summary>
	/// Two OpenStore buttons that differ only in object name and developer key.
	/// </summary>
	static void Stores () {
		WithSprite<OpenStore> ("Garnevio Store").developer = "garnevio";
		WithSprite<OpenStore> ("Partner Store").developer = "partner";
	}

	/// <summary>
	/// The demo landing scene is one TextMesh object carrying the DemoLanding script, plus the two
	/// store buttons.
	/// </summary>
	static void DemoLanding () {
		Add<TextMesh> ("Demo Landing").gameObject.AddComponent<DemoLanding> ();
		Stores ();
	}

	/// <summary>
	/// Builds the play screen in a fixed order: camera, interface, pause and info panels,
	/// PlayController with its prefabs, and last the Map with every level, room, location and
	/// hotspot from the locations table.
	/// </summary>
	static void Play () {
		Camera cam = Add<Camera> ("Main Camera");
		cam.gameObject.AddComponent<MoveUI> ();

		/* the interface first, so that its Start runs before Map.Start uses it */
		Transform ui = Obj ("PlayUI").transform;
		Transform buttons = Obj ("Buttons", ui).transform;
		// Each of these four buttons takes sprites named after itself, so "Move Button" gets "Move
		// Button off" and "Move Button on".
		foreach (string name in new string[] { "Story Button", "Choices Button", "See Button", "Move Button" }) {
			MainPlayButton btn = WithSprite<MainPlayButton> (name, buttons);
			btn.offSprite = new Sprite (name + " off");
			btn.onSprite = new Sprite (name + " on");
		}
		GameObject storyPanel = Obj ("Story Panel", ui);
		storyPanel.AddComponent<MoveUI> ();
		storyPanel.transform.position = new Vector3 (0f, -2.4f, 0f);
		Text story = Add<Text> ("Story Text", storyPanel.transform);
		story.gameObject.AddComponent<TypeWriter> ();
		// Story Panel sits at y -2.4 and its toggle button at y 0.75. The button reaches the panel
		// through storyPanel, and the button, the panel and the camera each carry MoveUI.
		StoryPanelButton storyPBtn = WithSprite<StoryPanelButton> ("Story Panel Button", buttons);
		storyPBtn.gameObject.AddComponent<MoveUI> ();
		storyPBtn.upSprite = new Sprite ("up");
		storyPBtn.downSprite = new Sprite ("down");
		storyPBtn.storyPanel = storyPanel;
		storyPBtn.transform.position = new Vector3 (0f, 0.75f, 0f);

		// Choices Panel is itself the MoveUI object, and it starts at y 10.
		Transform choices = Add<MoveUI> ("Choices Panel", ui).transform;
		choices.position = new Vector3 (0f, 10f, 0f);
		// Five buttons, btn_idx 0 to 4, as many as the five-option show_story call in
		// LocEngineeringC fills. Each has a Canvas child holding a Text child, so five objects
		// share the name Text and Program.Name prints their paths instead.
		for (int i = 0; i < 5; i++) {
			ChoiceButton choice = WithSprite<ChoiceButton> ("Choice " + i, choices);
			choice.btn_idx = i;
			Add<Text> ("Text", Obj ("Canvas", choice.transform).transform);
		}

		// The five pause buttons share one Label and one Sub Label, so each can rewrite the same
		// two texts; Label starts as "Paused".
		GameObject pausePanel = Add<PausedPanel> ("Pause Panel").gameObject;
		Text label = Add<Text> ("Label", pausePanel.transform);
		Text subLabel = Add<Text> ("Sub Label", pausePanel.transform);
		label.text = "Paused";
		PausedResumeButton resume = WithSprite<PausedResumeButton> ("Resume", pausePanel.transform);
		resume.cam = cam;
		resume.pausePanel = pausePanel;
		resume.label = label;
		resume.subLabel = subLabel;
		PausedSaveButton save = WithSprite<PausedSaveButton> ("Save", pausePanel.transform);
		save.label = label;
		save.subLabel = subLabel;
		PausedReloadButton load = WithSprite<PausedReloadButton> ("Load", pausePanel.transform);
		load.label = label;
		load.subLabel = subLabel;
		PausedRestartButton restart = WithSprite<PausedRestartButton> ("Restart", pausePanel.transform);
		restart.label = label;
		restart.subLabel = subLabel;
		PausedExitButton exit = WithSprite<PausedExitButton> ("Exit", pausePanel.transform);
		exit.label = label;
		exit.subLabel = subLabel;
		// The panel is deactivated only after every child and reference is set, so it starts
		// hidden yet fully wired for PauseControl and Resume, which both hold it.
		pausePanel.SetActive (false);
		PauseControl pause = WithSprite<PauseControl> ("Pause Button");
		pause.pausePanel = pausePanel;
		pause.cam = cam;

		InfoPanel info = Add<InfoPanel> ("Info Panel");
		info.healthLbl = Add<Text> ("Health Label", info.transform);
		info.healthTxt = Add<Text> ("Health", info.transform);
		info.movesLbl = Add<Text> ("Moves Label", info.transform);
		info.movesTxt = Add<Text> ("Moves", info.transform);
		info.followLbl = Add<Text> ("Followers Label", info.transform);
		info.followTxt = Add<Text> ("Followers", info.transform);
		info.invLbl = Add<Text> ("Inventory Label", info.transform);
		info.invTxt = Add<Text> ("Inventory", info.transform);
		info.knowLbl = Add<Text> ("Knowledge Label", info.transform);
		info.knowTxt = Add<Text> ("Knowledge", info.transform);
		// InfoButton reaches the panel through infoPanel, while the Return Button inside the panel
		// gets only the camera.
		InfoButton infoBtn = WithSprite<InfoButton> ("Info Button");
		infoBtn.infoPanel = info;
		infoBtn.cam = cam;
		WithSprite<InfoReturnButton> ("Return Button", info.transform).cam = cam;

		PlayController play = Add<PlayController> ("Play Controller");
		play.story_text = story;
		play.story_bar = Add<Scrollbar> ("Story Bar", storyPanel.transform);
		play.gameoverPanel = Gameover ();
		// Both gameoverPanel and injury are passed to Engine.Prefab. Injury is a plain sprite
		// tinted opaque red, Color (1, 0, 0, 1), carrying the Injury script.
		play.injury = Add<SpriteRenderer> ("Injury").gameObject;
		play.injury.GetComponent<SpriteRenderer> ().color = new Color (1f, 0f, 0f, 1f);
		play.injury.AddComponent<Injury> ();
		Engine.Prefab (play.injury);

		Map map = Add<Map> ("Map");
		map.roomlight = Add<Light> ("Room Light").gameObject.AddComponent<LightControl> ();
		// parts caches both the level objects, keyed "Level 1" to "Level 4", and the room objects,
		// keyed by room id, so each is created once however many rows name it.
		Dictionary<string, Transform> parts = new Dictionary<string, Transform> ();
		// Take row "1 room_command loc_command_n LocCommandN mov_s poi_command". It makes Level 1
		// under Map, a Room sprite room_command under it, and loc_command_n under that with a
		// LocCommandN component, plus the Hotspot children mov_s and poi_command. The next row
		// reuses room_command, and loc_pool reuses room_fitness, made by the loc_fitness row.
		foreach (string row in locations) {
			string[] f = row.Split (' ');
			string level = "Level " + f[0];
			if (!parts.ContainsKey (level)) parts[level] = Obj (level, map.transform).transform;
			if (!parts.ContainsKey (f[1])) parts[f[1]] = WithSprite<Room> (f[1], parts[level]).transform;
			GameObject loc = Obj (f[2], parts[f[1]]);
			loc.AddComponent<SpriteRenderer> ();
			// The class is looked up by assembly-qualified name in Assembly-CSharp, so every class
			// named in the table must exist there as a component type.
			loc.AddComponent (Type.GetType (f[3] + ", Assembly-CSharp"));
			// Fields from index 4 on become Hotspot children named as given. These names are the
			// ids that the location's poi_pressed and mov_pressed switch on, such as
			// poi_decontaminator and mov_door_n under loc_airlock.
			for (int i = 4; i < f.Length; i++) WithSprite<Hotspot> (f[i], loc.transform);
		}
	}

	/* the game-over panel, a prefab that Location.show_ending copies */
	static GameObject Gameover () {
		// Builds the panel with a TypeWriter on its Ending Text, a scrollbar and three buttons,
		// then registers it with Engine.Prefab before returning it for
		// PlayController.gameoverPanel.
		Gameover over = Add<Gameover> ("Gameover Panel");
		Text ending = Add<Text> ("Ending Text", over.transform);
		over.tw = ending.gameObject.AddComponent<TypeWriter> ();
		over.sb = Add<Scrollbar> ("Ending Bar", over.transform);
		WithSprite<GameoverRestart> ("Restart", over.transform);
		WithSprite<GameoverLoad> ("Load", over.transform);
		WithSprite<GameoverExit> ("Exit", over.transform);
		Engine.Prefab (over.gameObject);
		return over.gameObject;
	}
}

/*
 * drives the game through the Game harness, which resets Engine and GV, points prefs at a fresh
 * file and loads Intro, and then checks GV's static fields, the on-screen texts read by Game.Text
 * and the lines gathered in printed. Each test builds its own Game first, and most then tap New
 * Game so play starts at the medbay pod. The seconds given to Tap and Engine.Run set how long
 * frames run after an action, so a short wait catches a transition or a typing text midway, while
 * the default 4.5 lets it settle
 */
using System;
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/* each job of the game, driven through the example's scenes as a player taps */
public class JobTests {

	[Fact]
	public void NewGameOpensAtThePod() {
		Game g = new Game();
		g.NewGame();
		Assert.Equal("loc_medbay_pod", GV.curr_loc_id);
		Assert.Contains("[music] play_theme", g.printed);
		Assert.StartsWith("I open my eyes.", Game.Story);
		Assert.True(Game.CanTap("See Button") && Game.CanTap("Move Button"));
		// errors was zeroed by the Game constructor, so zero here covers both the Intro scene and
		// the start of play
		Assert.Equal(0, Engine.errors);
	}

	[Fact]
	public void SeeShowsWhatToInvestigateAndTellsItsStory() {
		Game g = new Game();
		g.NewGame();
		// See is tapped directly, not through g.See, so the next line can check that all three of
		// the pod's pois are offered together
		g.Tap("See Button");
		Assert.True(Game.CanTap("poi_pod") && Game.CanTap("poi_console") && Game.CanTap("poi_screen"));
		g.Tap("poi_pod");
		Assert.StartsWith("I peer into the opened pod", Game.Story);
	}

	[Fact]
	public void MoveWalksThroughAnExitAndRidesTheLift() {
		Game g = new Game();
		g.NewGame();
		g.Move("mov_door_se");
		Assert.Equal("loc_medbay_corridor", GV.curr_loc_id);
		Assert.Equal(1, GV.moves);
		Assert.Contains("[sound] walk", g.printed);
		Assert.StartsWith("I'm standing in the carpeted hallway", Game.Story);

		g.Teleport("loc_liftlobby1");
		g.Move("mov_lift");
		Assert.Equal(new[] { "Level 1", "Level 2", "Level 3", "Level 4" }, Game.Choices);
		// cleared so the walk check below sees only what the lift ride printed, not the earlier
		// walk through the door
		g.printed.Clear();
		g.Choose("Level 2");
		Assert.Equal("loc_liftlobby2", GV.curr_loc_id);
		Assert.Contains("[sound] lift", g.printed);
		Assert.DoesNotContain("[sound] walk", g.printed);
		GameObject room = GameObject.Find("room_liftlobby2");
		// on arrival the level's room sprite is fully opaque, compared to three decimal places,
		// and the room is recorded as unlocked
		Assert.Equal(1f, room.GetComponent<SpriteRenderer>().color.a, 3);
		Assert.Equal(1, GV.rm_unlock["room_liftlobby2"]);
	}

	[Fact]
	public void AChoiceRunsTheLocationsChoice() {
		Game g = new Game();
		g.NewGame();
		g.Teleport("loc_medbay_waiting");
		g.See("poi_cabinet");
		// Choices drops empty slots, so this checks that the cabinet offers exactly these three,
		// in this order
		Assert.Equal(new[] { "Take a sedative syringe", "Inject the sedative into my body", "Put down the sedative syringe" }, Game.Choices);
		g.Choose("Take a sedative syringe");
		Assert.Equal("taken", GV.item["sedative"]);
		Assert.StartsWith("I put one of the sedative syringes", Game.Story);
		Assert.Equal(GV.STATE.explore, GV.state);
	}

	[Fact]
	public void StoryPanelSlidesAwayAndBackAndATapShowsTheWholeText() {
		Game g = new Game();
		g.NewGame();
		Transform panel = GameObject.Find("Story Panel").transform;
		// each tap gets a second so the slide ends: down to -11.5, then back up to -2.4
		g.Tap("Story Panel Button", 1f);
		Assert.Equal(-11.5f, panel.position.y, 3);
		g.Tap("Story Panel Button", 1f);
		Assert.Equal(-2.4f, panel.position.y, 3);

		g.See("poi_screen");
		// the poi_screen visit leaves See open so the console can be tapped; only 0.1 s then
		// passes, so its text is still incomplete
		g.Tap("poi_console", 0.1f);
		Assert.False(Game.Story.StartsWith("The console comprises") && Game.Story.EndsWith("I don't understand."));
		// with no wait after the tap and a single frame run, the tap itself, not more time, must
		// bring up the whole text
		g.Tap("Story Panel Button", 0f);
		Engine.Frame();
		Assert.StartsWith("The console comprises", Game.Story);
		Assert.EndsWith("I don't understand.", Game.Story);
	}

	[Fact]
	public void InfoPanelShowsTheGameAsItStands() {
		Game g = new Game();
		g.NewGame();
		g.Move("mov_door_se");
		// set by hand after the move, so the Info panel must show state it never saw played; each
		// key appears under its display name, as amputator becomes Amputator
		GV.item["amputator"] = "taken";
		GV.npc["amira"] = "follow";
		GV.know["brain"] = "yes";
		g.Tap("Info Button");
		Assert.Equal("100", Game.Text("Health"));
		Assert.Equal("1", Game.Text("Moves"));
		Assert.Equal("Amira", Game.Text("Followers"));
		Assert.Equal("Amputator", Game.Text("Inventory"));
		Assert.Equal("Klara said my brain had an extra lobe and an unusual Hippocampus", Game.Text("Knowledge"));
		Assert.Equal(-14.4f, GameObject.Find("Main Camera").transform.position.x, 3);
		g.Tap("Return Button");
		Assert.Equal(0f, GameObject.Find("Main Camera").transform.position.x, 3);
	}

	[Fact]
	public void InjuryHurtsFlashesAndAtZeroEndsTheGame() {
		Game g = new Game();
		g.NewGame();
		g.Teleport("loc_medbay_surgery");
		g.See("poi_surgical_table");
		g.Choose("Attempt to manipulate the arms");
		// this choice costs 5 health, 100 to 95, and by the end of the 4.5 s wait the Injury clone
		// is gone again
		Assert.Equal(95, GV.health);
		Assert.Contains("[sound] beat", g.printed);
		Assert.Null(GameObject.Find("Injury(Clone)"));

		// with 5 health left the first choice is tapped with only 0.1 s, so the Injury flash is
		// caught while still in the scene; 4 more seconds let health reach 0 and the ending appear
		GV.health = 5;
		g.See("poi_surgical_table");
		g.Tap("Choices Button", 0.6f);
		g.Tap("Choice 0", 0.1f);
		Assert.NotNull(GameObject.Find("Injury(Clone)"));
		Engine.Run(4f);
		Assert.Equal(0, GV.health);
		Assert.Equal(GV.STATE.gameover, GV.state);
		Assert.EndsWith("- The End -", Game.Text("Ending Text"));

		g.Tap("Restart");
		Assert.Equal(100, GV.health);
		Assert.StartsWith("I open my eyes.", Game.Story);
	}

	[Fact]
	public void GameOverUnlocksItsAchievementThenLoadsOrExits() {
		Game g = new Game();
		g.NewGame();
		g.Move("mov_door_se");
		// saving before the sedative is marked taken lets Load below prove it reads the save,
		// bringing back the cabinet value
		GV.Save();
		GV.item["sedative"] = "taken";
		// show_ending(3) sets achieved[3] in GV and in prefs and raises max_endings from the
		// constructor's 0 to 1, which is then posted as the leaderboard score
		GameObject.Find("loc_medbay_corridor").GetComponent<Location>().show_ending(3);
		Engine.Run(4.5f);
		Assert.EndsWith("- The End -", Game.Text("Ending Text"));
		Assert.Equal(1, GV.achieved[3]);
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("achieved_3", 0));
		Assert.Contains("[play games] achievement hyper_rift_achieve_3 progress 100", g.printed);
		Assert.Equal(1, GV.max_endings);
		Assert.Contains("[play games] score 1 on leaderboard hyper_rift_leader_0", g.printed);

		g.Tap("Load");
		Assert.Equal("loc_medbay_corridor", GV.curr_loc_id);
		Assert.Equal("cabinet", GV.item["sedative"]);
		// brings the ending screen back so its Exit can be tapped; the Intro then shows index 3 as
		// letter D, counting A as 0
		GameObject.Find("loc_medbay_corridor").GetComponent<Location>().show_ending();
		g.Tap("Exit");
		Assert.Equal("1", Game.Text("Max Endings"));
		Assert.Equal("D", Game.Text("Achievements Panel/Endings/Ending D/Letter"));
	}

	[Fact]
	public void PauseResumesSavesRestartsAndExits() {
		Game g = new Game();
		g.NewGame();
		// Escape pressed only 0.2 s into the walk does not pause; the second press, after the walk
		// has ended, does
		g.Move("mov_door_se", 0.2f);
		Engine.Press(KeyCode.Escape);
		Engine.Run(4f);
		Assert.NotEqual(GV.STATE.paused, GV.state);
		Engine.Press(KeyCode.Escape);
		Engine.Run(1f);
		Assert.Equal(GV.STATE.paused, GV.state);
		Assert.Equal("Paused", Game.Text("Label"));
		g.Tap("Resume");
		Assert.Equal(GV.STATE.explore, GV.state);
		Assert.False(Game.CanTap("Resume"));

		g.Tap("Pause Button");
		// Save, like Restart, Load and Exit below, needs a second tap: the first only asks to
		// confirm and writes nothing, so saved is still 0
		g.Tap("Save");
		Assert.Equal("Tap again to confirm", Game.Text("Sub Label"));
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("saved", 0));
		g.Tap("Save");
		Assert.Equal("Saved", Game.Text("Label"));
		Assert.Equal("loc_medbay_corridor", EncryptedPlayerPrefs.GetString("curr_loc_id", null));
		g.Tap("Restart");
		g.Tap("Restart");
		Assert.Equal("loc_medbay_pod", GV.curr_loc_id);
		g.Tap("Pause Button");
		g.Tap("Load");
		g.Tap("Load");
		Assert.Equal("loc_medbay_corridor", GV.curr_loc_id);

		g.Tap("Pause Button");
		g.Tap("Exit");
		Assert.Equal("Quit?", Game.Text("Label"));
		// cleared so the checks below see only what the confirmed exit prints
		g.printed.Clear();
		g.Tap("Exit");
		Assert.Contains("[log] Interstitial is not ready yet.", g.printed);
		Assert.Contains("[music] main_theme", g.printed);
		Assert.True(Game.CanTap("New Game"));
	}

	[Fact]
	public void SavedGameContinuesInTheNextRun() {
		// both runs share this prefs file, so the second Game reads what the first saved, as a new
		// launch would
		string prefs = Game.NewPrefs();
		Game first = new Game(prefs);
		first.NewGame();
		first.Teleport("loc_medbeds");
		GV.item["amputator"] = "taken";
		first.Tap("Pause Button");
		first.Tap("Save");
		first.Tap("Save");

		Game next = new Game(prefs);
		// Continue is tapped on the Intro without New Game; the saved location, item and story
		// come back, with the medbay room active and the navigation room not found
		next.Tap("Continue");
		Assert.Equal("loc_medbeds", GV.curr_loc_id);
		Assert.Equal("taken", GV.item["amputator"]);
		Assert.StartsWith("I enter a room that resembles a hospital ward.", Game.Story);
		Assert.True(GameObject.Find("room_medbay").activeSelf);
		Assert.Null(GameObject.Find("room_navigation"));
	}

	[Fact]
	public void IntroShowsAchievementsChartsCreditsStoresAndAds() {
		Game g = new Game();
		Assert.Contains("[play games] sign-in asked for: no Google Play here", g.printed);
		Assert.Contains("[log] HandleFailedToReceiveAd event received with message: no ad network here", g.printed);
		GV.achieved[2] = 1;
		GV.max_endings = 1;
		// Intro is loaded again so its panels read the values set above: achieved[2] gives letter
		// C, while ending A stays empty
		Application.LoadLevel("Intro");
		Engine.Run(1f);
		Assert.Equal("1", Game.Text("Max Endings"));
		Assert.Equal("C", Game.Text("Achievements Panel/Endings/Ending C/Letter"));
		Assert.Equal(string.Empty, Game.Text("Achievements Panel/Endings/Ending A/Letter"));
		Assert.StartsWith("Story & Design By", Game.Text("Credit Main Text"));

		g.Tap("Show Achievements", 0.1f);
		g.Tap("Show Leaderboard", 0.1f);
		g.Tap("Garnevio Store", 0.1f);
		g.Tap("Partner Store", 0.1f);
		Assert.Contains("[play games] achievements UI asked for", g.printed);
		Assert.Contains("[play games] leaderboard UI asked for", g.printed);
		Assert.Contains("[open] http://studio-one.example", g.printed);
		Assert.Contains("[open] http://studio-two.example", g.printed);

		/* the panel pans one page to the credits and no further */
		AchievePanelControl panel = GameObject.Find("Achievements Panel").GetComponent<AchievePanelControl>();
		// two NextPage calls leave the panel at -14.4, where one page ends, so paging stops at the
		// credits
		for (int i = 0; i < 2; i++) { panel.NextPage(); Engine.Run(1f); }
		Assert.Equal(-14.4f, panel.transform.position.x, 3);

		/* a closed interstitial asks for the next one */
		InterstitialAd shown = AdMobManager.interstitial;
		GameObject.Find("AdMobManager").GetComponent<AdMobManager>().HandleInterstitialClosed(shown, EventArgs.Empty);
		Assert.NotSame(shown, AdMobManager.interstitial);

		SpriteRenderer character = GameObject.Find("Character").GetComponent<SpriteRenderer>();
		string seen = character.sprite.name;
		// runs at most 20 rounds of 2 s, 40 s in all, and passes at the first round in which the
		// character's sprite has changed
		Assert.Contains(Enumerable.Range(0, 20), i => { Engine.Run(2f); return character.sprite.name != seen; });
		Assert.Equal(character.sprite, GameObject.Find("Shadow").GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void WebDemoLiftLeadsToTheDemoLanding() {
		Game g = new Game();
		// set after the constructor but before New Game, so this play runs as the web demo
		GV.appstore = GV.STORE.webdemo;
		g.NewGame();
		GV.plot["lift alien"] = "escaped";
		g.Teleport("loc_liftlobby3");
		g.Move("mov_lift");
		g.Choose("Level 2");
		Assert.StartsWith("Thank you for playing the demo of", Game.Text("Demo Landing"));
		g.Tap("Garnevio Store", 0.1f);
		Assert.Contains(g.printed, line => line.StartsWith("[open] http://studio-one.example"));
	}

	[Fact]
	public void WithAFollowerTheTextsSayWe() {
		Game g = new Game();
		g.NewGame();
		g.Move("mov_door_se");
		Assert.StartsWith("I'm standing", Game.Story);
		// the follower and the count are both set by hand; leaving and coming back makes the
		// location tell its text again, now in the plural
		GV.npc["leonid"] = "follow";
		GV.followers = 1;
		g.Move("mov_sw");
		g.Move("mov_ne");
		Assert.StartsWith("We're standing", Game.Story);
	}
}

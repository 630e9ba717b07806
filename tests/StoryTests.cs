/*
 * checks the story's content by teleporting to locations, tapping their hotspots through the Game
 * harness and reading Game.Story, Game.Choices and GV's plot, know, item and npc tables. Locations
 * are the scene objects named loc_, and their hotspots are their children, whose names start with
 * poi for See or mov for Move. Tests set GV entries by hand to reach late states, such as an open
 * hatch or a group of followers, without playing up to them
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/* the story: every location, the command center's passcode and endings, and the mended slips */
public class StoryTests {

	static List<GameObject> Locations() {
		return Engine.Objects.Where(go => go.name.StartsWith("loc_")).ToList();
	}

	static IEnumerable<string> Hotspots(string loc) {
		return Locations().First(go => go.name == loc).transform.Cast<Transform>().Select(t => t.gameObject.name).ToList();
	}

	/* taps a hotspot of a location, as See or Move shows it there; the location answers a poi by its name */
	static void Visit(Game g, string loc, string spot) {
		// refilled before each visit so injuries from earlier hotspots cannot add up to the game
		// over checked below
		GV.health = 100;
		g.Teleport(loc);
		if (spot.StartsWith("poi")) g.See(spot);
		else g.Move(spot);
		Assert.NotEqual(GV.STATE.gameover, GV.state);
		// the two texts shown when a location has no answer for the tapped hotspot
		foreach (string unanswered in new[] { "There is nothing worth checking out here", "What should I investigate?" })
			Assert.False(Game.Story.StartsWith(unanswered), loc + " does not answer " + spot);
	}

	[Fact]
	public void EveryLocationAnswersEachHotspotAndCanBeReached() {
		Game g = new Game();
		g.NewGame();
		Assert.Equal(65, Locations().Count);
		foreach (GameObject loc in Locations())
			foreach (string spot in Hotspots(loc.name))
				Visit(g, loc.name, spot);
		Assert.Equal(0, Engine.errors);

		/* every door open: each exit and each lift level, from the medbay pod on */
		g = new Game();
		g.NewGame();
		foreach (string card in GV.item.Keys.Where(k => k.StartsWith("room card")).ToList()) GV.item[card] = "used";
		GV.item["commander card"] = "taken";
		GV.plot["command hatch"] = "unlocked";
		GV.plot["airlock access"] = "unlocked";
		foreach (string alien in new[] { "mess aliens", "pool aliens" }) GV.plot[alien] = "dead";
		GV.plot["lift alien"] = "escaped";
		GV.plot["medbed alien"] = "flushed";
		foreach (string npc in new[] { "greg", "kwame", "diego" }) GV.npc[npc] = "follow";
		// breadth-first walk: each reached location is queued once, and each of its mov hotspots
		// is tried, adding wherever the move lands
		HashSet<string> reached = new HashSet<string> { "loc_medbay_pod" };
		Queue<string> next = new Queue<string>(reached);
		while (next.Count > 0) {
			string loc = next.Dequeue();
			foreach (string spot in Hotspots(loc).Where(s => s.StartsWith("mov"))) {
				Visit(g, loc, spot);
				List<string> levels = Game.Choices.Where(c => c.StartsWith("Level")).ToList();
				foreach (string level in levels) {
					// for each level after the first the lift hotspot is visited again, so the
					// levels are offered anew before choosing
					if (level != levels[0]) Visit(g, loc, spot);
					g.Choose(level);
					if (reached.Add(GV.curr_loc_id)) next.Enqueue(GV.curr_loc_id);
				}
				// for a plain exit this adds the new location; after lift levels it is already in
				// the set and Add returns false
				if (reached.Add(GV.curr_loc_id)) next.Enqueue(GV.curr_loc_id);
			}
		}
		Assert.Equal(Locations().Select(go => go.name).OrderBy(n => n), reached.OrderBy(n => n));
		Assert.Equal(0, Engine.errors);
	}

	static string Code() {
		string code = GV.plot["command code"];
		// splits the nine-character code into groups of three, so abcdefghi becomes "abc - def -
		// ghi", the form the panel's choices show
		return code.Substring(0, 3) + " - " + code.Substring(3, 3) + " - " + code.Substring(6, 3);
	}

	/* tries an arrangement at the hatch's passcode panel */
	static void Enter(Game g, bool right) {
		g.Teleport("loc_navigation_n");
		g.Move("mov_door_n");
		// for the right code, pages through at most two "Other arrangements" until the code is
		// offered; a wrong try takes the first of the first four choices that is not the code
		for (int page = 0; page < 2 && right && !Game.Choices.Contains(Code()); page++) g.Choose("Other arrangements");
		g.Choose(right ? Code() : Game.Choices.Take(4).First(c => c != Code()));
		g.Choose("Press OK");
	}

	[Fact]
	public void PasscodeOpensTheHatchAndWrongCodesCountDownToTheAlarm() {
		Game g = new Game();
		g.NewGame();
		g.Teleport("loc_viproom_06");
		g.See("poi_room");
		Assert.Contains(GV.know["command puzzle"], Game.Story);
		GV.item["commander card"] = "taken";

		Enter(g, false);
		// one wrong code leaves one try and the hatch locked
		Assert.EndsWith("'Remaining Tries: 1'", Game.Story);
		Assert.Equal("locked", GV.plot["command hatch"]);
		Enter(g, true);
		Assert.StartsWith("The touch panel shows 'Passcode Accepted.", Game.Story);
		Assert.Equal("unlocked", GV.plot["command hatch"]);
		g.Move("mov_door_n");
		Assert.Equal("loc_command_s", GV.curr_loc_id);

		// after the earlier wrong try, one more wrong code here sets off the alarm and leaves the
		// hatch as unlocked2
		GV.plot["command hatch"] = "locked";
		Enter(g, false);
		Assert.StartsWith("My last guess triggers the security alarm.", Game.Story);
		Assert.Equal("unlocked2", GV.plot["command hatch"]);
	}

	[Fact]
	public void HatchTriedBeforeTheCodeIsFoundStillTakesTheCodeLater() {
		Game g = new Game();
		g.NewGame();
		GV.item["commander card"] = "taken";
		g.Teleport("loc_navigation_n");
		g.Move("mov_door_n");
		// both pages are seen and the panel left before the code is known, yet Enter still finds
		// and accepts it afterwards
		g.Choose("Other arrangements");
		g.Choose("Other arrangements");
		g.Choose("Abort");
		g.Teleport("loc_viproom_06");
		g.See("poi_room");
		Enter(g, true);
		Assert.Equal("unlocked", GV.plot["command hatch"]);
		Assert.Equal(0, Engine.errors);
	}

	/* the talk with Hiroshi, one answer a step */
	static void Talk(Game g, params string[] answers) {
		g.Teleport("loc_command_n");
		g.See("poi_command");
		foreach (string answer in answers) g.Choose(answer);
	}

	[Fact]
	public void TalkWithHiroshiReachesAGrandEndingAndItsAchievement() {
		Game g = new Game();
		g.NewGame();
		GV.plot["command hatch"] = "unlocked";
		// the facts and seven followers are set so the talk offers these answers; the last leads
		// to ending L, index 11 counting A as 0, and so to achievement 11
		foreach (string fact in new[] { "miraj lost", "commander log", "magnetar" }) GV.know[fact] = "yes";
		foreach (string npc in new[] { "leonid", "klara", "srikanth", "diego", "cecile", "victor", "martha" }) GV.npc[npc] = "follow";
		GV.followers = 7;
		Talk(g, "I lost my memories", "Lost in an unknown world", "Due to retreating into rifting passage", "I've no answer",
			"Talk about the magnetar", "Turn silent", "Nevermind", "Next", "Game over");
		Assert.EndsWith("- Ending L -", Game.Text("Ending Text"));
		Assert.Equal(GV.STATE.gameover, GV.state);
		Assert.Equal(1, GV.achieved[11]);
		Assert.Contains("[play games] achievement hyper_rift_achieve_11 progress 100", g.printed);
	}

	[Fact]
	public void ShiriSharesHerSpiritSightingWithHiroshi() {
		Game g = new Game();
		g.NewGame();
		GV.npc["samuel"] = GV.npc["shiri"] = "follow";
		GV.followers = 2;
		g.Teleport("loc_officerq_n");
		g.Move("mov_s");
		// with two followers, remaining silent here records the sighting as v2, which makes the
		// talk offer the follower's story
		g.Choose("Remain silent");
		Assert.Equal("v2", GV.know["spirit sighting"]);
		GV.plot["command hatch"] = "unlocked";
		Talk(g, "I lost my memories", "I'm not sure", "I'm not sure", "Let Shiri share her story");
		Assert.StartsWith("'I was a spirit medium", Game.Story);
	}

	[Fact]
	public void EngineeringNamesTheSongOnceItIsKnown() {
		Game g = new Game();
		g.NewGame();
		GV.npc["amira"] = "follow";
		GV.followers = 1;
		GV.plot["eng demod"] = "yes";
		g.Teleport("loc_engineering_c");
		// the song is unnamed on the first visit; only after the robot sets eng music to known
		// does a later visit end with its name
		Assert.DoesNotContain("Blue Danube", Game.Story);
		g.See("poi_robot");
		Assert.Equal("known", GV.plot["eng music"]);
		g.Teleport("loc_engineering_c");
		Assert.EndsWith(" It's 'By the Beautiful Blue Danube' by Johann Strauss II.", Game.Story);
	}

	[Fact]
	public void ShiriLeavingAtLobbyTwoIsToldOnceWithTheLobby() {
		Game g = new Game();
		g.NewGame();
		g.Teleport("loc_liftlobby2");
		GV.npc["shiri"] = "follow";
		GV.plot["shiri unhappy"] = "yes";
		GV.followers = 1;
		// the first teleport came before the follower was set, so this one returns to the same
		// lobby with an unhappy follower; splitting on the lobby phrase leaves one piece after it,
		// so the description is told once
		g.Teleport("loc_liftlobby2");
		Assert.StartsWith("As I take a moment to check my companions", Game.Story);
		Assert.Single(Game.Story.Split("in a big elevator lobby").Skip(1));
		Assert.Equal("escape", GV.npc["shiri"]);
	}

	[Fact]
	public void HologramLeavesTheMagnetarUnknownUntilTheDatabaseIsSearched() {
		Game g = new Game();
		g.NewGame();
		GV.know["wormhole"] = "yes";
		g.Teleport("loc_navigation_w");
		g.See("poi_cartographer");
		// the second look ends by pointing to the database; after the search there, a third look
		// explains the magnetar
		g.See("poi_cartographer");
		Assert.EndsWith("I must find out more about SGR-23473243.", Game.Story);
		g.Teleport("loc_navigation_n");
		g.See("poi_console_right");
		g.Choose("Search for SGR-23473243");
		g.Teleport("loc_navigation_w");
		g.See("poi_cartographer");
		Assert.Contains("SGR-23473243 is a magnetar", Game.Story);
	}
}

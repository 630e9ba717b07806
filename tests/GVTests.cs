/*
 * Checks GV's saved-game rules with three xUnit facts, each of which first constructs a Game: Save
 * then Load restores the counters, location and state maps, with room unlocks readable through
 * EncryptedPlayerPrefs; Load with nothing saved returns 0 and a new-game state; Init after play
 * resets that state but keeps achievements.
 */
using Xunit;

/* GV's rules, which every job rests on */
public class GVTests {

	[Fact]
	public void LoadGivesBackTheSavedGameAndTheRoomsMapReads() {
		new Game();
		GV.health = 42;
		GV.moves = 7;
		GV.followers = 2;
		GV.dead = 1;
		GV.curr_loc_id = "loc_lab_n";
		GV.item["torch"] = "taken";
		GV.npc["duke"] = "follow";
		GV.know["wormhole"] = "yes";
		GV.plot["cart"] = "driven";
		GV.rm_unlock["room_lab"] = 1;
		GV.rm_unlock["room_mess"] = 0;
		GV.Save();

		// Changed after the save, so the asserts show that Load restored the saved values.
		GV.health = 1;
		GV.curr_loc_id = "loc_mess";
		GV.item["torch"] = "locker";
		GV.plot["cart"] = "not driven";
		Assert.Equal(1, GV.Load());
		Assert.Equal(new object[] { 42, 7, 2, 1, "loc_lab_n" }, new object[] { GV.health, GV.moves, GV.followers, GV.dead, GV.curr_loc_id });
		Assert.Equal(new[] { "taken", "follow", "yes", "driven" }, new[] { GV.item["torch"], GV.npc["duke"], GV.know["wormhole"], GV.plot["cart"] });
		// Each default is the opposite of the saved value, so a missing key would fail the assert.
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("room_lab", 0));
		Assert.Equal(0, EncryptedPlayerPrefs.GetInt("room_mess", 1));
	}

	[Fact]
	public void LoadWithNoSaveStartsANewGame() {
		new Game();
		GV.health = 3;
		GV.item["torch"] = "taken";
		Assert.Equal(0, GV.Load());
		Assert.Equal(100, GV.health);
		Assert.Equal("locker", GV.item["torch"]);
	}

	[Fact]
	public void InitStartsANewGameAfterPlay() {
		Game g = new Game();
		g.NewGame();
		g.Move("mov_door_se");
		GV.npc["kwame"] = "dead";
		GV.know["magnetar"] = "search";
		GV.achieved[5] = 1;
		GV.Init();
		Assert.Equal(new object[] { 100, 0, 0, 0, "loc_medbay_pod" }, new object[] { GV.health, GV.moves, GV.followers, GV.dead, GV.curr_loc_id });
		Assert.Equal(new[] { "ceiling", "no", "yes" }, new[] { GV.npc["kwame"], GV.know["magnetar"], GV.plot["game start"] });
		Assert.Empty(GV.rm_unlock);
		Assert.Equal(1, GV.achieved[5]);
	}
}

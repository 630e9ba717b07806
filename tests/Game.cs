using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/* the tests share the game's static state, so they run one at a time */
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/* the game as the example host runs it: its scenes, frames and taps, and what the stand-ins print */
public class Game {
	public readonly List<string> printed = new List<string>();

	/* a fresh start of the program at the Intro scene, with its saved data in prefs */
	public Game(string prefs = null) {
		Engine.Reset();
		Engine.errors = 0;
		Engine.output = printed.Add;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs ?? NewPrefs());
		GV.Init();
		GV.appstore = GV.STORE.none;
		GV.achieved = new int[14];
		GV.max_endings = 0;
		Scenes.Register();
		Application.LoadLevel("Intro");
		Engine.Run(1f);
	}

	public static string NewPrefs() {
		return Path.Combine(Path.GetTempPath(), "miraj-test-" + Guid.NewGuid() + ".json");
	}

	public static bool CanTap(string name) {
		GameObject go = GameObject.Find(name);
		return go != null && Engine.Tappable(go);
	}

	public void Tap(string name, float seconds = 4.5f) {
		Assert.True(CanTap(name), name + " can't be tapped");
		Engine.Tap(GameObject.Find(name));
		Engine.Run(seconds);
	}

	public void NewGame() {
		Tap("New Game");
	}

	public void See(string poi) {
		if (!CanTap(poi)) Tap("See Button", 0.5f);
		Tap(poi);
	}

	public void Move(string mov, float seconds = 4.5f) {
		if (!CanTap(mov)) Tap("Move Button", 0.5f);
		Tap(mov, seconds);
	}

	/* taps the choice button that shows this text */
	public void Choose(string choice) {
		if (CanTap("Choices Button")) Tap("Choices Button", 0.6f);
		int i = Enumerable.Range(0, 5).FirstOrDefault(k => Text("PlayUI/Choices Panel/Choice " + k + "/Canvas/Text") == choice, -1);
		Assert.True(i >= 0, choice + " is not offered: " + string.Join(" | ", Choices));
		Tap("Choice " + i);
	}

	/* Map's own move, as an exit does it */
	public void Teleport(string id) {
		GameObject.Find("Map").GetComponent<Map>().move_to(id);
		Engine.Run(4.5f);
	}

	public static string Text(string name) {
		GameObject go = GameObject.Find(name);
		Text text = go.GetComponent<Text>();
		return text != null ? text.text : go.GetComponent<TextMesh>().text;
	}

	public static string Story { get { return Text("Story Text"); } }

	public static List<string> Choices {
		get { return Enumerable.Range(0, 5).Select(i => Text("PlayUI/Choices Panel/Choice " + i + "/Canvas/Text")).Where(t => t != string.Empty).ToList(); }
	}
}

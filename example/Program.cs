// The example host: does Unity's part for the game's scripts and turns typed commands into taps and key presses.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/* what each text showed when last printed */
	static readonly Dictionary<Component, string> shown = new Dictionary<Component, string> ();

	public static void Main () {
		Scenes.Register ();
		Application.LoadLevel ("Intro");
		Show ();
		string line;
		while ((line = Console.ReadLine ()) != null && line.Trim () != "quit") {
			Command (line.Trim ());
			Show ();
		}
	}

	static void Command (string line) {
		if (line.StartsWith ("tap ")) {
			GameObject go = GameObject.Find (line.Substring (4));
			if (go == null) Console.WriteLine ("nothing active is named " + line.Substring (4));
			else Engine.Tap (go);
		} else if (line == "key escape") {
			Engine.Press (KeyCode.Escape);
		} else if (line == "key backspace") {
			Engine.Press (KeyCode.Backspace);
		} else {
			Console.WriteLine ("commands: tap NAME, key escape, key backspace, quit");
		}
	}

	/* 8 seconds of game time, then what changed on screen */
	static void Show () {
		Engine.Run (8f);
		List<string> taps = new List<string> ();
		List<GameObject> all = new List<GameObject> (Engine.Objects);
		foreach (GameObject go in all) {
			if (!go.activeInHierarchy) continue;
			Component c = (Component)go.GetComponent<Text> () ?? go.GetComponent<TextMesh> ();
			string text = c is Text t ? t.text : c is TextMesh m ? m.text : null;
			string before;
			if (text != null && (!shown.TryGetValue (c, out before) || before != text)) {
				shown[c] = text;
				if (text != string.Empty) Console.WriteLine (Name (go, all) + ": " + text);
			}
			if (Engine.Tappable (go)) taps.Add (Name (go, all));
		}
		Console.WriteLine ("tap: " + string.Join (", ", taps));
	}

	/* its name, or its path where another active object has the same name */
	static string Name (GameObject go, List<GameObject> all) {
		foreach (GameObject other in all)
			if (other != go && other.name == go.name && other.activeInHierarchy) return Engine.PathOf (go);
		return go.name;
	}
}

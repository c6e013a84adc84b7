using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Runs the scripts as the example joins them, with no stored settings and the console captured.
/// </summary>
public abstract class GameTest {

	readonly StringWriter console = new StringWriter ();

	static GameTest () {
		Scenes.Build ();
	}

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		Engine.HasQuit = false;
		Console.SetOut (console);
	}

	protected static void Load (string scene) {
		Application.LoadLevel (scene);
		Engine.Frame ();
	}

	protected static void Click (float x, float y) {
		Engine.Click (x, y);
		Engine.Frame ();
	}

	protected static void Escape () {
		Engine.Press (KeyCode.Escape);
		Engine.Frame ();
	}

	// Whether the last OnGUI pass drew a line starting with start.
	protected static bool Drew (string start) {
		return Engine.Drawn.Any (line => line.StartsWith (start));
	}

	// How often the console has shown line.
	protected int Printed (string line) {
		return Regex.Matches (console.ToString (), "^" + Regex.Escape (line) + "\r?$", RegexOptions.Multiline).Count;
	}

	protected static GameObject[] Tagged (string tag) {
		return GameObject.FindGameObjectsWithTag (tag);
	}

	// The bird that Program.Shoot would hit, once one is in flight.
	protected static GameObject Target (string name) {
		for (int i = 0; i < 1800; i++) {
			GameObject bird = Tagged ("enemy").FirstOrDefault (g => g.name.StartsWith (name));
			if (bird != null)
				return bird;
			Engine.Frame ();
		}
		throw new Exception ("no " + name);
	}
}

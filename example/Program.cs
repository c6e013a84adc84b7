using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host: loads scene 0, then reads one command a line until the input ends or the game quits.
/// </summary>
public static class Program {

	static void Main () {
		Scenes.Build ();
		Application.LoadLevel (0);
		Engine.Frame ();
		string line;
		while (!Engine.HasQuit && (line = Console.ReadLine ()) != null) {
			string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.Length == 0 ? "" : words[0]) {
			case "wait":
				Engine.Run (float.Parse (words[1], CultureInfo.InvariantCulture));
				break;
			case "click":
				Engine.Click (float.Parse (words[1], CultureInfo.InvariantCulture), float.Parse (words[2], CultureInfo.InvariantCulture));
				Engine.Frame ();
				break;
			case "key":
				Engine.Press ((KeyCode)Enum.Parse (typeof (KeyCode), words[1]));
				Engine.Frame ();
				break;
			case "shoot":
				if (!Shoot (words[1]))
					Console.WriteLine ("no " + words[1]);
				break;
			case "screen":
				Show ();
				break;
			default:
				Console.WriteLine ("commands: wait S, click X Y, key Escape, shoot NAME, screen");
				break;
			}
		}
	}

	// A bullet on the first live enemy whose name starts with name, for one frame.
	public static bool Shoot (string name) {
		GameObject bird = GameObject.FindGameObjectsWithTag ("enemy").FirstOrDefault (g => g.name.StartsWith (name));
		if (bird == null)
			return false;
		GameObject bullet = new GameObject ("Bullet");
		bullet.tag = "Bullet";
		bullet.AddComponent<Collider> ().radius = 0.1f;
		bullet.transform.position = bird.transform.position;
		UnityEngine.Object.Destroy (bullet);
		Engine.Frame ();
		return true;
	}

	// The clip that a bird's animation plays, or "" before any.
	public static string Clip (GameObject bird) {
		AnimationState playing = bird.GetComponent<Animation> ().Cast<AnimationState> ().FirstOrDefault (s => s.enabled);
		return playing == null ? "" : playing.name;
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale);
		Engine.Drawn.ForEach (Console.WriteLine);
		foreach (string tag in new[] { "enemy", "DeadBird2", "DeadBird3" })
			foreach (GameObject bird in GameObject.FindGameObjectsWithTag (tag))
				Console.WriteLine (bird.name + " " + tag + " " + bird.transform.position + " " + Clip (bird));
	}
}

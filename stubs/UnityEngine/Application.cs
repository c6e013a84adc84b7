// Stand-in for the Unity engine, which is not rebuilt: the application, settings, time, screen,
// keys and log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	/// <summary>
	/// Scenes, quitting and links.
	/// </summary>
	public static class Application {

		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get { return Engine.scenes[loadedLevel]; } }

		// At the end of the frame.
		public static void LoadLevel (int index) {
			Engine.load = index;
		}

		public static void LoadLevel (string name) {
			Engine.load = Engine.scenes.IndexOf (name);
		}

		// Every scene in the build is there at once.
		public static float GetStreamProgressForLevel (string levelName) {
			return Engine.scenes.Contains (levelName) ? 1 : 0;
		}

		public static void Quit () {
			Engine.HasQuit = true;
		}

		public static void OpenURL (string url) {
			Debug.Log ("open " + url);
		}
	}

	/// <summary>
	/// Settings kept in PlayerPrefs.txt beside the program, so they last to the next launch.
	/// </summary>
	public static class PlayerPrefs {

		static readonly string path = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, int> prefs;

		// The file is read once, at the first use.
		static Dictionary<string, int> Read () {
			if (prefs == null)
				prefs = File.Exists (path) ? File.ReadAllLines (path).Select (l => l.Split ('=')).ToDictionary (kv => kv[0], kv => int.Parse (kv[1])) : new Dictionary<string, int> ();
			return prefs;
		}

		// 0 for a missing key.
		public static int GetInt (string key) {
			int value;
			Read ().TryGetValue (key, out value);
			return value;
		}

		public static void SetInt (string key, int value) {
			Read ()[key] = value;
			File.WriteAllLines (path, prefs.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () {
			prefs = new Dictionary<string, int> ();
			File.Delete (path);
		}
	}

	/// <summary>
	/// Frame time, scaled by timeScale.
	/// </summary>
	public static class Time {

		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>
	/// The phone's screen.
	/// </summary>
	public static class Screen {

		public static int width { get { return 800; } }
		public static int height { get { return 480; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public enum ScreenOrientation { LandscapeLeft }

	/// <summary>
	/// Keys pressed this frame.
	/// </summary>
	public static class Input {

		public static bool GetKeyDown (KeyCode key) {
			return Engine.key == key;
		}
	}

	public enum KeyCode { Escape = 27 }

	/// <summary>
	/// The console.
	/// </summary>
	public static class Debug {

		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

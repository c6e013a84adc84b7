/*
 * Plays a level frame by frame and checks what its scripts do. It checks spawn schedules, the
 * order of flight paths, what a hit does, the muted case, the dead-bird counter, the countdown
 * with its game-over and level-complete screens, and the pause and quit prompts. Each test starts
 * from a freshly loaded birdRunner through the constructor. It drives play with Engine.Frame,
 * Engine.Run, clicks at GUI points and Program.Shoot, and reads results from tags, the last OnGUI
 * pass's Drawn lines and the captured console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A level: spawners, flight paths, shooting, the counter and the clock with its screens.
/// </summary>
public class LevelTests : GameTest {

	/// <summary>
	/// Static, so the single recording of launches made by whichever spawner case runs first is
	/// reused by all the others.
	/// </summary>
	static List<KeyValuePair<Vector3, float>> spawns;

	public LevelTests () {
		// The level is built at the end of this frame, so its scripts receive Start on the next
		// one.
		Load ("birdRunner");
	}

	// Each spawner's origins, the order it uses them in, its first launch and its interval; a
	// level's 240 seconds hold the grounded crows' and owls' first 8 and 24, short of their caps.
	[Theory]
	[InlineData ("CrowController", "CrowOrigin", "0000000000", 2, 10, 14)]
	[InlineData ("cntroller", "g1 g2 g3", "012012010212", 5, 8, 12)]
	[InlineData ("CrowGroundedController1", "CrowGroundedOrigin1", "00000000", 5, 30, 30)]
	[InlineData ("CrowGroundedController2", "CrowGroundedOrigin2", "00000000", 5, 30, 30)]
	[InlineData ("DuckController1", "DuckOrigin1", "0000000000", 5, 5, 14)]
	[InlineData ("EagleController", "EagleOrigin EagleOrigin2 EagleOrigin3", "2102102102", 5, 10, 14)]
	[InlineData ("GPigeonController1", "GPigeonOrigin11", "0000000000", 5, 20, 20)]
	[InlineData ("OwlController1", "OwlOrigin1 OwlOrigin2 OwlOrigin3 OwlOrigin4", "012301230123012301230123", 5, 10, 10)]
	public void SpawnersReleaseFromTheirOriginsInOrderOnScheduleUpToTheirCap (string spawner, string origins, string order, float first, int shortest, int longest) {
		List<Vector3> points = origins.Split (' ').Select (o => GameObject.Find (o).transform.position).ToList ();
		if (spawns == null) {
			// One recording of every launch in a level, with its time.
			spawns = new List<KeyValuePair<Vector3, float>> ();
			HashSet<GameObject> seen = new HashSet<GameObject> ();
			// Frames 1 to 7169 cover just under 239 s, so the 240 s clock never ends the level
			// during the recording. Each launch time is frame / 30.
			for (int frame = 1; frame < 239 * 30; frame++) {
				Engine.Frame ();
				// The HashSet keeps a clone to its first sighting, with the position and time of
				// that frame.
				foreach (GameObject g in Tagged ("Untagged"))
					if (g.name.EndsWith ("(Clone)") && seen.Add (g))
						spawns.Add (new KeyValuePair<Vector3, float> (g.transform.position, frame / 30f));
			}
		}
		// A launch belongs to this spawner only when its first position equals one of its origins
		// exactly. Each launch then becomes that origin's index, so Eagle's "2102..." means
		// EagleOrigin3 went first.
		List<KeyValuePair<Vector3, float>> launches = spawns.Where (s => points.Contains (s.Key)).ToList ();
		Assert.Equal (order, string.Concat (launches.Select (s => points.IndexOf (s.Key))));
		// The 0.1 s margin allows for the three frames between the scheduled time and the frame
		// that sees the clone.
		Assert.InRange (launches[0].Value, first, first + 0.1f);
		float interval = launches[1].Value - launches[0].Value;
		// The first gap may fall anywhere in the allowed range. For Crow that is 9.9 to 14.1 s.
		// Every later gap must match it within 0.1 s, so the interval is picked once and then
		// held.
		Assert.InRange (interval, shortest - 0.1f, longest + 0.1f);
		for (int i = 2; i < launches.Count; i++)
			Assert.InRange (launches[i].Value - launches[i - 1].Value, interval - 0.1f, interval + 0.1f);
		// Scenes.Script names each spawner's object after its class.
		Assert.NotNull (GameObject.Find (spawner));
	}

	[Theory]
	[InlineData ("Crow", "CrowTarget1")]
	[InlineData ("GroundedCrow1", "CrowGroundTarget1 CrowTarget2")]
	[InlineData ("GroundedCrow2", "CrowGroundTarget2 CrowTarget2")]
	[InlineData ("Duck", "DuckTarget1 DuckTarget2 DuckTarget3")]
	[InlineData ("Eagle", "EagleTarget1")]
	[InlineData ("Pigeon", "GPigeonTarget1 GPigeonTarget2 GPigeonTarget3 PigeonEnd")]
	[InlineData ("Owl", "OwlTarget1")]
	public void BirdsReachTheirTargetsInOrderAndGoAtTheLast (string name, string targets) {
		GameObject bird = Target (name);
		List<string> reached = new List<string> ();
		// Follows the bird for up to 1800 frames (60 s), or until it stops being tagged enemy.
		for (int i = 0; i < 1800 && Tagged ("enemy").Contains (bird); i++) {
			Engine.Frame ();
			// A target counts within 1 unit, and a repeat of the last entry is skipped, so staying
			// near a waypoint adds it only once.
			foreach (string target in targets.Split (' '))
				if (Vector3.Distance (bird.transform.position, GameObject.Find (target).transform.position) < 1 && reached.LastOrDefault () != target)
					reached.Add (target);
		}
		Assert.Equal (targets, string.Join (" ", reached));
		Assert.DoesNotContain (bird, Tagged ("enemy"));
	}

	[Theory]
	[InlineData ("Crow", "DeadBird2", "inAirDeathGoToFall", true)]
	[InlineData ("GroundedCrow", "DeadBird2", "groundedDeath", true)]
	[InlineData ("Duck", "DeadBird3", "groundedDeath", false)]
	[InlineData ("Eagle", "DeadBird2", "deathGoToFallPrey", true)]
	[InlineData ("Pigeon", "DeadBird3", "inAirDeathGoToFall", true)]
	[InlineData ("Owl", "DeadBird3", "inAirDeathGoToFall", true)]
	public void AHitPlaysTheSoundAndDeathClipRetagsAndDropsTheBird (string name, string tag, string clip, bool falls) {
		GameObject bird = Target (name);
		Engine.Frame ();
		// Shoot puts a bullet collider on the bird and runs the frame in which the overlap is
		// detected.
		Assert.True (Program.Shoot (name));
		Vector3 hit = bird.transform.position;
		// Printed counts whole console lines, so exactly one hit sound was printed.
		Assert.Equal (1, Printed ("sound hitSound"));
		Assert.Equal (clip, Program.Clip (bird));
		Assert.Equal (tag, bird.tag);
		Engine.Run (1);
		Vector3 after = bird.transform.position;
		// Over the second after the hit, x and z stay the same and only the height may change. A
		// fall means a drop of more than 1 unit, which the duck is expected not to make.
		Assert.Equal (new[] { hit.x, hit.z }, new[] { after.x, after.z });
		Assert.Equal (falls, after.y < hit.y - 1);
	}

	[Fact]
	public void AMutedGameHitsWithoutSound () {
		// The setting is stored before reloading, so the level's scripts read it when the scene is
		// rebuilt.
		PlayerPrefs.SetInt ("sound", 1);
		Load ("birdRunner");
		Program.Shoot (Target ("Duck").name);
		Assert.Equal (0, Printed ("sound hitSound"));
		Assert.Single (Tagged ("DeadBird3"));
	}

	// A bird shot while it idles on a waypoint never takes off.
	[Theory]
	[InlineData ("GroundedCrow1", "groundedDeath")]
	[InlineData ("Pigeon", "inAirDeathGoToFall")]
	public void ABirdShotWhileIdleStaysDown (string name, string clip) {
		GameObject bird = Target (name);
		// Waits up to 900 frames (30 s) for the bird to settle on a waypoint and play idle1.
		for (int i = 0; i < 900 && Program.Clip (bird) != "idle1"; i++)
			Engine.Frame ();
		Assert.Equal ("idle1", Program.Clip (bird));
		Program.Shoot (name);
		Engine.Run (15);
		Assert.Equal (clip, Program.Clip (bird));
	}

	[Fact]
	public void CounterCountsOnlyDeadBird3 () {
		// Waits until an eagle is airborne. The duck hit turns it into DeadBird3, while the eagle
		// becomes DeadBird2, so the counter reads 1.
		Target ("Eagle");
		Program.Shoot ("Duck");
		Program.Shoot ("Eagle");
		Engine.Frame ();
		Assert.True (Drew ("label Birds : 1/30 48,67,184,110"));
		// DeadBirdCounter's GUIText is the last object to carry one, so its line comes last.
		Assert.Equal ("text 1", Engine.Drawn.Last ());
	}

	[Fact]
	public void ClockRunsDownToGameOverWhoseButtonsRestartOrLeave () {
		// 240 − 30.5 = 209.5 s left, which shows as 3:29.
		Engine.Run (30.5f);
		Assert.True (Drew ("label Time : 3:29"));
		Engine.Run (210);
		Assert.True (Drew ("texture gameOver 0,0,800,480"));
		// timeScale 0 makes deltaTime 0, so game time and every InvokeRepeating halt while frames
		// keep running.
		Assert.Equal (0, Time.timeScale);
		Engine.Run (1);
		Assert.Equal (1, Printed ("ad Heyzap"));
		// On the game-over screen, (200, 260) restarts the level. The second "scene birdRunner"
		// line follows the one printed by the constructor's load.
		Click (200, 260);
		Assert.Equal (3, PlayerPrefs.GetInt ("startLevel"));
		Assert.Equal (2, Printed ("scene birdRunner"));
		Engine.Frame ();
		Assert.True (Drew ("label Time : 3:59"));
		Engine.Run (241);
		// After a second run-out of the clock, (400, 260) on game over leaves for the menu.
		Click (400, 260);
		Assert.Equal ("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ThirtyBirdsCompleteTheLevel () {
		// Ends at 30 DeadBird3 or as soon as any screen sets timeScale away from 1.
		while (Tagged ("DeadBird3").Length < 30 && Time.timeScale == 1) {
			Engine.Run (0.5f);
			foreach (string name in new[] { "Duck", "Pigeon", "Owl" })
				Program.Shoot (name);
		}
		Engine.Frame ();
		Assert.True (Drew ("texture levelComplete 0,0,800,480"));
		Assert.False (Drew ("texture gameOver"));
		Assert.Equal (1, Printed ("ad UnityAds+AdMob"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTheClockAndSpawnsUntilResumeRestartOrMenu () {
		Engine.Run (3);
		// (740, 40) is the pause button, and the paused screen is drawn on the next OnGUI pass.
		Click (740, 40);
		Engine.Frame ();
		Assert.True (Drew ("texture paused 0,0,800,480"));
		string clock = Clock ();
		int birds = Tagged ("enemy").Length;
		// Escape on the paused screen opens no quit prompt. With timeScale 0 the 30 s change
		// neither the clock nor the bird count.
		Escape ();
		Engine.Run (30);
		Assert.Equal (clock, Clock ());
		Assert.Equal (birds, Tagged ("enemy").Length);
		Assert.False (Drew ("texture quitScreen"));
		Assert.Equal (1, Printed ("ad UnityAds+Heyzap"));
		// (200, 260) on the paused screen resumes play.
		Click (200, 260);
		Engine.Run (1);
		Assert.Equal (1, Time.timeScale);
		Assert.NotEqual (clock, Clock ());

		Click (740, 40);
		Assert.Equal (2, Printed ("ad UnityAds+Heyzap"));
		// (400, 260) on the paused screen restarts the level, and (600, 260) below goes to the
		// menu with timeScale back at 1.
		Click (400, 260);
		Assert.Equal (3, PlayerPrefs.GetInt ("startLevel"));
		Assert.Equal (2, Printed ("scene birdRunner"));
		Click (740, 40);
		Click (600, 260);
		Assert.Equal ("mainMenu", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void EscapeOpensTheQuitPromptNoResumesYesQuits () {
		Engine.Run (1);
		Escape ();
		Assert.True (Drew ("texture quitScreen 0,0,800,480"));
		Assert.Equal (1, Printed ("ad StartApp"));
		Assert.Equal (0, Time.timeScale);
		// (520, 260) on the quit prompt answers no, and (280, 260) answers yes.
		Click (520, 260);
		Assert.Equal (1, Time.timeScale);
		Engine.Run (1);
		// Game time is about 2.07 s: 1/30 from the load, 1 s, 1/30 from the Escape frame, 0 while
		// paused, then 1 s. That leaves 237.9 s, shown as 3:57.
		Assert.True (Drew ("label Time : 3:57"));
		Escape ();
		Click (280, 260);
		Assert.True (Engine.HasQuit);
	}

	// The Timer3 GUIText: whole seconds left.
	static string Clock () {
		// The first "text" line is Timer3's, because its object comes first in the scene's object
		// list.
		return Engine.Drawn.First (line => line.StartsWith ("text "));
	}
}

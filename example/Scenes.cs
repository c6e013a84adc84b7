/*
 * Builds every scene of the game as a list of actions that the engine runs when a scene loads.
 * Build registers them in order, so each scene's index is its position. The menu and loading
 * screen are one script object each. Level lays out the shared waypoints and the spawn points, and
 * hands each spawner the bird prefab it clones. Script and Point make objects inside the scene,
 * while Bird makes a prefab outside it that only its spawner's clones bring into play.
 */
using UnityEngine;

/// <summary>
/// The build's scenes, as Unity's scene files would wire them: the menu, the loading screen, and
/// one level layout under the three level names.
/// </summary>
public static class Scenes {

	public static void Build () {
		// Registration order fixes the indices: mainMenu 0, loadingScreen 1, birdRunner 2, level2
		// 3, level3 4, so Program's LoadLevel (0) opens the menu.
		Engine.AddScene ("mainMenu", () => Script<MainMenu> ());
		Engine.AddScene ("loadingScreen", () => Script<loadingScreen> ());
		// All three level names get the same Level action, so their layouts are identical.
		foreach (string level in new[] { "birdRunner", "level2", "level3" })
			Engine.AddScene (level, Level);
	}

	// Each bird walks or flies from its origin through its own waypoints, and crosses none of
	// them out of order.
	static void Level () {
		// Timer3's object comes before DeadBirdCounter's, so its GUIText is listed first among the
		// "text" lines that Engine.Frame records after OnGUI.
		Script<Timer3> ().gameObject.AddComponent<GUIText> ();
		Script<DeadBirdCounter> ().gameObject.AddComponent<GUIText> ();

		// A trigger sphere with the default radius of 0.5. A bird's collider has the same radius,
		// so it gets OnTriggerEnter once their centres come within 1 unit.
		Waypoint ("CrowTarget1", 45, 10, 20);
		Waypoint ("CrowTarget2", 0, 20, 30);
		Waypoint ("CrowGroundTarget1", -5, 0, 10);
		Waypoint ("CrowGroundTarget2", 5, 0, 10);
		Waypoint ("DuckTarget1", -5, 0, 0);
		Waypoint ("DuckTarget2", 20, 0, 0);
		Waypoint ("DuckTarget3", 20, 0, -25);
		Waypoint ("EagleTarget1", 50, 25, 30);
		Waypoint ("GPigeonTarget1", -10, 0, -5);
		Waypoint ("GPigeonTarget2", 10, 0, -5);
		Waypoint ("GPigeonTarget3", -5, 0, -12);
		Waypoint ("PigeonEnd", -30, 10, -12);
		Waypoint ("OwlTarget1", 30, 20, 10);

		// One crow prefab serves both CrowController and cntroller, and each launches it from its
		// own origins.
		GameObject crow = Bird<CrowMovement> ("Crow");
		CrowController crows = Script<CrowController> ();
		crows.Crow = crow;
		crows.CrowOrigin = Point ("CrowOrigin", -45, 10, 20);
		cntroller moreCrows = Script<cntroller> ();
		moreCrows.bird = crow;
		moreCrows.g1 = Point ("g1", -45, 6, 24);
		moreCrows.g2 = Point ("g2", -45, 12, 24);
		moreCrows.g3 = Point ("g3", -45, 16, 24);

		CrowGroundedController1 grounded1 = Script<CrowGroundedController1> ();
		grounded1.crow = Bird<GroundedCrowMovement> ("GroundedCrow1");
		grounded1.crowGroundedOrigin1 = Point ("CrowGroundedOrigin1", -25, 0, 10);
		CrowGroundedController2 grounded2 = Script<CrowGroundedController2> ();
		grounded2.crow = Bird<GroundedCrowMovement2> ("GroundedCrow2");
		grounded2.crowGroundedOrigin2 = Point ("CrowGroundedOrigin2", 25, 0, 10);

		DuckController1 ducks = Script<DuckController1> ();
		ducks.Duck = Bird<DuckMovement1> ("Duck");
		ducks.DuckOrigin1 = Point ("DuckOrigin1", -30, 0, 0);

		EagleController eagles = Script<EagleController> ();
		eagles.Eagle = Bird<EagleMovement> ("Eagle");
		eagles.EagleOrigin = Point ("EagleOrigin", -50, 20, 30);
		eagles.EagleOrigin2 = Point ("EagleOrigin2", -50, 25, 30);
		eagles.EagleOrigin3 = Point ("EagleOrigin3", -50, 30, 30);

		GPigeonController1 pigeons = Script<GPigeonController1> ();
		pigeons.pigeon = Bird<gPigeonMovement1> ("Pigeon");
		pigeons.gPigeonOrigin11 = Point ("GPigeonOrigin11", -30, 5, -5);

		OwlController1 owls = Script<OwlController1> ();
		// Four separate prefabs, Owl1 to Owl4, with four origins beside them.
		owls.prefabs = new Transform[4];
		for (int i = 0; i < 4; i++)
			owls.prefabs[i] = Bird<OwlMovement1> ("Owl" + (i + 1)).transform;
		owls.owlOrigin1 = Point ("OwlOrigin1", -30, 15, 0);
		owls.owlOrigin2 = Point ("OwlOrigin2", -30, 18, 5);
		owls.owlOrigin3 = Point ("OwlOrigin3", -30, 21, 10);
		owls.owlOrigin4 = Point ("OwlOrigin4", -30, 24, 15);
	}

	/// <summary>
	/// A bare scene object with only a transform. Tests find these by name and compare launch
	/// positions against them.
	/// </summary>
	static GameObject Point (string name, float x, float y, float z) {
		GameObject point = new GameObject (name);
		point.transform.position = new Vector3 (x, y, z);
		return point;
	}

	static void Waypoint (string name, float x, float y, float z) {
		Point (name, x, y, z).AddComponent<Collider> ().isTrigger = true;
	}

	// An object named after its script, holding it.
	static T Script<T> () where T : MonoBehaviour, new () {
		// The object is in the scene, so AddComponent sends Awake at once. Because Level runs at
		// the end of a frame, Start follows in the next frame.
		return new GameObject (typeof (T).Name).AddComponent<T> ();
	}

	// A prefab: collider, kinematic body without gravity, sound, animation and its movement.
	static GameObject Bird<T> (string name) where T : MonoBehaviour, new () {
		// Prefab objects get no Awake, no physics and are not found by name. Only clones made by
		// Instantiate join the scene, and they get Awake then.
		GameObject bird = Engine.Prefab (name);
		bird.AddComponent<Collider> ();
		Rigidbody body = bird.AddComponent<Rigidbody> ();
		// Kinematic with no gravity, so Engine's physics never moves the bird. Its position
		// changes only through scripts.
		body.isKinematic = true;
		body.useGravity = false;
		bird.AddComponent<AudioSource> ();
		bird.AddComponent<Animation> ();
		bird.AddComponent<T> ();
		return bird;
	}
}

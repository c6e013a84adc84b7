// Stand-in for the Unity engine, which is not rebuilt: the host's side, not Unity API.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Holds the build's scenes and runs frames of 1/30 s through the scripts.
	/// </summary>
	public static class Engine {

		internal class Invoke {
			public MonoBehaviour behaviour;
			public string method;
			public double next;
			public float rate;
		}

		internal static readonly List<string> scenes = new List<string> ();
		static readonly List<Action> builds = new List<Action> ();
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Invoke> invokes = new List<Invoke> ();
		internal static readonly List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		// Game seconds, scaled by Time.timeScale.
		internal static double time;
		internal static int load = -1;
		internal static KeyCode? key;
		static KeyCode? pressed;
		internal static Vector3? click;

		public static bool HasQuit;
		public static readonly List<string> Drawn = new List<string> ();

		// A scene's index is its order.
		public static void AddScene (string name, Action build) {
			scenes.Add (name);
			builds.Add (build);
		}

		// Not in the scene: no messages, no physics, not found.
		public static GameObject Prefab (string name) {
			return new GameObject (name, false);
		}

		// A click at a GUI point, origin top left, for the next OnGUI pass.
		public static void Click (float x, float y) {
			click = new Vector3 (x, y, 0);
		}

		// A key down for the next frame.
		public static void Press (KeyCode key) {
			pressed = key;
		}

		public static void Run (float seconds) {
			for (int i = (int)Math.Round (seconds * 30); i > 0; i--)
				Frame ();
		}

		public static void Frame () {
			// Every frame is a fixed 1/30 s times timeScale, unlike Unity, where deltaTime follows
			// the real frame time.
			Time.deltaTime = Time.timeScale / 30;
			time += Time.deltaTime;
			key = pressed;
			pressed = null;
			// Behaviours that come during the frame start in the next.
			List<MonoBehaviour> behaviours = Behaviours ();
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started) {
					behaviour.started = true;
					Send (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				Send (behaviour, "Update");
			foreach (Invoke invoke in invokes.ToArray ())
				if (invoke.next <= time) {
					invoke.next += invoke.rate;
					Send (invoke.behaviour, invoke.method);
				}
			// Physics steps once, after Update and the invokes, unlike Unity, which runs its
			// physics step before Update.
			Physics ();
			Drawn.Clear ();
			// OnGUI gets exactly one pass per frame, unlike Unity, which may call it several times
			// per frame for layout and events.
			foreach (MonoBehaviour behaviour in behaviours)
				Send (behaviour, "OnGUI");
			click = null;
			key = null;
			foreach (GameObject g in objects) {
				GUIText text = g.GetComponent<GUIText> ();
				if (text != null)
					Drawn.Add ("text " + text.text);
			}
			foreach (KeyValuePair<Object, double> due in destroys.ToArray ())
				if (due.Value <= time) {
					destroys.Remove (due);
					Remove (due.Key);
				}
			invokes.RemoveAll (i => i.behaviour.destroyed);
			if (load >= 0)
				Load ();
		}

		// Bodies with gravity fall; colliders that start to overlap get their messages.
		static void Physics () {
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject g in objects) {
				Rigidbody body = g.GetComponent<Rigidbody> ();
				if (body != null && body.useGravity && !body.isKinematic) {
					body.velocity.y -= 9.81f * Time.deltaTime;
					g.transform.position += body.velocity * Time.deltaTime;
				}
				Collider collider = g.collider;
				if (collider != null)
					colliders.Add (collider);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)> ();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (Vector3.Distance (a.transform.position, b.transform.position) >= a.radius + b.radius)
						continue;
					now.Add ((a, b));
					if (touching.Contains ((a, b)))
						continue;
					// Colliders here are spheres, and any two of them report overlaps even with no
					// Rigidbody. Unity needs a Rigidbody on one of them, and a non-kinematic one
					// for collision messages.
					if (a.isTrigger || b.isTrigger) {
						SendAll (a.gameObject, "OnTriggerEnter", b);
						SendAll (b.gameObject, "OnTriggerEnter", a);
					} else {
						SendAll (a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
						SendAll (b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			touching = now;
		}

		static void Remove (Object obj) {
			obj.destroyed = true;
			GameObject g = obj as GameObject;
			if (g != null) {
				objects.Remove (g);
				g.components.ForEach (c => c.destroyed = true);
			} else
				((Component)obj).gameObject.components.Remove ((Component)obj);
		}

		// Every object goes, then the scene is built.
		static void Load () {
			int level = load;
			load = -1;
			foreach (GameObject g in objects.ToArray ())
				Remove (g);
			invokes.Clear ();
			destroys.Clear ();
			Application.loadedLevel = level;
			Debug.Log ("scene " + scenes[level]);
			builds[level] ();
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour)
						behaviours.Add ((MonoBehaviour)c);
			return behaviours;
		}

		// Messages are found by name, public or private.
		internal static void Send (Component component, string message, params object[] args) {
			if (!(component is MonoBehaviour))
				return;
			MethodInfo method;
			(Type, string) key = (component.GetType (), message);
			if (!methods.TryGetValue (key, out method))
				methods[key] = method = key.Item1.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke (component, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : args, null);
		}

		static void SendAll (GameObject g, string message, object arg) {
			foreach (Component component in g.components.ToArray ())
				Send (component, message, arg);
		}
	}
}

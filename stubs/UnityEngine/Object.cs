// Stand-in for the Unity engine, which is not rebuilt: objects, components and behaviours.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Base of all the engine holds: clones and removes objects.
	/// </summary>
	public class Object {

		public string name;
		internal bool destroyed;

		public static void Destroy (Object obj) {
			Destroy (obj, 0);
		}

		// Goes at the end of the frame, or t game seconds later.
		public static void Destroy (Object obj, float t) {
			if (obj != null)
				Engine.destroys.Add (new KeyValuePair<Object, double> (obj, Engine.time + t));
		}

		// Clones a GameObject, or the object of a Transform, with each component's fields.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = new GameObject (prefab.name + "(Clone)");
			clone.tag = prefab.tag;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			foreach (Component component in prefab.components) {
				if (component is Transform)
					continue;
				Component copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				copy.Cloned ();
				clone.components.Add (copy);
			}
			foreach (Component component in clone.components.ToArray ())
				Engine.Send (component, "Awake");
			return original is GameObject ? clone : clone.transform;
		}

		public override string ToString () {
			return name + " (" + GetType ().FullName + ")";
		}
	}

	/// <summary>
	/// An object in the scene, or a prefab outside it, holding components.
	/// </summary>
	public sealed class GameObject : Object {

		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component> ();
		readonly bool inScene;

		public GameObject (string name) : this (name, true) {
		}

		internal GameObject (string name, bool inScene) {
			this.name = name;
			this.inScene = inScene;
			AddComponent<Transform> ();
			if (inScene)
				Engine.objects.Add (this);
		}

		public Transform transform { get { return GetComponent<Transform> (); } }
		public Collider collider { get { return GetComponent<Collider> (); } }

		public static GameObject Find (string name) {
			return Engine.objects.Find (g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Engine.objects.FindAll (g => g.tag == tag).ToArray ();
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			// Scene data: a new style, and a blank placeholder named after the field for missing art.
			foreach (FieldInfo field in typeof (T).GetFields ()) {
				if (field.GetValue (component) != null)
					continue;
				if (field.FieldType == typeof (GUIStyle))
					field.SetValue (component, new GUIStyle ());
				else if (field.FieldType == typeof (Texture) || field.FieldType == typeof (AudioClip)) {
					Object placeholder = (Object)Activator.CreateInstance (field.FieldType);
					placeholder.name = field.Name;
					field.SetValue (component, placeholder);
				}
			}
			components.Add (component);
			if (inScene)
				Engine.Send (component, "Awake");
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}
	}

	/// <summary>
	/// A part of a GameObject.
	/// </summary>
	public class Component : Object {

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		// A clone takes its own copy of what it holds by reference.
		internal virtual void Cloned () {
		}
	}

	/// <summary>
	/// A script: the engine sends it Awake, Start, Update, OnGUI and physics messages by name.
	/// </summary>
	public class MonoBehaviour : Component {

		internal bool started;

		// Calls the method after time game seconds, then every repeatRate seconds.
		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Engine.invokes.Add (new Engine.Invoke { behaviour = this, method = methodName, next = Engine.time + time, rate = repeatRate });
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	/// <summary>
	/// Position and rotation of an object.
	/// </summary>
	public class Transform : Component {

		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 up { get { return rotation * new Vector3 (0, 1, 0); } }

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			Quaternion turn = Quaternion.AngleAxis (angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}

// Stand-in for the Unity engine, which is not rebuilt: sound prints its clip, animation keeps the
// clip that plays.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// A sound; the audio is missing, so a placeholder with a name.
	/// </summary>
	public class AudioClip : Object {
	}

	/// <summary>
	/// Plays sounds: prints "sound" and the clip.
	/// </summary>
	public class AudioSource : Component {

		public void PlayOneShot (AudioClip clip) {
			if (!AudioListener.pause)
				Debug.Log ("sound " + clip.name);
		}
	}

	/// <summary>
	/// The ears; pause mutes every sound.
	/// </summary>
	public static class AudioListener {

		public static bool pause { get; set; }
	}

	/// <summary>
	/// Plays clips by name, one at a time.
	/// </summary>
	public class Animation : Component, IEnumerable {

		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this [string name] {
			get {
				AnimationState state;
				if (!states.TryGetValue (name, out state))
					states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		// Stops the other clips: every clip is on one layer.
		public bool Play (string animation, PlayMode mode) {
			foreach (AnimationState state in states.Values)
				state.enabled = false;
			this[animation].enabled = true;
			return true;
		}

		public IEnumerator GetEnumerator () {
			return states.Values.GetEnumerator ();
		}

		internal override void Cloned () {
			states = new Dictionary<string, AnimationState> ();
		}
	}

	/// <summary>
	/// One clip of an Animation.
	/// </summary>
	public class AnimationState {

		public string name;
		public float speed = 1;
		public bool enabled;
	}

	public enum PlayMode { StopAll }
}

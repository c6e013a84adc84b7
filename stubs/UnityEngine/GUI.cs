// Stand-in for the Unity engine, which is not rebuilt: immediate-mode GUI that draws nothing and
// writes what it would draw to Engine.Drawn.
using System;

namespace UnityEngine {

	/// <summary>
	/// Buttons, labels and textures, one OnGUI pass a frame.
	/// </summary>
	public static class GUI {

		public static Color backgroundColor { get; set; }

		public static void DrawTexture (Rect position, Texture image) {
			Draw ("texture", image.name, position);
		}

		public static void Label (Rect position, string text, GUIStyle style) {
			Draw ("label", text, position);
		}

		public static bool Button (Rect position, Texture image) {
			return Button (image.name, position);
		}

		public static bool Button (Rect position, string text, GUIStyle style) {
			return Button (style.normal.background != null ? style.normal.background.name : text, position);
		}

		// True for the first button drawn under the pass's click, which it takes.
		static bool Button (string name, Rect r) {
			Draw ("button", name, r);
			Vector3? click = Engine.click;
			if (click == null || click.Value.x < r.x || click.Value.x >= r.x + r.width || click.Value.y < r.y || click.Value.y >= r.y + r.height)
				return false;
			Engine.click = null;
			return true;
		}

		static void Draw (string what, string name, Rect r) {
			Engine.Drawn.Add (string.Format ("{0} {1} {2},{3},{4},{5}", what, name, Math.Round (r.x), Math.Round (r.y), Math.Round (r.width), Math.Round (r.height)));
		}
	}

	/// <summary>
	/// How a GUI control looks.
	/// </summary>
	public class GUIStyle {

		public GUIStyleState normal = new GUIStyleState ();
	}

	/// <summary>
	/// A style's look in one state.
	/// </summary>
	public class GUIStyleState {

		public Texture2D background;
	}

	/// <summary>
	/// Text on the screen.
	/// </summary>
	public class GUIText : Component {

		public string text;
	}

	/// <summary>
	/// An image; the art is missing, so every texture is a blank placeholder with a name.
	/// </summary>
	public class Texture : Object {
	}

	/// <summary>
	/// A 2D image.
	/// </summary>
	public class Texture2D : Texture {
	}

	/// <summary>
	/// Assets by path.
	/// </summary>
	public static class Resources {

		// The art is missing: a blank placeholder named path.
		public static Object Load (string path) {
			return new Texture2D { name = path };
		}
	}
}

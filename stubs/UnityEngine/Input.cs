// Stand-in for the Unity engine: touches, keys and the on-screen GUI, set each frame by the
// console host (Press, Release, touches, GUI.click). Written for this project, not Unity's code.
using System.Collections.Generic;

namespace UnityEngine {
	public enum TouchPhase {
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		static HashSet<string> held = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>();
		static HashSet<string> up = new HashSet<string>();

		public static int touchCount {
			get { return touches.Length; }
		}

		public static Touch GetTouch (int index) {
			return touches[index];
		}

		public static bool GetKey (KeyCode key) {
			return held.Contains(key.ToString().ToLower());
		}

		public static bool GetKeyDown (string name) {
			return down.Contains(name);
		}

		public static bool GetKeyUp (string name) {
			return up.Contains(name);
		}

		public static void Press (string name) {
			if (held.Add(name)) {
				down.Add(name);
			}
		}

		public static void Release (string name) {
			if (held.Remove(name)) {
				up.Add(name);
			}
		}

		internal static void EndFrame () {
			down.Clear();
			up.Clear();
		}
	}

	//---Buttons and scrollbars answer a click that the host puts inside their rect for one frame
	public static class GUI {
		public static Vector2? click;
		public static List<string> shown = new List<string>();

		public static bool Button (Rect position, string text) {
			shown.Add(text);
			return Clicked(position);
		}

		public static float VerticalScrollbar (Rect position, float value, float size, float topValue, float bottomValue) {
			if (Clicked(position)) {
				return topValue + (bottomValue - topValue) * (click.Value.y - position.y) / position.height;
			}
			return value;
		}

		static bool Clicked (Rect position) {
			return click.HasValue && position.Contains(click.Value);
		}
	}
}

// Stand-in for the Unity engine: the components the scripts use, as plain data (no rendering, no
// audio output, no physics but trigger boxes). Written for this project, not Unity's code.
namespace UnityEngine {
	//---A trigger box of its object's world scale
	public class Collider : Component {
	}

	public class Material : Object {
		public Color color = new Color(1, 1, 1, 1);
		public Vector2 mainTextureOffset;

		internal Material Copy () {
			return (Material)MemberwiseClone();
		}
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer {
	}

	public class SpriteRenderer : Renderer {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUIText : Component {
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Component {
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition) {
			return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public class TextMesh : Component {
		public string text = "";
	}

	//---A sound "plays" for one second after Play; nothing is heard
	public class AudioSource : Component {
		public bool mute;
		float end = -1;

		public bool isPlaying {
			get { return Time.time < end; }
		}

		public void Play () {
			end = Time.time + 1;
		}

		public void Stop () {
			end = -1;
		}
	}

	//---Plays no animation
	public class Animator : Component {
		public void SetTrigger (string name) {
		}
	}

	public class Camera : Component {
		public static Camera main {
			get {
				GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
				return go ? go.GetComponent<Camera>() : null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			return new Ray();
		}
	}

	public struct Ray {
	}

	public struct RaycastHit {
	}

	//---No colliders are hit by rays here; TouchButton ignores the result
	public static class Physics {
		public static bool Raycast (Ray ray, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit();
			return false;
		}
	}
}

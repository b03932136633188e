// Stand-in for the Unity engine (namespace UnityEngine), written for this project, not Unity's code:
// the objects, components and transforms that the game's scripts use. Rotations are about z alone,
// as in this 2D game.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>
	/// Objects, components and transforms held by Engine, with copying, lookup and rotation about z
	/// only; several members differ from Unity, as noted.
	/// </summary>
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals(o, null) && !o.destroyed;
		}

		//---A destroyed object equals null, as in Unity
		public static bool operator == (Object a, Object b) {
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		/// <summary>
		/// Casts the original to GameObject, so passing a component throws InvalidCastException,
		/// whereas Unity clones that component's whole object and returns the copied component.
		/// </summary>
		public static Object Instantiate (Object original) {
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		//---Copies the hierarchy; fields that pointed inside the original point at the copy
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = ((GameObject)original).Copy(null, map);
			foreach (Object o in map.Values) {
				if (o is Component && !(o is Transform)) {
					Engine.Repoint((Component)o, map);
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		public static void Destroy (Object obj) {
			Engine.doomed.Add(obj);
		}

		public static void DestroyImmediate (Object obj) {
			Engine.Remove(obj);
		}

		public static void DontDestroyOnLoad (Object target) {
			((GameObject)target).transform.root.gameObject.kept = true;
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			List<T> found = new List<T>();
			foreach (Component c in Engine.Components()) {
				if (c is T) {
					found.Add((T)c);
				}
			}
			return found.ToArray();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		internal bool prefab;
		internal bool kept;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		internal bool inScene {
			get { return !transform.root.gameObject.prefab; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public GUIText guiText {
			get { return GetComponent<GUIText>(); }
		}

		public void SetActive (bool value) {
			active = value;
			Engine.Wake(this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T && c) {
					return (T)c;
				}
			}
			return null;
		}

		public void SendMessage (string methodName) {
			Engine.Send(this, methodName, new object[0]);
		}

		public void SendMessage (string methodName, object value) {
			Engine.Send(this, methodName, new object[] { value });
		}

		/// <summary>
		/// Compares whole names only, whereas Unity also accepts a slash-separated path such as
		/// Parent/Child.
		/// </summary>
		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.Scene()) {
				if (go.name == name) {
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// Gives null when nothing matches and never throws, whereas Unity throws for a tag that is
		/// not defined in the project.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) {
			foreach (GameObject go in Engine.Scene()) {
				if (go.tag == tag) {
					return go;
				}
			}
			return null;
		}

		internal GameObject Copy (Transform parent, Dictionary<Object, Object> map) {
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			copy.transform.parentT = parent;
			if (parent != null) {
				parent.children.Add(copy.transform);
			}
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components) {
				if (!(c is Transform)) {
					Component k = c.Clone();
					k.gameObject = copy;
					copy.components.Add(k);
					map[c] = k;
				}
			}
			foreach (Transform t in transform.children) {
				t.gameObject.Copy(copy.transform, map);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool awoken;
		internal bool started;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
		}

		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}

		public GUITexture guiTexture {
			get { return GetComponent<GUITexture>(); }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public void SendMessage (string methodName) {
			gameObject.SendMessage(methodName);
		}

		public void SendMessage (string methodName, object value) {
			gameObject.SendMessage(methodName, value);
		}

		internal Component Clone () {
			Component c = (Component)MemberwiseClone();
			c.awoken = false;
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine(this, routine);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();

		//---Setting the parent keeps the world position and rotation, as in Unity
		public Transform parent {
			get { return parentT; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentT != null) {
					parentT.children.Remove(this);
				}
				parentT = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform root {
			get { return parentT == null ? this : parentT.root; }
		}

		public Quaternion rotation {
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set { localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
		}

		/// <summary>
		/// The world position ignores the parents' scale, whereas Unity also applies it, so the two
		/// differ under a scaled parent.
		/// </summary>
		public Vector3 position {
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * (value - parentT.position); }
		}

		internal Vector3 lossyScale {
			get {
				Vector3 s = parentT == null ? new Vector3(1, 1, 1) : parentT.lossyScale;
				return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		/// <summary>
		/// Matches direct children by exact name, whereas Unity also follows slash-separated paths.
		/// </summary>
		public Transform FindChild (string name) {
			foreach (Transform t in children) {
				if (t.gameObject.name == name) {
					return t;
				}
			}
			return null;
		}

		//---Moves in the object's own axes
		public void Translate (float x, float y, float z) {
			position += rotation * new Vector3(x, y, z);
		}
	}
}

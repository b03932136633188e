// Stand-in for the Unity engine: the frame loop that Unity runs, and the little that the console
// host needs to drive it (Step, Clear, Call, MakePrefab, sceneBuilder). Not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> doomed = new List<Object>();
		internal static string level;
		static List<Routine> routines = new List<Routine>();
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		//---The host builds the scene of this name when the game loads a level
		public static Action<string> sceneBuilder;

		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public float wait;
		}

		//---One frame: Start, FixedUpdate, triggers, Update, coroutines, OnGUI, then destroys and loads
		public static void Step () {
			foreach (Component c in Components()) {
				if (c && c.awoken && !c.started && c.gameObject.activeInHierarchy) {
					c.started = true;
					Call(c, "Start");
				}
			}
			Each("FixedUpdate");
			Triggers();
			Each("Update");
			Routines();
			GUI.shown.Clear();
			Each("OnGUI");
			GUI.click = null;
			Input.EndFrame();
			foreach (Object o in doomed.ToArray()) {
				Remove(o);
			}
			doomed.Clear();
			if (level != null) {
				string name = level;
				level = null;
				RemoveAll(false);
				sceneBuilder(name);
			}
			Time.time += Time.deltaTime;
		}

		//---A new run: nothing left of the last one, the saved prefs read again
		public static void Clear () {
			RemoveAll(true);
			routines.Clear();
			touching.Clear();
			doomed.Clear();
			level = null;
			Time.time = 0;
			PlayerPrefs.Reload();
		}

		public static GameObject MakePrefab (GameObject go) {
			go.prefab = true;
			return go;
		}

		static void RemoveAll (bool withKept) {
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null && (withKept || !go.kept)) {
					Remove(go);
				}
			}
		}

		internal static List<GameObject> Scene () {
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in objects) {
				if (go.activeInHierarchy && go.inScene) {
					list.Add(go);
				}
			}
			return list;
		}

		internal static List<Component> Components () {
			List<Component> list = new List<Component>();
			foreach (GameObject go in Scene()) {
				list.AddRange(go.components);
			}
			return list;
		}

		static void Each (string method) {
			foreach (Component c in Components()) {
				if (c && c.started && c.gameObject.activeInHierarchy) {
					Call(c, method);
				}
			}
		}

		//---Input events such as OnMouseDown, sent only to the components that have them; says
		//---whether any had it
		public static bool Notify (GameObject go, string method, params object[] args) {
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				if (c) {
					received |= Call(c, method, args);
				}
			}
			return received;
		}

		//---Calls the method where the component has it; says whether it had it
		internal static bool Call (Component c, string method, params object[] args) {
			MethodInfo m = Method(c.GetType(), method, args.Length);
			if (m == null) {
				return false;
			}
			try {
				m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Console.Error.WriteLine(e.InnerException);
			}
			return true;
		}

		static MethodInfo Method (Type type, string name, int count) {
			string key = type.FullName + "." + name + "/" + count;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == name && m.GetParameters().Length == count) {
							found = m;
						}
					}
				}
				methods[key] = found;
			}
			return found;
		}

		internal static void Send (GameObject go, string method, object[] args) {
			if (!go.activeInHierarchy || !Notify(go, method, args)) {
				Console.Error.WriteLine("SendMessage " + method + " has no receiver!");
			}
		}

		//---Awake, then OnEnable, for components of an active scene object that have not woken
		internal static void Wake (GameObject go) {
			if (!go.activeInHierarchy || !go.inScene) {
				return;
			}
			foreach (Component c in go.components.ToArray()) {
				if (!c.awoken) {
					c.awoken = true;
					Call(c, "Awake");
					if (c) {
						Call(c, "OnEnable");
					}
				}
			}
			foreach (Transform t in go.transform.children.ToArray()) {
				if (go) {
					Wake(t.gameObject);
				}
			}
		}

		internal static void Remove (Object o) {
			if (!o) {
				return;
			}
			Component c = o as Component;
			if (c != null) {
				Disable(c);
				c.gameObject.components.Remove(c);
				return;
			}
			GameObject go = (GameObject)o;
			foreach (Transform t in go.transform.children.ToArray()) {
				Remove(t.gameObject);
			}
			foreach (Component k in go.components) {
				Disable(k);
			}
			go.destroyed = true;
			if (go.transform.parent != null) {
				go.transform.parent.children.Remove(go.transform);
			}
			objects.Remove(go);
		}

		static void Disable (Component c) {
			if (c.awoken && c.gameObject.activeInHierarchy) {
				Call(c, "OnDisable");
			}
			c.destroyed = true;
		}

		//---Points the copy's fields that referred inside the original at the copy
		internal static void Repoint (Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(c);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped)) {
						f.SetValue(c, mapped);
					} else if (v is Material) {
						f.SetValue(c, ((Material)v).Copy());
					} else if (v is Object[]) {
						Object[] list = (Object[])((Object[])v).Clone();
						for (int i = 0; i < list.Length; i++) {
							if (!ReferenceEquals(list[i], null) && map.TryGetValue(list[i], out mapped)) {
								list[i] = mapped;
							}
						}
						f.SetValue(c, list);
					}
				}
			}
		}

		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine();
			r.owner = owner;
			r.steps = steps;
			if (Next(r)) {
				routines.Add(r);
			}
		}

		static bool Next (Routine r) {
			try {
				if (!r.steps.MoveNext()) {
					return false;
				}
			} catch (Exception e) {
				Console.Error.WriteLine(e);
				return false;
			}
			WaitForSeconds w = r.steps.Current as WaitForSeconds;
			r.wait = w == null ? 0 : w.seconds;
			return true;
		}

		//---null and a WWW (done when made) wait one frame, WaitForSeconds its time
		static void Routines () {
			foreach (Routine r in routines.ToArray()) {
				r.wait -= Time.deltaTime;
				if (!r.owner || (r.wait <= 0 && !Next(r))) {
					routines.Remove(r);
				}
			}
		}

		//---Boxes that start or stop overlapping in this step
		static void Triggers () {
			List<Collider> boxes = new List<Collider>();
			foreach (Component c in Components()) {
				if (c is Collider && c) {
					boxes.Add((Collider)c);
				}
			}
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < boxes.Count; i++) {
				for (int j = i + 1; j < boxes.Count; j++) {
					if (Overlap(boxes[i].transform, boxes[j].transform)) {
						now.Add(Tuple.Create(boxes[i], boxes[j]));
					}
				}
			}
			foreach (Tuple<Collider, Collider> p in now) {
				if (!touching.Contains(p)) {
					Contact(p, "OnTriggerEnter");
				}
			}
			foreach (Tuple<Collider, Collider> p in touching) {
				if (!now.Contains(p) && p.Item1 && p.Item2 && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy) {
					Contact(p, "OnTriggerExit");
				}
			}
			touching = now;
		}

		static void Contact (Tuple<Collider, Collider> p, string method) {
			Notify(p.Item1.gameObject, method, p.Item2);
			Notify(p.Item2.gameObject, method, p.Item1);
		}

		//---Two boxes of their world scale, turned about z, overlap unless an axis separates them
		static bool Overlap (Transform a, Transform b) {
			Vector3[] e = { Half(a, 1, 0), Half(a, 0, 1), Half(b, 1, 0), Half(b, 0, 1) };
			Vector3 d = b.position - a.position;
			foreach (Vector3 n in e) {
				if (n.x == 0 && n.y == 0) {
					continue;
				}
				float reach = 0;
				foreach (Vector3 h in e) {
					reach += Math.Abs(h.x * n.x + h.y * n.y);
				}
				if (Math.Abs(d.x * n.x + d.y * n.y) >= reach) {
					return false;
				}
			}
			return true;
		}

		static Vector3 Half (Transform t, float x, float y) {
			Vector3 s = t.lossyScale;
			return t.rotation * new Vector3(x * s.x / 2, y * s.y / 2, 0);
		}
	}
}

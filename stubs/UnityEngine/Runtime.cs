// Stand-in for Unity's engine: the frame loop, messages, coroutines, Invoke, Destroy, Instantiate,
// level loading, plain box physics, time, input set by the host, and the host's side of them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Time, Input and Screen hold values that the host sets or the frame loop advances. Engine
	/// keeps the scene list and the pending coroutines, invokes and destructions. Each call to
	/// Frame steps them in a fixed order, and time advances by 0.02 seconds times timeScale on
	/// every call.
	/// </summary>
	public static class Time
	{
		internal static double now;
		public static float deltaTime;
		public static float timeScale = 1;
		public static float time { get { return (float)now; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// Input is set by the host: the mouse button and a key for one frame, the rest until changed.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown;
		public static string keyDown;
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static List<Touch> touches = new List<Touch>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetKeyDown(string name) { return name == keyDown || (name == "mouse 0" && mouseDown); }
		public static float GetAxis(string axisName) { float v; return axes.TryGetValue(axisName, out v) ? v : 0; }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public static class iPhoneInput
	{
		public static Vector3 acceleration { get { return Input.acceleration; } }
	}

	public enum RuntimePlatform { IPhonePlayer }

	public static class Application
	{
		// The host stands in for the phone.
		public static RuntimePlatform platform { get { return RuntimePlatform.IPhonePlayer; } }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void LoadLevelAsync(string name) { Engine.pendingLevel = name; }
	}

	public static class Screen
	{
		/// <summary>
		/// These are fixed at 800 by 480 unless the host changes them, whereas Unity reports the
		/// real screen size.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine("log: " + message); }
		/// <summary>
		/// Both overloads draw nothing here, whereas Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 start, Vector3 end) { }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance)
		{
			return Raycast(ray.origin, ray.direction, out hitInfo, distance);
		}

		// The nearest box along the ray within distance, skipping boxes that hold the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit();
			Vector3 d = direction.normalized;
			float best = distance;
			foreach (Collider c in Engine.Colliders())
			{
				Vector3 min, max;
				Engine.Box(c, out min, out max);
				float near = 0, far = float.MaxValue;
				bool inside = true, miss = false;
				for (int a = 0; a < 3 && !miss; a++)
				{
					float o = Get(origin, a), dir = Get(d, a), lo = Get(min, a), hi = Get(max, a);
					inside &= o > lo && o < hi;
					if (Math.Abs(dir) < 1e-6f)
						miss = o < lo || o > hi;
					else
					{
						float t1 = (lo - o) / dir, t2 = (hi - o) / dir;
						near = Math.Max(near, Math.Min(t1, t2));
						far = Math.Min(far, Math.Max(t1, t2));
						miss = near > far;
					}
				}
				if (!miss && !inside && near <= best)
				{
					best = near;
					hitInfo = new RaycastHit { collider = c, point = origin + d * near, distance = near };
				}
			}
			return hitInfo.collider != null;
		}

		static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
	}

	// The host's side of the stand-in: it builds scenes with new GameObject(...), keeps prefabs
	// out of the scene with Prefab, wakes the scene and runs frames.
	public static class Engine
	{
		public const float Step = 0.02f;
		static List<GameObject> scene = new List<GameObject>();
		static List<Routine> routines = new List<Routine>();
		static List<Delayed> invokes = new List<Delayed>();
		static List<Delayed> doomed = new List<Delayed>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		public static int frameCount;
		// Set by the host: builds the named scene, after ClearScene when it knows the name.
		public static Action<string> loadScene;

		class Routine { public MonoBehaviour owner; public IEnumerator it; public double until; public int frame; }
		class Delayed { public MonoBehaviour owner; public GameObject target; public string method; public double due; }

		public static IEnumerable<GameObject> Objects { get { return scene.FindAll(go => go.activeInHierarchy); } }

		public static void Reset()
		{
			ClearScene();
			pendingLevel = null;
			Time.now = 0;
			Time.timeScale = 1;
			frameCount = 0;
		}

		// Every object goes, with its coroutines, invokes and contacts.
		public static void ClearScene()
		{
			foreach (GameObject go in scene)
			{
				go.destroyed = true;
				go.components.ForEach(c => c.destroyed = true);
			}
			scene.Clear();
			routines.Clear();
			invokes.Clear();
			doomed.Clear();
			touching.Clear();
		}

		internal static void Add(GameObject go) { go.inScene = true; scene.Add(go); }

		public static GameObject Prefab(GameObject root)
		{
			foreach (GameObject g in Hierarchy(root))
			{
				g.inScene = false;
				scene.Remove(g);
			}
			return root;
		}

		internal static List<GameObject> Hierarchy(GameObject root)
		{
			List<GameObject> all = new List<GameObject> { root };
			for (int i = 0; i < all.Count; i++)
				foreach (Transform c in all[i].transform.children)
					all.Add(c.gameObject);
			return all;
		}

		internal static GameObject Find(Predicate<GameObject> match)
		{
			return scene.Find(go => !go.destroyed && go.activeInHierarchy && match(go));
		}

		static bool Alive(MonoBehaviour mb)
		{
			return !mb.destroyed && mb.gameObject.inScene && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour mb)
							all.Add(mb);
			return all;
		}

		// Awake, once, for each behaviour of the active objects under root.
		public static void Awaken(GameObject root)
		{
			foreach (GameObject go in Hierarchy(root))
				if (go.inScene && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour mb && !mb.awoken)
						{
							mb.awoken = true;
							Call(mb, "Awake", null);
						}
		}

		public static void Wake()
		{
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null)
					Awaken(go);
		}

		// Messages by name, up the class chain, the most derived one winning, private ones included.
		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m))
				return m;
			for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethod(name, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return methods[(type, name)] = m;
		}

		static void Call(MonoBehaviour mb, string name, object arg)
		{
			MethodInfo m = Method(mb.GetType(), name);
			if (m == null)
				return;
			try
			{
				m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine("error: " + mb.GetType().Name + "." + name + ": " + e.InnerException.Message);
			}
		}

		internal static void Send(GameObject go, string name, object arg)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && Alive(mb))
					Call(mb, name, arg);
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			Routine r = new Routine { owner = owner, it = it };
			if (Advance(r))
				routines.Add(r);
		}

		static bool Advance(Routine r)
		{
			bool more;
			try
			{
				more = r.it.MoveNext();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("error: " + r.owner.GetType().Name + " coroutine: " + e.Message);
				return false;
			}
			WaitForSeconds w = more ? r.it.Current as WaitForSeconds : null;
			r.until = w == null ? 0 : Time.now + w.seconds - 1e-6;
			r.frame = frameCount;
			return more;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time)
		{
			invokes.Add(new Delayed { owner = owner, method = method, due = Time.now + time - 1e-6 });
		}

		internal static void Destroy(GameObject go, float t)
		{
			if (go != null)
				doomed.Add(new Delayed { target = go, due = Time.now + t - 1e-6 });
		}

		public static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> copies = new List<GameObject>();
			foreach (GameObject g in Hierarchy(source))
			{
				GameObject c = new GameObject(g);
				map[g] = c;
				copies.Add(c);
				foreach (Component comp in g.components)
				{
					Component cc = (Component)comp.Copy();
					cc.gameObject = c;
					if (cc is MonoBehaviour mb)
						mb.awoken = mb.started = false;
					if (cc is Renderer r)
						r.Cloned();
					if (cc is Transform t)
						t.children = new List<Transform>();
					map[comp] = cc;
					c.components.Add(cc);
				}
			}
			foreach (GameObject c in copies)
				foreach (Component cc in c.components)
					for (Type t = cc.GetType(); t != typeof(Object); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
						{
							Object v = f.GetValue(cc) as Object, copy;
							if ((object)v != null && map.TryGetValue(v, out copy))
								f.SetValue(cc, copy);
						}
			foreach (GameObject c in copies)
			{
				Transform p = c.transform.parent;
				c.transform.parent = null;
				c.transform.parent = p;
				Add(c);
			}
			GameObject root = copies[0];
			root.name = source.name + "(Clone)";
			if (root.transform.parent != null && !map.ContainsKey(root.transform.parent))
				root.transform.parent = null;
			if (position.HasValue)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation.Value;
			}
			Awaken(root);
			return original is GameObject ? root : map[original];
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> all = new List<Collider>();
			foreach (GameObject go in scene)
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && !go.destroyed && go.activeInHierarchy)
					all.Add(c);
			}
			return all;
		}

		internal static void Box(Collider c, out Vector3 min, out Vector3 max)
		{
			// The box comes from position and size alone and ignores rotation and scale, unlike a
			// Unity collider, which follows its transform.
			Vector3 p = c.transform.position;
			min = p - c.size / 2;
			max = p + c.size / 2;
		}

		static Transform Root(Transform t) { return t.parent == null ? t : Root(t.parent); }

		static bool HasBody(Transform t) { return t != null && (t.GetComponent<Rigidbody>() != null || HasBody(t.parent)); }

		// Bodies move by their velocity; a pair that starts to overlap, one side with a Rigidbody,
		// calls OnTriggerEnter on both if either is a trigger, else OnCollisionEnter.
		static void PhysicsPass()
		{
			foreach (GameObject go in scene.ToArray())
			{
				Rigidbody rb = go.GetComponent<Rigidbody>();
				if (rb != null && go.activeInHierarchy)
					go.transform.position += rb.velocity * Time.deltaTime;
			}
			List<Collider> all = Colliders();
			Vector3[] min = new Vector3[all.Count], max = new Vector3[all.Count];
			bool[] body = new bool[all.Count];
			for (int i = 0; i < all.Count; i++)
			{
				Box(all[i], out min[i], out max[i]);
				body[i] = HasBody(all[i].transform);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> enter = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					if (!(body[i] || body[j]) || min[i].x > max[j].x || min[j].x > max[i].x || min[i].y > max[j].y
						|| min[j].y > max[i].y || min[i].z > max[j].z || min[j].z > max[i].z
						|| Root(all[i].transform) == Root(all[j].transform))
						continue;
					(Collider, Collider) pair = (all[i], all[j]);
					now.Add(pair);
					if (!touching.Contains(pair))
						enter.Add(pair);
				}
			touching = now;
			foreach ((Collider a, Collider b) in enter)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Send(a.gameObject, "OnTriggerEnter", b);
					Send(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Send(a.gameObject, "OnCollisionEnter", new Collision { collider = b });
					Send(b.gameObject, "OnCollisionEnter", new Collision { collider = a });
				}
			}
		}

		// One frame: Start, Update, FixedUpdate, coroutines and Invoke, physics, then Destroy and
		// LoadLevel at its end.
		public static void Frame()
		{
			Time.deltaTime = Step * Time.timeScale;
			Time.now += Time.deltaTime;
			frameCount++;
			List<MonoBehaviour> live = Behaviours();
			foreach (MonoBehaviour mb in live)
				if (!mb.started && Alive(mb))
				{
					mb.started = true;
					Call(mb, "Start", null);
				}
			foreach (MonoBehaviour mb in live)
				if (mb.started && Alive(mb))
					Call(mb, "Update", null);
			// FixedUpdate runs once per frame after Update and is skipped at timeScale 0, whereas
			// Unity runs it ahead of Update on its own fixed clock, zero or more times per frame.
			if (Time.timeScale > 0)
				foreach (MonoBehaviour mb in live)
					if (mb.started && Alive(mb))
						Call(mb, "FixedUpdate", null);
			foreach (Routine r in routines.ToArray())
			{
				// A coroutine is dropped when its behaviour is merely disabled, unlike Unity,
				// which stops coroutines only when the object is deactivated or destroyed.
				if (!Alive(r.owner))
					routines.Remove(r);
				else if (Time.now >= r.until && frameCount > r.frame && !Advance(r))
					routines.Remove(r);
			}
			foreach (Delayed d in invokes.ToArray())
				if (d.owner.destroyed)
					invokes.Remove(d);
				else if (Time.now >= d.due)
				{
					invokes.Remove(d);
					if (Alive(d.owner))
						Call(d.owner, d.method, null);
				}
			PhysicsPass();
			foreach (Delayed d in doomed.ToArray())
				if (Time.now >= d.due)
				{
					doomed.Remove(d);
					foreach (GameObject go in Hierarchy(d.target))
					{
						go.destroyed = true;
						go.components.ForEach(c => c.destroyed = true);
						scene.Remove(go);
					}
					d.target.transform.parent = null;
				}
			Input.mouseDown = false;
			Input.keyDown = null;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				loadScene?.Invoke(level);
			}
		}
	}
}

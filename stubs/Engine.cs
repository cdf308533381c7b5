// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): objects and components,
// the frame loop, coroutines, input, time, PlayerPrefs, screen, quality, cursor, audio, animation and
// trigger contacts, in their plainest form, written from what the game's scripts call. It is not Unity.
// It prints a line when something a player would see or hear changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	// The engine's part: the scene's objects, the frames and what the start feeds in.
	public static class Engine
	{
		public const float step = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static int frame;
		internal static bool loading = true, inFrame;
		internal static List<Action> ticks = new List<Action>();
		static List<Action> later = new List<Action>(), now = new List<Action>();
		static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static double time { get { return frame * (double)step; } }

		public static void Say(string line) { Console.WriteLine(line); }

		internal static string Num(float v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }

		// Runs an action on the next frame, as a server's answer arrives.
		internal static void Later(Action action) { later.Add(action); }

		internal static MethodInfo Method(Type type, string name, int args)
		{
			var key = (type, name, args);
			if (!methods.TryGetValue(key, out MethodInfo found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
				methods[key] = found;
			}
			return found;
		}

		// Calls a method by name, whatever its access, as Unity sends its messages; a script's error is printed and play goes on.
		internal static bool Call(object target, string name, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), name, args.Length);
			if (m == null) return false;
			try {
				ParameterInfo[] ps = m.GetParameters();
				m.Invoke(target, args.Select((a, i) => a is string s && ps[i].ParameterType != typeof(string) ? Convert.ChangeType(s, ps[i].ParameterType, CultureInfo.InvariantCulture) : a).ToArray());
			} catch (TargetInvocationException e) {
				Say("error: " + e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + target.GetType().Name + "." + name);
			}
			return true;
		}

		internal static IEnumerable<MonoBehaviour> Behaviours()
		{
			return objects.ToArray().SelectMany(o => o.components.ToArray()).OfType<MonoBehaviour>();
		}

		static bool Runs(MonoBehaviour b) { return !b.go.destroyed && b.awoken && b.enabled && b.go.activeInHierarchy; }

		// Sends a message to every running script that has the method.
		internal static void Broadcast(string name, params object[] args)
		{
			foreach (MonoBehaviour b in Behaviours()) if (Runs(b)) Call(b, name, args);
		}

		// Awake and OnEnable for what has just become active, in creation order.
		internal static void Wake(GameObject root)
		{
			if (loading || root.asset || !root.activeInHierarchy) return;
			foreach (Component c in root.components.ToArray()) if (c is MonoBehaviour b) Wake(b);
			foreach (Transform t in root.transform.children.ToArray()) Wake(t.gameObject);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken) { b.awoken = true; Call(b, "Awake"); }
			if (b.enabled && !b.go.destroyed) Call(b, "OnEnable");
		}

		internal static void Sleep(GameObject root)
		{
			if (loading || root.asset) return;
			foreach (Component c in root.components.ToArray())
				if (c is MonoBehaviour b && b.awoken) { b.routines.Clear(); if (b.enabled) Call(b, "OnDisable"); }
			foreach (Transform t in root.transform.children.ToArray()) if (t.gameObject.activeSelf) Sleep(t.gameObject);
		}

		public static void Frame()
		{
			inFrame = true;
			frame++;
			(now, later) = (later, now);
			foreach (Action a in now) a();
			now.Clear();
			foreach (MonoBehaviour b in Behaviours()) if (Runs(b) && !b.started) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in Behaviours()) if (Runs(b) && b.started) Call(b, "Update");
			foreach (MonoBehaviour b in Behaviours()) if (!b.go.destroyed && b.go.activeInHierarchy) b.Resume();
			Touch();
			foreach (Action a in ticks.ToArray()) a();
			Screen.Apply();
			inFrame = false;
			if (SceneManagement.SceneManager.pending != null) SceneManagement.SceneManager.Load();
		}

		// Trigger contacts: colliders within reach of each other get OnTriggerEnter once per meeting.
		static void Touch()
		{
			// Any two colliders on different active objects qualify, with no Rigidbody or trigger
			// flag needed, unlike Unity, where one of the pair must carry a Rigidbody and one must
			// be a trigger; only OnTriggerEnter is sent in this stub, never OnTriggerStay or
			// OnTriggerExit.
			Collider[] all = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToArray();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++) {
					Collider a = all[i], b = all[j];
					if (a.go == b.go) continue;
					bool near = Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius;
					if (!near) { contacts.Remove((a, b)); continue; }
					if (!contacts.Add((a, b))) continue;
					foreach (MonoBehaviour s in a.go.components.OfType<MonoBehaviour>().ToArray()) if (Runs(s)) Call(s, "OnTriggerEnter", b);
					foreach (MonoBehaviour s in b.go.components.OfType<MonoBehaviour>().ToArray()) if (Runs(s)) Call(s, "OnTriggerEnter", a);
				}
		}

		public static void Wait(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0; i--) Frame();
		}

		// A key down for one frame, or held for some seconds.
		public static void Hold(KeyCode key, float seconds)
		{
			Input.held.Add(key);
			Input.down.Add(key);
			Frame();
			Input.down.Clear();
			Wait(seconds - step);
			Input.held.Remove(key);
		}

		public static void Axis(string name, float value) { Input.axes[name] = value; Frame(); }

		static GameObject Named(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) Say("no active object named " + name);
			return go;
		}

		// A click on a Button or Toggle.
		public static void Click(string name)
		{
			GameObject go = Named(name);
			if (go == null) return;
			UI.Toggle toggle = go.GetComponent<UI.Toggle>();
			if (toggle != null) toggle.isOn = !toggle.isOn;
			else if (go.GetComponent<UI.Button>() is UI.Button button && button.enabled) button.onClick.Invoke();
			Frame();
		}

		// A value put into a Dropdown, Slider or InputField, firing its event.
		public static void Set(string name, string value)
		{
			GameObject go = Named(name);
			if (go == null) return;
			if (go.GetComponent<UI.Dropdown>() is UI.Dropdown d) d.value = int.Parse(value);
			else if (go.GetComponent<UI.Slider>() is UI.Slider s) s.value = float.Parse(value, CultureInfo.InvariantCulture);
			else if (go.GetComponent<UI.InputField>() is UI.InputField f) f.text = value;
			Frame();
		}

		// A method called by name, as a UI or animation event calls it.
		public static void Send(string name, string method, string[] args)
		{
			GameObject go = Named(name);
			if (go == null) return;
			if (!go.components.ToArray().Any(c => Call(c, method, args))) Say(name + " has no method " + method);
			Frame();
		}

		// Prints the screen: the active objects with their texts, values and alphas.
		public static void Look()
		{
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Look(go, "");
		}

		static void Look(GameObject go, string indent)
		{
			if (!go.activeSelf) return;
			Say(indent + go.name + string.Concat(go.components.Select(c => c.Look()).Where(s => !string.IsNullOrEmpty(s)).Select(s => " " + s.Trim())));
			foreach (Transform t in go.transform.children.ToArray()) Look(t.gameObject, indent + "  ");
		}

		public static void Quit()
		{
			Say("quit");
			foreach (MonoBehaviour b in Behaviours()) if (b.awoken && b.go.activeInHierarchy) Call(b, "OnApplicationQuit");
			foreach (GameObject go in objects.ToArray()) if (go.transform.parent == null) Object.Destroy(go);
		}

		// A copy of an object with its children, components and field values, as Instantiate makes it:
		// references into the original point into the copy.
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<object, object>();
			GameObject copy = Clone(original, map);
			foreach (var pair in map.ToArray())
				if (pair.Key is Component c) Fill(c, (Component)pair.Value, map);
			return copy;
		}

		static GameObject Clone(GameObject o, Dictionary<object, object> map)
		{
			var copy = new GameObject(o.name) { tag = o.tag, active = o.active };
			map[o] = copy;
			map[o.transform] = copy.transform;
			foreach (Component c in o.components)
				if (!(c is Transform)) {
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					copy.Attach(n);
					map[c] = n;
				}
			foreach (Transform t in o.transform.children) Clone(t.gameObject, map).transform.parent = copy.transform;
			return copy;
		}

		static IEnumerable<FieldInfo> Serialized(Type type)
		{
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && !f.IsInitOnly && !typeof(Delegate).IsAssignableFrom(f.FieldType)) yield return f;
		}

		static void Fill(object from, object to, Dictionary<object, object> map)
		{
			foreach (FieldInfo f in Serialized(from.GetType())) f.SetValue(to, Value(f.GetValue(from), map));
		}

		static object Value(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsValueType) return v;
			if (v is Object) return map.TryGetValue(v, out object m) ? m : v;
			if (v is Array a) {
				Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(Value(a.GetValue(i), map), i);
				return n;
			}
			object copy = Activator.CreateInstance(v.GetType(), true);
			if (v is IList list) { foreach (object e in list) ((IList)copy).Add(Value(e, map)); return copy; }
			Fill(v, copy, map);
			return copy;
		}
	}

	public class Object
	{
		[SerializeField] string m_Name;
		internal bool destroyed;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public static GameObject Instantiate(GameObject original) { return Instantiate(original, original.transform.position, original.transform.rotation); }

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy(original);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake(copy);
			return copy;
		}

		/// <summary>
		/// Only a GameObject is removed here, at once and with its children, and a component passed
		/// in is left as it is. Unity also destroys components and delays all destruction until
		/// after the current Update loop.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if (go == null || go.destroyed) return;
			if (go.activeInHierarchy) Engine.Sleep(go);
			Gone(go);
			go.transform.parent = null;
		}

		static void Gone(GameObject go)
		{
			foreach (Transform t in go.transform.children.ToArray()) Gone(t.gameObject);
			go.destroyed = true;
			go.components.ForEach(c => c.destroyed = true);
			Engine.objects.Remove(go);
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>()) if (b.awoken) Engine.Call(b, "OnDestroy");
		}

		/// <summary>
		/// A component passed here makes the cast throw InvalidCastException, unlike Unity, which
		/// accepts a component and keeps its GameObject.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).persistent = true; }

		public override string ToString() { return name; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true, asset, persistent;
		internal List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			Attach(transform);
			Engine.objects.Add(this);
		}

		internal void Attach(Component c) { c.go = this; components.Add(c); }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			if (was) Engine.Sleep(this);
			active = value;
			if (Engine.loading || asset || destroyed) return;
			Engine.Say(name + (value ? " shown" : " hidden"));
			if (!was) Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			if (c is MonoBehaviour b && activeInHierarchy && !Engine.loading && !asset) Engine.Wake(b);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		/// <summary>
		/// Matches the whole name only, so a path such as "HUD/Menu" finds nothing, unlike Unity,
		/// where a name containing '/' is followed down the hierarchy.
		/// </summary>
		public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy); }
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }

		/// <summary>
		/// The component on its own object is returned even when that object is inactive, unlike
		/// Unity, which returns components only from active GameObjects.
		/// </summary>
		public T GetComponentInChildren<T>()
		{
			T found = GetComponent<T>();
			foreach (Transform t in transform.children)
				if (found == null && t.gameObject.activeSelf) found = t.GetComponentInChildren<T>();
			return found;
		}

		// Whether a player would see a change to it.
		internal bool seen { get { return !Engine.loading && !go.asset && go.activeInHierarchy; } }

		// What `look` shows of this component, if anything.
		internal virtual string Look() { return null; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		Transform m_Parent;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Setting parent keeps localPosition, so the world position shifts with the new parent,
		/// unlike Unity, whose parent setter keeps the world position and recomputes the local one.
		/// </summary>
		public Transform parent
		{
			get { return m_Parent; }
			set {
				if (m_Parent != null) m_Parent.children.Remove(this);
				m_Parent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// The world position is the parent's position plus localPosition, with no parent
			// rotation or scale, unlike Unity, which applies both.
			get { return m_Parent == null ? localPosition : m_Parent.position + localPosition; }
			set { localPosition = m_Parent == null ? value : value - m_Parent.position; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		public Transform GetChild(int index) { return children[index]; }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		public bool enabled
		{
			get { return m_Enabled; }
			set {
				if (m_Enabled == value) return;
				m_Enabled = value;
				if (this is MonoBehaviour b && b.awoken && go.activeInHierarchy) Engine.Call(b, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<(IEnumerator routine, double wake, int frame)> routines = new List<(IEnumerator, double, int)>();
		List<(string method, double next, float rate)> invokes = new List<(string, double, float)>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Step(routine);
			return new Coroutine();
		}

		/// <summary>
		/// Any yielded value other than WaitForSeconds, a Coroutine from a nested StartCoroutine
		/// included, resumes on the next frame, unlike Unity, where yielding a Coroutine waits
		/// until that coroutine ends.
		/// </summary>
		void Step(IEnumerator routine)
		{
			if (!routine.MoveNext()) return;
			float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			routines.Add((routine, Engine.time + wait - Engine.step / 2, Engine.frame));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invokes.Add((methodName, Engine.time + time - Engine.step / 2, repeatRate));
		}

		public bool IsInvoking(string methodName) { return invokes.Any(i => i.method == methodName); }

		internal void Resume()
		{
			foreach (var r in routines.ToArray())
				if (r.frame < Engine.frame && Engine.time >= r.wake && routines.Remove(r)) Step(r.routine);
			for (int i = 0; i < invokes.Count; i++)
				if (Engine.time >= invokes[i].next) {
					invokes[i] = (invokes[i].method, invokes[i].next + invokes[i].rate, invokes[i].rate);
					Engine.Call(this, invokes[i].method);
				}
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static float Distance(Vector3 a, Vector3 b) { Vector3 d = a - b; return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z); }
		public override string ToString() { return "(" + Engine.Num(x) + ", " + Engine.Num(y) + ", " + Engine.Num(z) + ")"; }
	}

	// A rotation, kept as its Euler angles in degrees.
	public struct Quaternion
	{
		Vector3 angles;
		public static Quaternion identity { get { return new Quaternion(); } }
		public static Quaternion Euler(float x, float y, float z) { return new Quaternion { angles = new Vector3(Wrap(x), Wrap(y), Wrap(z)) }; }
		public static Quaternion Euler(Vector3 euler) { return Euler(euler.x, euler.y, euler.z); }
		static float Wrap(float a) { a %= 360; return a < 0 ? a + 360 : a; }
		public Vector3 eulerAngles { get { return angles; } }
		public override string ToString() { return angles.ToString(); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public override string ToString() { return "RGBA(" + Engine.Num(r) + ", " + Engine.Num(g) + ", " + Engine.Num(b) + ", " + Engine.Num(a) + ")"; }
	}

	public enum KeyCode { Space, Tab, Escape, Alpha1, Alpha2, Alpha3, Alpha4, Mouse0, JoystickButton1, JoystickButton2, JoystickButton3, Joystick1Button7 }

	public static class Input
	{
		internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		internal static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetMouseButton(int button) { return held.Contains(KeyCode.Mouse0 + button); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool anyKey { get { return held.Count > 0; } }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.time; } }
		/// <summary>
		/// Always the fixed step of 0.02 seconds in this stub, unlike Unity, where deltaTime is the
		/// measured length of the last frame.
		/// </summary>
		public static float deltaTime { get { return Engine.step; } }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Say("log " + message); }
	}

	public static class Application
	{
		// True in tests, so that a quit does not end the run.
		public static bool isEditor;
		public static void Quit() { Engine.Quit(); }
	}

	// PlayerPrefs in a plain text file, key, type and value a line; PLAYERPREFS names the file.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string file = Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.txt";

		static Dictionary<string, object> All()
		{
			if (prefs != null) return prefs;
			prefs = new Dictionary<string, object>();
			if (File.Exists(file))
				foreach (string[] l in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(l => l.Length == 3))
					prefs[l[0]] = l[1] == "int" ? int.Parse(l[2]) : (object)float.Parse(l[2], CultureInfo.InvariantCulture);
			return prefs;
		}

		/// <summary>
		/// Each SetInt or SetFloat rewrites the whole file at once, unlike Unity, which keeps
		/// changes in memory until PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, object value)
		{
			All()[key] = value;
			Save();
		}

		public static void Save()
		{
			File.WriteAllLines(file, All().Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}

		public static int GetInt(string key, int defaultValue = 0) { return All().TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static float GetFloat(string key, float defaultValue = 0) { return All().TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static void SetFloat(string key, float value) { Set(key, value); }
	}

	public struct Resolution
	{
		public int width, height;
		public override string ToString() { return width + "x" + height; }
	}

	// The stand-in display: its resolutions, the current size and full-screen flag, kept in PlayerPrefs as the player does.
	public static class Screen
	{
		public static Resolution[] resolutions = { R(800, 600), R(1024, 768), R(1280, 720), R(1366, 768), R(1600, 900), R(1920, 1080) };
		public static int width = Keep("Screenmanager Resolution Width", 1920), height = Keep("Screenmanager Resolution Height", 1080);
		public static bool fullScreen = Keep("Screenmanager Is Fullscreen mode", 1) == 1;
		static (int, int, bool)? pending;

		static Resolution R(int w, int h) { return new Resolution { width = w, height = h }; }

		static int Keep(string key, int value)
		{
			PlayerPrefs.SetInt(key, PlayerPrefs.GetInt(key, value));
			return PlayerPrefs.GetInt(key);
		}

		// Applied at the end of the frame; the last call wins.
		public static void SetResolution(int width, int height, bool fullscreen) { pending = (width, height, fullscreen); }

		internal static void Apply()
		{
			if (pending == null) return;
			var (w, h, f) = pending.Value;
			pending = null;
			if (w == width && h == height && f == fullScreen) return;
			width = w; height = h; fullScreen = f;
			PlayerPrefs.SetInt("Screenmanager Resolution Width", w);
			PlayerPrefs.SetInt("Screenmanager Resolution Height", h);
			PlayerPrefs.SetInt("Screenmanager Is Fullscreen mode", f ? 1 : 0);
			Engine.Say("screen " + w + "x" + h + (f ? " fullscreen" : " windowed"));
		}
	}

	public static class QualitySettings
	{
		static int level = PlayerPrefs.GetInt("UnityGraphicsQuality");
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges)
		{
			PlayerPrefs.SetInt("UnityGraphicsQuality", index);
			if (level != index) Engine.Say("quality " + index);
			level = index;
		}
	}

	public enum CursorLockMode { None, Locked }

	public static class Cursor
	{
		static CursorLockMode mode;
		static bool shown = true;
		public static CursorLockMode lockState { get { return mode; } set { if (mode != value) Engine.Say("cursor " + value); mode = value; } }
		public static bool visible { get { return shown; } set { if (shown != value) Engine.Say("cursor " + (value ? "visible" : "hidden")); shown = value; } }
	}

	public class Sprite : Object { }

	public class AudioClip : Object
	{
		public float length;
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public void Play() { Engine.Say(name + " plays " + clip); }
		public void Stop() { Engine.Say(name + " stops"); }
	}

	public class AudioListener : Behaviour
	{
		static float level = 1;
		public static float volume { get { return level; } set { if (level != value) Engine.Say("volume " + Engine.Num(value)); level = value; } }
	}

	// Plays a triggered state for a second; the same trigger while it plays only holds it.
	public class Animator : Behaviour
	{
		string state;
		double until;
		public void SetTrigger(string name)
		{
			if (name != state || Engine.time > until) Engine.Say(this.name + " anim " + name);
			state = name;
			until = Engine.time + 1;
		}
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeAll = 126 }

	/// <summary>
	/// Only the constraints are kept in this stub; no gravity, velocity or collision moves the
	/// object, as Unity's physics would.
	/// </summary>
	public class Rigidbody : Component { public RigidbodyConstraints constraints; }

	public class CharacterController : Component { }

	// A sphere within whose reach another collider touches it.
	public class Collider : Component { public float radius = 0.5f; }

	public static class Resources
	{
		static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();

		public static Object Load(string path) { return prefabs.TryGetValue(path, out GameObject p) ? p : null; }

		// Keeps an object as a prefab under its name, out of the scene.
		public static void Add(GameObject prefab)
		{
			prefabs[prefab.name] = prefab;
			Keep(prefab);
		}

		static void Keep(GameObject go)
		{
			go.asset = true;
			Engine.objects.Remove(go);
			foreach (Transform t in go.transform.children) Keep(t.gameObject);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene { public string name; }

	public static class SceneManager
	{
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static string active;
		internal static string pending;

		// The start's builder of a scene's objects.
		public static void Assemble(string name, Action build) { scenes[name] = build; }

		public static Scene GetActiveScene() { return new Scene { name = active }; }

		// Replaces the scene at the end of the frame, keeping DontDestroyOnLoad objects.
		public static void LoadScene(string sceneName)
		{
			pending = sceneName;
			if (!Engine.inFrame) Load();
		}

		internal static void Load()
		{
			active = pending;
			pending = null;
			foreach (GameObject go in Engine.objects.ToArray()) if (go.transform.parent == null && !go.persistent) Object.Destroy(go);
			Engine.Say("scene " + active);
			Engine.loading = true;
			int first = Engine.objects.Count;
			scenes[active]();
			Engine.loading = false;
			foreach (GameObject go in Engine.objects.Skip(first).Where(o => o.transform.parent == null).ToArray()) Engine.Wake(go);
		}
	}
}

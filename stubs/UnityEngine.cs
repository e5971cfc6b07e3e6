// Stand-in for the Unity engine (UnityEngine): a plain, headless frame loop with the members the
// game's scripts call and the few that the example host needs to build a scene and drive frames.
// No renderer, no physics engine (gravity only; the host reports contacts), no audio device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool gone { get { return destroyed; } }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) {
			bool aNull = (object)a == null || a.gone, bNull = (object)b == null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		/// <summary>
		/// Compares references only, so a destroyed object's Equals(null) is false here, while
		/// Unity's Equals treats a destroyed object as null, as its == does.
		/// </summary>
		public override bool Equals(object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode() {
			return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this);
		}

		public static void Destroy(Object obj) {
			Destroy(obj, 0);
		}

		/// <summary>
		/// The cast means that destroying a component throws here, while Unity removes just that
		/// component.
		/// </summary>
		public static void Destroy(Object obj, float t) {
			Engine.destroys.Add(new KeyValuePair<GameObject, double>((GameObject)obj, t > 0 ? Engine.now + t : -1));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			Component component = original as Component;
			GameObject copy = Engine.Clone(component != null ? component.gameObject : (GameObject)original, null);
			copy.transform.position = position;
			copy.transform.eulerAngles = rotation.eulerAngles;
			Engine.Awaken(copy);
			return component != null ? copy.GetComponent(component.GetType()) : copy;
		}

		public static Object FindObjectOfType(Type type) {
			return Engine.components.FirstOrDefault(c => type.IsInstanceOfType(c) && c.owner.activeInHierarchy);
		}

		/// <summary>
		/// Only a GameObject is accepted here; Unity also takes a component and keeps its whole
		/// object.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class Component : Object {
		internal GameObject owner;
		internal bool awoken, started;

		public GameObject gameObject { get { return owner; } }

		public Transform transform { get { return owner.transform; } }

		public override string name { get { return owner.name; } set { owner.name = value; } }

		internal override bool gone { get { return owner.destroyed; } }

		public T GetComponent<T>() where T : Component {
			return owner.GetComponent<T>();
		}

		public Component GetComponent(Type type) {
			return owner.GetComponent(type);
		}

		public Component GetComponent(string type) {
			return owner.GetComponent(type);
		}

		internal virtual Component Copy() {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			Engine.invokes.Add(new Engine.Routine { owner = this, method = methodName, wakeAt = Engine.now + time, wakeFrame = Engine.frame + 1 });
		}

		public void StartCoroutine_Auto(IEnumerator routine) {
			Engine.StartRoutine(this, routine);
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true, kept;
		internal List<Component> components = new List<Component>();
		readonly Transform ownTransform = new Transform();

		public GameObject(string name) {
			this.name = name;
			Attach(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && !destroyed && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Runs Awake when the object first becomes active but never OnEnable or OnDisable, which
		/// Unity calls on each change.
		/// </summary>
		public void SetActive(bool value) {
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy)
				Engine.Awaken(this);
		}

		// A message such as a contact: pending Starts run first, as Unity's physics contacts always
		// come after Start.
		public void SendMessage(string methodName, object value) {
			Engine.StartPending();
			// A component without the method is skipped and nothing is reported, whereas Unity's
			// default SendMessage logs an error when no component receives it.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, methodName, value);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			Attach(component);
			if (activeInHierarchy)
				Engine.Awaken(this);
			return component;
		}

		internal void Attach(Component component) {
			component.owner = this;
			components.Add(component);
			Engine.components.Add(component);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type) {
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public Component GetComponent(string type) {
			return components.FirstOrDefault(c => c.GetType().Name == type);
		}

		public T[] GetComponents<T>() where T : Component {
			return components.OfType<T>().ToArray();
		}

		public static GameObject FindWithTag(string tag) {
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();
		}
	}

	public class Transform : Component, IEnumerable {
		Vector3 angles;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Each transform keeps its own position and rotation, so moving or turning a parent
		/// doesn't carry its children, unlike Unity, where position and eulerAngles are world
		/// values that follow the parent.
		/// </summary>
		public Vector3 position { get; set; }

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		// Kept in [0, 360) as Unity does: a z of -45 reads back 315.
		public Vector3 eulerAngles {
			get { return angles; }
			set { angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}

		static float Wrap(float degrees) {
			float wrapped = degrees % 360;
			return wrapped < 0 ? wrapped + 360 : wrapped;
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				if ((object)parentTransform != null)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if ((object)value != null)
					value.children.Add(this);
			}
		}

		public Transform GetChild(int index) {
			return children[index];
		}

		public IEnumerator GetEnumerator() {
			return children.ToList().GetEnumerator();
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) {
			this.x = x;
			this.y = y;
		}

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }

		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }

		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }

		public static bool operator ==(Vector2 a, Vector2 b) { return (a - b).magnitude < 1e-5f; }

		public static bool operator !=(Vector2 a, Vector2 b) { return !(a == b); }

		public override bool Equals(object other) { return other is Vector2 && this == (Vector2)other; }

		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode(); }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }

		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }

		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }

		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode(); }
	}

	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1, 0, 0, 1); } }

		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

		public static Color green { get { return new Color(0, 1, 0, 1); } }

		public static Color white { get { return new Color(1, 1, 1, 1); } }

		/// <summary>
		/// Four colors print by name and the rest with at most two decimals, where Unity always
		/// prints RGBA with three decimals.
		/// </summary>
		public override string ToString() {
			string named = Equals(red) ? "red" : Equals(yellow) ? "yellow" : Equals(green) ? "green" : Equals(white) ? "white" : null;
			return named ?? string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a);
		}
	}

	public static class Mathf {
		public const float Rad2Deg = 57.29578f;

		public static float Atan(float f) {
			return (float)Math.Atan(f);
		}
	}

	public static class Time {
		public static float timeScale { get; set; } = 1;

		/// <summary>
		/// A fixed 0.02 s a frame times timeScale, where Unity measures each frame's real time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Input {
		static bool held;
		static int pressFrame = -1;

		public static Vector3 mousePosition { get; private set; }

		// The host's touch: a press counts as GetMouseButtonDown on the next frame that runs.
		public static void SetPointer(Vector3 position, bool down) {
			mousePosition = position;
			if (down && !held)
				pressFrame = Engine.frame + 1;
			held = down;
		}

		/// <summary>
		/// The button number is ignored here, and the same holds for GetMouseButtonDown: any button
		/// reads as the one touch, where Unity tells buttons apart.
		/// </summary>
		public static bool GetMouseButton(int button) {
			return held;
		}

		public static bool GetMouseButtonDown(int button) {
			return held && pressFrame == Engine.frame;
		}
	}

	/// <summary>
	/// Settable here; in Unity both sizes are read-only and come from the device.
	/// </summary>
	public static class Screen {
		public static int width { get; set; }

		public static int height { get; set; }
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				GameObject camera = GameObject.FindWithTag("MainCamera");
				return camera == null ? null : camera.GetComponent<Camera>();
			}
		}
	}

	// Keeps int, float and string values apart in a file outside the checkout, so that the next
	// start finds them. BASKETBALLTIME_PREFS names another file (tests use their own).
	public static class PlayerPrefs {
		static Dictionary<string, KeyValuePair<char, string>> values;

		static string path {
			get {
				return Environment.GetEnvironmentVariable("BASKETBALLTIME_PREFS")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".basketballtime", "playerprefs");
			}
		}

		static Dictionary<string, KeyValuePair<char, string>> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, KeyValuePair<char, string>>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path)) {
							string[] parts = line.Split('\t');
							values[parts[1]] = new KeyValuePair<char, string>(parts[0][0], parts[2]);
						}
				}
				return values;
			}
		}

		static string Get(string key, char type, string fallback) {
			KeyValuePair<char, string> value;
			return Values.TryGetValue(key, out value) && value.Key == type ? value.Value : fallback;
		}

		/// <summary>
		/// Rewrites the whole file on each set, where Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, char type, string value) {
			Values[key] = new KeyValuePair<char, string>(type, value);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllLines(path, Values.Select(v => v.Value.Key + "\t" + v.Key + "\t" + v.Value.Value));
		}

		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			return int.Parse(Get(key, 'i', "0"), CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key) {
			return float.Parse(Get(key, 'f', "0"), CultureInfo.InvariantCulture);
		}

		public static string GetString(string key) {
			return Get(key, 's', "");
		}

		public static void SetInt(string key, int value) {
			Set(key, 'i', value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value) {
			Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture));
		}

		public static void SetString(string key, string value) {
			Set(key, 's', value);
		}

		public static void DeleteAll() {
			values = null;
			if (File.Exists(path))
				File.Delete(path);
		}
	}

	public static class Application {
		public static int targetFrameRate;

		/// <summary>
		/// Only prints the URL; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Animator : Behaviour {
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

		// The last state played or trigger set, as the host shows it.
		public string state = "";

		public void SetFloat(string name, float value) { parameters[name] = value; }

		public float GetFloat(string name) { object value; return parameters.TryGetValue(name, out value) ? (float)value : 0; }

		public void SetBool(string name, bool value) { parameters[name] = value; }

		public bool GetBool(string name) { object value; return parameters.TryGetValue(name, out value) && (bool)value; }

		/// <summary>
		/// Records the name as the state only: no trigger parameter is set and no transition runs,
		/// unlike Unity.
		/// </summary>
		public void SetTrigger(string name) { state = name; }

		public void Play(string stateName) { state = stateName; }
	}

	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material();
		public string sortingLayerName = "Default";

		internal override Component Copy() {
			Renderer copy = (Renderer)base.Copy();
			copy.material = new Material { color = material.color };
			return copy;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float angularVelocity;

		// A force over one 0.02 s step on a mass of 1.
		public void AddForce(Vector2 force) {
			velocity += force * 0.02f;
		}

		/// <summary>
		/// Adds the torque straight to angularVelocity with no inertia or time step, and RunFrame
		/// never turns a body by it, while Unity's physics rotates the body.
		/// </summary>
		public void AddTorque(float torque) {
			angularVelocity += torque;
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		// The speaker: a sound is heard when its volume is above 0.
		public void Play() {
			if (volume > 0)
				Console.WriteLine("play " + name);
		}

		/// <summary>
		/// Does nothing here; in Unity it halts the playing clip.
		/// </summary>
		public void Stop() {
		}
	}

	public class Collider2D : Behaviour {
	}

	public class Collision2D {
		public GameObject gameObject { get; set; }

		public Vector2 relativeVelocity { get; set; }
	}

	public class ParticleSystem : Component {
	}

	public class ParticleEmitter : Component {
	}

	public class Sprite : Object {
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute {
	}

	// The player loop, as the host drives it.
	public static class Engine {
		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public double wakeAt;
			public int wakeFrame;
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		internal static List<Routine> routines = new List<Routine>(), invokes = new List<Routine>();
		internal static List<KeyValuePair<GameObject, double>> destroys = new List<KeyValuePair<GameObject, double>>();
		internal static int frame;
		internal static double now;

		// Called after each physics step: the host's colliders go here.
		public static Action physicsStepped;

		/// <summary>
		/// Runs exactly one FixedUpdate and one physics step per frame, where Unity may run none or
		/// several per frame.
		/// </summary>
		public static void RunFrame() {
			frame++;
			now += Time.deltaTime;
			StartPending();
			if (Time.timeScale > 0) {
				Send("FixedUpdate");
				float step = Time.deltaTime;
				foreach (Rigidbody2D body in components.OfType<Rigidbody2D>().Where(b => b.owner.activeInHierarchy).ToList()) {
					body.velocity += new Vector2(0, -9.81f) * step;
					body.transform.position += (Vector3)(body.velocity * step);
				}
				if (physicsStepped != null)
					physicsStepped();
			}
			Send("Update");
			foreach (Routine routine in routines.ToList())
				if (routine.owner == null)
					routines.Remove(routine);
				else if (Due(routine) && !Step(routine))
					routines.Remove(routine);
			foreach (Routine invoke in invokes.ToList())
				if (invoke.owner == null)
					invokes.Remove(invoke);
				else if (Due(invoke)) {
					invokes.Remove(invoke);
					Call(invoke.owner, invoke.method);
				}
			FlushDestroys(now);
		}

		// Runs the Start of each script that has not started yet, and of those that these create.
		public static void StartPending() {
			bool pending = true;
			while (pending) {
				pending = false;
				foreach (MonoBehaviour behaviour in Live().Where(b => !b.started).ToList()) {
					behaviour.started = pending = true;
					Call(behaviour, "Start");
				}
			}
		}

		static IEnumerable<MonoBehaviour> Live() {
			return components.OfType<MonoBehaviour>().Where(b => b.enabled && b.owner.activeInHierarchy);
		}

		static void Send(string method) {
			foreach (MonoBehaviour behaviour in Live().Where(b => b.started).ToList())
				if (behaviour.owner.activeInHierarchy)
					Call(behaviour, method);
		}

		static bool Due(Routine routine) {
			return frame >= routine.wakeFrame && now + 1e-6 >= routine.wakeAt;
		}

		// Calls a message method if the component has one; one that returns IEnumerator runs as a
		// coroutine.
		public static object Call(MonoBehaviour target, string method, params object[] args) {
			MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
			if (info == null)
				return null;
			object result;
			try {
				result = info.Invoke(target, args);
			}
			catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
			IEnumerator routine = result as IEnumerator;
			if (routine != null)
				StartRoutine(target, routine);
			return result;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator body) {
			Routine routine = new Routine { owner = owner, body = body };
			if (Step(routine))
				routines.Add(routine);
		}

		static bool Step(Routine routine) {
			if (!routine.body.MoveNext())
				return false;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.wakeAt = now + (wait == null ? 0 : wait.seconds);
			routine.wakeFrame = frame + 1;
			return true;
		}

		internal static void Awaken(GameObject root) {
			foreach (Component component in root.components.ToList())
				if (!component.awoken && root.activeInHierarchy) {
					component.awoken = true;
					MonoBehaviour behaviour = component as MonoBehaviour;
					if ((object)behaviour != null)
						Call(behaviour, "Awake");
				}
			foreach (Transform child in root.transform)
				if (child.gameObject.activeInHierarchy)
					Awaken(child.gameObject);
		}

		internal static GameObject Clone(GameObject source, Transform parent) {
			GameObject copy = new GameObject((object)parent == null ? source.name + "(Clone)" : source.name);
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.parent = parent;
			copy.transform.position = source.transform.position;
			copy.transform.localScale = source.transform.localScale;
			copy.transform.eulerAngles = source.transform.eulerAngles;
			foreach (Component component in source.components.Where(c => !(c is Transform))) {
				Component clone = component.Copy();
				clone.awoken = clone.started = false;
				copy.Attach(clone);
			}
			foreach (Transform child in source.transform)
				Clone(child.gameObject, copy.transform);
			return copy;
		}

		static void DestroyNow(GameObject target) {
			foreach (Transform child in target.transform)
				DestroyNow(child.gameObject);
			target.destroyed = true;
			objects.Remove(target);
			components.RemoveAll(c => c.owner == target);
		}

		static void FlushDestroys(double until) {
			foreach (KeyValuePair<GameObject, double> entry in destroys.ToList())
				if (entry.Value <= until + 1e-6) {
					destroys.Remove(entry);
					if (!entry.Key.destroyed)
						DestroyNow(entry.Key);
				}
		}

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		// Destroys every object not kept by DontDestroyOnLoad, builds the scene, then tells the kept
		// components that a level was loaded.
		internal static void Load(string name) {
			List<GameObject> kept = objects.Where(o => o.kept).ToList();
			foreach (GameObject root in objects.Where(o => !o.kept && (object)o.transform.parent == null).ToList())
				DestroyNow(root);
			scenes[name]();
			foreach (GameObject root in kept)
				foreach (MonoBehaviour behaviour in root.components.OfType<MonoBehaviour>().ToList())
					Call(behaviour, "OnLevelWasLoaded", 0);
			FlushDestroys(-1);
		}

		// Clears every object, timer and the clock, for a fresh start in the same process.
		public static void Reset() {
			foreach (GameObject each in objects)
				each.destroyed = true;
			objects.Clear();
			components.Clear();
			routines.Clear();
			invokes.Clear();
			destroys.Clear();
			frame = 0;
			now = 0;
			Time.timeScale = 1;
			Input.SetPointer(Vector3.zero, false);
		}
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void RegisterScene(string name, System.Action build) {
			Engine.scenes[name] = build;
		}

		/// <summary>
		/// Loads at once, within the call, whereas Unity completes a LoadScene in the next frame.
		/// </summary>
		public static void LoadScene(string name) {
			Engine.Load(name);
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Behaviour {
		public Sprite overrideSprite;
	}

	public class Text : Behaviour {
		public string text = "";
		public Color color = Color.white;
	}
}

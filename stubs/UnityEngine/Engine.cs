// Stand-in for the Unity 4 engine's player loop and its static services (Time, Input, Screen, GUI,
// Application, PlayerPrefs, Debug). Engine is what the host drives: it lays out scenes through
// SceneLoader, feeds input and runs one frame at a time in the engine's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		class Coroutine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public int resumeFrame;
		}

		static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<int, Object>> destroys = new List<KeyValuePair<int, Object>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static bool endOfFrame;

		/// <summary>Lays out the named scene's objects, as the engine loads a scene file.</summary>
		public static Action<string> SceneLoader;
		public static string SceneName { get; private set; }
		public static int Frame { get; private set; }
		public static bool QuitRequested { get; internal set; }
		/// <summary>The exceptions that scripts threw, for the host to report.</summary>
		public static readonly List<string> Errors = new List<string>();

		// Input fed by the host; Down and KeysDown last one frame.
		public static Vector3 MousePosition;
		public static readonly bool[] Held = new bool[3];
		public static readonly bool[] Down = new bool[3];
		public static float Wheel;
		public static readonly HashSet<string> KeysDown = new HashSet<string>();

		/// <summary>The on-screen buttons drawn in the last OnGUI pass.</summary>
		public static readonly List<KeyValuePair<Rect, string>> Buttons = new List<KeyValuePair<Rect, string>>();

		public static string PrefsPath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
		public static string LogPath = Path.Combine(AppContext.BaseDirectory, "Player.log");

		internal static void Register(GameObject go) { live.Add(go); }

		/// <summary>Host: the object and its children become a prefab, which runs only in its clones.</summary>
		public static void MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			live.Remove(go);
			foreach (Transform child in go.transform.children) MakePrefab(child.gameObject);
		}

		/// <summary>The live objects, in the order they were made.</summary>
		public static List<GameObject> Live() { return new List<GameObject>(live); }

		internal static GameObject Find(Predicate<GameObject> match) { return live.Find(match); }

		/// <summary>Host: removes every object, kept ones too, and loads the named scene.</summary>
		public static void Start(string scene)
		{
			foreach (GameObject go in Live()) Remove(go);
			Clear();
			Errors.Clear();
			Frame = 0;
			QuitRequested = false;
			Load(scene);
		}

		static void Load(string scene)
		{
			SceneName = scene;
			pendingScene = null;
			SceneLoader(scene);
		}

		static void Clear()
		{
			coroutines.Clear();
			destroys.Clear();
			touching.Clear();
			Buttons.Clear();
		}

		/// <summary>Runs one frame: Start, physics, Update, animator events, OnGUI, end of frame.</summary>
		public static void Step()
		{
			Frame++;
			RunStarts();
			Physics();
			List<MonoBehaviour> scripts = Scripts();
			foreach (MonoBehaviour b in scripts) { if (b.started) Call(b, "Update"); }
			foreach (GameObject go in Live())
			{
				Animator a = go.GetComponent<Animator>();
				if (a && a.enabled) a.Tick();
			}
			Buttons.Clear();
			foreach (MonoBehaviour b in scripts) { if (b.started) Call(b, "OnGUI"); }
			EndOfFrame();
			Down[0] = Down[1] = Down[2] = false;
			Wheel = 0f;
			KeysDown.Clear();
		}

		static List<MonoBehaviour> Scripts()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in Live())
			{
				foreach (Component c in go.components)
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && b.enabled) list.Add(b);
				}
			}
			return list;
		}

		static void RunStarts()
		{
			for (bool again = true; again; )
			{
				again = false;
				foreach (MonoBehaviour b in Scripts())
				{
					if (b.started || !b) continue;
					b.started = again = true;
					IEnumerator routine = Call(b, "Start") as IEnumerator;
					if (routine != null) Resume(new Coroutine { owner = b, routine = routine });
				}
			}
		}

		static void Resume(Coroutine c)
		{
			coroutines.Remove(c);
			if (!c.owner || !c.routine.MoveNext()) return;
			c.resumeFrame = endOfFrame ? Frame + 1 : Frame;
			coroutines.Add(c);
		}

		static void Physics()
		{
			// Only pairs in which some script listens for OnTriggerEnter are tested.
			var colliders = new List<Collider>();
			int listeners = 0;
			foreach (GameObject go in Live())
			{
				Rigidbody body = go.rigidbody;
				if (body) go.transform.position += body.velocity * Time.deltaTime;
				Collider col = go.GetComponent<Collider>();
				if (!col) continue;
				col.Measure();
				if (go.components.Exists(c => c is MonoBehaviour && Method(c.GetType(), "OnTriggerEnter") != null))
					colliders.Insert(listeners++, col);
				else
					colliders.Add(col);
			}
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < listeners; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					Trigger(a, b);
					Trigger(b, a);
				}
			}
			touching = now;
		}

		static void Trigger(Collider self, Collider other)
		{
			foreach (Component c in self.gameObject.components.ToArray())
			{
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && b.enabled) Call(b, "OnTriggerEnter", other);
			}
		}

		static void EndOfFrame()
		{
			endOfFrame = true;
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.resumeFrame <= Frame) Resume(c);
			}
			endOfFrame = false;
			foreach (KeyValuePair<int, Object> d in destroys.ToArray())
			{
				if (d.Key > Frame) continue;
				destroys.Remove(d);
				GameObject go = d.Value as GameObject;
				if (go != null) Remove(go);
				else d.Value.destroyed = true;
			}
			if (pendingScene == null) return;
			foreach (GameObject go in Live())
			{
				if (!go.transform.Root().gameObject.kept) Remove(go);
			}
			Clear();
			Load(pendingScene);
		}

		internal static void ScheduleDestroy(Object obj, float seconds)
		{
			destroys.Add(new KeyValuePair<int, Object>(Frame + (int)Math.Round(seconds * 60f), obj));
		}

		static void Remove(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) Remove(child.gameObject);
			go.destroyed = true;
			go.transform.SetParent(null);
			live.Remove(go);
			coroutines.RemoveAll(c => c.owner.gameObject == go);
		}

		internal static void LoadLevel(string name) { pendingScene = name; }

		static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m))
			{
				m = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods[(type, name)] = m;
			}
			return m;
		}

		/// <summary>Calls a script's method by name, public or not, if the script has it.</summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), name);
			if (m == null || !b) return null;
			try
			{
				return m.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				// As the engine does, a script's exception is logged and the frame goes on.
				string error = e.InnerException.GetType().Name + " in " + b.GetType().Name + "." + name + ": " + e.InnerException.Message;
				Errors.Add(error);
				Debug.Log(error);
				return null;
			}
		}
	}

	public static class Time
	{
		public static int frameCount { get { return Engine.Frame; } }
		public static float deltaTime { get { return 1f / 60f; } }
		public static float time { get { return Engine.Frame / 60f; } }
	}

	public static class Screen
	{
		public static int width { get { return 1024; } }
		public static int height { get { return 768; } }
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Engine.MousePosition; } }

		public static bool GetMouseButton(int button) { return Engine.Held[button]; }

		public static bool GetMouseButtonDown(int button) { return Engine.Down[button]; }

		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? Engine.Wheel : 0f; }

		public static bool GetKeyDown(string name) { return Engine.KeysDown.Contains(name); }
	}

	public static class GUI
	{
		/// <summary>Records the button; true when the left button went down inside it (GUI y runs top-down).</summary>
		public static bool Button(Rect position, string text)
		{
			Engine.Buttons.Add(new KeyValuePair<Rect, string>(position, text));
			Vector3 m = Engine.MousePosition;
			return Engine.Down[0] && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}
	}

	public static class Application
	{
		/// <summary>The scene loads at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }

		public static void Quit() { Engine.QuitRequested = true; }
	}

	/// <summary>Saved integers, kept in a file so that they outlive a run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Read()
		{
			var prefs = new Dictionary<string, int>();
			if (!File.Exists(Engine.PrefsPath)) return prefs;
			foreach (string line in File.ReadAllLines(Engine.PrefsPath))
			{
				int eq = line.LastIndexOf('=');
				int value;
				if (eq > 0 && int.TryParse(line.Substring(eq + 1), out value)) prefs[line.Substring(0, eq)] = value;
			}
			return prefs;
		}

		static void Write(Dictionary<string, int> prefs)
		{
			var lines = new List<string>();
			foreach (KeyValuePair<string, int> p in prefs) lines.Add(p.Key + "=" + p.Value);
			File.WriteAllLines(Engine.PrefsPath, lines);
		}

		public static int GetInt(string key)
		{
			int value;
			return Read().TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			Write(prefs);
		}

		public static void DeleteAll() { Write(new Dictionary<string, int>()); }
	}

	/// <summary>Appends to the player's log file, as a built game does.</summary>
	public static class Debug
	{
		static StreamWriter log;
		static string logPath;

		public static void Log(object message)
		{
			if (logPath != Engine.LogPath)
			{
				if (log != null) log.Dispose();
				logPath = Engine.LogPath;
				log = new StreamWriter(logPath, true) { AutoFlush = true };
			}
			log.WriteLine(message);
		}
	}
}

namespace UnityEngine.UI
{
	/// <summary>The game's scripts only name this namespace in a using directive.</summary>
	internal static class NamespaceMarker
	{
	}
}

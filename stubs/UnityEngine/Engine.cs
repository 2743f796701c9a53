// A plain stand-in for the Unity engine, which is not rebuilt: the scenes, the frame loop, the
// messages sent to scripts, time, input and saved preferences. It prints what a player would see
// and hear change.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>The host's side of the engine: it registers scenes, loads them and plays frames.</summary>
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		public static bool built, quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> components = new List<Component>();
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static int pendingLevel = -1;
		static Dictionary<GUIText, string> shown = new Dictionary<GUIText, string>();
		static Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();

		public static void Print(object line) { Out.WriteLine(line); }

		/// <summary>Scenes are registered in build order; their index is that order.</summary>
		public static void AddScene(string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		/// <summary>The object of that name in the scene: an active one first, then the last made.</summary>
		public static GameObject Find(string name, GameObject except = null)
		{
			return objects.Where(g => g.name == name && g != except).OrderBy(g => g.activeInHierarchy).LastOrDefault();
		}

		internal static int SceneIndex(string name)
		{
			return scenes.FindIndex(s => s.Key == name);
		}

		/// <summary>Builds the scene with no messages sent, then wakes what is on, in creation order.</summary>
		public static void LoadScene(int index)
		{
			objects.Clear();
			components.Clear();
			shown.Clear();
			built = false;
			pendingLevel = -1;
			Application.loadedLevel = index;
			scenes[index].Value();
			built = true;
			Print("scene: " + scenes[index].Key);
			foreach (Component c in components.ToArray())
				if (!c.awoken && c.gameObject.activeInHierarchy)
					Wake(c);
		}

		/// <summary>One frame: input, Start and Update, animation and physics, sight, then a pending load.</summary>
		public static void Frame(IEnumerable<KeyCode> held)
		{
			Input.Next(held);
			MonoBehaviour[] scripts = components.OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour m in scripts)
				if (Runs(m) && !m.started)
				{
					m.started = true;
					Send(m, "Start");
				}
			foreach (MonoBehaviour m in scripts)
				if (Runs(m) && m.started)
					Send(m, "Update");
			foreach (Component c in components.ToArray())
				if (c.gameObject.activeInHierarchy)
					c.Tick();
			Camera[] cameras = Live(typeof(Camera)).Cast<Camera>().Where(c => c.enabled).ToArray();
			foreach (Renderer r in components.OfType<Renderer>().ToArray())
			{
				bool visible = r.enabled && r.gameObject.activeInHierarchy && cameras.Any(c => c.Sees(r.transform.position));
				if (visible == r.visible)
					continue;
				r.visible = visible;
				if (r.gameObject.activeInHierarchy)
					SendToObject(r.gameObject, visible ? "OnBecameVisible" : "OnBecameInvisible");
			}
			Time.time += Time.deltaTime;
			if (pendingLevel >= 0)
				LoadScene(pendingLevel);
		}

		/// <summary>Prints the GUI texts that were shown, hidden or changed since the last call.</summary>
		public static void ShowGui()
		{
			foreach (GUIText t in components.OfType<GUIText>())
			{
				string now = t.enabled && t.gameObject.activeInHierarchy ? "\"" + t.text + "\" " + t.color : "hidden";
				string before;
				if (shown.TryGetValue(t, out before) ? before != now : now != "hidden")
					Print("text " + t.name + ": " + now);
				shown[t] = now;
			}
		}

		static bool Runs(MonoBehaviour m)
		{
			return m.enabled && m.awoken && m.gameObject.activeInHierarchy;
		}

		internal static IEnumerable<Component> Live(Type type)
		{
			return components.Where(c => type.IsInstanceOfType(c) && c.gameObject.activeInHierarchy);
		}

		internal static void Wake(Component c)
		{
			c.awoken = true;
			if (c is MonoBehaviour)
				Send(c, "Awake");
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled)
				Enabled(b, true);
		}

		internal static void Activate(GameObject g, bool on)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (on && !c.awoken)
					Wake(c);
				else if (c.awoken && c is Behaviour && ((Behaviour)c).enabled)
					Enabled((Behaviour)c, on);
			}
		}

		internal static void Enabled(Behaviour b, bool on)
		{
			AudioSource a = b as AudioSource;
			if (a != null && on && a.playOnAwake)
				a.Play();
			else if (a != null && !on)
				a.Stop();
			if (b is MonoBehaviour)
				Send(b, on ? "OnEnable" : "OnDisable");
		}

		/// <summary>Sends a message to every script of the object, as Unity does for triggers, sight and animation events.</summary>
		internal static void SendToObject(GameObject g, string message, object argument = null)
		{
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToArray())
				Send(m, message, argument);
		}

		/// <summary>Finds the method by name on the script's type or its bases, whatever its visibility.</summary>
		internal static void Send(Component c, string message, object argument = null)
		{
			KeyValuePair<Type, string> key = new KeyValuePair<Type, string>(c.GetType(), message);
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = c.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
				methods[key] = method;
			}
			if (method == null)
				return;
			try
			{
				method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Print("exception in " + c.GetType().Name + "." + message + ": " + e.InnerException);
			}
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The whole scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = Engine.SceneIndex(name); }
		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Print("quit");
		}
	}

	/// <summary>A fixed frame of 1/60 s.</summary>
	public static class Time
	{
		public static float deltaTime = 1f / 60;
		public static float time;
	}

	/// <summary>Reads the keys that the host says are held this frame.</summary>
	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), last = new HashSet<KeyCode>();

		internal static void Next(IEnumerable<KeyCode> keys)
		{
			last = held;
			held = new HashSet<KeyCode>(keys);
		}

		public static bool GetKey(KeyCode k) { return held.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return held.Contains(k) && !last.Contains(k); }
		public static bool GetMouseButtonDown(int button) { return button == 0 && GetKeyDown(KeyCode.Mouse0); }
		public static bool GetButtonDown(string button) { return button == "Jump" && GetKeyDown(KeyCode.Space); }

		public static float GetAxisRaw(string axis)
		{
			bool h = axis == "Horizontal";
			float v = 0;
			if (GetKey(h ? KeyCode.RightArrow : KeyCode.UpArrow) || GetKey(h ? KeyCode.D : KeyCode.W))
				v += 1;
			if (GetKey(h ? KeyCode.LeftArrow : KeyCode.DownArrow) || GetKey(h ? KeyCode.A : KeyCode.S))
				v -= 1;
			return v;
		}
	}

	/// <summary>Kept in a plain file beside the program, out of the checkout.</summary>
	public static class PlayerPrefs
	{
		public static string path = Path.Combine(AppContext.BaseDirectory, "playerprefs.txt");

		static Dictionary<string, int> Read()
		{
			return !File.Exists(path) ? new Dictionary<string, int>()
				: File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]));
		}

		public static bool HasKey(string key) { return Read().ContainsKey(key); }

		public static int GetInt(string key)
		{
			int v;
			Read().TryGetValue(key, out v);
			return v;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Read();
			all[key] = value;
			File.WriteAllLines(path, all.Select(p => p.Key + "=" + p.Value));
		}
	}
}

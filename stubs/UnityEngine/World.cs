// Stand-in for the Unity engine: the scene registry, the scripts' life cycle, messages, coroutines
// and scene loading (internal: the engine's own work).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		/// <summary>
		/// Each Frame advances time by exactly 1/30 s whatever real time passes, unlike Unity,
		/// which measures each frame.
		/// </summary>
		internal const int FramesPerSecond = 30;
		internal static readonly Assembly Engine = typeof(Object).Assembly;
		internal static readonly List<GameObject> Objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
		internal static readonly List<GameObject> Prefabs = new List<GameObject>();
		internal static int FrameCount;
		internal static bool InFrame;
		internal static int ActiveScene;
		internal static int? PendingScene;

		internal static double Clock => FrameCount / (double)FramesPerSecond;

		// Engine component types by name (GetComponent("AudioSource")), and what a base type is made as.
		internal static readonly Dictionary<string, Type> EngineComponents = Engine.GetTypes()
			.Where(t => t.IsPublic && typeof(Component).IsAssignableFrom(t)).ToDictionary(t => t.Name);
		/// <summary>
		/// Asking for a base type makes the listed concrete type, so GetComponent&lt;Collider&gt;()
		/// on a bare object adds a BoxCollider where Unity would return null.
		/// </summary>
		internal static readonly Dictionary<Type, Type> MadeFor = new Dictionary<Type, Type>
		{
			[typeof(Renderer)] = typeof(SpriteRenderer),
			[typeof(Collider)] = typeof(BoxCollider),
			[typeof(Collider2D)] = typeof(BoxCollider2D),
		};

		internal static bool IsEngine(Type t) => t.Assembly == Engine;

		internal static bool IsScript(Component c) => c is MonoBehaviour && !IsEngine(c.GetType());

		// --- What the player sees and hears ---

		internal static void Show(string line)
		{
			Host.Log.Add(line);
			if (Host.Echo) Console.WriteLine(line);
		}

		internal static void Error(string where, Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
			Show($"error {where}: {e.GetType().Name}: {e.Message}");
		}

		internal static string OneLine(string text) => text?.Replace("\r\n", " | ").Replace("\n", " | ");

		// A fade is shown once it ends: when the alpha reaches 0 or 1.
		internal static void ShowAlpha(string label, float before, float after)
		{
			if (after <= 0 && before > 0) Show($"{label} alpha: 0");
			else if (after >= 1 && before < 1) Show($"{label} alpha: 1");
		}

		// --- Placing, cloning and destroying ---

		internal static GameObject Place(string name, string tag, Type[] types, bool prefab = false)
		{
			foreach (Type t in types)
				if (!typeof(MonoBehaviour).IsAssignableFrom(t) || IsEngine(t)) throw new ArgumentException(t + " is not a game script");
			GameObject go = prefab ? null : Objects.Find(o => o.name == name && !o.components.Any(IsScript));
			go ??= new GameObject(name);
			if (tag != null) go.tag = tag;
			var added = types.Select(t => (MonoBehaviour)go.Add(t)).ToList();
			if (prefab)
			{
				// An asset: out of the scene, its scripts run only in its clones.
				Objects.Remove(go);
				Scripts.RemoveAll(s => added.Contains(s));
				Prefabs.Add(go);
			}
			foreach (MonoBehaviour s in added)
			{
				FillInspectorFields(s);
				if (!prefab) Message(s, "Awake");
			}
			return go;
		}

		// What a scene's inspector would have set: a blank placeholder named after each empty engine-object field.
		static void FillInspectorFields(MonoBehaviour s)
		{
			foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				Type t = f.FieldType;
				if (f.IsInitOnly || !typeof(Object).IsAssignableFrom(t) || !IsEngine(t) || f.GetValue(s) != null) continue;
				Object value;
				// Unity leaves an unassigned field null; here a GameObject field takes a prefab of
				// that name first, and otherwise a scene object found or made under that name.
				if (t == typeof(GameObject)) value = Prefabs.Find(p => p.name == f.Name) ?? GameObject.Find(f.Name);
				else if (typeof(Component).IsAssignableFrom(t)) value = GameObject.Find(f.Name).GetComponent(t);
				else
				{
					value = (Object)Activator.CreateInstance(t, true);
					value.name = f.Name;
				}
				f.SetValue(s, value);
			}
		}

		internal static Object Clone(Object original, Vector3? position)
		{
			if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is Component c) return ((GameObject)Clone(c.go, position)).components[c.go.components.IndexOf(c)];
			if (original is not GameObject go)
			{
				// Other assets become new blank instances that keep only the name, whereas Unity
				// copies their data.
				var asset = (Object)Activator.CreateInstance(original.GetType(), true);
				asset.name = original.name;
				return asset;
			}
			var scripts = new List<MonoBehaviour>();
			GameObject copy = CloneObject(go, null, go.name + "(Clone)", scripts);
			if (position.HasValue) copy.transform.position = position.Value;
			foreach (MonoBehaviour s in scripts) Message(s, "Awake");
			return copy;
		}

		static GameObject CloneObject(GameObject go, Transform parent, string name, List<MonoBehaviour> scripts)
		{
			var copy = new GameObject(name) { tag = go.tag };
			Transform from = go.transform, to = copy.transform;
			to.position = from.position;
			to.eulerAngles = from.eulerAngles;
			to.localScale = from.localScale;
			to.rotation = from.rotation;
			if (parent is not null) to.SetParent(parent, false);
			foreach (Component c in go.components.Skip(1))
			{
				// This is a shallow copy: a script's fields still point at the original's objects,
				// where Unity remaps references inside the cloned hierarchy to the copies.
				var k = (Component)c.Copy();
				k.go = copy;
				k.destroyed = false;
				copy.components.Add(k);
				if (k is MonoBehaviour s && IsScript(k))
				{
					s.started = false;
					Scripts.Add(s);
					scripts.Add(s);
				}
			}
			foreach (Transform child in from.children.ToArray())
				CloneObject(child.go, to, child.go.name, scripts);
			return copy;
		}

		internal static void Destroy(Object obj)
		{
			if (obj is null || obj.destroyed) return;
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) Destroy(child.go);
				go.transform.SetParent(null, false);
				Objects.Remove(go);
				go.destroyed = true;
				foreach (Component c in go.components) Forget(c);
			}
			else if (obj is Component c)
			{
				// Destroying a Transform is silently ignored here; Unity refuses it with an error.
				if (c is Transform) return;
				c.go.components.Remove(c);
				Forget(c);
			}
			else obj.destroyed = true;
		}

		/// <summary>
		/// No OnDisable or OnDestroy is sent, unlike Unity; the script only leaves Scripts, so it
		/// gets no further Start, Update or OnGUI.
		/// </summary>
		static void Forget(Component c)
		{
			if (c is MonoBehaviour s) Scripts.Remove(s);
			c.destroyed = true;
		}

		// --- Messages and coroutines ---

		internal static void Send(GameObject go, string name, object arg, bool hasArg, SendMessageOptions options, bool broadcast)
		{
			if (Deliver(go, name, arg, hasArg, broadcast) == 0 && options != SendMessageOptions.DontRequireReceiver)
				Show($"no receiver for \"{name}\" on \"{go.name}\"");
		}

		static int Deliver(GameObject go, string name, object arg, bool hasArg, bool broadcast)
		{
			int count = 0;
			foreach (Component c in go.components.ToArray())
			{
				if (!IsScript(c) || c.destroyed) continue;
				MethodInfo m = FindMethod(c.GetType(), name, hasArg);
				if (m == null) continue;
				count++;
				Call((MonoBehaviour)c, m, arg);
			}
			if (broadcast)
				foreach (Transform child in go.transform.children.ToArray())
					count += Deliver(child.go, name, arg, hasArg, true);
			return count;
		}

		static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

		// The method of that name (any visibility, the script's type or its bases) taking 0 or 1 argument:
		// with an argument the 1-parameter one is preferred, without one the 0-parameter one.
		internal static MethodInfo FindMethod(Type type, string name, bool withArg)
		{
			if (methods.TryGetValue((type, name, withArg), out MethodInfo found)) return found;
			MethodInfo preferred = null, other = null;
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			for (Type t = type; t != null && !IsEngine(t); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(all))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					int n = m.GetParameters().Length;
					if (n == (withArg ? 1 : 0)) preferred ??= m;
					else if (n == (withArg ? 0 : 1)) other ??= m;
				}
			return methods[(type, name, withArg)] = preferred ?? other;
		}

		// Calls a script's method, catching what it throws; a method returning IEnumerator starts as a coroutine.
		internal static object Call(MonoBehaviour s, MethodInfo m, object arg)
		{
			object result;
			try
			{
				ParameterInfo[] ps = m.GetParameters();
				result = m.Invoke(s, ps.Length == 0 ? null : new[] { Convert(arg, ps[0].ParameterType) });
			}
			catch (Exception e)
			{
				Error(s.GetType().Name + "." + m.Name, e);
				return null;
			}
			return result is IEnumerator routine ? Run(s, m.Name, routine) : result;
		}

		static object Convert(object arg, Type type)
		{
			if (arg == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (type.IsInstanceOfType(arg)) return arg;
			if (type.IsEnum) return Enum.Parse(type, arg.ToString());
			return System.Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
		}

		internal static void Message(MonoBehaviour s, string name)
		{
			MethodInfo m = FindMethod(s.GetType(), name, false);
			if (m != null) Call(s, m, null);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour s, string name, object arg, bool hasArg)
		{
			MethodInfo m = FindMethod(s.GetType(), name, hasArg);
			if (m == null) Show($"error {s.GetType().Name}.StartCoroutine: no method \"{name}\"");
			return (m == null ? null : Call(s, m, arg) as Coroutine) ?? new Coroutine { owner = s, name = name, done = true };
		}

		internal static Coroutine Run(MonoBehaviour owner, string name, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, name = name, routine = routine };
			Coroutines.Add(c);
			Step(c);
			return c;
		}

		// Runs a coroutine to its next yield and notes what it waits for.
		static void Step(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
				{
					c.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Error(c.owner.GetType().Name + "." + c.name, e);
				c.done = true;
				return;
			}
			object wait = c.routine.Current;
			if (wait is IEnumerator inner) wait = Run(c.owner, c.name, inner);
			c.wait = wait;
			c.waitFrame = InFrame ? FrameCount : FrameCount - 1; // a yield between frames resumes in the next one
			c.waitStart = Clock;
		}

		// --- Frames ---

		internal static void Frame(Action input)
		{
			InFrame = true;
			try
			{
				foreach (MonoBehaviour s in Scripts.ToArray())
					if (!s.started && !s.destroyed && s.on)
					{
						s.started = true;
						Message(s, "Start");
					}
				input?.Invoke();
				foreach (MonoBehaviour s in Scripts.ToArray())
					if (s.started && !s.destroyed && s.on) Message(s, "Update");
				foreach (Coroutine c in Coroutines.ToArray())
				{
					if (c.done) continue;
					if (c.owner.destroyed) c.done = true;
					else if (c.Ready()) Step(c);
				}
				Coroutines.RemoveAll(c => c.done);
				GUI.BeginFrame();
				// OnGUI runs once per frame here; Unity calls it several times a frame, once for
				// each GUI event.
				foreach (MonoBehaviour s in Scripts.ToArray())
					if (s.started && !s.destroyed && s.on)
					{
						GUI.color = Color.white; // each script's OnGUI starts with the default GUI state
						Message(s, "OnGUI");
					}
				GUI.EndFrame();
			}
			finally
			{
				InFrame = false;
			}
			if (PendingScene is int next)
			{
				PendingScene = null;
				Load(next);
			}
			FrameCount++;
			Input.Clear();
			GUI.press = null;
		}

		// --- Scenes ---

		static string[] scenes;

		internal static string[] Scenes => scenes ??= ReadScenes();

		// The build's scene list: ProjectSettings/scenes.txt in the first folder up from here that has one.
		static string[] ReadScenes()
		{
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
				{
					string path = Path.Combine(dir.FullName, "ProjectSettings", "scenes.txt");
					if (File.Exists(path)) return File.ReadAllLines(path).Select(l => l.Trim()).Reverse().SkipWhile(l => l.Length == 0).Reverse().ToArray();
				}
			Show("error: no ProjectSettings/scenes.txt found");
			return new string[0];
		}

		internal static int SceneIndex(string nameOrIndex)
		{
			if (int.TryParse(nameOrIndex, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
				return i >= 0 && i < Scenes.Length ? i : -1;
			return Array.IndexOf(Scenes, nameOrIndex);
		}

		internal static string SceneLine(int index) => $"scene: {Scenes[index]} ({index})";

		internal static void LoadScene(string name)
		{
			int index = Array.IndexOf(Scenes, name);
			if (index < 0) Show($"unknown scene: {name}");
			else LoadScene(index);
		}

		internal static void LoadScene(int index)
		{
			if (index < 0 || index >= Scenes.Length) Show($"unknown scene: {index}");
			else if (InFrame) PendingScene = index;
			else Load(index);
		}

		// Loading a scene destroys every object not kept by DontDestroyOnLoad (nor under a kept one).
		static void Load(int index)
		{
			foreach (GameObject go in Objects.ToArray())
				if (!go.destroyed && !Kept(go)) Destroy(go);
			ActiveScene = index;
			Show(SceneLine(index));
		}

		static bool Kept(GameObject go)
		{
			for (Transform t = go.transform; t is not null; t = t.parent)
				if (t.go.kept) return true;
			return false;
		}

		internal static void Reset()
		{
			foreach (GameObject go in Objects.ToArray()) Destroy(go);
			Objects.Clear();
			Scripts.Clear();
			Coroutines.Clear();
			Prefabs.Clear();
			FrameCount = 0;
			InFrame = false;
			ActiveScene = 0;
			PendingScene = null;
			Input.Clear();
			GUI.Reset();
		}
	}
}

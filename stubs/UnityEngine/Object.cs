// Stand-in for the Unity engine: objects, game objects, components and scripts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName = "";
		internal bool destroyed;

		public string name
		{
			get { return this is Component c && c.go is not null ? c.go.name : objectName; }
			set { if (this is Component c && c.go is not null) c.go.name = value; else objectName = value; }
		}

		// Unity's fake null: a destroyed object equals null.
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed, yNull = y is null || y.destroyed;
			return xNull || yNull ? xNull && yNull : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) => !(x == y);

		public override bool Equals(object other) => ReferenceEquals(this, other) || other is null && destroyed;

		public override int GetHashCode() => base.GetHashCode();

		/// <summary>
		/// Destruction happens at once here; Unity delays it until the end of the current frame.
		/// </summary>
		public static void Destroy(Object obj) => World.Destroy(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.go;
			if (go is not null) go.kept = true;
		}

		public static T Instantiate<T>(T original) where T : Object => (T)World.Clone(original, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)World.Clone(original, position);

		internal Object Copy() => (Object)MemberwiseClone();
	}

	public sealed class GameObject : Object
	{
		internal string tag;
		internal bool kept;
		internal readonly List<Component> components = new List<Component>();

		internal GameObject(string name)
		{
			this.name = name;
			Add(typeof(Transform));
			World.Objects.Add(this);
		}

		public Transform transform => (Transform)components[0];

		// The live object of that name ("parent/child" walks the hierarchy); a blank placeholder if nobody placed one.
		public static GameObject Find(string name)
		{
			string[] path = name.Trim('/').Split('/');
			string last = path[path.Length - 1];
			GameObject found = World.Objects.Find(o => o.name == last && ParentsMatch(o.transform.parent, path, path.Length - 2));
			if (found is not null) return found;
			// Unity returns null for a name it cannot find; here a new object is made, along with
			// its parents on the path.
			var made = new GameObject(last);
			if (path.Length > 1) made.transform.SetParent(Find(string.Join("/", path, 0, path.Length - 1)).transform, false);
			return made;
		}

		static bool ParentsMatch(Transform parent, string[] path, int i) =>
			i < 0 || parent is not null && parent.go.name == path[i] && ParentsMatch(parent.parent, path, i - 1);

		/// <summary>
		/// Unity returns null when no object has the tag; here a new object named and tagged after
		/// it is made.
		/// </summary>
		public static GameObject FindWithTag(string tag) => World.Objects.Find(o => o.tag == tag) ?? new GameObject(tag) { tag = tag };

		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

		public Component GetComponent(string type)
		{
			Component c = components.Find(k => k.GetType().Name == type);
			if (c is not null) return c;
			return World.EngineComponents.TryGetValue(type, out Type t) ? GetComponent(t) : null;
		}

		// The component of that type; an engine component is made on first use, a game script never is.
		internal Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			// Unity returns null for any absent component.
			if (!World.IsEngine(type) || !typeof(Component).IsAssignableFrom(type)) return null;
			return Add(World.MadeFor.TryGetValue(type, out Type made) ? made : type);
		}

		public T[] GetComponentsInChildren<T>()
		{
			// This can first add an engine component of type T to this object, which Unity's
			// lookup never does.
			GetComponent(typeof(T));
			var list = new List<T>();
			Collect(list);
			return list.ToArray();
		}

		void Collect<T>(List<T> list)
		{
			foreach (Component c in components)
				if (c is T t) list.Add(t);
			foreach (Transform child in transform.children)
				child.go.Collect(list);
		}

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) =>
			World.Send(this, methodName, parameter, true, options, true);

		public void BroadcastMessage(string methodName, SendMessageOptions options) =>
			World.Send(this, methodName, null, false, options, true);

		internal void SendMessage(string methodName, object parameter, bool hasParameter, SendMessageOptions options) =>
			World.Send(this, methodName, parameter, hasParameter, options, false);

		internal Component Add(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour script && World.IsScript(c)) World.Scripts.Add(script);
			return c;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool on = true;

		public GameObject gameObject => go;

		public Transform transform => go.transform;

		public T GetComponent<T>() => go.GetComponent<T>();

		internal string Label => $"{GetType().Name} \"{name}\"";

		/// <summary>
		/// No OnEnable or OnDisable reaches scripts here, whereas Unity sends them when enabled
		/// changes.
		/// </summary>
		internal void Enable(bool value)
		{
			if (on == value) return;
			on = value;
			bool seen = this is Renderer || this is Collider || this is Collider2D || this is EventSystems.UIBehaviour;
			if (seen && World.IsEngine(GetType())) World.Show($"{Label}: {(value ? "enabled" : "disabled")}");
		}
	}

	public class Transform : Component
	{
		internal Transform parent;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position { get; set; }
		/// <summary>
		/// eulerAngles and rotation are stored apart, so setting one leaves the other unchanged,
		/// unlike Unity.
		/// </summary>
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Quaternion rotation { get; set; }

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Vector3 e = eulerAngles;
			eulerAngles = new Vector3(e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}

		public void Rotate(Vector3 eulers) => Rotate(eulers.x, eulers.y, eulers.z);

		/// <summary>
		/// worldPositionStays is ignored and no position is converted, unlike Unity.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get => on; set => Enable(value); }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => World.Show("print: " + message);

		public Coroutine StartCoroutine(string methodName) => World.StartCoroutine(this, methodName, null, false);

		public Coroutine StartCoroutine(string methodName, object value) => World.StartCoroutine(this, methodName, value, true);

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in World.Coroutines)
				if (ReferenceEquals(c.owner, this) && c.name == methodName) c.done = true;
		}
	}
}

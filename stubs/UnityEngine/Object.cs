// Stand-in for the Unity engine: objects, components, transforms and behaviours, written from the game's calls.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public string name;

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		// A deep copy with children, components and field values; references inside the copied tree point into the copy.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = ((GameObject)original).Clone(map);
			foreach (var c in map.Values.OfType<Component>())
				foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(c) is Object o && map.TryGetValue(o, out var to))
						f.SetValue(c, to);
			copy.name += "(Clone)";
			// The copy is always made active here, whereas Unity keeps the original's active
			// state, so an inactive object cloned in Unity stays inactive.
			copy.active = true;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy(Object obj) => Application.doomed.Add((GameObject)obj);

		public static T[] FindObjectsOfType<T>() where T : Component =>
			GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.comps.OfType<T>()).ToArray();

		internal Object Copy() => (Object)MemberwiseClone();
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> comps = new List<Component>();
		internal bool active = true;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			all.Add(this);
		}

		public Transform transform => (Transform)comps[0];
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (was != activeInHierarchy)
				Notify(value ? "OnEnable" : "OnDisable");
		}

		void Notify(string message)
		{
			SendMessage(message);
			foreach (var t in transform.children.ToList())
				if (t.gameObject.active)
					t.gameObject.Notify(message);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			comps.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => comps.OfType<T>().FirstOrDefault();

		public T GetComponentInChildren<T>() where T : Component =>
			GetComponent<T>() ?? transform.children.Select(t => t.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);

		// Calls the method of that name, private too, on every script of this object.
		public void SendMessage(string methodName)
		{
			// A message that no script on the object has does nothing here, while Unity's
			// SendMessage by default logs an error when no receiver is found.
			foreach (var b in comps.OfType<MonoBehaviour>().ToList())
				b.Call(methodName);
		}

		public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		internal GameObject Clone(Dictionary<Object, Object> map)
		{
			var g = (GameObject)Copy();
			map[this] = g;
			all.Add(g);
			g.comps = comps.Select(c => (Component)(map[c] = c.Copy())).ToList();
			g.comps.OfType<MonoBehaviour>().ToList().ForEach(b => b.started = false);
			g.transform.children = transform.children.Select(t => t.gameObject.Clone(map).transform).ToList();
			return g;
		}

		internal void Remove()
		{
			destroyed = true;
			comps.ForEach(c => c.destroyed = true);
			all.Remove(this);
			transform.parent?.children.Remove(transform);
			foreach (var t in transform.children.ToList())
				t.gameObject.Remove();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		// As the engine does, an error in a script is logged and the game goes on.
		internal void Call(string method)
		{
			try
			{
				GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
			}
			catch (TargetInvocationException e)
			{
				System.Console.Error.WriteLine(e.InnerException);
			}
		}
	}

	// Rotations here are about z, as in this 2D game; a child follows its parent's position and rotation.
	public class Transform : Component
	{
		internal Transform parent;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Quaternion localRotation = Quaternion.identity;

		public Vector3 position
		{
			// A parent's scale is ignored here, while Unity's world position also scales the local
			// offset by the parents' scale.
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}

		public void SetParent(Transform p)
		{
			var (pos, rot) = (position, rotation);
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
			(position, rotation) = (pos, rot);
		}

		public void Translate(Vector3 translation) => position += TransformDirection(translation);
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
	}
}

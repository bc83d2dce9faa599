// Stand-in for Unity's engine, which can't run here: the object model (Object, GameObject,
// Component, Behaviour, MonoBehaviour) with only the members that the game's scripts call.
// Host.cs drives it as Unity's player loop would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null and is false as a bool.
		static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) => Gone(a) ? Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Gone(o);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Clones a prefab with its components and children into the scene.</summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			// Only a GameObject can be cloned here: passing a component throws
			// InvalidCastException, whereas Unity clones the component's GameObject and returns
			// the copied component.
			GameObject clone = ((GameObject)(Object)original).Clone(null);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.Wake();
			return (T)(Object)clone;
		}

		/// <summary>Destroyed at the end of the frame in which the delay runs out.</summary>
		public static void Destroy(Object obj, float t = 0) => Host.Destroy(obj, t);

		internal virtual void Remove() => destroyed = true;
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		internal virtual Component Copy() => (Component)MemberwiseClone();

		internal override void Remove()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public static void print(object message) => Debug.Log(message);

		public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);

		/// <summary>Starts the method of that name, private ones too, as Unity does.</summary>
		public void StartCoroutine(string methodName)
		{
			Call(methodName, null, out object routine);
			StartCoroutine((IEnumerator)routine);
		}

		/// <summary>Calls a message by name with or without its one argument, as Unity does.</summary>
		internal bool Call(string message, object value, out object result)
		{
			result = null;
			MethodInfo method = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == message && m.GetParameters().Length <= 1);
			if (method == null)
				return false;
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			result = method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}

		internal void Wake()
		{
			awoken = true;
			Call("Awake", null, out _);
		}

		internal bool Running => enabled && gameObject.activeInHierarchy;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool prefab;

		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && !prefab && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Host.objects.Add(this);
		}

		public bool CompareTag(string tag) => this.tag == tag;
		/// <summary>
		/// Only the flag changes here: no OnEnable or OnDisable is called, and a first Awake waits
		/// for the next Host.Frame. Unity calls these as the object is activated or deactivated.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		/// <summary>Awake runs at once when the object is active. A RectTransform replaces the
		/// Transform, as in Unity.</summary>
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			if (c is Transform t && transform != null)
			{
				t.parent = transform.parent;
				foreach (Transform child in transform)
					child.parent = t;
				transform.parent = null;
				components.Remove(transform);
				transform = t;
			}
			components.Add(c);
			if (c is MonoBehaviour b && activeInHierarchy)
				b.Wake();
			return c;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) =>
			Host.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();

		public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

		public void SendMessage(string methodName, object value = null)
		{
			if (!Deliver(methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				received |= t.gameObject.Deliver(methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		bool Deliver(string message, object value)
		{
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				received |= b.Call(message, value, out _);
			return received;
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject clone = new GameObject(name) { tag = tag, activeSelf = activeSelf };
			clone.components.Clear();
			foreach (Component c in components)
			{
				Component copy = c.Copy();
				copy.gameObject = clone;
				clone.components.Add(copy);
			}
			clone.transform = clone.GetComponent<Transform>();
			clone.transform.parent = parent;
			foreach (Transform child in transform)
				child.gameObject.Clone(clone.transform);
			return clone;
		}

		/// <summary>Awake for every behaviour below an active object that has not had it.</summary>
		internal void Wake()
		{
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
				if (!b.awoken && activeInHierarchy)
					b.Wake();
			foreach (Transform child in transform)
				child.gameObject.Wake();
		}

		internal override void Remove()
		{
			foreach (Transform child in transform)
				child.gameObject.Remove();
			foreach (Component c in components)
				c.destroyed = true;
			destroyed = true;
			transform.parent = null;
			Host.objects.Remove(this);
		}
	}
}

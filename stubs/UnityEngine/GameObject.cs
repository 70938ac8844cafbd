// Stand-in for UnityEngine.GameObject: name, tag, layer, active flag, a list of components (the first is its
// Transform), component lookup, SendMessage and the static finds. Awake/OnEnable/OnDisable are run by the
// Engine when a component is added or the object's active state changes. No scenes, no hide flags.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool isPrefab;
		bool active = true;
		Transform tf;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			tf = new Transform();
			tf.go = this;
			components.Add(tf);
			Engine.Register(this);
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return tf; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = tf; t != null; t = t.parentTf)
					if (!t.go.active || t.go.isPrefab) return false;
				return !destroyed;
			}
		}

		/// <summary>Active in its own tree, prefab or not (what GetComponentInChildren looks at).</summary>
		internal bool activeInTree
		{
			get
			{
				for (Transform t = tf; t != null; t = t.parentTf) if (!t.go.active) return false;
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Refresh(this);
		}

		/// <summary>Sets the flag without running messages (Instantiate sets up clones first).</summary>
		internal void SetActiveQuiet(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return tf;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			Engine.Added(c, true);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components) if (c is T && !c.destroyed) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) list.Add((T)(object)c);
			return list.ToArray();
		}

		/// <summary>Depth first from this object, over active objects only (includeInactive false), as Unity.</summary>
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			if (!includeInactive && !activeInTree) return default(T);
			return FindInChildren<T>(tf, includeInactive);
		}

		static T FindInChildren<T>(Transform t, bool includeInactive)
		{
			if (!includeInactive && !t.go.activeSelf) return default(T);
			T found = t.go.GetComponent<T>();
			if (found != null) return found;
			foreach (Transform child in t.children)
			{
				found = FindInChildren<T>(child, includeInactive);
				if (found != null) return found;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> list = new List<T>();
			if (includeInactive || activeInTree) CollectInChildren(tf, includeInactive, list);
			return list.ToArray();
		}

		static void CollectInChildren<T>(Transform t, bool includeInactive, List<T> list)
		{
			if (!includeInactive && !t.go.activeSelf) return;
			list.AddRange(t.go.GetComponents<T>());
			foreach (Transform child in t.children) CollectInChildren(child, includeInactive, list);
		}

		public void SendMessage(string methodName) { Send(methodName, false, null); }
		public void SendMessage(string methodName, object value) { Send(methodName, true, value); }

		/// <summary>Calls the method on every script of this object (public or private, enabled or not).</summary>
		void Send(string methodName, bool withValue, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
			{
				if (c.destroyed || !(c is MonoBehaviour)) continue;
				MethodInfo m = Engine.FindMethod(c.GetType(), methodName, withValue ? 1 : 0, value);
				if (m == null) continue;
				received = true;
				Engine.Call(c, m, withValue ? new object[] { value } : null);
			}
			if (!received) Console.Error.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>The first active object with that name; "a/b" paths name a child under its parents.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			bool rooted = name.StartsWith("/");
			foreach (GameObject go in Engine.Objects)
			{
				if (!go.activeInHierarchy || go.name != parts[parts.Length - 1]) continue;
				Transform t = go.transform;
				bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--)
				{
					if (parts[i] == "" && i == 0) break;
					t = t.parentTf;
					ok = t != null && t.go.name == parts[i];
				}
				if (ok && rooted && t.parentTf != null) ok = false;
				if (ok) return go;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (GameObject go in Engine.Objects) if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}
	}
}

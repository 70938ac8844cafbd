// Stand-in for UnityEngine.Object: the base of every engine object. A destroyed object compares equal to null
// (==, !=, Equals and the implicit bool), as in Unity. Destroy takes effect at the end of the frame (after the
// delay, in scaled time); Instantiate deep-copies a GameObject tree (see Engine.Clone). No serialization, no assets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal bool destroyed;
		internal readonly int id = ++nextId;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value ?? ""; } }

		public int GetInstanceID() { return id; }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public override bool Equals(object o)
		{
			if (o == null) return destroyed;
			Object other = o as Object;
			return other != null && this == other;
		}
		public override int GetHashCode() { return id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object obj) { Engine.Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { Engine.Destroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj, true); }

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, null);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
		}

		/// <summary>Components of type T on active objects, as Unity (prefabs are not searched).</summary>
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject go in Engine.Objects)
			{
				if (!go.activeInHierarchy) continue;
				if (go is T) found.Add(go as T);
				foreach (Component c in go.components) if (c is T) found.Add(c as T);
			}
			return found.ToArray();
		}
		public static T FindObjectOfType<T>() where T : Object
		{
			T[] all = FindObjectsOfType<T>();
			return all.Length > 0 ? all[0] : null;
		}
	}

	/// <summary>A material keeps a name and a color; nothing is drawn.</summary>
	public class Material : Object
	{
		public Color color = Color.white;

		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; }
	}

	/// <summary>A sound asset: a name and a length; nothing plays.</summary>
	public class AudioClip : Object
	{
		public float length;

		public AudioClip(string name, float length = 1f) { this.name = name; this.length = length; }
	}
}

// Stand-in for UnityEngine.Object: the base of every engine object. A destroyed object compares equal to null
// (==, !=, Equals and the implicit bool), as in Unity. Destroy takes effect at the end of the frame (after the
// delay, in scaled time); Instantiate deep-copies a GameObject tree (see Engine.Clone). No serialization, no assets.
using System;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal bool destroyed;
		internal readonly int id = ++nextId;
		string objName = "";

		public virtual string name { get { return objName; } set { objName = value ?? ""; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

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

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Engine.Clone(original, null, null);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Engine.Clone(original, position, rotation);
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

// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour. A component belongs to one GameObject;
// Behaviour.enabled runs OnEnable/OnDisable at once; MonoBehaviour's Invoke, CancelInvoke and StartCoroutine
// take method names (private ones too) and are run by the Engine in scaled time. No editor, no serialization.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject go;
		// Engine state: Awake ran, Start ran, OnEnable ran (and no OnDisable since).
		internal bool awoken, started, running;
		internal Engine.Messages msgs;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } }
		public override string name { get { return go.name; } set { go.name = value; } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>(bool includeInactive = false) { return go.GetComponentInChildren<T>(includeInactive); }
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }

		/// <summary>Whether the Engine counts it as switched on (Behaviour, Collider and Renderer override).</summary>
		internal virtual bool IsOn { get { return true; } }
		/// <summary>Run once when the object is first active (after the script's Awake).</summary>
		internal virtual void EngineAwake() { }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				Engine.EnabledChanged(this);
			}
		}

		internal override bool IsOn { get { return on; } }
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Calls the named method (no parameters) after time seconds of scaled time.</summary>
		public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time); }
		public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null, false); }

		Coroutine StartCoroutine(string methodName, object value, bool withValue)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, withValue ? 1 : 0, value);
			if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			IEnumerator routine = (IEnumerator)Engine.Call(this, m, withValue ? new object[] { value } : null);
			return routine == null ? null : StartCoroutine(routine);
		}

		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }
	}
}

// Stand-in for Unity's player loop, driven by the host (this class is not part of Unity's API).
// Keeps every live GameObject in creation order and runs one frame per Frame():
//   Time advances by FrameStep * Time.timeScale; Start for scripts not started yet; Update; coroutines;
//   Invoke timers; LateUpdate; trigger events (Physics); OnWillRenderObject for each camera (Camera);
//   destroys that are due; Input is cleared; a pending Application.LoadLevel is carried out.
// Unity messages are found by reflection per script type (public or private) and cached. An exception in a
// script is written to standard error and the loop goes on, as in Unity (ErrorCount counts them).
// No physics simulation, no FixedUpdate, no rendering, no editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Unscaled seconds per frame.</summary>
		public static float FrameStep = 1f / 30f;
		/// <summary>Builds the named scene; called at the end of a frame in which Application.LoadLevel ran.</summary>
		public static Action<string> LevelLoader;
		/// <summary>Exceptions thrown by scripts and caught by the engine since the last Reset.</summary>
		public static int ErrorCount;

		const double Eps = 1e-5;
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Renderer> renderers = new List<Renderer>();
		internal static readonly List<Camera> cameras = new List<Camera>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeItem> invokes = new List<InvokeItem>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static bool loading, dirty;
		static string pendingLevel;
		static long invokeSeq;
		internal static double now;
		internal static int frame;

		sealed class InvokeItem
		{
			public MonoBehaviour mb;
			public MethodInfo method;
			public double due;
			public long seq;
			public bool gone;
		}

		/// <summary>The Unity messages one script type answers (null where it has none).</summary>
		internal sealed class Messages
		{
			public MethodInfo Awake, OnEnable, OnDisable, Start, Update, LateUpdate, OnTriggerEnter, OnWillRenderObject, OnDestroy;
		}

		static readonly Dictionary<Type, Messages> messageCache = new Dictionary<Type, Messages>();
		static readonly Dictionary<(Type, string, int, Type), MethodInfo> methodCache = new Dictionary<(Type, string, int, Type), MethodInfo>();

		static Messages MessagesFor(Type t)
		{
			Messages m;
			if (messageCache.TryGetValue(t, out m)) return m;
			m = new Messages
			{
				Awake = Message(t, "Awake"), OnEnable = Message(t, "OnEnable"), OnDisable = Message(t, "OnDisable"),
				Start = Message(t, "Start"), Update = Message(t, "Update"), LateUpdate = Message(t, "LateUpdate"),
				OnTriggerEnter = Message(t, "OnTriggerEnter", typeof(Collider)),
				OnWillRenderObject = Message(t, "OnWillRenderObject"), OnDestroy = Message(t, "OnDestroy"),
			};
			messageCache[t] = m;
			return m;
		}

		static MethodInfo Message(Type t, string name, params Type[] args)
		{
			for (; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				MethodInfo m = t.GetMethod(name, All, null, args, null);
				if (m != null) return m;
			}
			return null;
		}

		/// <summary>A method by name on the type or its bases, with no parameter or one that takes value.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int paramCount, object value)
		{
			Type vt = value == null ? null : value.GetType();
			var key = (type, name, paramCount, vt);
			MethodInfo found;
			if (methodCache.TryGetValue(key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(All))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length != paramCount) continue;
					if (paramCount == 1 && !(vt == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsAssignableFrom(vt))) continue;
					found = m;
					break;
				}
			}
			methodCache[key] = found;
			return found;
		}

		/// <summary>Calls a script method; an exception is reported on standard error, as Unity logs it.</summary>
		internal static object Call(Component c, MethodInfo m, object[] args = null)
		{
			try
			{
				return m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				ErrorCount++;
				Console.Error.WriteLine(e.GetType().Name + " in " + m.DeclaringType.Name + "." + m.Name + ": " + e.Message);
				Console.Error.WriteLine(e.StackTrace);
				return null;
			}
		}

		// ---- objects ----

		/// <summary>Every live GameObject in creation order (prefabs included).</summary>
		public static IEnumerable<GameObject> Objects
		{
			get { return objects.Where(o => !o.destroyed).ToArray(); }
		}

		internal static void Register(GameObject go) { objects.Add(go); }

		internal static void Added(Component c, bool wake)
		{
			if (c is MonoBehaviour) { c.msgs = MessagesFor(c.GetType()); scripts.Add((MonoBehaviour)c); }
			else if (c is Collider) colliders.Add((Collider)c);
			else if (c is Renderer) renderers.Add((Renderer)c);
			else if (c is Camera) cameras.Add((Camera)c);
			if (wake && !loading) Wake(c);
		}

		/// <summary>Marks go as a prefab asset: never active, never runs; Instantiate gives active clones.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			go.isPrefab = true;
			Refresh(go);
			return go;
		}

		static bool InPrefab(GameObject go)
		{
			for (Transform t = go.transform; t != null; t = t.parentTf) if (t.go.isPrefab) return true;
			return false;
		}

		/// <summary>Brings every component of the subtree in line with its active state (Awake, OnEnable, OnDisable).</summary>
		internal static void Refresh(GameObject go)
		{
			if (loading || go.destroyed) return;
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform child in go.transform.children.ToArray()) Refresh(child.go);
		}

		static void Wake(Component c)
		{
			if (c.destroyed) return;
			if (c.go.activeInHierarchy)
			{
				if (!c.awoken)
				{
					c.awoken = true;
					if (c.msgs != null && c.msgs.Awake != null) Call(c, c.msgs.Awake);
					c.EngineAwake();
				}
				if (!c.running && c.IsOn && c.go.activeInHierarchy && !c.destroyed)
				{
					c.running = true;
					if (c.msgs != null && c.msgs.OnEnable != null) Call(c, c.msgs.OnEnable);
				}
			}
			else
			{
				if (c.running)
				{
					c.running = false;
					if (c.msgs != null && c.msgs.OnDisable != null) Call(c, c.msgs.OnDisable);
				}
				if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (loading || !b.awoken || b.destroyed) return;
			if (b.enabled && !b.running && b.go.activeInHierarchy)
			{
				b.running = true;
				if (b.msgs != null && b.msgs.OnEnable != null) Call(b, b.msgs.OnEnable);
			}
			else if (!b.enabled && b.running)
			{
				b.running = false;
				if (b.msgs != null && b.msgs.OnDisable != null) Call(b, b.msgs.OnDisable);
			}
		}

		// ---- scene loading ----

		/// <summary>Starts building a scene: until EndLoad no Awake/OnEnable runs (fields are wired first).</summary>
		public static void BeginLoad(string levelName)
		{
			Application.loadedLevelName = levelName;
			loading = true;
		}

		/// <summary>Runs the deferred Awake calls, then the OnEnable calls, in creation order, for active objects.</summary>
		public static void EndLoad()
		{
			loading = false;
			List<Component> woken = new List<Component>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components) if (!c.awoken && !c.destroyed) woken.Add(c);
			woken.Sort((x, y) => x.id.CompareTo(y.id));
			foreach (Component c in woken)
			{
				if (c.awoken || c.destroyed || !c.go.activeInHierarchy) continue;
				c.awoken = true;
				if (c.msgs != null && c.msgs.Awake != null) Call(c, c.msgs.Awake);
				c.EngineAwake();
			}
			foreach (Component c in woken) Wake(c);
		}

		/// <summary>Destroys every object at once (no messages) and clears timers, coroutines, Resources, Input, time.</summary>
		public static void Reset()
		{
			DestroyAll(false);
			Resources.Clear();
			Input.Clear();
			pendingLevel = null;
			loading = false;
			now = 0;
			frame = 0;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Camera.current = null;
			ErrorCount = 0;
			Application.LastOpenedURL = null;
			Screen.width = 960;
			Screen.height = 640;
		}

		static void DestroyAll(bool messages)
		{
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.transform.parentTf == null) DestroyNow(go, messages);
			objects.Clear();
			scripts.Clear();
			colliders.Clear();
			renderers.Clear();
			cameras.Clear();
			coroutines.Clear();
			invokes.Clear();
			doomed.Clear();
			Physics.Clear();
		}

		internal static void LoadLevel(string name) { pendingLevel = name; }

		// ---- the frame ----

		/// <summary>One frame of FrameStep seconds scaled by Time.timeScale.</summary>
		public static void Frame()
		{
			frame++;
			Time.deltaTime = FrameStep * Time.timeScale;
			now += Time.deltaTime;

			RunStarts();
			RunScripts(m => m.Update);
			RunCoroutines();
			RunInvokes();
			RunScripts(m => m.LateUpdate);
			// Trigger events come here, after LateUpdate; in Unity they come with the physics
			// step, before Update.
			Physics.Step();
			Camera.RenderAll();
			RunDestroys();
			Input.Clear();
			if (dirty) Compact();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				DestroyAll(true);
				if (LevelLoader != null) LevelLoader(level);
				else Application.loadedLevelName = level;
			}
		}

		/// <summary>The Start phase of a frame: Start for every running script not started yet. Input (the host's
		/// button press) is handled after it, as NGUI handles a press in Update.</summary>
		public static void RunStarts()
		{
			for (int i = 0; i < scripts.Count; i++)
			{
				MonoBehaviour s = scripts[i];
				if (s.started || !s.running || s.destroyed) continue;
				s.started = true;
				if (s.msgs.Start == null) continue;
				IEnumerator routine = Call(s, s.msgs.Start) as IEnumerator;
				if (routine != null) StartCoroutine(s, routine);
			}
		}

		static void RunScripts(Func<Messages, MethodInfo> pick)
		{
			int n = scripts.Count;
			for (int i = 0; i < n; i++)
			{
				MonoBehaviour s = scripts[i];
				if (!s.started || !s.running || s.destroyed) continue;
				MethodInfo m = pick(s.msgs);
				if (m != null) Call(s, m);
			}
		}

		static void Compact()
		{
			dirty = false;
			objects.RemoveAll(o => o.destroyed);
			scripts.RemoveAll(c => c.destroyed);
			colliders.RemoveAll(c => c.destroyed);
			renderers.RemoveAll(c => c.destroyed);
			cameras.RemoveAll(c => c.destroyed);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour mb, string name, float time)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0, null);
			if (m == null)
			{
				Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
				return;
			}
			invokes.Add(new InvokeItem { mb = mb, method = m, due = now + time, seq = invokeSeq++ });
		}

		internal static void CancelInvoke(MonoBehaviour mb, string name)
		{
			foreach (InvokeItem it in invokes)
				if (it.mb == (object)mb && (name == null || it.method.Name == name)) it.gone = true;
			invokes.RemoveAll(it => it.gone);
		}

		static void RunInvokes()
		{
			List<InvokeItem> due = invokes.Where(it => !it.gone && now >= it.due - Eps).OrderBy(it => it.due).ThenBy(it => it.seq).ToList();
			foreach (InvokeItem it in due)
			{
				if (it.gone) continue;
				it.gone = true;
				invokes.Remove(it);
				if (!it.mb.destroyed) Call(it.mb, it.method);
			}
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine)
		{
			if (!mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { owner = mb, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour mb)
		{
			foreach (Coroutine co in coroutines) if (co.owner == (object)mb) co.done = true;
		}

		static void Step(Coroutine co)
		{
			bool more;
			try
			{
				more = co.routine.MoveNext();
			}
			catch (Exception e)
			{
				ErrorCount++;
				Console.Error.WriteLine(e.GetType().Name + " in coroutine of " + co.owner.GetType().Name + ": " + e.Message);
				Console.Error.WriteLine(e.StackTrace);
				more = false;
			}
			if (!more) { co.done = true; return; }
			object y = co.routine.Current;
			co.waitFrame = frame + 1;
			co.waitUntil = 0;
			co.waitFor = null;
			if (y is WaitForSeconds) co.waitUntil = now + ((WaitForSeconds)y).seconds;
			else if (y is Coroutine) co.waitFor = (Coroutine)y;
			else if (y is IEnumerator) co.waitFor = StartCoroutine(co.owner, (IEnumerator)y);
		}

		static void RunCoroutines()
		{
			int n = coroutines.Count;
			for (int i = 0; i < n; i++)
			{
				Coroutine co = coroutines[i];
				if (co.done) continue;
				if (co.owner.destroyed) { co.done = true; continue; }
				if (frame < co.waitFrame || now < co.waitUntil - Eps || (co.waitFor != null && !co.waitFor.done)) continue;
				Step(co);
			}
			coroutines.RemoveAll(co => co.done);
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float t)
		{
			if (obj == null) return;
			if (obj is Transform)
			{
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
				return;
			}
			double due = now + t;
			for (int i = 0; i < doomed.Count; i++)
			{
				if (!ReferenceEquals(doomed[i].Key, obj)) continue;
				if (due < doomed[i].Value) doomed[i] = new KeyValuePair<Object, double>(obj, due);
				return;
			}
			doomed.Add(new KeyValuePair<Object, double>(obj, due));
		}

		static void RunDestroys()
		{
			for (int round = 0; round < 100; round++)
			{
				List<Object> due = doomed.Where(d => now >= d.Value - Eps).Select(d => d.Key).ToList();
				if (due.Count == 0) return;
				doomed.RemoveAll(d => now >= d.Value - Eps);
				foreach (Object o in due) DestroyNow(o, true);
			}
		}

		/// <summary>Destroys at once: OnDisable and OnDestroy (when messages), children with their parent.</summary>
		internal static void DestroyNow(Object obj, bool messages)
		{
			if (obj == null) return;
			dirty = true;
			GameObject go = obj as GameObject;
			Component comp = obj as Component;
			if (go != null)
			{
				List<GameObject> tree = new List<GameObject>();
				Collect(go, tree);
				if (messages)
				{
					foreach (GameObject g in tree) foreach (Component c in g.components.ToArray()) Disable(c);
					foreach (GameObject g in tree) foreach (Component c in g.components.ToArray()) Gone(c);
				}
				foreach (GameObject g in tree)
				{
					foreach (Component c in g.components) { c.destroyed = true; if (c is MonoBehaviour) Forget((MonoBehaviour)c); }
					g.destroyed = true;
				}
				Transform p = go.transform.parentTf;
				if (p != null) p.children.RemoveAll(t => ReferenceEquals(t, go.transform));
			}
			else if (comp != null)
			{
				if (comp is Transform) return;
				if (messages) { Disable(comp); Gone(comp); }
				comp.destroyed = true;
				comp.go.components.RemoveAll(x => ReferenceEquals(x, comp));
				if (comp is MonoBehaviour) Forget((MonoBehaviour)comp);
			}
			else obj.destroyed = true;
		}

		static void Collect(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform t in go.transform.children) Collect(t.go, tree);
		}

		static void Disable(Component c)
		{
			if (!c.running || c.destroyed) return;
			c.running = false;
			if (c.msgs != null && c.msgs.OnDisable != null) Call(c, c.msgs.OnDisable);
		}

		static void Gone(Component c)
		{
			if (c.awoken && !c.destroyed && c.msgs != null && c.msgs.OnDestroy != null) Call(c, c.msgs.OnDestroy);
		}

		static void Forget(MonoBehaviour mb)
		{
			StopCoroutines(mb);
			foreach (InvokeItem it in invokes) if (it.mb == (object)mb) it.gone = true;
			invokes.RemoveAll(it => it.gone);
		}

		// ---- Instantiate ----

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (original is Material) return new Material((Material)original) { name = original.name + "(Clone)" };
			GameObject srcRoot = original as GameObject ?? ((Component)original).go;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject root = CopyTree(srcRoot, map, pairs);
			root.name = srcRoot.name + "(Clone)";
			// A clone taken from a prefab is always made active here, even when the prefab's root
			// was saved inactive; in Unity, instantiating an inactive prefab gives an inactive
			// clone.
			if (InPrefab(srcRoot)) root.SetActiveQuiet(true);
			Transform rt = root.transform, st = srcRoot.transform;
			rt.localPos = position ?? st.position;
			rt.localRot = rotation ?? st.rotation;
			rt.localScl = st.localScale;
			foreach (Component src in pairs) CopyFields(src, (Component)map[src], map);
			Refresh(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<Component> pairs)
		{
			GameObject dst = new GameObject(src.name);
			dst.tag = src.tag;
			dst.layer = src.layer;
			dst.SetActiveQuiet(src.activeSelf);
			map[src] = dst;
			Transform st = src.transform, dt = dst.transform;
			map[st] = dt;
			dt.localPos = st.localPos;
			dt.localRot = st.localRot;
			dt.localScl = st.localScl;
			foreach (Component c in src.components)
			{
				if (c is Transform) continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.go = dst;
				dst.components.Add(copy);
				Added(copy, false);
				map[c] = copy;
				pairs.Add(c);
			}
			foreach (Transform child in st.children)
			{
				GameObject cc = CopyTree(child.go, map, pairs);
				cc.transform.parentTf = dt;
				dt.children.Add(cc.transform);
			}
			return dst;
		}

		static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
		{
			FieldInfo[] fields;
			Type type = src.GetType();
			if (!fieldCache.TryGetValue(type, out fields))
			{
				List<FieldInfo> list = new List<FieldInfo>();
				for (Type t = type; t != typeof(Component); t = t.BaseType) list.AddRange(t.GetFields(All));
				fields = list.ToArray();
				fieldCache[type] = fields;
			}
			// Every instance field is copied here, private and non-serialized ones included;
			// Unity's Instantiate copies only serialized fields, so in Unity such a field starts
			// at its default in the clone, not at the source's value.
			foreach (FieldInfo f in fields) f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		/// <summary>References into the copied tree go to the copies; arrays and lists are copied.</summary>
		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (map.TryGetValue(v, out m)) return m;
			Array a = v as Array;
			if (a != null)
			{
				Array copy = (Array)a.Clone();
				if (a.Rank == 1 && !a.GetType().GetElementType().IsValueType)
					for (int i = 0; i < copy.Length; i++)
					{
						object e = copy.GetValue(i);
						if (e != null && map.TryGetValue(e, out m)) copy.SetValue(m, i);
					}
				return copy;
			}
			Type vt = v.GetType();
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(vt);
				foreach (object e in (IList)v) list.Add(e != null && map.TryGetValue(e, out m) ? m : e);
				return list;
			}
			return v;
		}
	}
}

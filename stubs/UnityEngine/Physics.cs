// Stand-in for Unity's physics as the scripts use it: Collider (own enabled flag), BoxCollider
// (center, size) and SphereCollider (center, radius) placed in world space through their Transform
// (a box becomes the axis-aligned box around it; a sphere's radius takes the largest scale), Rigidbody as a
// marker, trigger events, Physics.Raycast, RaycastHit and LayerMask with a fixed layer table.
// Triggers: each frame after LateUpdate, every two enabled colliders on active objects that overlap now and
// did not last frame (a collider switched on or created while overlapping counts as beginning) send
// OnTriggerEnter(other) to the scripts (enabled or not, as Unity) of each collider's own GameObject and, if
// different, of its nearest ancestor-or-self holding a Rigidbody. Two colliders on the same GameObject or
// under the same Rigidbody never meet.
// No forces, gravity, collisions, OnTriggerStay/Exit or contact points.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
	}

	public class Collider : Component
	{
		bool on = true;

		public bool enabled { get { return on; } set { on = value; } }
		internal override bool IsOn { get { return on; } }

		/// <summary>The Rigidbody on this object or its nearest ancestor that has one.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parentTf)
				{
					Rigidbody rb = t.go.GetComponent<Rigidbody>();
					if (rb != null) return rb;
				}
				return null;
			}
		}

		// World shape: a box (center, half extents) or, when radius >= 0, a sphere.
		internal Vector3 wc, wh;
		internal float wr = -1f;
		internal virtual void Place() { wc = transform.position; wh = Vector3.zero; wr = -1f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override void Place()
		{
			Transform t = transform;
			Vector3 h = Vector3.Scale(size, t.lossyScale) * 0.5f;
			Quaternion q = t.rotation;
			Vector3 ex = q * new Vector3(h.x, 0f, 0f), ey = q * new Vector3(0f, h.y, 0f), ez = q * new Vector3(0f, 0f, h.z);
			wc = t.TransformPoint(center);
			wh = new Vector3(Math.Abs(ex.x) + Math.Abs(ey.x) + Math.Abs(ez.x),
				Math.Abs(ex.y) + Math.Abs(ey.y) + Math.Abs(ez.y),
				Math.Abs(ex.z) + Math.Abs(ey.z) + Math.Abs(ez.z));
			wr = -1f;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;

		internal override void Place()
		{
			Vector3 s = transform.lossyScale;
			wc = transform.TransformPoint(center);
			wr = Math.Abs(radius) * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			wh = Vector3.zero;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		static HashSet<long> touching = new HashSet<long>();

		internal static void Clear() { touching.Clear(); }

		static List<Collider> Live(int mask)
		{
			List<Collider> live = new List<Collider>();
			foreach (Collider c in Engine.colliders)
			{
				if (c.destroyed || !c.enabled || (mask & (1 << c.go.layer)) == 0 || !c.go.activeInHierarchy) continue;
				c.Place();
				live.Add(c);
			}
			return live;
		}

		static bool Overlap(Collider a, Collider b)
		{
			if (a.wr >= 0f && b.wr >= 0f)
				return (a.wc - b.wc).sqrMagnitude < (a.wr + b.wr) * (a.wr + b.wr);
			if (a.wr < 0f && b.wr < 0f)
				return Math.Abs(a.wc.x - b.wc.x) < a.wh.x + b.wh.x && Math.Abs(a.wc.y - b.wc.y) < a.wh.y + b.wh.y
					&& Math.Abs(a.wc.z - b.wc.z) < a.wh.z + b.wh.z;
			Collider box = a.wr < 0f ? a : b, ball = a.wr < 0f ? b : a;
			Vector3 lo = box.wc - box.wh, hi = box.wc + box.wh, p = ball.wc;
			Vector3 near = new Vector3(Mathf.Clamp(p.x, lo.x, hi.x), Mathf.Clamp(p.y, lo.y, hi.y), Mathf.Clamp(p.z, lo.z, hi.z));
			return (near - p).sqrMagnitude < ball.wr * ball.wr;
		}

		/// <summary>The trigger pass of a frame (called by the Engine after LateUpdate). Sweep along x over the
		/// colliders' bounds, then the exact test; events go out in creation order of the pairs.</summary>
		internal static void Step()
		{
			List<Collider> live = Live(-1);
			int n = live.Count;
			GameObject[] body = new GameObject[n];
			float[] minX = new float[n];
			int[] order = new int[n];
			for (int i = 0; i < n; i++)
			{
				Collider c = live[i];
				Rigidbody rb = c.attachedRigidbody;
				body[i] = rb != null ? rb.go : null;
				minX[i] = c.wr >= 0f ? c.wc.x - c.wr : c.wc.x - c.wh.x;
				order[i] = i;
			}
			Array.Sort(order, (x, y) => minX[x] != minX[y] ? minX[x].CompareTo(minX[y]) : x.CompareTo(y));
			HashSet<long> next = new HashSet<long>();
			List<KeyValuePair<int, int>> began = new List<KeyValuePair<int, int>>();
			for (int oi = 0; oi < n; oi++)
			{
				int i = order[oi];
				Collider a = live[i];
				float maxX = a.wr >= 0f ? a.wc.x + a.wr : a.wc.x + a.wh.x;
				for (int oj = oi + 1; oj < n && minX[order[oj]] < maxX; oj++)
				{
					int j = order[oj];
					Collider b = live[j];
					if (ReferenceEquals(a.go, b.go) || (!ReferenceEquals(body[i], null) && ReferenceEquals(body[i], body[j])) || !Overlap(a, b)) continue;
					long key = a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;
					next.Add(key);
					if (!touching.Contains(key)) began.Add(i < j ? new KeyValuePair<int, int>(i, j) : new KeyValuePair<int, int>(j, i));
				}
			}
			touching = next;
			began.Sort((x, y) => x.Key != y.Key ? x.Key.CompareTo(y.Key) : x.Value.CompareTo(y.Value));
			foreach (KeyValuePair<int, int> p in began)
			{
				Enter(live[p.Key], body[p.Key], live[p.Value]);
				Enter(live[p.Value], body[p.Value], live[p.Key]);
			}
		}

		static void Enter(Collider self, GameObject body, Collider other)
		{
			if (self.destroyed || other.destroyed) return;
			Send(self.go, other);
			if (body != null && body != (object)self.go) Send(body, other);
		}

		static void Send(GameObject go, Collider other)
		{
			foreach (Component c in go.components.ToArray())
				if (!c.destroyed && c.msgs != null && c.msgs.OnTriggerEnter != null) Engine.Call(c, c.msgs.OnTriggerEnter, new object[] { other });
		}

		/// <summary>The nearest enabled collider on the mask's layers the ray enters within maxDistance
		/// (a ray starting inside a collider does not hit it, as Unity).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool hit = false;
			foreach (Collider c in Live(layerMask))
			{
				float t = c.wr >= 0f ? HitSphere(ray, c.wc, c.wr) : HitBox(ray, c.wc - c.wh, c.wc + c.wh);
				if (t < 0f || t > best) continue;
				best = t;
				hit = true;
				hitInfo = new RaycastHit { point = ray.GetPoint(t), distance = t, collider = c };
			}
			return hit;
		}

		static float HitBox(Ray r, Vector3 lo, Vector3 hi)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			for (int k = 0; k < 3; k++)
			{
				float o = r.origin[k], d = r.direction[k];
				if (Math.Abs(d) < 1e-9f)
				{
					if (o < lo[k] || o > hi[k]) return -1f;
					continue;
				}
				float t1 = (lo[k] - o) / d, t2 = (hi[k] - o) / d;
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			return tmin >= 0f && tmax >= tmin ? tmin : -1f;
		}

		static float HitSphere(Ray r, Vector3 c, float radius)
		{
			Vector3 oc = r.origin - c;
			float b = Vector3.Dot(oc, r.direction), cc = oc.sqrMagnitude - radius * radius;
			float disc = b * b - cc;
			if (cc < 0f || disc < 0f) return -1f;
			float t = -b - (float)Math.Sqrt(disc);
			return t >= 0f ? t : -1f;
		}
	}

	/// <summary>Layer table: Unity's built-in layers, then the project's (8 Player, 9 Enemy, 10 Grand, 11 NGUI, 12 2DUI).</summary>
	public struct LayerMask
	{
		static readonly string[] names =
		{
			"Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
			"Player", "Enemy", "Grand", "NGUI", "2DUI", "", "", "",
			"", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
		};

		int mask;

		public static implicit operator int(LayerMask m) { return m.mask; }
		public static implicit operator LayerMask(int v) { return new LayerMask { mask = v }; }

		/// <summary>The layer's number, or -1 for a name not in the table.</summary>
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			return Array.IndexOf(names, layerName);
		}

		public static string LayerToName(int layer) { return layer >= 0 && layer < 32 ? names[layer] : ""; }
	}
}

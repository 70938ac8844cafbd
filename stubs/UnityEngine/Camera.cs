// Stand-in for UnityEngine.Camera and Screen. Nothing is drawn; a camera only projects points and, each frame,
// tells scripts that it would render their object (OnWillRenderObject).
//
// Projection (camera-local axes: x right, y up, +z forward, from the camera Transform's position and rotation):
//   aspect   = (rect.width * Screen.width) / (rect.height * Screen.height)
//   ortho    : viewport = (0.5 + x / (2 * orthographicSize * aspect), 0.5 + y / (2 * orthographicSize))
//   perspect.: viewport = (0.5 + x / (2 * z * tan(fov/2) * aspect), 0.5 + y / (2 * z * tan(fov/2))), fov vertical degrees
//   pixels   = ((rect.x + viewport.x * rect.width) * Screen.width, (rect.y + viewport.y * rect.height) * Screen.height)
//   WorldToScreenPoint returns (pixel x, pixel y, z); ScreenPointToRay starts on the near plane (nearClipPlane)
//   and points through the pixel (along forward for an orthographic camera).
// A camera sees an object whose position projects inside its viewport with z between near and far clip planes
// and whose layer is in cullingMask. Defaults: rect (0,0,1,1), orthographicSize 5, fieldOfView 60,
// cullingMask -1 (all), depth 0, near 0.3, far 1000, perspective. Screen defaults to 960 x 640.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public bool orthographic;
		public float orthographicSize = 5f;
		public float fieldOfView = 60f;
		public int cullingMask = -1;
		public float depth;
		public float nearClipPlane = 0.3f;
		public float farClipPlane = 1000f;
		public Rect rect = new Rect(0f, 0f, 1f, 1f);

		/// <summary>The first enabled active camera tagged MainCamera, in creation order.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in Engine.cameras)
					if (!c.destroyed && c.enabled && c.go.tag == "MainCamera" && c.go.activeInHierarchy) return c;
				return null;
			}
		}

		/// <summary>The camera rendering now (set during the OnWillRenderObject pass, else null).</summary>
		public static Camera current { get; internal set; }

		/// <summary>Enabled cameras on active objects, in creation order.</summary>
		public static Camera[] allCameras
		{
			get { return Engine.cameras.Where(c => !c.destroyed && c.enabled && c.go.activeInHierarchy).ToArray(); }
		}

		public float aspect
		{
			get { return rect.height * Screen.height == 0f ? 1f : rect.width * Screen.width / (rect.height * Screen.height); }
		}

		float HalfHeightAt(float z)
		{
			return orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Transform t = transform;
			Vector3 l = Quaternion.Inverse(t.rotation) * (p - t.position);
			float hh = HalfHeightAt(l.z);
			if (hh == 0f) return new Vector3(0.5f, 0.5f, l.z);
			return new Vector3(0.5f + l.x / (2f * hh * aspect), 0.5f + l.y / (2f * hh), l.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			float hh = HalfHeightAt(v.z);
			Vector3 l = new Vector3((v.x - 0.5f) * 2f * hh * aspect, (v.y - 0.5f) * 2f * hh, v.z);
			return transform.position + transform.rotation * l;
		}

		public Vector3 ViewportToScreenPoint(Vector3 v)
		{
			return new Vector3((rect.x + v.x * rect.width) * Screen.width, (rect.y + v.y * rect.height) * Screen.height, v.z);
		}

		public Vector3 ScreenToViewportPoint(Vector3 s)
		{
			return new Vector3((s.x / Screen.width - rect.x) / rect.width, (s.y / Screen.height - rect.y) / rect.height, s.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) { return ViewportToScreenPoint(WorldToViewportPoint(p)); }

		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 v = ScreenToViewportPoint(s);
			v.z = nearClipPlane;
			Vector3 origin = ViewportToWorldPoint(v);
			Vector3 dir = orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, dir);
		}

		bool Sees(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return v.z >= nearClipPlane && v.z <= farClipPlane && v.x >= 0f && v.x <= 1f && v.y >= 0f && v.y <= 1f;
		}

		/// <summary>The render pass of a frame: each enabled camera by depth sends OnWillRenderObject to the
		/// enabled scripts of every active object with an enabled Renderer it sees.</summary>
		internal static void RenderAll()
		{
			foreach (Camera cam in allCameras.OrderBy(c => c.depth))
			{
				current = cam;
				HashSet<GameObject> done = new HashSet<GameObject>();
				foreach (Renderer r in Engine.renderers.ToArray())
				{
					if (cam.destroyed || !cam.enabled) break;
					GameObject go = r.go;
					if (r.destroyed || !r.enabled || !go.activeInHierarchy || (cam.cullingMask & (1 << go.layer)) == 0) continue;
					if (done.Contains(go) || !cam.Sees(go.transform.position)) continue;
					done.Add(go);
					foreach (Component c in go.components.ToArray())
						if (!c.destroyed && c.running && c.msgs != null && c.msgs.OnWillRenderObject != null)
							Engine.Call(c, c.msgs.OnWillRenderObject);
				}
			}
			current = null;
		}
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 640;
	}
}

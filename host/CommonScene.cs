// What both scenes hold: cameras, UI root, clouds, the sound object and the effect placeholders.
using UnityEngine;

namespace Host
{
	public static class CommonScene
	{
		/// <summary>The NGUI root the builders put their UI under (layer UI, its camera "UI Camera" below it).</summary>
		public static Transform UIRoot;
		/// <summary>The 3D camera tagged MainCamera, layer Default, looking at the field around (0, 0, 4).</summary>
		public static Camera MainCamera;

		public static void Build()
		{
			int ui = LayerMask.NameToLayer("UI");

			GameObject main = Kit.Obj("Main Camera", null, new Vector3(0f, 6f, -12f));
			main.tag = "MainCamera";
			main.transform.eulerAngles = new Vector3(20f, 0f, 0f);
			MainCamera = main.AddComponent<Camera>();
			MainCamera.orthographic = false;
			MainCamera.fieldOfView = 60f;
			MainCamera.cullingMask = ~(1 << ui);
			MainCamera.depth = -1;
			main.AddComponent<ScreenShot>();

			// NGUI root: pixel units (2 / screen height) seen by an orthographic camera of size 1.
			GameObject root = Kit.Obj("UI Root");
			root.layer = ui;
			root.transform.localScale = Vector3.one * (2f / Screen.height);
			UIRoot = root.transform;
			Camera uiCam = Kit.Obj("UI Camera", UIRoot).AddComponent<Camera>();
			uiCam.orthographic = true;
			uiCam.orthographicSize = 1f;
			uiCam.cullingMask = 1 << ui;
			uiCam.depth = 1;
			uiCam.gameObject.AddComponent<UICamera>();

			// A camera drawn into the part of the screen between two corner widgets of the UI (NGUI's viewport camera).
			GameObject vp = Kit.Obj("Viewport Camera", null, new Vector3(0f, 1f, -20f));
			Camera vpCam = vp.AddComponent<Camera>();
			vpCam.orthographic = true;
			vpCam.cullingMask = 1 << LayerMask.NameToLayer("Player");
			vpCam.depth = 2;
			UIViewport viewport = vp.AddComponent<UIViewport>();
			viewport.sourceCamera = uiCam;
			viewport.topLeft = Kit.Obj("Viewport TopLeft", UIRoot, new Vector3(-200f, 150f, 0f)).transform;
			viewport.bottomRight = Kit.Obj("Viewport BottomRight", UIRoot, new Vector3(200f, -150f, 0f)).transform;

			Cloud("Cloud 1", 6f, 9f, 20f, 0.02f);
			Cloud("Cloud 2", 7f, 10f, 25f, 0.035f);

			GameObject se = Kit.Obj("SE Object", main.transform, new Vector3(0f, 0f, 5f));
			se.AddComponent<AudioSource>();
			se.AddComponent<MeshRenderer>();
			se.AddComponent<SEControoler>();

			// Effect placeholders.
			GameObject loop = Effect("Effect Loop", new Vector3(-4f, 1f, 4f));
			loop.AddComponent<CFX_AutoStopLoopedEffect>().effectDuration = 2.5f;
			CFX_Demo_Translate fly = loop.AddComponent<CFX_Demo_Translate>();
			fly.speed = 3f;
			fly.rotation = Vector3.up;
			fly.axis = Vector3.forward;
			Effect("Effect Rotate", new Vector3(4f, 1f, 4f)).AddComponent<CFX2_AutoRotate>().speed = new Vector3(0f, 40f, 0f);
			Effect("Effect RandomDir", new Vector3(0f, 1f, 8f)).AddComponent<CFX_Demo_RandomDir>();

			GameObject center = Kit.Obj("Effect Center", null, new Vector3(0f, 0f, 4f));
			GameObject orbit = Kit.Obj("Effect Camera", null, new Vector3(0f, 3f, -4f));
			orbit.AddComponent<Camera>().cullingMask = 0;
			CFX_Demo_RotateCamera rotate = orbit.AddComponent<CFX_Demo_RotateCamera>();
			rotate.rotationCenter = center.transform;
			rotate.speed = 30f;
		}

		// Drifts right by speed a frame; starts anywhere in x -20..20, y lowY..highY; wraps at x 20 to x -20..-22.5.
		static void Cloud(string name, float lowY, float highY, float z, float speed)
		{
			CloudMove cloud = Kit.Obj(name, null, new Vector3(0f, lowY, z)).AddComponent<CloudMove>();
			cloud.StartPosX = 20f;
			cloud.endPosX = -20f;
			cloud.StartPosY = lowY;
			cloud.endPosY = highY;
			cloud.speed = new Vector3(speed, 0f, 0f);
		}

		static GameObject Effect(string name, Vector3 pos)
		{
			GameObject go = Kit.Obj(name, null, pos);
			go.AddComponent<ParticleSystem>();
			return go;
		}
	}
}

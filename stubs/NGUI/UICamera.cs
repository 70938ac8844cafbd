// Small working replacement for NGUI's UICamera, written from its one caller (AddUnitHUD): it marks a
// Camera as a UI camera. It handles no input; the host sends button messages itself.
using UnityEngine;

public class UICamera : MonoBehaviour
{
	// The UICamera (enabled or not, on an active object) whose Camera's cullingMask holds the layer;
	// null when there is none.
	public static UICamera FindCameraForLayer(int layer)
	{
		foreach (GameObject go in Engine.Objects)
		{
			if (!go.activeInHierarchy) continue;
			UICamera ui = go.GetComponent<UICamera>();
			Camera cam = go.GetComponent<Camera>();
			if (ui != null && cam != null && (cam.cullingMask & (1 << layer)) != 0) return ui;
		}
		return null;
	}
}

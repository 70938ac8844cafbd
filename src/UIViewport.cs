/*
 * Every frame, the two corner widgets are projected through the source camera, and this camera's
 * viewport rectangle and orthographic size are set to fill the area between them. When the
 * top-left widget is inactive, the camera is switched off instead.
 */
using UnityEngine;

/// <summary>
/// This script resizes the camera's viewport every update, making it "fit" within
/// the two corner widgets.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;

	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		// With no camera assigned, the scene's main camera is used for the projection.
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			if(topLeft.gameObject.activeInHierarchy)
			{
    			Vector3 tl = sourceCamera.WorldToScreenPoint (topLeft.position);
    			Vector3 br = sourceCamera.WorldToScreenPoint (bottomRight.position);

    			// For a 1000x800 screen with tl at (100,700) and br at (500,300), rect is (0.1,
    			// 0.375, 0.4, 0.5). With fullSize 1, the size is then 0.5.
    			Rect rect = new Rect(tl.x/ Screen.width, br.y/Screen.height, (br.x-tl.x)/Screen.width, (tl.y - br.y)/Screen.height);
    			float size = fullSize * rect.height;

    			// Writes happen only when a value differs, which avoids touching the camera when
    			// nothing moved.
    			if (rect != mCam.rect) mCam.rect = rect;
    			if (mCam.orthographicSize != size) mCam.orthographicSize = size;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}

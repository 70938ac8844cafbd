using UnityEngine;

/// <summary>
/// Keeps a HUD object (HP bar, floating number or skill name) over the unit it belongs to. The HUD lives
/// under the UI camera: every frame after the units have moved (LateUpdate), the target's position plus an
/// upward offset is taken through the main camera's viewport onto the camera that draws the HUD's layer,
/// so a unit on screen has its HUD on screen over it. moveType adds a small motion to the offset that grows
/// with the time since the HUD appeared:
/// 0 none (HP bar), 1 damage rises, 2 critical or buff up rises faster, 3 miss, debuff or status sinks,
/// 6 gold or item rises slowly from higher up, 8 skill name drifts up from higher still.
/// </summary>
public class UnitHUD : MonoBehaviour {
	public Transform target;
	public int moveType;

	/// <summary>
	/// The HP bar's icons: 0 to 3 the stat up/down icons, the last one the status icon.
	/// </summary>
	public UISprite[] statsIcon;

	// Height above the unit's origin, and how long a moving text stays if nothing removes it sooner.
	private const float height = 2f;
	private const float textLife = 2f;

	private float age;
	private Vector3 lastPos;
	private bool placed;
	private Camera uiCamera;

	void LateUpdate () {
		// After the unit is destroyed the HUD stays where the unit last was (its text keeps moving);
		// CharacterControoler removes HP bars with their units and TextLavel times out its own labels.
		if (target != null) {
			lastPos = target.position;
			placed = true;
		}
		age += Time.deltaTime;
		float rise = 0f;
		switch (moveType) {
		case 1:
			rise = 1f * age;
			break;
		case 2:
			rise = 1.5f * age;
			break;
		case 3:
			rise = -0.5f * age;
			break;
		case 6:
			rise = 0.5f + 0.5f * age;
			break;
		case 8:
			rise = 1f + 0.25f * age;
			break;
		}
		if (placed) {
			if (uiCamera == null) {
				uiCamera = UICamera.FindCameraForLayer (gameObject.layer).GetComponent<Camera> ();
			}
			Vector3 pos = Camera.main.WorldToViewportPoint (lastPos + Vector3.up * (height + rise));
			pos.z = 0f;
			transform.position = uiCamera.ViewportToWorldPoint (pos);
		}
		// Floating texts whose callers set no removal of their own (buffs, debuffs, statuses) go after
		// textLife seconds, so they do not pile up over the unit.
		if (moveType != 0 && age >= textLife) {
			Destroy (gameObject);
		}
	}
}

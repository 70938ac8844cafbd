using UnityEngine;

/// <summary>
/// Sample script showing how you can instantiate the unit HUD prefab. This should be attached to a unit.
/// </summary>

[AddComponentMenu("NGUI/Examples/Add Unit HUD")]
public class AddUnitHUD : MonoBehaviour
{
	public GameObject prefab;

	/// <summary>
	/// Parents the HUD prefab under the UI camera for its layer, or under that camera's UIAnchor if
	/// one exists, and points it at this unit.
	/// </summary>
	void Start ()
	{
		if (prefab != null)
		{
			UICamera cachedCamera = UICamera.FindCameraForLayer(prefab.layer);

			if (cachedCamera != null)
			{
				GameObject hudRoot = cachedCamera.gameObject;
				UIAnchor anchor = hudRoot.GetComponent<UIAnchor>();
				if (anchor != null) hudRoot = anchor.gameObject;

				GameObject unitHUD = Instantiate(prefab);
				Transform t = unitHUD.transform;
				t.parent = hudRoot.transform;
				t.localPosition = Vector3.zero;
				t.localRotation = Quaternion.identity;
				t.localScale = Vector3.one;

				UnitHUD unit = unitHUD.GetComponent<UnitHUD>();
				if (unit != null) unit.target = transform;
			}
			else Debug.LogWarning("No camera found for layer " + LayerMask.LayerToName(prefab.layer), gameObject);
		}
		// Removes only this component, so setup runs once whether it succeeded or not.
		Destroy(this);
	}
}

using UnityEngine;

/// <summary>
/// Sets the draw depth of an HP bar's widgets from its unit's depth in the scene (the Home screen calls
/// DespChange with the unit's z in tenths). Each widget keeps its order within the bar: its depth is its
/// original depth minus the given value, so a unit further from the camera (larger z) draws under a
/// nearer one.
/// </summary>
public class DespChenger : MonoBehaviour {
	private UIWidget[] widgets;
	private int[] baseDepth;

	public void DespChange (int depth) {
		if (widgets == null) {
			widgets = GetComponentsInChildren<UIWidget> (true);
			baseDepth = new int[widgets.Length];
			for (int i = 0; i < widgets.Length; i++) {
				baseDepth[i] = widgets[i].depth;
			}
		}
		for (int i = 0; i < widgets.Length; i++) {
			if (widgets[i] != null) {
				widgets[i].depth = baseDepth[i] - depth;
			}
		}
	}
}

// Small working replacement for NGUI's UIGrid, written from the scripts that use it (ResultController,
// UnitWindowController set enabled = true after adding children): on Start, and on each frame it is
// enabled, it lays its active children out in one column, cellHeight apart in local space, in child
// order, then disables itself until enabled again.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellHeight = 200f;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		Reposition();
	}

	public void Reposition()
	{
		int row = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeSelf) continue;
			t.localPosition = new Vector3(0f, -cellHeight * row, t.localPosition.z);
			row++;
		}
		enabled = false;
	}
}

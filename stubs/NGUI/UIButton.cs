// Small working replacement for NGUI's UIButton, written from the scripts that use it:
// defaultColor is the button's idle colour; setting it tints the widget on the same object at once,
// as an idle NGUI button does. Clicks come from the host as SendMessage calls.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	Color mDefaultColor = new Color(1f, 1f, 1f, 1f);

	public Color defaultColor
	{
		get { return mDefaultColor; }
		set
		{
			mDefaultColor = value;
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.color = value;
		}
	}
}

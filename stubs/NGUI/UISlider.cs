// Small working replacement for NGUI's UISlider, written from the scripts that use it:
// it keeps the bar's value, clamped to 0..1 as NGUI does. Nothing is drawn.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set { mValue = value < 0f ? 0f : (value > 1f ? 1f : value); }
	}
}

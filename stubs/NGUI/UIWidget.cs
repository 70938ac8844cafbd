// Small working replacement for NGUI's UIWidget, written from the scripts that use its members:
// the plain state every widget keeps (colour, alpha, draw depth). Nothing is drawn.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;

	// Alpha is the colour's alpha, as in NGUI; TweenAlpha changes it.
	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}
}

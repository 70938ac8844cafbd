// Small working replacement for NGUI's UIAnchor, written from its one caller (AddUnitHUD): only the type
// is needed, to mark the object HUDs are put under. It anchors nothing.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}

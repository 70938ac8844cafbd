// Small working replacement for NGUI's UIAtlas, written from its callers (a field type in GetItemPlate,
// UISprite.atlas): only the type is needed. It holds no sprites.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

// Small working replacement for NGUI's UIAtlas, written from its caller (a field type in
// GetItemPlate): only the type is needed. It holds no sprites.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}

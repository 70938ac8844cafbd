using UnityEngine;

/// <summary>
/// The Twitter bonus's share object. ArratWindow only holds it as a field; nothing calls it.
/// </summary>
public class SocialController : MonoBehaviour {
}

using UnityEngine;

/// <summary>
/// The party check window. UnitWindowController only holds it as a field; nothing calls it.
/// </summary>
public class MenberCheckWindowControoler : MonoBehaviour {
}

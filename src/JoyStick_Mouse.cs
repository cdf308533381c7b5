using UnityEngine;

/// <summary>
/// Switched on by Menu while the pause menu is open.
/// </summary>
public class JoyStick_Mouse : MonoBehaviour {
}

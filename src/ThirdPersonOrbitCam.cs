using UnityEngine;

public class ThirdPersonOrbitCam : MonoBehaviour {

	[Tooltip("Set from the options slider")]
	public float sens = 0.5f;
	public float speed = 10f;
	float angleH;
	float angleV;

	// Turns the camera with the mouse; Fire aims by this rotation.
	void Update () {
		angleH += Input.GetAxis ("Mouse X") * sens * speed;
		angleV -= Input.GetAxis ("Mouse Y") * sens * speed;
		transform.rotation = Quaternion.Euler (angleV, angleH, 0);
	}
}

using UnityEngine;

public class PlayerControl : Photon.MonoBehaviour {

	public bool fly;
	[Tooltip("Set by the fly speed perk")]
	public float flySpeed = 2f;

	// Only the owning client flies its body; other copies follow their owner's stream.
	void Update () {
		if(photonView.isMine){
			if (Input.GetKeyDown (KeyCode.Space)) {
				fly = !fly;
			}
			if (fly) {
				float x = Input.GetAxis ("Horizontal");
				float z = Input.GetAxis ("Vertical");
				transform.position += new Vector3 (x, 0, z) * flySpeed * Time.deltaTime;
			}
		}
	}
}

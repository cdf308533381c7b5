/*
 * Keeps a networked player's transform in step: the owner writes position and rotation into the
 * Photon stream, and remote copies overwrite theirs with what they read.
 */
using UnityEngine;

public class PUN_Player : Photon.MonoBehaviour {
	CharacterController controller;
	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		if(photonView.isMine){
			float x = Input.GetAxis ("Horizontal");
			float z = Input.GetAxis ("Vertical");

		}
	}

	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info){
		Vector3 pos = transform.position;
		Quaternion rot = transform.rotation;
		// Serialize writes or reads depending on direction, so the order must match on both sides.
		stream.Serialize(ref pos);
		stream.Serialize(ref rot);
		if(stream.isReading){
			transform.position = pos;
			transform.rotation = rot;
		}
	}
}

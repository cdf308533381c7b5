/*
 * Syncs the transform through Photon: the owner sends position and rotation, and receivers replace
 * their transform directly with the values, without smoothing.
 */
using UnityEngine;

public class PUN_PlayerControl : Photon.MonoBehaviour {
	CharacterController ctr;
	// Use this for initialization
	void Start () {
		ctr = GetComponent<CharacterController>();
	}

	// Update is called once per frame
	void Update () {
	}

	void OnPhotonSerializeView(PhotonStream stream, PhotonMessageInfo info){
		Vector3 pos = transform.position;
		Quaternion rot = transform.rotation;
		stream.Serialize(ref pos);
		stream.Serialize(ref rot);
		if(stream.isReading){
			transform.position = pos;
			transform.rotation = rot;
		}
	}
}

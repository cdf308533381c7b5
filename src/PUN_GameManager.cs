using UnityEngine;

public class PUN_GameManager : Photon.MonoBehaviour {
	
	public GameObject player;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnJoinedRoom(){
		// Instantiate loads by name, so the prefab must sit in a Resources folder.
		PhotonNetwork.Instantiate(player.name,Vector3.up*5,Quaternion.identity,0);
	}
}

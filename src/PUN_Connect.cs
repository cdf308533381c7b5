/*
 * Connects to Photon, auto-joins the lobby, then joins or creates a four-player room named by the
 * Steam persona name and spawns a networked Player five units up.
 */
using UnityEngine;

public class PUN_Connect : Photon.MonoBehaviour {
	
	public string room_name;
	public string version="0.1";


	// Use this for initialization
	void Start () {
		PhotonNetwork.autoJoinLobby = true;
		PhotonNetwork.ConnectUsingSettings(version);
		room_name = Steamworks.SteamFriends.GetPersonaName();
	}

	void OnJoinedLobby(){
		PhotonNetwork.JoinOrCreateRoom (room_name, new RoomOptions () { maxPlayers = 4 }, TypedLobby.Default);
	}

	void OnJoinedRoom(){
		PhotonNetwork.Instantiate("Player",Vector3.up*5,Quaternion.identity,0);
	}
}

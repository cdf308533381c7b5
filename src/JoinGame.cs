/*
 * Start makes sure the NetworkManager singleton has a match maker, destroys any old entries and
 * asks for a page of matches. OnMatchList turns the answer into one Text-and-Button object per
 * match and records each in roomList, so that ClearRoomList can destroy them later. A click goes
 * to JoinRoom, which empties the list while the join is pending, and OnMatchJoined passes a
 * success on to the NetworkManager.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Networking.Match;
using System.Collections.Generic;

/// <summary>
/// Lists the match maker's matches under roomListParent, one clickable entry a match; Options_Join wires
/// status and roomListParent before it calls Start.
/// </summary>
public class JoinGame : MonoBehaviour {

	public Text status;
	public Transform roomListParent;
	List<GameObject> roomList = new List<GameObject>();
	NetworkManager networkManager;

	public void Start () {
		networkManager = NetworkManager.singleton;
		if (networkManager.matchMaker == null) {
			networkManager.StartMatchMaker ();
		}
		ClearRoomList ();
		// Asks for page 0 with at most 20 matches and no name filter, leaving private matches out.
		networkManager.matchMaker.ListMatches (0, 20, "", true, 0, 0, OnMatchList);
		status.text = "Loading...";
	}

	public void OnMatchList(bool success, string extendedInfo, List<MatchInfoSnapshot> matchList){
		status.text = "";
		if (!success || matchList == null) {
			status.text = "Couldn't get room list.";
			return;
		}
		foreach (MatchInfoSnapshot match in matchList) {
			GameObject item = new GameObject (match.name);
			item.transform.parent = roomListParent;
			item.AddComponent<Text> ().text = match.name + " (" + match.currentSize + "/" + match.maxSize + ")";
			item.AddComponent<Button> ().onClick.AddListener (() => { JoinRoom (match); });
			roomList.Add (item);
		}
		if (roomList.Count == 0) {
			status.text = "No rooms at the moment.";
		}
	}

	void JoinRoom(MatchInfoSnapshot match){
		networkManager.matchMaker.JoinMatch (match.networkId, "", "", "", 0, 0, OnMatchJoined);
		ClearRoomList ();
		status.text = "Joining...";
	}

	// A refused join lists the rooms again, so another can be picked.
	public void OnMatchJoined(bool success, string extendedInfo, MatchInfo matchInfo){
		if (success) {
			networkManager.OnMatchJoined (success, extendedInfo, matchInfo);
			return;
		}
		networkManager.matchMaker.ListMatches (0, 20, "", true, 0, 0, (listed, info, matchList) => {
			OnMatchList (listed, info, matchList);
			// OnMatchList has just set status, so the prefix gives "Couldn't join room." when
			// rooms were listed, with TrimEnd removing the trailing blank. When no rooms came back
			// it gives "Couldn't join room. No rooms at the moment."
			status.text = ("Couldn't join room. " + status.text).TrimEnd ();
		});
	}

	void ClearRoomList(){
		foreach (GameObject item in roomList) {
			Destroy (item);
		}
		roomList.Clear ();
	}
}

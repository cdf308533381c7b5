/*
 * Creates a matchmaking room. Start makes sure the NetworkManager singleton has a match maker,
 * SetRoomName stores the name, and CreateRoom requests a public match for roomSize players under
 * that name.
 */
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;
using DarkTonic.MasterAudio;

public class HostGame : MonoBehaviour
{

    [SerializeField]
    private uint roomSize = 6;

    private string roomName;

    public bool no_steam;

    private NetworkManager networkManager;

    public void Start()
    {
        networkManager = NetworkManager.singleton;
        // A match maker is started only when none exists, so CreateRoom relies on Start having run
        // first.
        if (networkManager.matchMaker == null)
        {
            networkManager.StartMatchMaker();
        }
       
    }

    public void SetRoomName(string _name)
    {
        roomName = _name;
    }

    // The match maker's answer starts the host, which loads the online scene.
    public void CreateRoom()
    {
        networkManager.matchMaker.CreateMatch(roomName, roomSize, true, "", "", "", 0, 0, networkManager.OnMatchCreate);
    }

   
}

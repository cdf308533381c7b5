/*
 * Caches the NetworkManager singleton at start; txt is held but never written here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;

public class Game_Name : MonoBehaviour
{
    public Text txt;
    NetworkManager networkManager;

    // Use this for initialization
    void Start()
    {
        networkManager = NetworkManager.singleton;
    }

}

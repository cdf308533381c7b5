/*
 * At start, shows the local Steam persona name in txt, but only once Steam has initialised.
 */
using UnityEngine;
using UnityEngine.UI;
using Steamworks;

public class Steam_Name : MonoBehaviour
{
    public Text txt;

    // Use this for initialization
    void Start()
    {
        if (SteamManager.Initialized)
        {
            txt.text = "" + SteamFriends.GetPersonaName();
        }
    }

}

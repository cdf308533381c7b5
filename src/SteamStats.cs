using UnityEngine;
using Steamworks;

/// <summary>
/// The lifetime kill count, kept as the Steam stat "kills".
/// </summary>
public class SteamStats : MonoBehaviour {

	public int kills;

	void Start () {
		if (SteamManager.Initialized) {
			SteamUserStats.GetStat ("kills", out kills);
		}
	}

	public void Add_Kill(){
		kills++;
		if (SteamManager.Initialized) {
			SteamUserStats.SetStat ("kills", kills);
			SteamUserStats.StoreStats ();
		}
	}
}

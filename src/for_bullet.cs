using UnityEngine;

/// <summary>
/// Sits on child 0 of each projectile; Fire marks the local player's own projectiles and hands them its
/// coin manager.
/// </summary>
public class for_bullet : MonoBehaviour {

	public bool player;
	public Coins_Manager coins_mmanager;
	public int coins = 10;
	bool hit;

	// Pays once per projectile, and only for another player's body.
	void OnTriggerEnter(Collider other){
		if (player && !hit) {
			PlayerControl target = other.GetComponent<PlayerControl> ();
			if (target != null && !target.photonView.isMine) {
				hit = true;
				coins_mmanager.coins += coins;
				coins_mmanager.Save_Coins ();
				coins_mmanager.GetComponent<SteamStats> ().Add_Kill ();
				coins_mmanager.GetComponentInChildren<Menu> ().menu_score++;
			}
		}
	}
}

/*
 * Public fields hold the coins and the stock of bullets 2 to 4; Load_Coins reads all four from
 * PlayerPrefs and Save_Coins writes all four back.
 */
using UnityEngine;

/// <summary>
/// The player's coins and paid ammo, kept in PlayerPrefs.
/// </summary>
public class Coins_Manager : MonoBehaviour {

	public int coins;
	public int bullet2_quantity;
	public int bullet3_quantity;
	public int bullet4_quantity;

	public void Load_Coins(){
		// A key that was never saved reads as 0, so a first run starts with no coins and no paid
		// ammo.
		coins = PlayerPrefs.GetInt("Coins");
		bullet2_quantity = PlayerPrefs.GetInt("Bullet2_Quantity");
		bullet3_quantity = PlayerPrefs.GetInt("Bullet3_Quantity");
		bullet4_quantity = PlayerPrefs.GetInt("Bullet4_Quantity");
	}

	public void Save_Coins(){
		PlayerPrefs.SetInt("Coins", coins);
		PlayerPrefs.SetInt("Bullet2_Quantity", bullet2_quantity);
		PlayerPrefs.SetInt("Bullet3_Quantity", bullet3_quantity);
		PlayerPrefs.SetInt("Bullet4_Quantity", bullet4_quantity);
	}
}

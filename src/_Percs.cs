/*
 * Runs an upgrade shop for fire rate and fly speed, paid with coins from Coins_Manager on the same
 * object. Each stat is saved in PlayerPrefs both as its value and as its progress bar fill, and
 * the fill sets the next price. Start restores both and pushes the stats into Fire and
 * PlayerControl.
 */
using UnityEngine;
using UnityEngine.UI;

public class _Percs : MonoBehaviour {

	public int rate = 50;
	public _No_Money no_money;

	public float fire_rate=2;
	public Image fire_rate_image;
	public int fire_price =120;
	public Text fire_price_text;
	int last_fire_price;

	public float fly_speed=5;
	public Image fly_speed_image;
	public int fly_price =120;
	public Text fly_price_text;
	int last_fly_price;

	// Use this for initialization
	void Start () {
		fire_rate = PlayerPrefs.GetFloat("FireRate");
		// A missing key reads as 0, so the first run falls back to 2.
		if(fire_rate == 0)
			fire_rate = 2;
		GetComponent<Fire>().fireRate = fire_rate;
		fire_rate_image.fillAmount = PlayerPrefs.GetFloat("FireRateImage");

		fly_speed = PlayerPrefs.GetFloat("FlySpeed");
		// Falls back to 2, not the field's initial value.
		if(fly_speed == 0)
			fly_speed = 2;
		GetComponent<PlayerControl>().flySpeed = fly_speed;
		fly_speed_image.fillAmount = PlayerPrefs.GetFloat("FlySpeedImage");

		float fire = fire_rate_image.fillAmount*rate;
		// Price is base plus fill times rate, truncated: fill 0.3 with rate 50 gives 120+15=135.
		last_fire_price = fire_price+(int)fire;

		float fly = fly_speed_image.fillAmount*rate;
		last_fly_price = fly_price+(int)fly;
	}



	void Update(){
		fire_price_text.text=string.Empty+last_fire_price;
		fly_price_text.text=string.Empty+last_fly_price;
	}

	public void _Buy_Fire_Rate(){
		if(GetComponent<Coins_Manager>().coins<last_fire_price){
			no_money.No_Money();
		}
		// Each purchase lowers fire rate by 0.05 while it stays above 0.5, so from 2 about 30
		// purchases are allowed.
		if(GetComponent<Coins_Manager>().coins>=last_fire_price && fire_rate>0.5f){
			GetComponent<Coins_Manager>().coins-=last_fire_price;
			GetComponent<Coins_Manager>().Save_Coins();
			fire_rate_image.fillAmount+= 0.03f;
			float fire = fire_rate_image.fillAmount*rate;
			last_fire_price = fire_price+(int)fire;
			PlayerPrefs.SetFloat("FireRateImage",fire_rate_image.fillAmount);
			fire_rate-=0.05f;
			GetComponent<Fire>().fireRate = fire_rate;
			PlayerPrefs.SetFloat("FireRate",fire_rate);
		}
	}

	public void _Buy_Fly_Speed(){
		if(GetComponent<Coins_Manager>().coins<last_fly_price){
			no_money.No_Money();
		}
		// Fly speed rises 0.3 per purchase while below 10; from 2 that allows about 27 purchases.
		if(GetComponent<Coins_Manager>().coins>=last_fly_price && fly_speed < 10){
			GetComponent<Coins_Manager>().coins-=last_fly_price;
			GetComponent<Coins_Manager>().Save_Coins();
			fly_speed_image.fillAmount+= 0.038f;
			float fly = fly_speed_image.fillAmount*rate;
			last_fly_price = fly_price+(int)fly;
			PlayerPrefs.SetFloat("FlySpeedImage",fly_speed_image.fillAmount);
			fly_speed+=0.3f;
			GetComponent<PlayerControl>().flySpeed = fly_speed;
			PlayerPrefs.SetFloat("FlySpeed",fly_speed);
		}
	}

	

}

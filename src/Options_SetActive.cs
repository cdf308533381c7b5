/*
 * Switches between shop, options and leaderboard panels like tabs, showing one and hiding the
 * other two, and tints the shown panel's button with the highlighted color and the others with the
 * normal color.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options_SetActive : MonoBehaviour {

	public Color h_color;
	public Color normal_color;

	public GameObject shop;
	public GameObject shop_button;
	public GameObject options;
	public GameObject options_button;

	public GameObject leaderboard;
	public GameObject leaderboard_button;


	/// <summary>
	/// Both colors come from this object's Button color block; the shop button is tinted at start
	/// only if the shop panel is already active.
	/// </summary>
	void Start() {
		h_color = GetComponent<Button>().colors.highlightedColor;
		normal_color = GetComponent<Button>().colors.normalColor;
		if (shop.activeSelf == true) {
			shop_button.GetComponent<Image> ().color = h_color;
		}
	}

	public void On_Shop(){
		options.SetActive (false);
		leaderboard.SetActive (false);
		options_button.GetComponent<Image> ().color = normal_color;
		leaderboard_button.GetComponent<Image> ().color = normal_color;

		shop.SetActive (true);
		shop_button.GetComponent<Image> ().color = h_color;
	}
	public void On_Options(){
		shop.SetActive (false);
		leaderboard.SetActive (false);
		shop_button.GetComponent<Image> ().color = normal_color;
		leaderboard_button.GetComponent<Image> ().color = normal_color;

		options.SetActive (true);
		options_button.GetComponent<Image> ().color = h_color;
	}
	public void On_LeaderBoard(){
		shop.SetActive (false);
		options.SetActive (false);
		shop_button.GetComponent<Image> ().color = normal_color;
		options_button.GetComponent<Image> ().color = normal_color;

		leaderboard.SetActive (true);
		leaderboard_button.GetComponent<Image> ().color = h_color;
	}

	/// <summary>
	/// Does the same as On_LeaderBoard, showing the leaderboard panel and hiding shop and options.
	/// </summary>
	public void _On_Games(){
		shop.SetActive (false);
		options.SetActive (false);
		shop_button.GetComponent<Image> ().color = normal_color;
		options_button.GetComponent<Image> ().color = normal_color;

		leaderboard.SetActive (true);
		leaderboard_button.GetComponent<Image> ().color = h_color;
	}
}

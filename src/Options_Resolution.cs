/*
 * Restores the saved fullscreen flag and resolution at start, labels the dropdown with up to 30
 * supported resolutions and applies a chosen entry at once. One second later it has
 * Options_Quality on the same object reload the saved quality.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Options_Resolution : MonoBehaviour {

	public Dropdown dropdownMenu;
	public Resolution[] resolutions;

	bool full_bool;
	int full_screen;
	public Toggle togle;

	void Start ()
	{
		full_screen = PlayerPrefs.GetInt ("Screenmanager Is Fullscreen mode");

		// Only 0 and 1 are handled; any other stored value leaves the toggle untouched and
		// full_bool false.
		if (full_screen == 0) {
			togle.isOn = false;
			full_bool = false;
		}

		if (full_screen == 1) {
			togle.isOn = true;
			full_bool = true;
		}

		Screen.SetResolution (PlayerPrefs.GetInt ("Screenmanager Resolution Width"), PlayerPrefs.GetInt ("Screenmanager Resolution Height"), full_bool);

		resolutions = Screen.resolutions;

		for (int i = 0; i < resolutions.Length; i++)
		{
			// Entries past index 29 are skipped, and the dropdown must already hold an option for
			// each labelled index.
			if (i < 30) {
				dropdownMenu.options [i].text = "" + resolutions [i].width + "x" + resolutions [i].height + "";
				dropdownMenu.value = i;

				// When this entry matches the saved width and height, its index is stored as
				// Res_value so the selection can be restored below.
				if (resolutions[dropdownMenu.value].width == PlayerPrefs.GetInt ("Screenmanager Resolution Width") &&
					resolutions[dropdownMenu.value].height == PlayerPrefs.GetInt ("Screenmanager Resolution Height"))
				{
					PlayerPrefs.SetInt ("Res_value", dropdownMenu.value);
				}

				// The listener reads dropdownMenu.value when fired rather than i, so it applies
				// whichever entry is selected, with the current full_bool.
				dropdownMenu.onValueChanged.AddListener (delegate {
					Screen.SetResolution (resolutions[dropdownMenu.value].width, resolutions[dropdownMenu.value].height,  full_bool);
				});
			}



		}


		dropdownMenu.value = PlayerPrefs.GetInt ("Res_value");

		StartCoroutine (Restore_Quality ());
	}

	/// <summary>
	/// Reapplies the saved width and height with the toggle's fullscreen state.
	/// </summary>
	public void _Full_Screen(){
		if (togle.isOn == true) {
			full_bool = true;
			Screen.SetResolution (PlayerPrefs.GetInt ("Screenmanager Resolution Width"), PlayerPrefs.GetInt ("Screenmanager Resolution Height"), full_bool);

		}
		if (togle.isOn == false) {
			full_bool = false;
			Screen.SetResolution (PlayerPrefs.GetInt ("Screenmanager Resolution Width"), PlayerPrefs.GetInt ("Screenmanager Resolution Height"), full_bool);

		}

	}

	IEnumerator Restore_Quality()
	{
		yield return new WaitForSeconds (1);
		GetComponent<Options_Quality> ()._PostEffect();
	}

}

/*
 * Maps the language dropdown index to a LeanLocalization language and keeps the index in
 * PlayerPrefs under Loc_value. Start restores the saved index and runs _Change_Lang, which the
 * dropdown can also call.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean;

public class Options_Localization : MonoBehaviour {

	public Dropdown local_list;
	public GameObject localization;
	public GameObject localizationLoaders;

	void Start () {
		// A missing key reads as 0, the index with no language, which keeps both localization
		// objects inactive.
		local_list.value = PlayerPrefs.GetInt ("Loc_value");
		if (local_list.value == 0) {
			localization.SetActive (false);
			localizationLoaders.SetActive (false);
		}
		if (local_list.value != 0) {
			localization.SetActive (true);
			localizationLoaders.SetActive (true);
		}
		_Change_Lang ();
	}

	/// <summary>
	/// Indices 1 to 7 activate the localization objects and pick a language; index 0 matches no
	/// branch, so only the index is saved and the objects keep their current state.
	/// </summary>
	public void _Change_Lang(){
		if (local_list.value == 1) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("English");
		}

		if (local_list.value == 2) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("Russian");
		
		}

		if (local_list.value == 3) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("Spanish");
		
		}

		if (local_list.value == 4) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("German");
		
		}

		if (local_list.value == 5) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("French");
		
		}

		if (local_list.value == 6) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("Japanese");
		
		}

		if (local_list.value == 7) {
			On_Buttons ();
			localization.GetComponent<LeanLocalization>().SetLanguage("Chinese");
		
		}

		PlayerPrefs.SetInt ("Loc_value", local_list.value);



	}

	void On_Buttons(){
		localization.SetActive (true);
		localizationLoaders.SetActive (true);
	}

}

/*
 * Applies the quality dropdown as Unity quality level 0 or 1 and reloads the saved choice through
 * _PostEffect, which Options_Resolution calls after a delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.PostProcessing;
using UnityEngine.SceneManagement;

public class Options_Quality : MonoBehaviour {

	public Dropdown dropdownMenu;
	public PostProcessingBehaviour post;
	public GameObject cam;

	void Start()
	{
		if (SceneManager.GetActiveScene ().name == "Lobby") {
		}

		if (SceneManager.GetActiveScene ().name != "Lobby") {

		}

	}

	/// <summary>
	/// In either scene, index 0 or 1 sets that quality level with expensive changes applied; any
	/// other index leaves the level unchanged.
	/// </summary>
	public void _Change_Quality()
	{
		if (SceneManager.GetActiveScene ().name == "Lobby") {
			if (dropdownMenu.value == 0) {
				QualitySettings.SetQualityLevel (0, true);
			}

			if (dropdownMenu.value == 1) {
				QualitySettings.SetQualityLevel (1, true);
			}
		}

		if (SceneManager.GetActiveScene ().name != "Lobby") {
			if (dropdownMenu.value == 0) {
				QualitySettings.SetQualityLevel (0, true);
			}

			if (dropdownMenu.value == 1) {
				QualitySettings.SetQualityLevel (1, true);
			}


		}

	}

	public void _PostEffect(){
		if (SceneManager.GetActiveScene ().name == "Lobby") {
			if (QualitySettings.GetQualityLevel () == 0) {
			}

			if (QualitySettings.GetQualityLevel () == 1) {
			}
		}

		if (SceneManager.GetActiveScene ().name != "Lobby") {
			if (QualitySettings.GetQualityLevel () == 0) {
			}

			if (QualitySettings.GetQualityLevel () == 1) {
			}
		}
		// The saved index is 0 when UnityGraphicsQuality is missing; the explicit call applies it
		// even if the dropdown value did not change.
		dropdownMenu.value = PlayerPrefs.GetInt ("UnityGraphicsQuality");
		_Change_Quality();
	}


}

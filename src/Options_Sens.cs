/*
 * Feeds the slider's sensitivity to the camera each frame; a saved 0 or missing value becomes 0.5,
 * and Save stores it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Options_Sens : MonoBehaviour {

	public ThirdPersonOrbitCam camera;
	public Slider slider;

	void Start () {
		slider.value = PlayerPrefs.GetFloat ("Sens");
		if (slider.value == 0) {
			slider.value = 0.5f;
		}
	}
	void Update(){
		camera.sens = slider.value;
	}
	public void Save(){
		PlayerPrefs.SetFloat ("Sens", slider.value);
	}
}

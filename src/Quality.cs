/*
 * Shows the quality level index active at start as this object's text; it is not updated
 * afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

public class Quality : MonoBehaviour {

	public int qualityLevel;
	// Use this for initialization
	void Start () {
		qualityLevel = QualitySettings.GetQualityLevel ();
		GetComponent<Text> ().text = "" + qualityLevel;
	}

	void Update(){
	
	}
}

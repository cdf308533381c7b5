/*
 * Shows a random sprite from spites on this object's Image.
 */
using UnityEngine;
using UnityEngine.UI;

public class death_image : MonoBehaviour {

	public Sprite[] spites;
	public void Death_Image(){
		GetComponent<Image>().sprite=spites[Random.Range(0,spites.Length)];
	}

}

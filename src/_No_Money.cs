/*
 * Flashes a no-money notice: shown on request, hidden by a coroutine half a second later; each
 * call starts its own hide.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class _No_Money : MonoBehaviour {


	public GameObject no_money;
	public void Start(){
		no_money.SetActive(false);
	}
	public void No_Money(){
		no_money.SetActive(true);
		StartCoroutine (Hide_No_Money ());
	}
	IEnumerator Hide_No_Money(){
		yield return new WaitForSeconds (0.5f);
		no_money.SetActive(false);
	}
}

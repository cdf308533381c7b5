/*
 * After one second, finds the object tagged _NetworkManager and makes this button's click call
 * CreateRoom on its HostGame component.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;

public class Options_Find_Network : MonoBehaviour
{
	GameObject network;

	void Start ()
	{
		StartCoroutine (Add_Create_Room ());

	}

	IEnumerator Add_Create_Room()
	{
		yield return new WaitForSeconds (1);
		network = GameObject.FindGameObjectWithTag ("_NetworkManager");
		GetComponent<Button>().onClick.AddListener(() => { network.GetComponent<HostGame> ().CreateRoom (); });
	}


}

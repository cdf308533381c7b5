/*
 * Waits one second, then gives jg the scene's Status text and the START object's transform as room
 * list parent before calling JoinGame.Start on this object.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Options_Join : MonoBehaviour {
	public JoinGame jg;
	public Text stats;
	public GameObject list;
	void Start () {
		StartCoroutine (Start_Join_Game ());
	}

	IEnumerator Start_Join_Game()
	{
		yield return new WaitForSeconds (1);
		stats = GameObject.Find ("Status").GetComponent<Text>();
		jg.status = stats;

		list = GameObject.Find ("START");
		jg.roomListParent = list.transform;
		GetComponent<JoinGame> ().Start ();
	}
}

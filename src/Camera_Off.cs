using UnityEngine;

public class Camera_Off : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
    {
        // Start runs only once, so re-enabling this object later leaves it active.
        gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}

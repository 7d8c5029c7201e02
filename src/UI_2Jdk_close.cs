/*
 * Closes the UI_2Jdk window by clearing its static on flag when clicked.
 */
using UnityEngine;

public class UI_2Jdk_close : MonoBehaviour {

	void Start () {
		
	}
	

	void Update () {
		
	}

    void OnClick()
    {
        UI_2Jdk.on = false;
    }
}

/*
 * Declares an empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class ZB_Player_Se7 : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
}

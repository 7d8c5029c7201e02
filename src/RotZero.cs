/*
 * Resets the object's world rotation to identity late in every frame.
 */
using UnityEngine;

public class RotZero : MonoBehaviour {

	void Start () {
	
	}
	
	void LateUpdate () {
	    if(transform.rotation != Quaternion.Euler(0, 0, 0))
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
        }
	}
}

/*
 * Spins the object about local z by Speed degrees per second.
 */
using UnityEngine;

public class RotAte : MonoBehaviour {
    public float Speed;
	
	void Start () {
	
	}
	
	void LateUpdate () {
        transform.Rotate(Vector3.forward * Speed * Time.deltaTime, Space.Self);
    }
}

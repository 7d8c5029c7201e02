using UnityEngine;

public class Bullte_AddForce : MonoBehaviour {

	public float Speed;

	// Use this for initialization
	void Start ()
	{
		// A single launch impulse along the sprite's up axis; no further force is applied.
		GetComponent<Rigidbody2D> ().velocity = transform.up * Speed;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

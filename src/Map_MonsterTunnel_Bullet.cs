/*
 * Sends the spawned projectile along its local up axis at 20 units per second and schedules its
 * destruction, one second after it touches an object tagged Player.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Map_MonsterTunnel_Bullet : MonoBehaviour{
	
	public BoxCollider2D box;


	void Start () 
	{
		GetComponent<Rigidbody2D>().velocity = transform.up * 20f;
	}

	void LateUpdate ()
	{
		Destroy(this.gameObject , 3f);
	}
	 
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			Destroy(this.gameObject , 1f);
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if(other.tag == "Player")
		{
			Destroy(this.gameObject , 1f);
		}
	}
}

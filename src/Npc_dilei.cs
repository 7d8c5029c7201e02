/*
 * A mine that arms when the player or a companion enters its trigger. It then plays its fire
 * animation with sound unmuted, and after 1.5 seconds spawns the baozha explosion and destroys
 * itself.
 */
using UnityEngine;

public class Npc_dilei : MonoBehaviour {


	public Animator Npc_an;
	public GameObject baozha;

	float timer;

	bool on;
	
	void Start () {
		on = false;
		timer = 0;

		GetComponent<AudioSource>().mute = true;
	
	}
	
	void Update () {
	
	}
	
	void LateUpdate () 
	{
		if(on)
		{
			Npc_an.Play("fire");
			
			GetComponent<AudioSource>().mute = false;
			
			if( (timer +=Time.deltaTime ) >= 1.5)
			{
				timer = 0;
				Instantiate(baozha,transform.position,transform.rotation);
				Destroy(gameObject);
			}
			
			
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) 
	{	
		// The on flag keeps later entries from restarting the countdown.
		if(!on)
		{if (other.tag == "Player" || other.tag == "Apc"){on=true;}}

	}//OnTriggerEnter
	
	

}

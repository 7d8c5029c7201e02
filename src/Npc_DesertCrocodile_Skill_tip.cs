/*
 * Reports scenery contact to the crocodile in Tag_obj: Skill_on_return is true while the trigger
 * enters or stays in a "Scene"-tagged collider, which suppresses mine drops, and false on exit.
 */
using UnityEngine;

public class Npc_DesertCrocodile_Skill_tip : MonoBehaviour {
	
	public GameObject Tag_obj;
	
	void Start () {
		
	}
	void Update () {
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag == "Scene"){
			Tag_obj.GetComponent<Npc_DesertCrocodile>().Skill_on_return = true;	
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if(other.tag == "Scene"){
			Tag_obj.GetComponent<Npc_DesertCrocodile>().Skill_on_return = false;	
		}
	}
	void OnTriggerStay2D(Collider2D other) {
		if(other.tag == "Scene"){
			Tag_obj.GetComponent<Npc_DesertCrocodile>().Skill_on_return = true;	
		}
	}
}

/*
 * Fades the obj sprites toward transparent while a Player is in the trigger, and back to opaque
 * after it leaves, at 1 alpha per second.
 */
using UnityEngine;

public class Scene_Top : MonoBehaviour {
	bool on;
	float on_timer;
	float a;
	public GameObject[] obj;
	int temp;
	// Use this for initialization
	void Start () {
		on=false;
		a=1f;
		on_timer=0;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(on){
			a-=Time.deltaTime*1f;
		}
		if(!on){
			a+=Time.deltaTime*1f;
		}
		a=Mathf.Clamp(a,0,1f);
		temp=Mathf.Clamp(temp,0,obj.Length);
		// Only one sprite gets the current alpha per frame, cycling through obj.
		obj[temp].GetComponent<SpriteRenderer>().color=new Color(1,1,1,a);
		temp+=1;
		if(temp>=obj.Length){
			temp=0;
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(other.tag=="Player"){
			on=true;
		}
    }
	void OnTriggerStay2D(Collider2D other) {
		if(other.tag=="Player"){
			on=true;
		}
    }
	void OnTriggerExit2D(Collider2D other) {
		if(other.tag=="Player"){
			on=false;
		}
    }
}

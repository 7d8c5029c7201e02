/*
 * A Player or Apc entering with Need_Num 0 makes door_obj a trigger and hides this sprite. With
 * Need_Num 1 or 2 it stays solid and the player gets a tip. Two seconds after nobody stays inside,
 * LateUpdate closes it.
 */
using UnityEngine;

public class Scene_door : MonoBehaviour {
	public int Need_Num;		//0全部开启
	public Collider2D door_obj;
	bool on;
	bool Stay;
	float on_timer;
	// Use this for initialization
	void Start () {
		Stay=false;
		door_obj.GetComponent<Collider2D>().isTrigger=false;
		GetComponent<SpriteRenderer>().color=new Vector4(1,1,1,1);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Stay callbacks reset on_timer and Exit clears Stay, so the countdown runs only after the
		// last exit.
		if(on&&!Stay){
			on_timer+=Time.deltaTime;
			if(on_timer>=2f){
				on_timer=0;
				on=false;
				Close();
			}
		}
	}
	void Open(){
		door_obj.GetComponent<Collider2D>().isTrigger=true;
		GetComponent<SpriteRenderer>().color=new Vector4(1,1,1,0);
		UI_fire.Say_opendoor_on=true;
	}
	void Close(){
		door_obj.GetComponent<Collider2D>().isTrigger=false;
		GetComponent<SpriteRenderer>().color=new Vector4(1,1,1,1);
		UI_fire.Say_closedoor_on=true;
	}
	void OnTriggerStay2D(Collider2D other) {
		switch(other.tag){
		case"Player":
		case"Apc":
			Stay=true;
			on_timer=0;
			break;
		}
    }
	void OnTriggerEnter2D(Collider2D other) {
		switch(other.tag){
		case"Player":
		case"Apc":
			if(!on){
				on=true;
				Stay=true;
				switch(Need_Num){
				case 0:
					Open();
					break;
				case 1:
					Close();
					if(other.tag=="Player"){
						UI_3Jdk_Tip.on=true;
						UI_3Jdk_Tip.Label_text="门锁住了";
					}
					break;
				case 2:
					Close();
					if(other.tag=="Player"){
						UI_3Jdk_Tip.on=true;
						UI_3Jdk_Tip.Label_text="门锁住了";
					}
					break;
				}
			}
			break;
		}
    }
	void OnTriggerExit2D(Collider2D other) {
		switch(other.tag){
		case"Player":
		case"Apc":
			Stay=false;
			break;
		}
    }
}

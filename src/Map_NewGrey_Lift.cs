/*
 * Each frame, plays the up or down light clip on both animators while UI_Scene_Lift.Running, with
 * speed rising with the squared floor gap, and unmutes the AudioSource. When not running, it plays
 * the off clip and mutes.
 */
using UnityEngine;

public class Map_NewGrey_Lift : MonoBehaviour {
	public Animator lightbian1;
	public Animator lightbian2;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void LateUpdate () {
		if(UI_Scene_Lift.Running==true){
			if(UI_Scene_Lift.F_num_before>=UI_Scene_Lift.F_num){
				lightbian1.Play("NewGrey_lift_lightbian_on1");
				lightbian2.Play("NewGrey_lift_lightbian_on1");
				// Speed is 0.5 plus 0.05 times the squared gap. For example, F_num_before 5 and
				// F_num 2 give 0.5 + 9*0.05 = 0.95. Equal floors fall in this branch and give 0.5.
				lightbian1.speed=0.5f+(UI_Scene_Lift.F_num_before-UI_Scene_Lift.F_num)*(UI_Scene_Lift.F_num_before-UI_Scene_Lift.F_num)*0.05f;
				lightbian2.speed=0.5f+(UI_Scene_Lift.F_num_before-UI_Scene_Lift.F_num)*(UI_Scene_Lift.F_num_before-UI_Scene_Lift.F_num)*0.05f;
			}
			if(UI_Scene_Lift.F_num_before<UI_Scene_Lift.F_num){
				lightbian1.Play("NewGrey_lift_lightbian_on");
				lightbian2.Play("NewGrey_lift_lightbian_on");
				lightbian1.speed=0.5f+(UI_Scene_Lift.F_num-UI_Scene_Lift.F_num_before)*(UI_Scene_Lift.F_num-UI_Scene_Lift.F_num_before)*0.05f;
				lightbian2.speed=0.5f+(UI_Scene_Lift.F_num-UI_Scene_Lift.F_num_before)*(UI_Scene_Lift.F_num-UI_Scene_Lift.F_num_before)*0.05f;
			}
			GetComponent<AudioSource>().mute=false;
		}
		if(UI_Scene_Lift.Running==false){
			lightbian1.Play("NewGrey_lift_lightbian_off");
			lightbian2.Play("NewGrey_lift_lightbian_off");
			GetComponent<AudioSource>().mute=true;
		}
	}
}

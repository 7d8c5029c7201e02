/*
 * Cycles Telescopic_Obj between Telescopic_min and Telescopic_max. It enables HitBox_obj while
 * extending with the player within 6 units. Only Direction_Num 0 moves anything. After ten idle
 * seconds it extends; at max it waits on_WaitTimer, then retracts; at min it waits Timer_on, then
 * extends. All waits share one Timer.
 */
using UnityEngine;

public class Scene_Telescopic : MonoBehaviour {
	public GameObject Telescopic_Obj;
	public GameObject HitBox_obj;
	public float Timer_on;
	float Timer;
	public float on_WaitTimer;
	bool on;
	bool off;
	public float on_Speed;
	public float off_Speed;
	public int Direction_Num;		//0竖向	1横向
	public float Telescopic_min;
	public float Telescopic_max;
	bool Effect_on;
	float toPlayer_V3;
	

	// Use this for initialization
	void Start () {
		on=false;
		off=false;
	}
	
	void LateUpdate () {
		// Flat 2D distance to the player. It only gates switching the hit box on, while retracting
		// switches it off at any distance.
		toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+
		(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
		if(toPlayer_V3<=6){
			Effect_on=true;
		}
		if(toPlayer_V3>6){
			Effect_on=false;
		}
		switch(Direction_Num){
		case 0:
			if(on){
				if(Effect_on==true){
					HitBox_obj.SetActive(true);
				}
				if(Telescopic_Obj.transform.localPosition.y<Telescopic_max){
					// Translate moves along the object's own right axis, yet the stop test reads
					// localPosition.y, so that axis must lie along the parent's y.
					Telescopic_Obj.transform.Translate(Vector3.right*Time.deltaTime*on_Speed);
				}
			}
			if(off){
				HitBox_obj.SetActive(false);
				if(Telescopic_Obj.transform.localPosition.y>Telescopic_min){
					Telescopic_Obj.transform.Translate(Vector3.right*Time.deltaTime*-off_Speed);
				}
			}
			if(Telescopic_Obj.transform.localPosition.y>=Telescopic_max){
				Timer+=Time.deltaTime;
				if(Timer>=on_WaitTimer){
					Timer=0;
					on=false;
					off=true;
				}
			}
			if(Telescopic_Obj.transform.localPosition.y<=Telescopic_min){
				Timer+=Time.deltaTime;
				if(Timer>=Timer_on){
					Timer=0;
					on=true;
					off=false;
				}
			}
			// Clamping the overshoot lets later frames see exactly max or min, so the wait checks
			// above start counting.
			Telescopic_Obj.transform.localPosition=new Vector3(
			Telescopic_Obj.transform.localPosition.x,
			Mathf.Clamp(Telescopic_Obj.transform.localPosition.y,Telescopic_min,Telescopic_max),
			Telescopic_Obj.transform.localPosition.z);
			break;
		case 1:
			break;
		}

		if(on==false&&off==false){
			Timer+=Time.deltaTime;
			if(Timer>=10f){
				Timer=0;
				on=true;
			}
			
		}
	}
}

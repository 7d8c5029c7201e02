/*
 * Runs a companion's hit points in single-player when Cpu_Num is 6. It follows the player and caps
 * Hp at Cpu7_Lv*30+50, so level 3 gives 140. At zero it hides AT_all for thirty seconds before
 * refilling; otherwise it regains one point every 1.5 seconds.
 */
using UnityEngine;

public class ZB_Player_Cpu7 : MonoBehaviour {

	int HpMax;
	public static int Hp;
	
	public GameObject AT_all;
	
	bool ReTurn_on;
	float ReTurn_timer;
	float HpUptimer;
	
	void Start () {
		
		// Starts far above any cap, so the first clamp in Update sets Hp to full.
		Hp=999999;
		
		AT_all.gameObject.SetActive(true);
		
		ReTurn_on=false;
		ReTurn_timer=0.0f;
		
	}
	
	void Update () {
		
		if(Game.User_Num==0 && Player_Cpu.Cpu_Num==6 && Game.Player_cpu_OK){
			
		HpMax=Player_Cpu.Cpu7_Lv*30+50;
		this.transform.position=Game.Player_V3;
		
		Hp=Mathf.Clamp(Hp,0,HpMax);
		
		if(Hp<=0){
			AT_all.gameObject.SetActive(false);
			ReTurn_on=true;
		}
			if(ReTurn_on){
				if((ReTurn_timer+=Time.deltaTime)>=30.0f){
					ReTurn_on=false;
					ReTurn_timer=0.0f;
					Hp=HpMax;
					AT_all.gameObject.SetActive(true);
				}
			}
			
		}else{
			AT_all.gameObject.SetActive(false);
		}
	}
	
	void LateUpdate () {
		
		if(Game.User_Num==0 && Player_Cpu.Cpu_Num==6 && Game.Player_cpu_OK && !ReTurn_on){
		
		if((HpUptimer+=Time.deltaTime)>=1.5f){
					HpUptimer=0.0f;
					// Regeneration can push Hp past HpMax for one frame; Update clamps it back.
					Hp++;
				}
		
		}
		
	}
	
}

/*
 * Runs a 2D trigger zone that takes the player into a town or scene. On entry it opens the town
 * UI, records the visit, hands the zone's numbers to the shared Game state, or shows a tip
 * instead. An On flag blocks repeated entries; it re-arms three seconds after Start and three
 * seconds after each accepted entry. Zone 29 uses a separate path: ten seconds inside the zone,
 * then one more second, before the transfer. ToScene does the transfer by copying values to Game
 * and resetting player, target and UI statics before calling Game.Game_AllReTurn.
 */
using UnityEngine;

public class PlayerInTown : MonoBehaviour {
	
	public int Town_Num=5;
	public int OutDian_Num=5;
	public int TownOrScene=0; //0城镇1场景2家
	/// <summary>
	/// Entry lock: while true, OnTriggerEnter2D ignores collisions, and LateUpdate clears it three
	/// seconds after it is set.
	/// </summary>
	bool On;
	float On_timer;
	public int User_Num=0; //0本地1帧同步2双云
	/// <summary>
	/// Set by OnTriggerStay2D; LateUpdate then counts one second in TS_wait_timer, raises
	/// UI_fire.To_on and calls ToScene.
	/// </summary>
	bool TS_on;
	float TS_wait_timer;
	/// <summary>
	/// Time the player has spent inside the zone. It is not reset when the player leaves, so
	/// separate visits add up toward the ten seconds.
	/// </summary>
	float timer;
	public GameObject Effect;

	void Start () {
		TS_on=false;
		On=true;
	}
	
	void LateUpdate () {
	
		if(TS_on){
			if((TS_wait_timer+=Time.deltaTime) >= 1.0f){
				TS_wait_timer=0.0f;
				TS_on=false;
				UI_fire.To_on=true;
				ToScene();
			}
		}
		
		if(On){
			if((On_timer+=Time.deltaTime)>=3.0f){
				On_timer=0.0f;
				On=false;
			}
		}
		
		
		
	}
	
	void ToScene(){
		
				Game.UI_Town_Num=Town_Num; //传出UI数值
				Game.OutDian_Num=OutDian_Num;
				if(User_Num==0){ //单机
				Game.Town_Num_tank=Town_Num; //传战车数值
				Game.OutDian_Num_tank=OutDian_Num;
				Game.Town_Num_human=Town_Num; //传人数值
				Game.OutDian_Num_human=OutDian_Num;
				}
				if(User_Num==1){ //双云
				Game.Town_Num_human=Town_Num; //传人数值
				Game.OutDian_Num_human=OutDian_Num;
				}
		
		
				
				
				Player.Running=false;
				Game.InTown=true;
				Game.OutDian_on=false; //最后的UI
				UI_fire.ToNextScene_heidi_on=true;
				Player.Lock_Tag_UI_on=false;
				UI_fire.tip_on=false;//提示
				Game.Boss_on=false;
				Game.Nuoa_on=0;

				UI_fire.tip_timer=8.0f;
				
				TS_on=false;
				
				// Clears the current NPC target: the nearest distance goes back to a large value
				// and the target position to Game.Null_V3.
				Game.near_Npc_v3=100000000.0f;
				Game.Tag_npc_v3=Game.Null_V3;
				Game.Tag_npcTag_ID=0;
				Player.InSeeRot_on=false;
				
				Player.Autoing=false;
				Player_1.Autoing=false;
				UI_2Jdk.on=false;
				UI_3Jdk_Tab_OffOn.on=false;

				//返回战车设置	
				Game.Game_AllReTurn();
		
	}
	
	void OnTriggerExit2D(Collider2D other) { 
		
		if (other.tag == "Player" ){
				
        }
    }
	
	void OnTriggerEnter2D(Collider2D other) { 
		
		
		if(!On){ 
		
        if (other.tag == "Player" ){ 
			On=true;
						
						Resources.UnloadUnusedAssets();
						System.GC.Collect();
		
		// TownOrScene picks the behaviour: 0 opens a town, 1 enters a scene, 2 only shows a tip.
		switch(TownOrScene){	
				
				case 0:
				UI_fire.UI_open=true;
				UI_fire.UI_Num=1;
				// Makes UI_dk_town reset its tabs and panels on its next LateUpdate; Npc_on below
				// lets it spawn one NPC speech prefab.
				UI_dk_town.Refresh=true;
					if(Town_Num==0){ //镇子存档
						Game.Town_Save_Lado=1; 
						PlayerPrefs.SetInt("Town_Save_Lado",Game.Town_Save_Lado);
					}
					if(Town_Num==7){
						Game.Town_Save_Beaubourg=1; 
						PlayerPrefs.SetInt("Town_Save_Beaubourg",Game.Town_Save_Beaubourg);
					}
					if(Town_Num==8){
						Game.Town_Save_MacaVillage=1; 
						PlayerPrefs.SetInt("Town_Save_MacaVillage",Game.Town_Save_MacaVillage);
					}
					if(Town_Num==13){
						Game.Town_Save_Aola=1; 
						PlayerPrefs.SetInt("Town_Save_Aola",Game.Town_Save_Aola);
					}
					if(Town_Num==27){
						Game.Town_Save_Rock=1; 
						PlayerPrefs.SetInt("Town_Save_Rock",Game.Town_Save_Rock);
					}
					if(Town_Num==54){
						Game.Town_Save_Fog=1; 
						PlayerPrefs.SetInt("Town_Save_Fog",Game.Town_Save_Fog);
					}
					if(Town_Num==60){
						Game.Town_Save_UR=1; 
						PlayerPrefs.SetInt("Town_Save_UR",Game.Town_Save_UR);
					}
				
				UI_dk_town.Npc_on=true;
				
				// With User_Num 1, the transfer happens only when Game.User_Num is also 1; other
				// combinations open the UI without calling ToScene.
				if(User_Num==0 || (User_Num==1 && Game.User_Num==1)){ 
					ToScene();
				}
				// Random.Range with int arguments returns 0 or 1, so the ad prompt is offered on
				// about half of the entries, and only when no tip or ad is already showing.
				int temp_ad_rot=Random.Range(0,2);
				if(temp_ad_rot==0 && !UI_3Jdk_Tip.on && !UnityAdsExample.on && !TGSDK_obj.on){
					UI_button_ads.on=true;
					Debug.Log("进城弹广告");
				}
				break;
				
				case 1:
					if(Town_Num==5 && Game.Scene_fuben_Seasideruins_1F_Save==0){
						UI_3Jdk_Tip.on=true;
						UI_3Jdk_Tip.Label_text="无法进入";
					}
					// Zones 5 and 29 never transfer on entry. Zone 29 is handled in
					// OnTriggerStay2D, and zone 5 only shows a tip while its save flag is 0.
					if(Town_Num!=5 && Town_Num!=29){
					UI_fire.To_on=true;
					if(User_Num==0 || (User_Num==1 && Game.User_Num==1)){ 
						ToScene();
					}	
					}
				break;
				
				case 2:
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="地图未开放，请等待后续更新";
				break;
			}
			
        }
				
				// These lines run for any collider that enters while the zone is armed, not only
				// the player.
				PlayerPrefs.Save();
				PlayerPrefs.SetFloat("Save_timer",Game.Game_timer);
	            Game.Save_timer=PlayerPrefs.GetFloat("Save_timer",0.0f);
		
		}
		
    }
	
	void OnTriggerStay2D(Collider2D other) { 
		
	    if (other.tag == "Player" ){ 
			
			switch(TownOrScene){	
				case 1:
					// Standing in the zone counts toward the teleport only while the boss timer is
					// zero or below. TS_on blocks a second request until LateUpdate has fired the
					// first.
					if(Town_Num==29 && Game.Boss_GarbageLord_Timer <= 0.0f){
				    if((timer+=Time.deltaTime) >= 10.0f && !TS_on){ //两次传送至少10秒间隔
				    timer=0.0f;
				    TS_on=true;	
					if(Effect!=null){
						Instantiate(Effect,this.transform.position,this.transform.rotation);
					}
					}
					}
					break;
			}
			
        }else{ //怪物碰撞盒
			
			
		}  
		
    }
	
}

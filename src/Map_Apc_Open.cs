/*
 * Activates Apc_obj (hidden in Start) once a stored task value matches Tag_TaskNum and the case
 * chosen by Num allows it. Each LateUpdate measures the XY distance to Game.Player_V3. It rereads
 * the stored value about once a second, or sooner when the static ReTurn flag is set, and then
 * applies the case.
 */
using UnityEngine;

public class Map_Apc_Open : MonoBehaviour {
	public static bool ReTurn = false;
	
	public GameObject Apc_obj;
	public string FeederTask_Save;
	private int FeederTask_Num;

	public int Tag_TaskNum;

	public int Num;
	private float toPlayer_V3;

	void Start () {
		if(Apc_obj != null){
			Apc_obj.gameObject.SetActive(false);
		}
	}
	private float timer = 1;
	void LateUpdate () {
		if(Apc_obj != null){
			
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) 
			* (Game.Player_V3.x - transform.position.x) 
			              
			+ (Game.Player_V3.y - transform.position.y) 
			* (Game.Player_V3.y - transform.position.y));

			
			// timer starts at 1, so the very first frame reads storage instead of waiting a
			// second. Setting ReTurn forces a reread and restarts the one-second count.
			if((timer += Time.deltaTime) >= 1 || ReTurn == true){
				ReTurn = false;
				timer = 0;
				
				FeederTask_Num = PlayerPrefs.GetInt(FeederTask_Save, 0);
			}
			
			

			// A missing key reads as 0, so an instance with Tag_TaskNum 0 matches before anything
			// is stored. Nothing in this class hides Apc_obj again once it is shown.
			if(FeederTask_Num == Tag_TaskNum){
				switch(Num){
					
				case 1:
					if(Game_Task.Task_Main_ID >= 33 && Game_Team.Apc_Nina_on == 0){
						Apc_obj.gameObject.SetActive(true);
					}
					break;
					
				case 2:
					if(FeederTask_00010.FeederTask_00010_Save == 2){
						
						// The camera is pointed at Apc_obj only when the player is at least 2
						// units away. The NPC speech request is repeated every frame the condition
						// holds.
						if(toPlayer_V3 >= 2){
							MainCamera.Look_tag_on = true;
							MainCamera.Look_tag_timer = 0;
							MainCamera.Tag_v3 = Apc_obj.transform.position;
						}
						
						Apc_obj.gameObject.SetActive(true);
						
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = 100015;
						
						
					}
					break;
					
				default:
					Apc_obj.gameObject.SetActive(true);
					break;
				}
			}
		}
	}
}

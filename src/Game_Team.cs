/*
 * Holds team-wide static state shared with the companion scripts: recruitment flags and affinity
 * saved in PlayerPrefs, per-slot name and HP for the team panels, and come-back coordination. When
 * the player's stored mode changes, LateUpdate records the player position and runs ReTurnApc.
 * That swaps which vehicle objects are active, then ReTurnV3 clears the slots so companions
 * re-claim them. Companions count up Apc_ComeBack_Temp until it reaches Apc_ComeBack_Max, and
 * LateUpdate then ends the come-back.
 */
using UnityEngine;

public class Game_Team : MonoBehaviour {
	// 撤退功能相关的变量
	public static Vector3 Apc_ComeBack_V3;
	/// <summary>
	/// Incremented by companions each frame they relocate; compared against Apc_ComeBack_Max, the
	/// number of vehicles ReTurnApc activated.
	/// </summary>
	public static int Apc_ComeBack_Temp;
	public static int Apc_ComeBack_Max;
	public static bool Apc_ComeBack_on;
	
	public static bool ReTurn = false;
	
	// 局外判断变量
	int Now_TankOrHuman;
	// 我方车辆1信息UI
	public GameObject UI_apc1_obj;
	public UISprite UI_apc1_icon;
	public static string UI_apc1_name;
	public UIScrollBar UI_apc1_bar_hp;
	public static int UI_apc1_hp;
	public static int UI_apc1_hpMax;
	/// <summary>
	/// Set by the UI to request a team skill; the companion in slot 1 consumes it and clears it.
	/// </summary>
	public static bool UI_apc1_skill_on;
	
	// 我方车辆2信息UI
	public GameObject UI_apc2_obj;
	public UISprite UI_apc2_icon;
	public static string UI_apc2_name;
	public UIScrollBar UI_apc2_bar_hp;
	public static int UI_apc2_hp;
	public static int UI_apc2_hpMax;
	public static bool UI_apc2_skill_on;
	
	// 我方车辆3信息UI
	public GameObject UI_apc3_obj;
	public UISprite UI_apc3_icon;
	public static string UI_apc3_name;
	public UIScrollBar UI_apc3_bar_hp;
	public static int UI_apc3_hp;
	public static int UI_apc3_hpMax;
	public static bool UI_apc3_skill_on;
	
	// 入队信息
	// 尼娜
	public static int Apc_Nina_on;
	public static int Apc_Nina_feel;
	public GameObject Apc_Nina_obj;
	public GameObject Apc_NinaMoto_obj;
	// 路易斯
	public static int Apc_Louis_on;
	public static int Apc_Louis_feel;
	public GameObject Apc_Louis_obj;
	public GameObject Apc_LouisTank_obj;
	// 卡洛
	public static int Apc_Kaluo_on;
	public static int Apc_Kaluo_feel;
	public GameObject Apc_Kaluo_obj;
	public GameObject Apc_KaluoTank_obj;
	// Use this for initialization
	void Start () {
		// Default affinities apply only when nothing has been saved yet.
		Apc_Nina_on = PlayerPrefs.GetInt("Apc_Nina_on",0);
		Apc_Nina_feel = PlayerPrefs.GetInt("Apc_Nina_feel", 80);
		Apc_Louis_on = PlayerPrefs.GetInt("Apc_Louis_on",0);
		Apc_Louis_feel = PlayerPrefs.GetInt("Apc_Louis_feel", 20);
		Apc_Kaluo_on = PlayerPrefs.GetInt("Apc_Kaluo_on",0);
		Apc_Kaluo_feel = PlayerPrefs.GetInt("Apc_Kaluo_feel", 30);
		
		UI_apc1_skill_on = false;
		UI_apc2_skill_on = false;
		UI_apc3_skill_on = false;
		
		Now_TankOrHuman = PlayerPrefs.GetInt("Now_TankOrHuman",0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	// 撤退功能的坐标归为0
	public static void ReTurnV3(){
		// Empty names and Null_V3 positions mark every slot free, so companions claim them again
		// and the matching panels hide.
		Game.Apc1_name = string.Empty;
		Game.Apc2_name = string.Empty;
		Game.Apc3_name = string.Empty;
		Game.Apc1_V3 = Game.Null_V3;
		Game.Apc2_V3 = Game.Null_V3;
		Game.Apc3_V3 = Game.Null_V3;
	}
	
	// 换乘车辆BUG回城处理
	void ReTurnApc(){
		// Deactivates and parks every vehicle object at Game.Null_V3, then enables only recruited
		// ones for the current mode, counting them into Apc_ComeBack_Max.
		Apc_ComeBack_Max = 0;
		Apc_Nina_obj.SetActive(false);
		Apc_Nina_obj.transform.position = Game.Null_V3; 
		Apc_NinaMoto_obj.SetActive(false);
		Apc_NinaMoto_obj.transform.position = Game.Null_V3; 
		Apc_Louis_obj.SetActive(false);
		Apc_Louis_obj.transform.position = Game.Null_V3; 
		Apc_LouisTank_obj.SetActive(false);
		Apc_LouisTank_obj.transform.position = Game.Null_V3; 
		Apc_Kaluo_obj.SetActive(false);
		Apc_Kaluo_obj.transform.position = Game.Null_V3; 
		Apc_KaluoTank_obj.SetActive(false);
		Apc_KaluoTank_obj.transform.position = Game.Null_V3; 
		// Human-side objects are used only when both the live and saved modes are 0.
		if (Game.Tank_Or_Human == 0 && Now_TankOrHuman == 0){
			if (Apc_Nina_on == 1){
				Apc_NinaMoto_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			if (Apc_Louis_on == 1){
				Apc_LouisTank_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			if (Apc_Kaluo_on == 1){
				Apc_KaluoTank_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			
		}
		
		// Either mode being 1 selects the other set and persists mode 1.
		if (Game.Tank_Or_Human == 1 || Now_TankOrHuman == 1){
			Now_TankOrHuman = 1;
			if (Apc_Nina_on == 1){
				Apc_Nina_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			if (Apc_Louis_on == 1){
				Apc_Louis_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			if (Apc_Kaluo_on == 1){
				Apc_Kaluo_obj.SetActive(true);
				Apc_ComeBack_Max++;
			}
			
		}
		PlayerPrefs.SetInt("Now_TankOrHuman", Now_TankOrHuman);
	}
	
	void LateUpdate () {
		// 换乘车辆BUG回城处理
		if (Game.Tank_Or_Human == 0 && Game.User_Num == 0&& Now_TankOrHuman == 1){
			Now_TankOrHuman = 0;
			Apc_ComeBack_V3 = Game.Player_V3;
			ReTurn = true;
			
			
		}
			
		// Runs before ReTurnApc in the same call, so a fresh come-back begins the next frame, once
		// Apc_ComeBack_Max holds the new count.
		if (Apc_ComeBack_V3 != Game.Null_V3 && Apc_ComeBack_Max != 0){
			Apc_ComeBack_on = true;
			if (Apc_ComeBack_Temp >= Apc_ComeBack_Max){
				Apc_ComeBack_on = false;
				Apc_ComeBack_V3 = Game.Null_V3;
				Apc_ComeBack_Temp = 0;
				
			}
		}
		
		// ReTurnApc runs before ReTurnV3 so the newly enabled vehicles find every slot free.
		if (ReTurn){ReTurn = false; ReTurnApc();  ReTurnV3();  }
		
		// 我方车辆1信息UI
		if (Game.Apc1_V3 == Game.Null_V3){
			UI_apc1_obj.SetActive(false);
		}
		// 我方车辆2信息UI
		if (Game.Apc2_V3 == Game.Null_V3){
			UI_apc2_obj.SetActive(false);
		}
		// 我方车辆3信息UI
		if (Game.Apc3_V3 == Game.Null_V3){
			UI_apc3_obj.SetActive(false);
		}

		if (Game.Apc1_V3 != Game.Null_V3){
			UI_apc1_obj.SetActive(true);
			// 信息的UI
			switch(UI_apc1_name){
			case "尼娜":UI_apc1_icon.spriteName = "Npc_110";break;
			case "卡洛":UI_apc1_icon.spriteName = "Npc_124";break;
			case "路易斯":UI_apc1_icon.spriteName = "Npc_126";break;
			default:UI_apc1_icon.spriteName = "Npc_0";break;
			}
			// Bar fill is HP over max HP clamped to 0..1; 6000 of 12000 gives 0.5.
			UI_apc1_bar_hp.barSize = Mathf.Clamp((float)UI_apc1_hp / (float)UI_apc1_hpMax, 0f,1f);
		}
		if (Game.Apc2_V3 != Game.Null_V3){
			UI_apc2_obj.SetActive(true);
			// 信息的UI
			switch(UI_apc2_name){
			case "尼娜":UI_apc2_icon.spriteName = "Npc_110";break;
			case "卡洛":UI_apc2_icon.spriteName = "Npc_124";break;
			case "路易斯":UI_apc2_icon.spriteName = "Npc_126";break;
			default:UI_apc2_icon.spriteName = "Npc_0";break;
			}
			UI_apc2_bar_hp.barSize = Mathf.Clamp((float)UI_apc2_hp / (float)UI_apc2_hpMax, 0f,1f);

		}
		if (Game.Apc3_V3 != Game.Null_V3){
			UI_apc3_obj.SetActive(true);
			// 信息的UI
			switch(UI_apc3_name){
			case "尼娜":UI_apc3_icon.spriteName = "Npc_110";break;
			case "卡洛":UI_apc3_icon.spriteName = "Npc_124";break;
			case "路易斯":UI_apc3_icon.spriteName = "Npc_126";break;
			default:UI_apc3_icon.spriteName = "Npc_0";break;
			}
			UI_apc3_bar_hp.barSize = Mathf.Clamp((float)UI_apc3_hp / (float)UI_apc3_hpMax, 0f,1f);

		}
		
		
		
	}
	
	// 好感度上升
	public static void Feel(int ID, int Value){
		switch (ID){
			case 1:
				Apc_Nina_feel = Apc_Nina_feel + Value;
				break;
			case 100:
				Apc_Nina_feel = Apc_Nina_feel + Value;
				Apc_Kaluo_feel = Apc_Kaluo_feel + Value;
				Apc_Louis_feel = Apc_Louis_feel + Value;
				break;
		}
		UI_fire.Little_Tip(Game.Player_V3, "好感度" + Value);
		// Clamping after the change keeps each affinity in 0..100 before saving; 98 + 5 is stored
		// as 100.
		Apc_Nina_feel = Mathf.Clamp(Apc_Nina_feel, 0, 100);
		Apc_Kaluo_feel = Mathf.Clamp(Apc_Kaluo_feel, 0, 100);
		Apc_Louis_feel = Mathf.Clamp(Apc_Louis_feel, 0, 100);
		PlayerPrefs.SetInt("Apc_Nina_feel", Apc_Nina_feel);
		PlayerPrefs.SetInt("Apc_Kaluo_feel", Apc_Kaluo_feel);
		PlayerPrefs.SetInt("Apc_Louis_feel", Apc_Louis_feel);
	}
}

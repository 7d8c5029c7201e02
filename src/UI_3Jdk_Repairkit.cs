/*
 * Fills the repair kit panel with the names, durability and icons of five equipped slots, plus
 * each slot's damage count from UI_2Jdk_TankRepair. It refreshes every frame while UI_fire.UI_open
 * is set. The static on flag, set by other scripts such as the repair and close buttons, decides
 * whether the panel's position, scale and alpha tweens play forward to show it or in reverse to
 * hide it. Index 0 to 4 in each array stands for Zhupao, Fupao, Se, Cpu and Power in that order,
 * so each inspector array needs at least five entries.
 */
using UnityEngine;

public class UI_3Jdk_Repairkit : MonoBehaviour {
	/// <summary>
	/// Shared show or hide switch; LateUpdate only acts on it while UI_fire.UI_open is true.
	/// </summary>
	public static bool on = false;


	public UILabel[] label_name;
	public UILabel[] label_Naijiu;
	public UILabel[] label_Repair;
	public UIPanel Panel_3Jdk_Repairkit;

	public UISprite[] icon;



	void Start () {
	
	}

	/// <summary>
	/// The tweens are driven every frame rather than only on change, so flipping on takes effect
	/// next frame with no other call.
	/// </summary>
	void LateUpdate () {

		if(UI_fire.UI_open){

			if(on == false){
				Panel_3Jdk_Repairkit.GetComponent<TweenPosition>().PlayReverse();
				Panel_3Jdk_Repairkit.GetComponent<TweenScale>().PlayReverse();
				Panel_3Jdk_Repairkit.GetComponent<TweenAlpha>().PlayReverse();
			}

			if(on == true){
				Panel_3Jdk_Repairkit.GetComponent<TweenPosition>().PlayForward();
				Panel_3Jdk_Repairkit.GetComponent<TweenScale>().PlayForward();
				Panel_3Jdk_Repairkit.GetComponent<TweenAlpha>().PlayForward();
			}


			//装备名称
			label_name[0].text = Game.Player_zhupao_Name;
			label_name[1].text = Game.Player_fupao_Name;
			label_name[2].text = Game.Player_se_Name;
			label_name[3].text = Game.Player_cpu_Name;
			label_name[4].text = Game.Player_power_Name;
			
			//装备耐久
			label_Naijiu[0].text = Game.Player_zhupao_Naijiu + "/100";
			label_Naijiu[1].text = Game.Player_fupao_Naijiu + "/100";
			label_Naijiu[2].text = Game.Player_se_Naijiu + "/100";
			label_Naijiu[3].text = Game.Player_cpu_Naijiu + "/100";
			label_Naijiu[4].text = Game.Player_power_Naijiu + "/100";


			//装备icon

			switch (Player_Zhupao.Zhupao_Num){
			case 0:
				icon[0].spriteName = "Items_Zhupao1";
				break;
			case 1:
				icon[0].spriteName = "Items_Zhupao2";
				break;
			case 2:
				icon[0].spriteName = "Items_Zhupao3";
				break;
			case 3:
				icon[0].spriteName = "Items_Zhupao4";
				break;
			case 4:
				icon[0].spriteName = "Items_Zhupao5";
				break;
			case 5:
				icon[0].spriteName = "Items_Zhupao6";
				break;
			case 6:
				icon[0].spriteName = "Items_Zhupao7";
				break;
		}

			switch (Player_Fupao.Fupao_Num){
			case 0:
				icon[1].spriteName = "Items_Fupao1";
				break;
			case 1:
				icon[1].spriteName = "Items_Fupao2";
				break;
			case 2:
				icon[1].spriteName = "Items_Fupao3";
				break;
			case 3:
				icon[1].spriteName = "Items_Fupao4";
				break;
			case 4:
				icon[1].spriteName = "Items_Fupao5";
				break;
			case 5:
				icon[1].spriteName = "Items_Fupao6";
				break;
			case 6:
				icon[1].spriteName = "Items_Fupao7";
				break;
			}

			switch (Player_SE.Se_Num){
			case 0:
				icon[2].spriteName = "Items_Se1";
				break;
			case 1:
				icon[2].spriteName = "Items_Se2";
				break;
			case 2:
				icon[2].spriteName = "Items_Se3";
				break;
			case 3:
				icon[2].spriteName = "Items_Se4";
				break;
			case 4:
				icon[2].spriteName = "Items_Se5";
				break;
			case 5:
				icon[2].spriteName = "Items_Se6";
				break;
			case 6:
				icon[2].spriteName = "Items_Se7";
				break;
			}

			
			switch (Player_Cpu.Cpu_Num){
			case 0:
				icon[3].spriteName = "Items_Cpu1";
				break;
			case 1:
				icon[3].spriteName = "Items_Cpu2";
				break;
			case 2:
				icon[3].spriteName = "Items_Cpu3";
				break;
			case 3:
				icon[3].spriteName = "Items_Cpu4";
				break;
			case 4:
				icon[3].spriteName = "Items_Cpu5";
				break;
			case 5:
				icon[3].spriteName = "Items_Cpu6";
				break;
			case 6:
				icon[3].spriteName = "Items_Cpu7";
				break;
			}

			switch (Player_Power.Power_Num){
			case 0:
				icon[4].spriteName = "Items_Power1";
				break;
			case 1:
				icon[4].spriteName = "Items_Power2";
				break;
			case 2:
				icon[4].spriteName = "Items_Power3";
				break;
			case 3:
				icon[4].spriteName = "Items_Power4";
				break;
			case 4:
				icon[4].spriteName = "Items_Power5";
				break;
			case 5:
				icon[4].spriteName = "Items_Power6";
				break;
			case 6:
				icon[4].spriteName = "Items_Power7";
				break;
			}






			//机体损坏状态
			if(UI_2Jdk_TankRepair.Repair1 > 0){
				label_Repair[0].text = UI_2Jdk_TankRepair.Repair1 + "（使用修理包）";
			}
			if(UI_2Jdk_TankRepair.Repair1 <= 0){
				label_Repair[0].text = "无损坏";
			}

			if(UI_2Jdk_TankRepair.Repair2 > 0){
				label_Repair[1].text = UI_2Jdk_TankRepair.Repair2 + "（使用修理包）";
			}
			if(UI_2Jdk_TankRepair.Repair2 <= 0){
				label_Repair[1].text = "无损坏";
			}

			if(UI_2Jdk_TankRepair.Repair3 > 0){
				label_Repair[2].text = UI_2Jdk_TankRepair.Repair3 + "（使用修理包）";
			}
			if(UI_2Jdk_TankRepair.Repair3 <= 0){
				label_Repair[2].text = "无损坏";
			}

			if(UI_2Jdk_TankRepair.Repair4 > 0){
				label_Repair[3].text = UI_2Jdk_TankRepair.Repair4 + "（使用修理包）";
			}
			if(UI_2Jdk_TankRepair.Repair4 <= 0){
				label_Repair[3].text = "无损坏";
			}

			if(UI_2Jdk_TankRepair.Repair5 > 0){
				label_Repair[4].text = UI_2Jdk_TankRepair.Repair5 + "（使用修理包）";
			}
			if(UI_2Jdk_TankRepair.Repair5 <= 0){
				label_Repair[4].text = "无损坏";
			}

		}
	}



}

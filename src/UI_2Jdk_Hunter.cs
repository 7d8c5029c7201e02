/*
 * Fills the bounty panel for whichever entry the static Wanted_Num selects. On each LateUpdate
 * while the panel is open and UI_fire.UI_Num is 1, it sets the icon sprite, the name label and the
 * reward label, and publishes the entry's hint and gold reward in static fields.
 * UI_2Jdk_Hunter_button changes Wanted_Num and reads Wanted_tip and Wanted_gold when clicked.
 * Those two values match the current entry only after this LateUpdate has run with the panel open.
 */
using UnityEngine;

public class UI_2Jdk_Hunter : MonoBehaviour {
	
	/// <summary>
	/// Index of the bounty entry on display, shared by every button instance, which steps it and
	/// reads it. Indexes 0 to 9 and 30 have blocks below; any other value matches no block and
	/// leaves the panel as last drawn.
	/// </summary>
	public static int Wanted_Num;
	/// <summary>
	/// Upper bound the step buttons clamp Wanted_Num to. It is 0 until Start runs, so the clamp
	/// holds the index at 0 before then.
	/// </summary>
	public static int Wanted_NumMax;
	
	/// <summary>
	/// Hint for the current entry, which the action button shows while that boss is unkilled.
	/// </summary>
	public static string Wanted_tip;
	
	
	public UISprite icon_Wanted ;
	public UILabel label_name ;
	
	public UILabel label_wanted ;
	
	/// <summary>
	/// Reward for the current entry; the action button adds it to Game.Gold when the bounty is
	/// claimed.
	/// </summary>
	public static int Wanted_gold;
	
	// Use this for initialization
	void Start () {
		// Sets the highest index the step buttons can reach to 9.
		Wanted_NumMax = 9;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Refreshes only while the panel is open and panel index 1 is active; otherwise the
		// labels, Wanted_tip and Wanted_gold keep their last values.
		if(UI_fire.UI_open && UI_fire.UI_Num == 1) {
			
			#region Wanted_StarAnt
			// Each block sets the same four things for one index. The reward label shows the
			// amount while the boss's Kill flag is 0 and the defeated text when it is 1; any other
			// Kill value leaves label_wanted unchanged.
			if(Wanted_Num == 0) {
				icon_Wanted.spriteName = "wanted_StarAnt";
				label_name.text = "流星蚁";
				
				Wanted_tip = "听闻在拉多镇的蚂蚁洞穴深处";
				Wanted_gold = 8000;
				
				if(Game.Boss_StarAnt_Kill == 0) {
					label_wanted.text = "8000G";
				}
				
				if(Game.Boss_StarAnt_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_StoneRover
			if(Wanted_Num == 1) {
				icon_Wanted.spriteName = "wanted_StoneRover";
				label_name.text = "巨石漫游者";
				
				Wanted_tip = "听闻在拉多镇的森林洞穴深处";
				Wanted_gold = 12000;
				
				if(Game.Boss_StoneRover_Kill == 0) {
					label_wanted.text = "1,2000G";
				}
				
				if(Game.Boss_StoneRover_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			#region Wanted_DesertCrocodile
			if(Wanted_Num == 2) {
				icon_Wanted.spriteName = "wanted_DesertCrocodile";
				label_name.text = "沙漠巨鳄";
				
				Wanted_tip = "在波布附近，城镇警察也对付不了的大怪物啊";
				Wanted_gold = 16000;
				
				if(Game.Boss_DesertCrocodile_Kill == 0) {
					label_wanted.text = "1,6000G";
				}
				
				if(Game.Boss_DesertCrocodile_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_DeathTruck
			if(Wanted_Num == 3) {
				icon_Wanted.spriteName = "wanted_DeathTruck";
				label_name.text = "死亡卡车";
				
				Wanted_tip = "听说是由亡灵控制的战车";
				Wanted_gold = 22000;
				
				if(Game.Boss_DeathTruck_Kill == 0) {
					label_wanted.text = "2,2000G";
				}
				
				if(Game.Boss_DeathTruck_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_MachineCrab
			if(Wanted_Num == 4) {
				icon_Wanted.spriteName = "wanted_MachineCrab";
				label_name.text = "生化巨蟹";
				
				Wanted_tip = "在那些污染严重的水，总会出现一些想不到的东西";
				Wanted_gold = 23500;
				
				
				if(Game.Boss_MachineCrab_Kill == 0) {
					label_wanted.text = "2,3500G";
				}
				
				if(Game.Boss_MachineCrab_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_RageTank
			if(Wanted_Num == 5) {
				icon_Wanted.spriteName = "wanted_RageTank";
				label_name.text = "狂暴坦克";
				
				Wanted_tip = "装载旧式电脑的坦克，在洛克码头附近出没，让商旅们头疼的怪物";
				Wanted_gold = 28000;
				
				
				if(Game.Boss_RageTank_Kill == 0) {
					label_wanted.text = "2,8000G";
				}
				
				if(Game.Boss_RageTank_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_GarbageLord
			if(Wanted_Num == 6) {
				icon_Wanted.spriteName = "wanted_GarbageLord";
				label_name.text = "废墟领主";
				
				Wanted_tip = "听说在洛克峡谷的垃圾场，以前是用来处理垃圾的巨型机器人";
				Wanted_gold = 45000;
				
				
				if(Game.Boss_GarbageLord_Kill == 0) {
					label_wanted.text = "4,5000G";
				}
				
				if(Game.Boss_GarbageLord_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_Amoeba
			if(Wanted_Num == 7) {
				icon_Wanted.spriteName = "wanted_Amoeba";
				label_name.text = "嗜血变形虫";
				
				Wanted_tip = "曾经有人在某个洞穴里遇到，吓得赶紧跑了";
				Wanted_gold = 46000;
				
				
				if(Game.Boss_Amoeba_Kill == 0) {
					label_wanted.text = "4,6000G";
				}
				
				if(Game.Boss_Amoeba_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_GeminiShark
			if(Wanted_Num == 8) {
				icon_Wanted.spriteName = "wanted_GeminiShark";
				label_name.text = "双子鲨";
				
				Wanted_tip = "暂时没有任何信息";
				Wanted_gold = 42000;
				
				
				if(Game.Boss_GeminiShark_Kill == 0) {
					label_wanted.text = "4,2000G";
				}
				
				if(Game.Boss_GeminiShark_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			#region Wanted_Ufo
			if(Wanted_Num == 9) {
				icon_Wanted.spriteName = "wanted_Ufo";
				label_name.text = "巨大侦查者";
				
				Wanted_tip = "有的猎人发现巨大的飞行物体";
				Wanted_gold = 105000;
				
				
				if(Game.Boss_Ufo_Kill == 0) {
					label_wanted.text = "10,5000G";
				}
				
				if(Game.Boss_Ufo_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
			
			
			#region Wanted_gemasiTank
			// The step buttons clamp to 0..Wanted_NumMax, which Start sets to 9, so they never
			// select this index; the block runs only when Wanted_Num is assigned 30 directly.
			if(Wanted_Num == 30) {
				icon_Wanted.spriteName = "wanted_gemasiTank";
				label_name.text = "戈麦斯战车";
				
				Wanted_tip = "组织首领，经常出现在边境";
				Wanted_gold = 140000;
				
				
				if(Game.Boss_gemasiTank_Kill == 0) {
					label_wanted.text = "14,0000G";
				}
				
				if(Game.Boss_gemasiTank_Kill == 1) {
					label_wanted.text = "已击破";
				}
			}
			#endregion
			
			
		}
	}
}

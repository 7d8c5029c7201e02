/*
 * Fills the repair screen for the five non-chassis part slots and works out what each repair
 * costs. On each LateUpdate while UI_fire.UI_open is set, it writes each slot's name and
 * durability from Game and shows each static Repair price or a no-damage text. It then recomputes
 * those prices from the part equipped in each Player_* class. The static fields Repair1 to Repair5
 * are what UI_2Jdk_TankRepair_button reads to gate and charge repairs.
 */
using UnityEngine;

public class UI_2Jdk_TankRepair : MonoBehaviour 
{
	/// <summary>
	/// The four arrays are indexed by slot 0 to 4 (main gun, secondary gun, SE, Cpu, Power), and
	/// each needs at least five entries.
	/// </summary>
	public  UILabel[] 	label_name;
	public UILabel[]  label_Naijiu;
	public UISprite[]   icon;
	public UILabel[]  label_Repair;
	/// <summary>
	/// Repair1 to Repair5 hold the gold cost to restore slots 0 to 4. They are static so the repair
	/// buttons can read them, and they keep their last value while the menu is closed.
	/// </summary>
	public static int  Repair1;
	public static int  Repair2;
	public static int  Repair3;
	public static int  Repair4;
	public static int  Repair5;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	void LateUpdate () 
	{
		// Refreshes whenever the menu is open: the repair kit's screens read these prices too.
		if(UI_fire.UI_open == true)
		{
			label_name[0].text = Game.Player_zhupao_Name;
			label_name[1].text = Game.Player_fupao_Name;
			label_name[2].text = Game.Player_se_Name;
			label_name[3].text = Game.Player_cpu_Name;
			label_name[4].text = Game.Player_power_Name;

			// Durability is shown out of a fixed 100, the same maximum used in the price formulas
			// below.
			label_Naijiu[0].text = Game.Player_zhupao_Naijiu+"/100";
			label_Naijiu[1].text = Game.Player_fupao_Naijiu+"/100";
			label_Naijiu[2].text = Game.Player_se_Naijiu+"/100";
			label_Naijiu[3].text = Game.Player_cpu_Naijiu+"/100";
			label_Naijiu[4].text = Game.Player_power_Naijiu+"/100";
			// These labels are written before the switches below recompute the prices, so they
			// show the values from the previous pass. A price of 0 or less, from a part at or
			// above 100 durability, shows the no-damage text instead of a number.
			if(Repair1>0)     label_Repair[0].text = Repair1.ToString();
			if(Repair1<=0)    label_Repair[0].text = "无损坏";
			if(Repair2>0)     label_Repair[1].text = Repair2.ToString();
			if(Repair2<=0)    label_Repair[1].text = "无损坏";
			if(Repair3>0)     label_Repair[2].text = Repair3.ToString();
			if(Repair3<=0)    label_Repair[2].text = "无损坏";
			if(Repair4>0)     label_Repair[3].text = Repair4.ToString();
			if(Repair4<=0)    label_Repair[3].text = "无损坏";
			if(Repair5>0)     label_Repair[4].text = Repair5.ToString();
			if(Repair5<=0)    label_Repair[4].text = "无损坏";


			// Each switch sets the slot icon and price for the equipped index as price = rate x
			// (100 - durability). Example: index 1 at durability 70 gives 30 x 30 = 900. An index
			// outside 0 to 6 leaves both the icon and the price from the last pass.
			switch(Player_Zhupao.Zhupao_Num)
			{
			case 0: //穿甲弹
				icon[0].spriteName = "Items_Zhupao1";
				Repair1 = 6*(100 - Player_Zhupao.Zhupao1_Naijiu);
				break;
			case 1: //高爆弹
				icon[0].spriteName = "Items_Zhupao2";
				Repair1 = 30*(100 - Player_Zhupao.Zhupao2_Naijiu);
				break;
			case 2: //高射炮
				icon[0].spriteName = "Items_Zhupao3";
				Repair1 = 12*(100 - Player_Zhupao.Zhupao3_Naijiu);
				break;
			case 3: //铀弹穿
				icon[0].spriteName = "Items_Zhupao4";
				Repair1 = 18*(100 - Player_Zhupao.Zhupao4_Naijiu);
				break;
			case 4: //双管轨道炮
				icon[0].spriteName = "Items_Zhupao5";
				Repair1 = 24*(100 - Player_Zhupao.Zhupao5_Naijiu);
				break;
			case 5: //等离子炮
				icon[0].spriteName = "Items_Zhupao6";
				Repair1 = 36*(100 - Player_Zhupao.Zhupao6_Naijiu);
				break;
			case 6: //热能镭射炮
				icon[0].spriteName = "Items_Zhupao7";
				Repair1 = 30*(100 - Player_Zhupao.Zhupao7_Naijiu);
				break;
			}
			// Every rate here is half the main gun's at the same index; index 1 at durability 70
			// costs 15 x 30 = 450.
			switch(Player_Fupao.Fupao_Num)
			{
			case 0: //7.62mm机枪
				icon[1].spriteName = "Items_Fupao1";
				Repair2 =3*(100 - Player_Fupao.Fupao1_Naijiu);
				break;
			case 1: //12.7mm重机枪
				 icon[1].spriteName = "Items_Fupao2";
				Repair2 = 15*(100 - Player_Fupao.Fupao2_Naijiu);
				break;
			case 2: //镉子弹机枪
				icon[1].spriteName = "Items_Fupao3";
				Repair2 =6*(100 - Player_Fupao.Fupao3_Naijiu);
				break;
			case 3: //电离子机枪
				icon[1].spriteName = "Items_Fupao4";
				Repair2 =9*(100 - Player_Fupao.Fupao4_Naijiu);
				break;
			case 4: //双管电离子机枪
				icon[1].spriteName = "Items_Fupao5";
				Repair2 =12*(100 - Player_Fupao.Fupao5_Naijiu);
				break;
			case 5: //镭射机枪
				icon[1].spriteName = "Items_Fupao6";
				Repair2 =18*(100 - Player_Fupao.Fupao6_Naijiu);
				break;
			case 6: //双管镭射机枪
				icon[1].spriteName = "Items_Fupao7";
				Repair2 =15*(100 - Player_Fupao.Fupao7_Naijiu);
				break;
			}
			// SE rates are four thirds of the main gun's at each index, e.g. 40 against 30 for
			// index 1.
			switch(Player_SE.Se_Num)
			{
			case 0: //老拴狗干扰器
				icon[2].spriteName = "Items_Se1";
				Repair3 =8*(100 - Player_SE.Se1_Naijiu);
				break;
			case 1: //无线电
				 icon[2].spriteName = "Items_Se2";
				Repair3 =40*(100 - Player_SE.Se2_Naijiu);
				break;
			case 2: //通讯machine
				icon[2].spriteName = "Items_Se3";
				Repair3 =16*(100 - Player_SE.Se3_Naijiu);
				break;
			case 3: //电子干扰system
				icon[2].spriteName = "Items_Se4";
				Repair3 =24*(100 - Player_SE.Se4_Naijiu);
				break;
			case 4: //未来reflector
				icon[2].spriteName = "Items_Se5";
				Repair3 =32*(100 - Player_SE.Se5_Naijiu);
				break;
			case 5: //电子幻象发相器
				icon[2].spriteName = "Items_Se6";
				Repair3 =48*(100 - Player_SE.Se6_Naijiu);
				break;
			case 6: //卫星vehicle
				icon[2].spriteName = "Items_Se7";
				Repair3 =40*(100 - Player_SE.Se7_Naijiu);
				break;
			}
			// Cpu rates are a third of the main gun's at each index, so index 0 at durability 50
			// costs 2 x 50 = 100.
			switch(Player_Cpu.Cpu_Num)
			{
			case 0: //皮拉尼亚台式机
				icon[3].spriteName = "Items_Cpu1";
				Repair4 =2*(100 - Player_Cpu.Cpu1_Naijiu);
				break;
			case 1: //谷乐网服务器pro
				 icon[3].spriteName = "Items_Cpu2";
				Repair4 =10*(100 - Player_Cpu.Cpu2_Naijiu);
				break;
			case 2: //微龟计算工作站
				icon[3].spriteName = "Items_Cpu3";
				Repair4 =4*(100 - Player_Cpu.Cpu3_Naijiu);
				break;
			case 3: //苹果corei－pro5
				icon[3].spriteName = "Items_Cpu4";
				Repair4 =6*(100 - Player_Cpu.Cpu4_Naijiu);
				break;
			case 4: //8核大超计
				icon[3].spriteName = "Items_Cpu5";
				Repair4 =8*(100 - Player_Cpu.Cpu5_Naijiu);
				break;
			case 5: //psp计算机阵列
				icon[3].spriteName = "Items_Cpu6";
				Repair4 =12*(100 - Player_Cpu.Cpu6_Naijiu);
				break;
			case 6: //跳入虫洞的machine
				icon[3].spriteName = "Items_Cpu7";
				Repair4 =10*(100 - Player_Cpu.Cpu7_Naijiu);
				break;
			}
			// Power rates are five thirds of the main gun's at each index. The chassis slot gets
			// no price on this screen.
			switch(Player_Power.Power_Num)
			{
			case 0: //柴油机
				icon[4].spriteName = "Items_Power1";
				Repair5 =10*(100 - Player_Power.Power1_Naijiu);
				break;
			case 1: //石油机车
				 icon[4].spriteName = "Items_Power2";
				Repair5 =50*(100 - Player_Power.Power2_Naijiu);
				break;
			case 2: //不用油的机器
				icon[4].spriteName = "Items_Power3";
				Repair5 =20*(100 - Player_Power.Power3_Naijiu);
				break;
			case 3: //核动力
				icon[4].spriteName = "Items_Power4";
				Repair5 =30*(100 - Player_Power.Power4_Naijiu);
				break;
			case 4: //聚变动力
				icon[4].spriteName = "Items_Power5";
				Repair5 =40*(100 - Player_Power.Power5_Naijiu);
				break;
			case 5: //小黑洞引擎
				icon[4].spriteName = "Items_Power6";
				Repair5 =60*(100 - Player_Power.Power6_Naijiu);
				break;
			case 6: //反物质引擎
				icon[4].spriteName = "Items_Power7";
				Repair5 =50*(100 - Player_Power.Power7_Naijiu);
				break;
			}
		}
	}
}

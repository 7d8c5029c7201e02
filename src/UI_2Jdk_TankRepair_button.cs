/*
 * Runs the five repair buttons, with Num 1 to 5 standing for the slots priced by
 * UI_2Jdk_TankRepair. While UI_fire.UI_open is set, LateUpdate enables a button and whitens its
 * label only when its static Repair price is above 0 and covered by Game.Gold. A click in User_Num
 * 0 restores that slot's equipped part to 100 durability, deducts the price held at that moment,
 * and then calls Game.Game_AllReTurn. In User_Num 1 a click only opens a tip. A repaired part's
 * price drops to 0 only after UI_2Jdk_TankRepair's next LateUpdate.
 */
using UnityEngine;

public class UI_2Jdk_TankRepair_button : MonoBehaviour 
{
	/// <summary>
	/// Num 1 to 5 map to Repair1 to Repair5. For any other value the button's state is never set
	/// here, and a click in User_Num 0 only triggers the refresh.
	/// </summary>
	public int Num;  //1:武器  2:副炮  3:电子设置  4:电脑  5:电源
	public UILabel  	Label_text;   //所有价格文字框
	#region UnityAPI
	
	//-----------------------------------------------------------//
	void Start () 
	{
		
	}
	
	//-----------------------------------------------------------//
	void LateUpdate () 
	{
		
		// While the menu is closed the buttons keep their last state and colour.
		if(UI_fire.UI_open == true)
		{
			// In each case the two ifs are complements, so one of them always applies. A price of
			// 0 (nothing damaged) disables the button even with gold on hand. Gold 900 against
			// Repair1 900 enables it; Gold 899 does not.
			switch(Num)
			{
			case 1: //武器
				if(Game.Gold>= UI_2Jdk_TankRepair.Repair1 &&  UI_2Jdk_TankRepair.Repair1 > 0)
				{
					GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1.0f , 1.0f , 1.0f);
				}
				if(Game.Gold< UI_2Jdk_TankRepair.Repair1 ||  UI_2Jdk_TankRepair.Repair1 <= 0)
				{
					GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f , 0.4f , 0.4f);
				}
				break;
			case 2: //副炮
				if(Game.Gold>= UI_2Jdk_TankRepair.Repair2 &&  UI_2Jdk_TankRepair.Repair2 > 0)
				{
					GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1.0f , 1.0f , 1.0f);
				}
				if(Game.Gold< UI_2Jdk_TankRepair.Repair2 ||  UI_2Jdk_TankRepair.Repair2 <= 0)
				{
					GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f , 0.4f , 0.4f);
				}
				break;
			case 3: //电子设置
				if(Game.Gold>= UI_2Jdk_TankRepair.Repair3 &&  UI_2Jdk_TankRepair.Repair3 > 0)
				{
					GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1.0f , 1.0f , 1.0f);
				}
				if(Game.Gold< UI_2Jdk_TankRepair.Repair3 ||  UI_2Jdk_TankRepair.Repair3 <= 0)
				{
					GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f , 0.4f , 0.4f);
				}
				break;
			case 4: //电脑
				if(Game.Gold>= UI_2Jdk_TankRepair.Repair4 &&  UI_2Jdk_TankRepair.Repair4 > 0)
				{
					GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1.0f , 1.0f , 1.0f);
				}
				if(Game.Gold< UI_2Jdk_TankRepair.Repair4 ||  UI_2Jdk_TankRepair.Repair4 <= 0)
				{
					GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f , 0.4f , 0.4f);
				}
				break;
			case 5: //电源
				if(Game.Gold>= UI_2Jdk_TankRepair.Repair5 &&  UI_2Jdk_TankRepair.Repair5 > 0)
				{
					GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1.0f , 1.0f , 1.0f);
				}
				if(Game.Gold< UI_2Jdk_TankRepair.Repair5 ||  UI_2Jdk_TankRepair.Repair5 <= 0)
				{
					GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f , 0.4f , 0.4f);
				}
				break;
			}
		}
	}
	
	//-----------------------------------------------------------//
	void OnClick () 
	{
		// The click checks neither gold nor the price again; it relies on the isEnabled state set
		// in LateUpdate. Any User_Num other than 0 or 1 does nothing.
		switch(Game.User_Num)
		{
		case 0:
			switch(Num)
			{
			case 1: //武器
				// The equipped index chooses which durability field is reset, and every case
				// charges the same slot price. An index outside 0 to 6 repairs and charges
				// nothing.
				switch(Player_Zhupao.Zhupao_Num)
				{
				case 0: //穿甲弹
					Player_Zhupao.Zhupao1_Naijiu = 100;
					// Repair1 is not recomputed until UI_2Jdk_TankRepair's next LateUpdate, so
					// setting the durability first does not change the amount charged.
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 1: //高爆弹
					Player_Zhupao.Zhupao2_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 2: //高射炮
					Player_Zhupao.Zhupao3_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 3: //铀弹穿
					Player_Zhupao.Zhupao4_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 4: //双管轨道炮
					Player_Zhupao.Zhupao5_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 5: //等离子炮
					Player_Zhupao.Zhupao6_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				case 6: //热能镭射炮
					Player_Zhupao.Zhupao7_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair1;
					break;
				}
				break;
			case 2: //副炮
				switch(Player_Fupao.Fupao_Num)
				{
				case 0: //7.62mm机枪
					Player_Fupao.Fupao1_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 1: //12.7mm重机枪
					Player_Fupao.Fupao2_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 2: //镉子弹机枪
					Player_Fupao.Fupao3_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 3: //电离子机枪
					Player_Fupao.Fupao4_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 4: //双管电离子机枪
					Player_Fupao.Fupao5_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 5: //镭射机枪
					Player_Fupao.Fupao6_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				case 6: //双管镭射机枪
					Player_Fupao.Fupao7_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair2;
					break;
				}
				break;
			case 3: //电子设置
				switch(Player_SE.Se_Num)
				{
				case 0: //老拴狗干扰器
					Player_SE.Se1_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 1: //无线电
					Player_SE.Se2_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 2: //通讯machine
					Player_SE.Se3_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 3: //电子干扰system
					Player_SE.Se4_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 4: //未来reflector
					Player_SE.Se5_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 5: //电子幻象发相器
					Player_SE.Se6_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				case 6: //卫星vehicle
					Player_SE.Se7_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair3;
					break;
				}
				break;
			case 4: //电脑
				switch(Player_Cpu.Cpu_Num)
				{
				case 0: //皮拉尼亚台式机
					Player_Cpu.Cpu1_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 1: //谷乐网服务器pro
					Player_Cpu.Cpu2_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 2: //微龟计算工作站
					Player_Cpu.Cpu3_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 3: //苹果corei－pro5
					Player_Cpu.Cpu4_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 4: //8核大超计
					Player_Cpu.Cpu5_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 5: //psp计算机阵列
					Player_Cpu.Cpu6_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				case 6: //跳入虫洞的machine
					Player_Cpu.Cpu7_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair4;
					break;
				}
				break;
			case 5: //电源
				switch(Player_Power.Power_Num)
				{
				case 0: //柴油机
					Player_Power.Power1_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 1: //石油机车
					Player_Power.Power2_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 2: //不用油的机器
					Player_Power.Power3_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 3: //核动力
					Player_Power.Power4_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 4: //聚变动力
					Player_Power.Power5_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 5: //小黑洞引擎
					Player_Power.Power6_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				case 6: //反物质引擎
					Player_Power.Power7_Naijiu = 100;
					Game.Gold -= UI_2Jdk_TankRepair.Repair5;
					break;
				}
				break;
		
			}
			// This runs for any Num in User_Num 0, even one that matched no slot.
			Game.Game_AllReTurn();
			break;
		case 1:
			// In this mode every repair button shows the same fixed tip, and nothing is repaired
			// or charged.
			UI_3Jdk_Tip.on = true;
			UI_3Jdk_Tip.Label_text = "你的战车在哪？";
			break;
		}
	}
	
	#endregion
}

/*
 * Drives the tank-upgrade screen's buttons. The component with Num 0 is the upgrade action, and
 * Num 1 to 6 choose which part tab is shown through the shared static UI_2Jdk_TankReform.Tab_Num.
 * On each LateUpdate while UI_fire.UI_open is set, the tab buttons are forced back to the first
 * tab when outside town. The upgrade button is enabled, with its label whitened, only when the
 * current tab's item stock, gold and Can_Reform allow it. A click either switches the tab or
 * spends items and gold to raise the level of the part chosen by the matching Player_* index, and
 * then calls Game.Game_AllReTurn.
 */
using UnityEngine;

public class UI_2Jdk_TankReform_button : MonoBehaviour 
{
	public int  Num; //0:改装； 1:武器； 2:副炮； 3:电子设置； 4:电脑; 5:电源; 6:底盘
	public UILabel  	Label_text;   //所有价格文字框
	
	#region Methods
	
	
	//-----------------------------------------------------------//
	void Start () 
	{
		
	}
	
	//-----------------------------------------------------------//
	void LateUpdate () 
	{
		// Nothing is updated while the menu is closed, so each button keeps the enabled state and
		// colour it last had.
		if(UI_fire.UI_open == true)
		{
			// Outside town only the first tab may be shown: the Num 1 toggle is set on, Num 2 to 6
			// are set off, and Tab_Num is reset every frame, so a click on another tab is undone
			// on the next LateUpdate. The Num 0 button's toggle is not touched.
			if(Game.InTown == false)
			{
				if(Num == 1) GetComponent<UIToggle>().value = true;
				if(Num > 1) GetComponent<UIToggle>().value = false;
				UI_2Jdk_TankReform.Tab_Num = 1;
			}
			// Only the upgrade button is gated. In each case the two ifs are exact complements, so
			// exactly one applies each frame. Example: Items_zhupaoNeed 5, Lv_need 3, Gold 1000,
			// Lv_gold 400 and Can_Reform true enable it; Gold 300 would grey it out.
			if(Num == 0)
			{
				// A Tab_Num outside 1 to 6 matches no case and leaves the button as it was.
				switch(UI_2Jdk_TankReform.Tab_Num)
				{
				case 1: //武器
					if(Game_Items.Items_zhupaoNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_zhupaoNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				case 2: //副炮
					if(Game_Items.Items_fupaoNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_fupaoNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				case 3: //电子设置
					if(Game_Items.Items_seNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_seNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				case 4: //电脑
					if(Game_Items.Items_cpuNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_cpuNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				case 5: //电源
					if(Game_Items.Items_powerNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_powerNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				case 6: //底盘
					if(Game_Items.Items_chassisNeed < UI_2Jdk_TankReform.Lv_need || Game.Gold < UI_2Jdk_TankReform.Lv_gold||UI_2Jdk_TankReform.Can_Reform == false)
					{
						GetComponent<UIButton>().isEnabled = false;
						Label_text.color = new Color(0.4f , 0.4f , 0.4f);
					}
					if(Game_Items.Items_chassisNeed >= UI_2Jdk_TankReform.Lv_need && Game.Gold >= UI_2Jdk_TankReform.Lv_gold&&UI_2Jdk_TankReform.Can_Reform == true)
					{
						GetComponent<UIButton>().isEnabled = true;
						Label_text.color = new Color(1.0f , 1.0f , 1.0f);
					}
					break;
				}
			}
		}
	}
	
	//-----------------------------------------------------------//
	void OnClick () 
	{
		// Only User_Num 0 performs the action, User_Num 1 only shows a tip, and any other value
		// does nothing. The click checks neither items nor gold again; it relies on LateUpdate
		// having disabled the button when the upgrade is not allowed.
		switch(Game.User_Num)
		{
		case 0:
			switch(Num)
			{
			case 0: //改装
				// Each case raises the level field picked by the part's equipped index (0 maps to
				// the 1 field, 6 to the 7 field), subtracts Lv_need from that part's item stock
				// and sets the part class's ReTurn flag. An index outside 0 to 6 raises no level
				// but still spends the items.
				switch(UI_2Jdk_TankReform.Tab_Num)
				{
				case 1: //武器
					switch(Player_Zhupao.Zhupao_Num)
					{
					case 0:
						Player_Zhupao.Zhupao1_Lv  ++;
						break;
					case 1:
						Player_Zhupao.Zhupao2_Lv ++;
						break;
					case 2:
						Player_Zhupao.Zhupao3_Lv ++;
						break;
					case 3:
						Player_Zhupao.Zhupao4_Lv ++;
						break;
					case 4:
						Player_Zhupao.Zhupao5_Lv ++;
						break;
					case 5:
						Player_Zhupao.Zhupao6_Lv ++;
						break;
					case 6:
						Player_Zhupao.Zhupao7_Lv  ++;
						break;
					}
					Game_Items.Items_zhupaoNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_Zhupao.ReTurn = true;
					break;
				case 2: //副炮
					switch(Player_Fupao.Fupao_Num)
					{
					case 0:
						Player_Fupao.Fupao1_Lv  ++;
						break;
					case 1:
						Player_Fupao.Fupao2_Lv ++;
						break;
					case 2:
						Player_Fupao.Fupao3_Lv ++;
						break;
					case 3:
						Player_Fupao.Fupao4_Lv ++;
						break;
					case 4:
						Player_Fupao.Fupao5_Lv ++;
						break;
					case 5:
						Player_Fupao.Fupao6_Lv ++;
						break;
					case 6:
						Player_Fupao.Fupao7_Lv  ++;
						break;
					}
					Game_Items.Items_fupaoNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_Fupao.ReTurn = true;
					break;
				case 3: //电子设置
					switch(Player_SE.Se_Num)
					{
					case 0:
						Player_SE.Se1_Lv  ++;
						break;
					case 1:
						Player_SE.Se2_Lv ++;
						break;
					case 2:
						Player_SE.Se3_Lv ++;
						break;
					case 3:
						Player_SE.Se4_Lv ++;
						break;
					case 4:
						Player_SE.Se5_Lv ++;
						break;
					case 5:
						Player_SE.Se6_Lv ++;
						break;
					case 6:
						Player_SE.Se7_Lv  ++;
						break;
					}
					Game_Items.Items_seNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_SE.ReTurn = true;
					break;
				case 4: //电脑
					switch(Player_Cpu.Cpu_Num)
					{
					case 0:
						Player_Cpu.Cpu1_Lv  ++;
						break;
					case 1:
						Player_Cpu.Cpu2_Lv ++;
						break;
					case 2:
						Player_Cpu.Cpu3_Lv ++;
						break;
					case 3:
						Player_Cpu.Cpu4_Lv ++;
						break;
					case 4:
						Player_Cpu.Cpu5_Lv ++;
						break;
					case 5:
						Player_Cpu.Cpu6_Lv ++;
						break;
					case 6:
						Player_Cpu.Cpu7_Lv  ++;
						break;
					}
					Game_Items.Items_cpuNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_Cpu.ReTurn = true;
					break;
				case 5: //电源
					switch(Player_Power.Power_Num)
					{
					case 0:
						Player_Power.Power1_Lv  ++;
						break;
					case 1:
						Player_Power.Power2_Lv ++;
						break;
					case 2:
						Player_Power.Power3_Lv ++;
						break;
					case 3:
						Player_Power.Power4_Lv ++;
						break;
					case 4:
						Player_Power.Power5_Lv ++;
						break;
					case 5:
						Player_Power.Power6_Lv ++;
						break;
					case 6:
						Player_Power.Power7_Lv  ++;
						break;
					}
					Game_Items.Items_powerNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_Power.ReTurn = true;
					break;
				case 6: //底盘
					switch(Player_Chassis.Chassis_Num)
					{
					case 0:
						Player_Chassis.Chassis1_Lv  ++;
						break;
					case 1:
						Player_Chassis.Chassis2_Lv ++;
						break;
					case 2:
						Player_Chassis.Chassis3_Lv ++;
						break;
					case 3:
						Player_Chassis.Chassis4_Lv ++;
						break;
					case 4:
						Player_Chassis.Chassis5_Lv ++;
						break;
					case 5:
						Player_Chassis.Chassis6_Lv ++;
						break;
					case 6:
						Player_Chassis.Chassis7_Lv  ++;
						break;
					}
					Game_Items.Items_chassisNeed -= UI_2Jdk_TankReform.Lv_need;
					Player_Chassis.ReTurn = true;
					break;
				}
				// Gold is charged after the tab switch for every Tab_Num, including one that
				// matched no case. With Gold 1000 and Lv_gold 400, 600 is left.
				Game.Gold -= UI_2Jdk_TankReform.Lv_gold;
				break;
			// Num 1 to 6 only store their own number as the tab; the LateUpdate gating follows the
			// new tab on the next frame.
			case 1: //武器
				UI_2Jdk_TankReform.Tab_Num = 1;
				break;
			case 2: //副炮
				UI_2Jdk_TankReform.Tab_Num = 2;
				break;
			case 3: //电子设置
				UI_2Jdk_TankReform.Tab_Num = 3;
				break;
			case 4: //电脑
				UI_2Jdk_TankReform.Tab_Num = 4;
				break;
			case 5: //电源
				UI_2Jdk_TankReform.Tab_Num = 5;
				break;
			case 6: //底盘
				UI_2Jdk_TankReform.Tab_Num = 6;
				break;
			}
			// This runs after upgrades and after tab switches alike, so every press in this mode
			// ends with the game-wide refresh.
			Game.Game_AllReTurn();
			break;
		case 1: //战前
			// In this mode only the upgrade button reacts, by raising the tip popup with a fixed
			// message. Tab buttons do nothing and Game_AllReTurn is not called.
			if(Num == 0)
			{
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "是要改造你？";
			}
			
			break;
		}
	}
	
	#endregion
}

/*
 * Checks a code typed into an NGUI input against one of six fixed codes. On a match it unlocks the
 * second item of the matching equipment category. UI_3Jdk_Mima.M_Num, set outside this class,
 * picks which code and item apply. A right code sets the item's static Have flag and saves it to
 * PlayerPrefs, and a wrong one plays the error cue. Either way the password panel closes, the tip
 * panel opens with the result, the input is cleared and Game.Game_AllReTurn runs.
 */
using UnityEngine;

//输入密码框
public class UI_3Jdk_Mima_InputButton : MonoBehaviour {

	public UIInput Input_Mima;


	/// <summary>
	/// Reference codes, one per category, are assigned in Start. OnClick compares the input with
	/// them as exact strings, so extra spaces or a shorter entry count as wrong.
	/// </summary>
	string M_Zhupao;
	string M_Fupao;
	string M_Se;
	string M_Cpu;
	string M_Power;
	string M_Chassis;

	void Start () {
		M_Zhupao = "201314";
		M_Fupao = "681180";
		M_Se = "324699";
		M_Cpu = "891572";
		M_Power = "008866";
		M_Chassis = "582233";
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Exactly one of each case's two checks runs, because the input is not changed between them.
	/// M_Num 10000 never grants an item: it reports a wrong code ("wrong password, and something
	/// seems to have been triggered") and calls Game.Game_OpenADS. Any other unlisted M_Num leaves
	/// the panels and input untouched and only reaches Game_AllReTurn.
	/// </summary>
	void OnClick(){


		switch (UI_3Jdk_Mima.M_Num){
		case 1:
				//主炮
			if(Input_Mima.value != M_Zhupao){
				UI_fire.Say_error_on = true;
				UI_3Jdk_Mima.on = false;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "密码错误";
			}
			if(Input_Mima.value == M_Zhupao){
				UI_fire.Say_right_on = true;

				Player_Zhupao.Zhupao2_Have = 1;
				// The static flag only lasts for this run, while the PlayerPrefs key keeps the
				// unlock for later launches.
				PlayerPrefs.SetInt("Zhupao2_Have",1);

				UI_3Jdk_Mima.on = false;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得：" + Player_Zhupao.Zhupao2_Name;
			}
			// The field is cleared after both outcomes, so the next attempt starts empty.
			Input_Mima.value = string.Empty;
			break;
		case 2:
				//副炮
				if(Input_Mima.value != M_Fupao){
					UI_fire.Say_error_on = true;
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "密码错误";
				}
				if(Input_Mima.value == M_Fupao){
					UI_fire.Say_right_on = true;
					
					Player_Fupao.Fupao2_Have = 1;
					PlayerPrefs.SetInt("Fupao2_Have",1);
					
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得：" + Player_Fupao.Fupao2_Name;
				}
				Input_Mima.value = string.Empty;
			break;
		case 3:
				//SE
				if(Input_Mima.value != M_Se){
					UI_fire.Say_error_on = true;
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "密码错误";
				}
				if(Input_Mima.value == M_Se){
					UI_fire.Say_right_on = true;
					
					Player_SE.Se2_Have = 1;
					PlayerPrefs.SetInt("Se2_Have",1);
					
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得：" + Player_SE.Se2_Name;
				}
				Input_Mima.value = string.Empty;
			break;
		case 4:
				//数据处理装置
				if(Input_Mima.value != M_Cpu){
					UI_fire.Say_error_on = true;
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "密码错误";
				}
				if(Input_Mima.value == M_Cpu){
					UI_fire.Say_right_on = true;
					
					Player_Cpu.Cpu2_Have = 1;
					PlayerPrefs.SetInt("Cpu2_Have",1);
					
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得：" + Player_Cpu.Cpu2_Name;
				}
				Input_Mima.value = string.Empty;
			break;
		case 5:
				//动力组
				if(Input_Mima.value != M_Power){
					UI_fire.Say_error_on = true;
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "密码错误";
				}
				if(Input_Mima.value == M_Power){
					UI_fire.Say_right_on = true;
					
					Player_Power.Power2_Have = 1;
					PlayerPrefs.SetInt("Power2_Have",1);
					
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得：" + Player_Power.Power2_Name;
				}
				Input_Mima.value = string.Empty;
			break;
		case 6:
				//底盘
				if(Input_Mima.value != M_Chassis){
					UI_fire.Say_error_on = true;
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "密码错误";
				}
				if(Input_Mima.value == M_Chassis){
					UI_fire.Say_right_on = true;
					
					Player_Chassis.Chassis2_Have = 1;
					PlayerPrefs.SetInt("Chassis2_Have",1);
					
					UI_3Jdk_Mima.on = false;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得：" + Player_Chassis.Chassis2_Name;
				}
				Input_Mima.value = string.Empty;
			break;
		case 10000:
			UI_fire.Say_error_on = true;
			UI_3Jdk_Mima.on = false;
			UI_3Jdk_Tip.on = true;
			UI_3Jdk_Tip.Label_text = "密码错误，还好像触发了什么";
			
			Game.Game_OpenADS();
			
			
			Input_Mima.value = string.Empty;
			break;
		}

		// Runs after every click, whatever M_Num holds.
		Game.Game_AllReTurn();


	}


}

/*
 * Drives one repair kit button per equipment slot, chosen by Num from 1 to 5. While the UI is
 * open, LateUpdate enables the button and whitens its label only when that slot's
 * UI_2Jdk_TankRepair count is above zero, and greys it otherwise. A click spends one repair kit,
 * hides the repair panel and shows a "repair complete" tip. It then restores to 100 the durability
 * of whichever item is currently equipped in that slot and calls Game.Game_AllReTurn.
 */
using UnityEngine;

//道具修理包使用
public class UI_3Jdk_Repairkit_button : MonoBehaviour {

	/// <summary>
	/// Slot index: 1 Zhupao, 2 Fupao, 3 Se, 4 Cpu, 5 Power. It lines up with label_Repair index
	/// Num-1 in UI_3Jdk_Repairkit.
	/// </summary>
	public int Num;

	public UILabel Label_text;




	void Start () {
	
	}

	/// <summary>
	/// The two tests cover every value, so each frame the button ends either enabled with a white
	/// label or disabled with a 0.4 grey one.
	/// </summary>
	void LateUpdate () {

		if(UI_fire.UI_open){

			switch (Num){
			case 1:
				if(UI_2Jdk_TankRepair.Repair1 > 0){
					gameObject.GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1f,1f,1f);

				}
				if(UI_2Jdk_TankRepair.Repair1 <= 0){
					gameObject.GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f,0.4f,0.4f);
				}
				break;
			case 2:
				if(UI_2Jdk_TankRepair.Repair2 > 0){
					gameObject.GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1f,1f,1f);
				}
				if(UI_2Jdk_TankRepair.Repair2 <= 0){
					gameObject.GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f,0.4f,0.4f);
				}
				break;
			case 3:
				if(UI_2Jdk_TankRepair.Repair3 > 0){
					gameObject.GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1f,1f,1f);
				}
				if(UI_2Jdk_TankRepair.Repair3 <= 0){
					gameObject.GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f,0.4f,0.4f);
				}
				break;
			case 4:
				if(UI_2Jdk_TankRepair.Repair4 > 0){
					gameObject.GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1f,1f,1f);
				}
				if(UI_2Jdk_TankRepair.Repair4 <= 0){
					gameObject.GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f,0.4f,0.4f);
				}
				break;
			case 5:
				if(UI_2Jdk_TankRepair.Repair5 > 0){
					gameObject.GetComponent<UIButton>().isEnabled = true;
					Label_text.color = new Color(1f,1f,1f);
				}
				if(UI_2Jdk_TankRepair.Repair5 <= 0){
					gameObject.GetComponent<UIButton>().isEnabled = false;
					Label_text.color = new Color(0.4f,0.4f,0.4f);
				}
				break;
			}


		}

	}

	void OnClick(){

		// The kit count and the panel flags change before the slot is looked at.
		Game_Items.Items_repairkit--;
		UI_3Jdk_Repairkit.on = false;
		UI_3Jdk_Tip.on = true;
		UI_3Jdk_Tip.Label_text = "修理完毕";



		// The inner switch uses the slot's current _Num, so only the equipped item is repaired;
		// for example Num 2 with Fupao_Num 3 sets Fupao4_Naijiu to 100. This method does not
		// change the Repair counters themselves.
		switch (Num){
		case 1:
			switch (Player_Zhupao.Zhupao_Num){
			case 0:
				Player_Zhupao.Zhupao1_Naijiu = 100;
				break;
			case 1:
				Player_Zhupao.Zhupao2_Naijiu = 100;
				break;
			case 2:
				Player_Zhupao.Zhupao3_Naijiu = 100;
				break;
			case 3:
				Player_Zhupao.Zhupao4_Naijiu = 100;
				break;
			case 4:
				Player_Zhupao.Zhupao5_Naijiu = 100;
				break;
			case 5:
				Player_Zhupao.Zhupao6_Naijiu = 100;
				break;
			case 6:
				Player_Zhupao.Zhupao7_Naijiu = 100;
				break;
			}
			break;
		case 2:
			switch (Player_Fupao.Fupao_Num){
			case 0:
				Player_Fupao.Fupao1_Naijiu = 100;
				break;
			case 1:
				Player_Fupao.Fupao2_Naijiu = 100;
				break;
			case 2:
				Player_Fupao.Fupao3_Naijiu = 100;
				break;
			case 3:
				Player_Fupao.Fupao4_Naijiu = 100;
				break;
			case 4:
				Player_Fupao.Fupao5_Naijiu = 100;
				break;
			case 5:
				Player_Fupao.Fupao6_Naijiu = 100;
				break;
			case 6:
				Player_Fupao.Fupao7_Naijiu = 100;
				break;
			}
			break;
		case 3:
			switch (Player_SE.Se_Num){
			case 0:
				Player_SE.Se1_Naijiu = 100;
				break;
			case 1:
				Player_SE.Se2_Naijiu = 100;
				break;
			case 2:
				Player_SE.Se3_Naijiu = 100;
				break;
			case 3:
				Player_SE.Se4_Naijiu = 100;
				break;
			case 4:
				Player_SE.Se5_Naijiu = 100;
				break;
			case 5:
				Player_SE.Se6_Naijiu = 100;
				break;
			case 6:
				Player_SE.Se7_Naijiu = 100;
				break;
			}
			break;
		case 4:
			switch (Player_Cpu.Cpu_Num){
			case 0:
				Player_Cpu.Cpu1_Naijiu = 100;
				break;
			case 1:
				Player_Cpu.Cpu2_Naijiu = 100;
				break;
			case 2:
				Player_Cpu.Cpu3_Naijiu = 100;
				break;
			case 3:
				Player_Cpu.Cpu4_Naijiu = 100;
				break;
			case 4:
				Player_Cpu.Cpu5_Naijiu = 100;
				break;
			case 5:
				Player_Cpu.Cpu6_Naijiu = 100;
				break;
			case 6:
				Player_Cpu.Cpu7_Naijiu = 100;
				break;
			}
			break;
		case 5:
			switch (Player_Power.Power_Num){
			case 0:
				Player_Power.Power1_Naijiu = 100;
				break;
			case 1:
				Player_Power.Power2_Naijiu = 100;
				break;
			case 2:
				Player_Power.Power3_Naijiu = 100;
				break;
			case 3:
				Player_Power.Power4_Naijiu = 100;
				break;
			case 4:
				Player_Power.Power5_Naijiu = 100;
				break;
			case 5:
				Player_Power.Power6_Naijiu = 100;
				break;
			case 6:
				Player_Power.Power7_Naijiu = 100;
				break;
			}
			break;
		}




		Game.Game_AllReTurn();




	}

}

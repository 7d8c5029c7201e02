/*
 * Runs a prize-exchange button that spends 100 exchange vouchers to unlock a level-7 part. `Num`
 * is set per button and picks which part: 107, 207, 307, 407, 507 or 607. When `Game.User_Num` is
 * 1, a click only shows a tip. When it is 0, the click checks the voucher count and the part's
 * owned flag. On success it saves that flag to PlayerPrefs, calls `Game.Game_AllReTurn` and raises
 * the tip and "right" sound flags; when vouchers are short it raises the error flags instead.
 */
using UnityEngine;

public class UI_2Jdk_GameExchange_button_use : MonoBehaviour {
	
	/// <summary>
	/// Chosen per button instance; a value matching no case makes the click do nothing beyond the
	/// list reset.
	/// </summary>
	public int Num;

	void Start () {
	
	}

	void Update () {
	
	}

	/// <summary>
	/// Clicks are handled only when `Game.User_Num` is exactly 0 or 1; any other value is ignored.
	/// </summary>
	void OnClick()
	{
		if(Game.User_Num == 1)
		{
			UI_3Jdk_Tip.on = true;
			UI_3Jdk_Tip.Label_text = "找不到战车的话可以去求助哦...";
		}

		if(Game.User_Num == 0)
		{
			// Re-enables the exchange grid and resets the scroll view before the purchase check,
			// so this happens even when nothing is bought.
			UI_2Jdk_GameExchange.Grid_Tag2.enabled = true;
			UI_2Jdk_GameExchange.ScrollView.ResetPosition();
			switch(Num)
			{
			case 107:
				// An owned part (`Have` not 0) matches neither branch, so nothing is charged and
				// no tip is shown. Example: with 250 vouchers and the part unowned, this spends
				// 100 and leaves 150.
				if(Player_Zhupao.Zhupao7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_Zhupao.Zhupao7_Have = 1;
					// Only the owned flag is written to PlayerPrefs here; the voucher count is
					// changed in memory only.
					PlayerPrefs.SetInt("Zhupao7_Have",Player_Zhupao.Zhupao7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Zhupao.Zhupao7_Name;
				}
				// This test must stay after the purchase block. A successful purchase has already
				// set `Have` to 1, so the shortage tip cannot follow it in the same click.
				if(Player_Zhupao.Zhupao7_Have == 0  && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;

			// This case and the ones after it repeat the 107 logic for the other part types, each
			// with its own owned flag and PlayerPrefs key.
			case 207:
				if(Player_Fupao.Fupao7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_Fupao.Fupao7_Have = 1;
					PlayerPrefs.SetInt("Fupao7_Have",Player_Fupao.Fupao7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Fupao.Fupao7_Name;
				}
				if(Player_Fupao.Fupao7_Have == 0  && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;

			case 307:
				if(Player_SE.Se7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_SE.Se7_Have = 1;
					PlayerPrefs.SetInt("Se7_Have",Player_SE.Se7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_SE.Se7_Name;
				}
				if(Player_SE.Se7_Have == 0  && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;

			case 407:
				if(Player_Cpu.Cpu7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_Cpu.Cpu7_Have = 1;
					PlayerPrefs.SetInt("Cpu7_Have",Player_Cpu.Cpu7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Cpu.Cpu7_Name;
				}
				if(Player_Cpu.Cpu7_Have == 0  && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;

			case 507:
				if(Player_Power.Power7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_Power.Power7_Have = 1;
					PlayerPrefs.SetInt("Power7_Have",Player_Power.Power7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Power.Power7_Name;
				}
				if(Player_Power.Power7_Have == 0 && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;

			case 607:
				if(Player_Chassis.Chassis7_Have == 0  && Game_Items.Items_GameExchange >= 100)
				{
					Game_Items.Items_GameExchange -= 100;
					Player_Chassis.Chassis7_Have = 1;
					PlayerPrefs.SetInt("Chassis7_Have",Player_Chassis.Chassis7_Have);
					Game.Game_AllReTurn ();
					UI_fire.Say_right_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Chassis.Chassis7_Name;
				}
				if(Player_Chassis.Chassis7_Have == 0  && Game_Items.Items_GameExchange < 100)
				{
					UI_fire.Say_error_on = true;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "奖品兑换券不足";
				}
				break;
			}
		}
	}
}

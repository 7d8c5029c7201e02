/*
 * Shows the hunter's stats while the UI is open on page 6 of `UI_2Jdk`. Each frame it copies
 * level, experience, HP, MP, attack, defence, crit, move speed, kill count and power name into
 * labels, and moves a marker by the `Hunter_GaE` value.
 */
using UnityEngine;

public class UI_2Jdk_Human : MonoBehaviour {

	public UILabel Label_Hunter_name;
	public UILabel Label_Hunter_lv;
	public UILabel Label_Hunter_exp;
	public UILabel Label_Hunter_hp;
	public UILabel Label_Hunter_mp;
	public UILabel Label_Hunter_atk;
	public UILabel Label_Hunter_def;
	public UILabel Label_Hunter_crit;
	public UILabel Label_Hunter_moveSpeed;
	public UILabel Label_Hunter_kill;
	public UILabel Label_Hunter_power;
	public GameObject Tip_GaE;
	
	void Start () {
	
	}

	void LateUpdate () {
		if(UI_fire.UI_open && UI_2Jdk.UI_2jdk_Num == 6)
		{
			Label_Hunter_name.text = Game_Hunter.Hunter_name;
			Label_Hunter_lv.text = "Lv." + Game_Hunter.Hunter_lv;
			// From level 10 on, experience shows as "-/-" instead of current/next.
			if(Game_Hunter.Hunter_lv < 10)
			{
				Label_Hunter_exp.text = Game_Hunter.Hunter_exp + "/" + Game_Hunter.Hunter_expNext;
			}
			if(Game_Hunter.Hunter_lv >= 10)
			{
				Label_Hunter_exp.text = "-/-";
			}
			Label_Hunter_hp.text = Game.Player_human_Hp + "/" + Game.Player_human_HpMax;
			// MP is shown with no decimals, and its maximum is 100 plus `Player_1.Title_MpMax`.
			Label_Hunter_mp.text = Player_1.Human_Mp.ToString("0") + "/" + (100 + Player_1.Title_MpMax);
			Label_Hunter_atk.text = Player_1.Human_Atk.ToString();
			Label_Hunter_def.text = Player_1.Human_Def.ToString();
			Label_Hunter_crit.text = Player_1.Human_Crit + "%";
			Label_Hunter_moveSpeed.text = Player_1.Human_MoveSpeed.ToString("0.00");
			Label_Hunter_kill.text = Player_1.Hunter_KillNum.ToString();

			Label_Hunter_power.text = Game_Hunter.Hunter_power_name;
			// The marker's x offset is twice `Hunter_GaE`; for example, 15 places it at x = 30.
			Tip_GaE.transform.localPosition = new Vector3(Game_Hunter.Hunter_GaE*2,0,0);
		}
	}
}

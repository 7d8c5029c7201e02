/*
 * Fills a stats screen from the static values in Game on each LateUpdate. Nothing updates unless
 * UI_fire.UI_open is true. Gold then always refreshes, while the other labels refresh only when
 * UI_fire.UI_Num is 0; these cover the overall stats and each of six equipment slots. Values are
 * formatted on the fly, and no state is kept between frames.
 */
using UnityEngine;

public class UI_dk_tank : MonoBehaviour {

    public UILabel label_Name;
    public UILabel label_Hp;
    public UIScrollBar bar_Hp;
    public UILabel label_Sp;
    public UIScrollBar bar_Sp;
    public UILabel label_Def;
    public UILabel label_Crit;
    public UILabel label_RotSpeed;
    public UILabel label_Speed;
    public UILabel label_Nw;
    public UILabel label_Max;
    public UILabel label_Di;
    public UILabel label_Kill;
    public UILabel label_UseLv;
    public UILabel label_UseExp;
    public UILabel label_UseTime;
    public UILabel label_Gold;

    public UILabel label_Zhupao_Name;
    public UILabel label_Zhupao_Atk;
    public UILabel label_Zhupao_Def;
    public UILabel label_Zhupao_Bullet;
    public UILabel label_Zhupao_Naijiu;
    public UILabel label_Zhupao_Weight;
    public UILabel label_Fupao_Name;
    public UILabel label_Fupao_Atk;
    public UILabel label_Fupao_Def;
    public UILabel label_Fupao_Bullet;
    public UILabel label_Fupao_Naijiu;
    public UILabel label_Fupao_Weight;
    public UILabel label_Se_Name;
    public UILabel label_Se_Atk;
    public UILabel label_Se_Def;
    public UILabel label_Se_Bullet;
    public UILabel label_Se_Naijiu;
    public UILabel label_Se_Weight;
    public UILabel label_Cpu_Name;
    public UILabel label_Cpu_RotSpeed;
    public UILabel label_Cpu_Def;
    public UILabel label_Cpu_Naijiu;
    public UILabel label_Cpu_Weight;
    public UILabel label_Power_Name;
    public UILabel label_Power_MoveSpeed;
    public UILabel label_Power_Def;
    public UILabel label_Power_Naijiu;
    public UILabel label_Power_Weight;
    public UILabel label_chassis_Name;
    public UILabel label_chassis_TX;
    public UILabel label_chassis_Def;
    public UILabel label_chassis_Naijiu;
    public UILabel label_chassis_Weight;

    void Start () {
	
	}
	
	void LateUpdate () {
        if (UI_fire.UI_open)
        {
            label_Gold.text = Game.Gold.ToString();
        if (UI_fire.UI_Num == 0)
        {
            // The name label is overwritten with Game.Player_Name unless Player.Name equals one
            // fixed string, in which case the label keeps what it last showed. A second fixed
            // string replaces the name with fixed text.
            if (Player.Name != "作弊者模式")
            {
                label_Name.text = Game.Player_Name;
            }

            if (Player.Name == "路过的骑士")
            {
                label_Name.text = "路过的骑士皇";
            }

            label_Hp.text = Game.Player_HP + "/" + Game.Player_HP_max;
            // Bar size is current over maximum, clamped to 0..1, so an overfull value still draws
            // a full bar.
            bar_Hp.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Game.Player_HP / (float)Game.Player_HP_max, 0, 1);
            // SP values are clamped to 0..9999999 before display and before the ratio, so a
            // negative SP shows as 0 with an empty bar.
            label_Sp.text = Mathf.Clamp(Game.Player_SP, 0, 9999999) + "/" + Mathf.Clamp(Game.Player_SP_max, 0, 9999999);
            bar_Sp.GetComponent<UIScrollBar>().barSize = Mathf.Clamp((float)Mathf.Clamp(Game.Player_SP, 0, 9999999) / (float)Mathf.Clamp(Game.Player_SP_max, 0, 9999999), 0, 1);
            label_Def.text = Game.Player_Def.ToString();
            label_Crit.text = Game.Player_Crit + "%";
            label_RotSpeed.text = Game.Player_RotSpeed.ToString("0.00");
            // Move speed is shown times 100 with two decimals, so 0.35 becomes 35.00.
            label_Speed.text = (Game.Player_MoveSpeed * 100).ToString("0.00");
            // Weights are stored in hundredths and shown with a T suffix, so 1250 becomes 12.50T.
            // Every weight label below uses the same scaling.
            label_Nw.text = ((float)Game.Player_Nw / 100).ToString("0.00") + "T";
            label_Max.text = ((float)Game.Player_Max / 100).ToString("0.00") + "T";
            label_Di.text = ((float)Game.Player_Di / 100).ToString("0.00") + "T";
            label_Kill.text = Game.Player_Kill.ToString();
            label_UseLv.text = Game.USEexp_Lv.ToString();
            label_UseExp.text = Game.Player_UseExp + "/" + Game.Player_UseExpNextLv;
            // Player_UseTime is treated as seconds and split into hours, minutes and seconds, so
            // 3725 gives 01:02:05. Hours are not wrapped, so values past 99 print with more
            // digits. Minutes and seconds are clamped to 0..59.
            label_UseTime.text = ((int)(Game.Player_UseTime/60/60)).ToString("00") + ":" + Mathf.Clamp((int)((Game.Player_UseTime / 60) % 60), 0, 59).ToString("00") + ":" + Mathf.Clamp((int)(Game.Player_UseTime % 60), 0, 59).ToString("00");

            label_Zhupao_Name.text = Game.Player_zhupao_Name;
            label_Zhupao_Atk.text = Game.Player_zhupao_Atk.ToString();
            label_Zhupao_Def.text = Game.Player_zhupao_Def.ToString();
            label_Zhupao_Bullet.text = Game.Player_zhupao_Bullet + "/" + Game.Player_zhupao_Bullet_max;
            // Each slot's durability is printed against a fixed 100.
            label_Zhupao_Naijiu.text = Game.Player_zhupao_Naijiu + "/100";
            label_Zhupao_Weight.text = ((float)Game.Player_zhupao_Weight / 100).ToString("0.00") + "T";

            label_Fupao_Name.text = Game.Player_fupao_Name;
            label_Fupao_Atk.text = Game.Player_fupao_Atk.ToString();
            label_Fupao_Def.text = Game.Player_fupao_Def.ToString();
            label_Fupao_Bullet.text = Game.Player_fupao_Bullet + "/" + Game.Player_fupao_Bullet_max;
            label_Fupao_Naijiu.text = Game.Player_fupao_Naijiu + "/100";
            label_Fupao_Weight.text = ((float)Game.Player_fupao_Weight / 100).ToString("0.00") + "T";

            label_Se_Name.text = Game.Player_se_Name;
            label_Se_Atk.text = Game.Player_se_Atk.ToString();
            label_Se_Def.text = Game.Player_se_Def.ToString();
            label_Se_Bullet.text = Game.Player_se_Bullet + "/" + Game.Player_se_Bullet_max;
            label_Se_Naijiu.text = Game.Player_se_Naijiu + "/100";
            label_Se_Weight.text = ((float)Game.Player_se_Weight / 100).ToString("0.00") + "T";

            label_Cpu_Name.text = Game.Player_cpu_Name;
            label_Cpu_RotSpeed.text = Game.Player_cpu_RotSpeed.ToString("0.00");
            label_Cpu_Def.text = Game.Player_cpu_Def.ToString();
            label_Cpu_Naijiu.text = Game.Player_cpu_Naijiu + "/100";
            label_Cpu_Weight.text = ((float)Game.Player_cpu_Weight / 100).ToString("0.00") + "T";

            label_Power_Name.text = Game.Player_power_Name;
            label_Power_MoveSpeed.text = (Game.Player_power_Speed * 100).ToString("0.00");
            label_Power_Def.text = Game.Player_power_Def.ToString();
            label_Power_Naijiu.text = Game.Player_power_Naijiu + "/100";
            label_Power_Weight.text = ((float)Game.Player_power_Weight / 100).ToString("0.00") + "T";

            label_chassis_Name.text = Game.Player_chassis_Name;
            label_chassis_TX.text = Game.Player_chassis_TX;
            label_chassis_Def.text = Game.Player_chassis_Def.ToString();
            // The chassis shows a fixed -/- in place of durability.
            label_chassis_Naijiu.text = "-/-";
            label_chassis_Weight.text = ((float)Game.Player_chassis_Weight / 100).ToString("0.00") + "T";
        }
    }
    }
}

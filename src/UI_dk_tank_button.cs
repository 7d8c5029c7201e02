/*
 * On click, opens UI_2Jdk by passing Num_2Jdk and ZB_Num through static fields, branching on
 * Game.User_Num. With User_Num 1, Num_2Jdk values 1 to 3 show a tip through UI_3Jdk_Tip instead,
 * and the UI_2Jdk_ZBliebiao return flag is left unset. Any other User_Num does nothing.
 */
using UnityEngine;

public class UI_dk_tank_button : MonoBehaviour {
    public int Num_2Jdk;
    public int ZB_Num;

	void Start () {
	
	}
	
	void Update () {
	}

    void OnClick()
    {
        switch (Game.User_Num)
        {
            case 0:
                
                UI_2Jdk.on = true;
                UI_2Jdk.UI_2jdk_Num = Num_2Jdk;
                UI_2Jdk.UI_ZB_Num = ZB_Num;
                UI_2Jdk_Items.Retrun_on = true;
                UI_2Jdk_ZBliebiao.Retrun_on = true;
                break;
            case 1:
                if (Num_2Jdk == 1 || Num_2Jdk == 2 || Num_2Jdk == 3)
                {
                    UI_3Jdk_Tip.on = true;
                    UI_3Jdk_Tip.Label_text = "战车功能，目前无法使用";
                }
                else
                {
                    UI_2Jdk.on = true;
                    UI_2Jdk.UI_2jdk_Num = Num_2Jdk;
                    UI_2Jdk.UI_ZB_Num = ZB_Num;
                    UI_2Jdk_Items.Retrun_on = true;
                }
                break;
            default:
                break;
        }
    }
}

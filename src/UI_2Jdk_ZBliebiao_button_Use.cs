/*
 * Handles a click on one equipment-list button. Depending on Game.User_Num and Player.Autoing, it
 * either shows a tip through UI_3Jdk_Tip or writes an equipped index into one of six static
 * Player_* classes. UI_2Jdk.UI_ZB_Num picks the category, and the button's own Num picks the slot
 * within it. The second slot of each category is gated by a *2_Have flag. When that flag is 0, the
 * click opens UI_3Jdk_Mima with M_Num set to the category instead of equipping.
 */
using UnityEngine;

public class UI_2Jdk_ZBliebiao_button_Use : MonoBehaviour
{

    /// <summary>
    /// Button code: the hundreds digit is the category and must equal UI_2Jdk.UI_ZB_Num, and the
    /// last digit is the slot 1 to 7. The index written is Num minus the category's x01 code, so
    /// 304 sets Player_SE.Se_Num to 3. A Num that matches none of the open category's cases does
    /// nothing.
    /// </summary>
    public int Num;
    void Start()
    {

    }


    void Update()
    {

    }

    /// <summary>
    /// Called through NGUI's OnClick message. The three checks are separate ifs, not else-ifs.
    /// User_Num 0 with Autoing shows the battle tip, User_Num 1 shows the other tip, and only
    /// User_Num 0 with Autoing false reaches the equip switch. Any other User_Num does nothing.
    /// </summary>
    void OnClick()
    {
        //在战斗中不能更换装备
        if (Game.User_Num == 0 && Player.Autoing)
        {
            UI_3Jdk_Tip.on = true;
            UI_3Jdk_Tip.Label_text = "战斗中，不可更换装备";
        }

        if (Game.User_Num == 1)
        {
            UI_3Jdk_Tip.on = true;
            UI_3Jdk_Tip.Label_text = "无法使用战车功能";
        }

        if (Game.User_Num == 0 && !Player.Autoing)
        {
            // UI_ZB_Num selects which of the six categories is open. Values outside 1 to 6 match
            // no case, so the click is ignored.
            switch (UI_2Jdk.UI_ZB_Num)
            {
                case 1:
                    switch (Num)
                    {
                        case 101: Player_Zhupao.Zhupao_Num = 0; break;
                        // Only the second slot is gated by ownership. Zhupao2_Have 0 opens
                        // UI_3Jdk_Mima and leaves Zhupao_Num unchanged, 1 equips index 1, and any
                        // other value does neither. Cases 202, 302, 402, 502 and 602 repeat this
                        // pattern with M_Num 2 to 6.
                        case 102:
                            if (Player_Zhupao.Zhupao2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                // M_Num records which category's second slot was requested and
                                // equals the outer case value.
                                UI_3Jdk_Mima.M_Num = 1;
                            }
                            // Checked as a separate if rather than an else, so the flag is read
                            // again; nothing between the two checks changes it.
                            if (Player_Zhupao.Zhupao2_Have == 1)
                            {
                                Player_Zhupao.Zhupao_Num = 1;
                            }                            
                            break;
                        case 103: Player_Zhupao.Zhupao_Num = 2; break;
                        case 104: Player_Zhupao.Zhupao_Num = 3; break;
                        case 105: Player_Zhupao.Zhupao_Num = 4; break;
                        case 106: Player_Zhupao.Zhupao_Num = 5; break;
                        case 107: Player_Zhupao.Zhupao_Num = 6; break;
                    }
                    break;
                case 2:
                    switch (Num)
                    {
                        case 201: Player_Fupao.Fupao_Num = 0; break;
                        case 202: 
                            if (Player_Fupao.Fupao2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                UI_3Jdk_Mima.M_Num = 2;
                            }
                            if (Player_Fupao.Fupao2_Have == 1)
                            {
                                Player_Fupao.Fupao_Num = 1;
                            }
                            break;
                        case 203: Player_Fupao.Fupao_Num = 2; break;
                        case 204: Player_Fupao.Fupao_Num = 3; break;
                        case 205: Player_Fupao.Fupao_Num = 4; break;
                        case 206: Player_Fupao.Fupao_Num = 5; break;
                        case 207: Player_Fupao.Fupao_Num = 6; break;
                    }
                    break;
                case 3:
                    switch (Num)
                    {
                        case 301: Player_SE.Se_Num = 0; break;
                        case 302:
                            if (Player_SE.Se2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                UI_3Jdk_Mima.M_Num = 3;
                            }
                            if (Player_SE.Se2_Have == 1)
                            {
                                Player_SE.Se_Num = 1;
                            }
                           
                            break;
                        case 303: Player_SE.Se_Num = 2; break;
                        case 304: Player_SE.Se_Num = 3; break;
                        case 305: Player_SE.Se_Num = 4; break;
                        case 306: Player_SE.Se_Num = 5; break;
                        case 307: Player_SE.Se_Num = 6; break;
                    }
                    break;
                case 4:
                    switch (Num)
                    {
                        case 401: Player_Cpu.Cpu_Num = 0; break;
                        case 402:
                            if (Player_Cpu.Cpu2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                UI_3Jdk_Mima.M_Num = 4;
                            }
                            if (Player_Cpu.Cpu2_Have == 1)
                            {
                                Player_Cpu.Cpu_Num = 1;
                            }                            
                            break;
                        case 403: Player_Cpu.Cpu_Num = 2; break;
                        case 404: Player_Cpu.Cpu_Num = 3; break;
                        case 405: Player_Cpu.Cpu_Num = 4; break;
                        case 406: Player_Cpu.Cpu_Num = 5; break;
                        case 407: Player_Cpu.Cpu_Num = 6; break;
                    }
                    break;
                case 5:
                    switch (Num)
                    {
                        case 501: Player_Power.Power_Num = 0; break;
                        case 502:
                            if (Player_Power.Power2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                UI_3Jdk_Mima.M_Num = 5;
                            }
                            if (Player_Power.Power2_Have == 1)
                            {
                                Player_Power.Power_Num = 1;
                            }
                            break;
                        case 503: Player_Power.Power_Num = 2; break;
                        case 504: Player_Power.Power_Num = 3; break;
                        case 505: Player_Power.Power_Num = 4; break;
                        case 506: Player_Power.Power_Num = 5; break;
                        case 507: Player_Power.Power_Num = 6; break;
                    }
                    break;
                // Category 6 writes Player_Chassis.Chassis_Num, and its 602 case is the last
                // ownership check in the chain.
                case 6:
                    switch (Num)
                    {
                        case 601: Player_Chassis.Chassis_Num = 0; break;
                        case 602:
                            if (Player_Chassis.Chassis2_Have == 0)
                            {
                                UI_3Jdk_Mima.on = true;
                                UI_3Jdk_Mima.M_Num = 6;
                            }
                            if (Player_Chassis.Chassis2_Have == 1)
                            {
                                Player_Chassis.Chassis_Num = 1;
                            }
                            break;
                        case 603: Player_Chassis.Chassis_Num = 2; break;
                        case 604: Player_Chassis.Chassis_Num = 3; break;
                        case 605: Player_Chassis.Chassis_Num = 4; break;
                        case 606: Player_Chassis.Chassis_Num = 5; break;
                        case 607: Player_Chassis.Chassis_Num = 6; break;
                    }
                    break;
            }
        }





    }
}

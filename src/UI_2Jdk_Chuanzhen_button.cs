/*
 * Controls one destination button in a travel list that is live while UI_fire.UI_open is true and
 * UI_2Jdk.UI_2jdk_Num is 1. Num 1 to 7 each pair a Game.Town_Save_* flag with a destination.
 * LateUpdate shows the town name, and enables the button only when that flag is 1 and
 * Items_chuanzhenNeed is above zero. OnClick writes the destination's UI_Town_Num and OutDian_Num
 * into Game and copies them to the tank and/or human positions by User_Num. It then spends one
 * Items_chuanzhenNeed, clears targeting, Autoing and tip state, and raises the scene-transition
 * flags.
 */
using UnityEngine;

public class UI_2Jdk_Chuanzhen_button : MonoBehaviour {
    /// <summary>
    /// 1 to 7 pick a destination, and any value above 7 gives a blank disabled button. Values below
    /// 1 match no case, so LateUpdate leaves that button as it was.
    /// </summary>
    public int Num;
    public UILabel label_name;
    public UILabel label_need;
	void Start () {
	
	}
	
	/// <summary>
	/// Re-evaluated every frame, so spending the item or saving a new town shows up without any
	/// refresh call.
	/// </summary>
	void LateUpdate () {
        if (UI_fire.UI_open == true && UI_2Jdk.UI_2jdk_Num == 1)
        {
            switch(Num)
            {
                // Every case follows one pattern. Flag 1 shows the name, and the item count then
                // picks enabled white (1,1,1) or disabled grey (0.4). Flag 0 clears the text and
                // disables the button. Any other flag value keeps the previous frame's state.
                case 1:
                    if (Game.Town_Save_Lado == 1)
                    {
                        label_name.text = "拉多镇";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_Lado == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 2:
                    if (Game.Town_Save_Beaubourg == 1)
                    {
                        label_name.text = "波布镇";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_Beaubourg == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 3:
                    if (Game.Town_Save_MacaVillage == 1)
                    {
                        label_name.text = "玛卡村落";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_MacaVillage == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 4:
                    if (Game.Town_Save_Aola == 1)
                    {
                        label_name.text = "奥拉镇";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_Aola == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 5:
                    if (Game.Town_Save_Rock == 1)
                    {
                        label_name.text = "洛克码头";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_Rock == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 6:
                    if (Game.Town_Save_Fog == 1)
                    {
                        label_name.text = "迷雾城镇";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_Fog == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
                case 7:
                    if (Game.Town_Save_UR == 1)
                    {
                        label_name.text = "乌尔都市";
                        if (Game_Items.Items_chuanzhenNeed > 0)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                            label_name.color = new Color(1, 1, 1);
                        }
                        if (Game_Items.Items_chuanzhenNeed <= 0)
                        {
                            GetComponent<UIButton>().isEnabled = false;
                            label_name.color = new Color(0.4f, 0.4f, 0.4f);
                        }
                    }
                    if (Game.Town_Save_UR == 0)
                    {
                        label_name.text = "";
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    break;
            }
            // Caught after the switch because no case exists for these values.
            if(Num > 7)
            {
                label_name.text = "";
                GetComponent<UIButton>().isEnabled = false;
            }
            // Every button shows the remaining count in full-width parentheses after the item
            // name. For example, 3 left shows "name （3）".
            label_need.text = Game_Items.Items_chuanzhenNeed_name + " （" + Game_Items.Items_chuanzhenNeed + '）';
        }
    }
    void OnClick()
    {
        switch (Num)
        {
            // Each case pairs a UI_Town_Num with an OutDian_Num, and case 1 sets both to 0. For
            // any other Num, Game keeps whatever values it already had, and the rest of the
            // handler still runs.
            case 1:
                Game.UI_Town_Num = 0;
                Game.OutDian_Num = 0;
                break;
            case 2:
                Game.UI_Town_Num = 7;
                Game.OutDian_Num = 15;
                break;
            case 3:
                Game.UI_Town_Num = 8;
                Game.OutDian_Num = 26;
                break;
            case 4:
                Game.UI_Town_Num = 13;
                Game.OutDian_Num = 29;
                break;
            case 5:
                Game.UI_Town_Num = 27;
                Game.OutDian_Num = 66;
                break;
            case 6:
                Game.UI_Town_Num = 54;
                Game.OutDian_Num = 114;
                break;
            case 7:
                Game.UI_Town_Num = 60;
                Game.OutDian_Num = 127;
                break;
        }
        // User_Num 0 moves both the tank and the human positions to the destination. User_Num 1
        // moves only the human ones and leaves the tank where it was. Any other value moves
        // neither.
        if(Game.User_Num == 0)
        {
            Game.Town_Num_tank = Game.UI_Town_Num;
            Game.OutDian_Num_tank = Game.OutDian_Num;
            Game.Town_Num_human = Game.UI_Town_Num;
            Game.OutDian_Num_human = Game.OutDian_Num;
        }
        if(Game.User_Num == 1)
        {
            Game.Town_Num_human = Game.UI_Town_Num;
            Game.OutDian_Num_human = Game.OutDian_Num;
        }
        // Closing the UI and raising To_on and ToNextScene_heidi_on leaves the transition to other
        // scripts. Setting InTown also makes ZB_Player_fupao7 start its 2-second recall to the
        // player.
        UI_fire.UI_open = false;
        Game.InTown = true;
        Game.OutDian_on = false;
        UI_fire.To_on = true;
        UI_fire.ToNextScene_heidi_on = true;
        // Spends one item. LateUpdate enables the button only while the count is above zero.
        Game_Items.Items_chuanzhenNeed--;
        Game.Game_AllReTurn();
        UI_2Jdk.on = false;
        Player.Autoing = false;
        Player.Lock_Tag_UI_on = false;
        UI_fire.tip_on = false;
        // Clears boss, Nuoa and target state so none of it carries into the new town. near_Npc_v3
        // goes to the large value 1e8, Tag_npc_v3 to Game.Null_V3, and tip_timer back to 8.
        Game.Boss_on = false;
        Game.Nuoa_on = 0;
        UI_fire.tip_timer = 8;
        Game.near_Npc_v3 = 1e8f;
        Game.Tag_npc_v3 = Game.Null_V3;
        Game.Tag_npcTag_ID = 0;
        Player.InSeeRot_on = false;
        Player.Autoing = false;
        Player_1.Autoing = false;
    }
}

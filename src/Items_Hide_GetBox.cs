/*
 * Implements a one-time pickup box. The box's character at This_Num in the saved string
 * Game.Save_Items_Hide_Num marks whether it was already taken, and a taken box deletes itself on
 * Start. Once a second, the box animation follows Player.Lock_Tag_UI_on. A click while that flag
 * is set grants one unit of the item chosen by Items_Num. It then writes "1" into the box's slot,
 * saves the string through PlayerPrefs, raises the pickup tip and destroys the box.
 */
using System.Collections.Generic;
using UnityEngine;

public class Items_Hide_GetBox : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last animation refresh; reset at each one-second tick.
    /// </summary>
    private float timer;
    public Animator Box_an;

    /// <summary>
    /// Index of this box's character in Game.Save_Items_Hide_Num. It must be less than the string's
    /// length, or Substring, Remove and Insert throw ArgumentOutOfRangeException.
    /// </summary>
    public int This_Num;
    /// <summary>
    /// Selects the reward in OnMouseDown. Numbers with no case, such as 24, 25 or 33–39, give one
    /// gold.
    /// </summary>
    public int Items_Num;
    /// <summary>
    /// Name of the granted item, inserted into the pickup tip text.
    /// </summary>
    private string tip_name;

    private int Game_save;
    // Start is called before the first frame update
    void Start()
    {
        // The character "1" at This_Num means the box was taken in an earlier session; any other
        // character leaves the box in place.
        if (Game.Save_Items_Hide_Num.Substring(This_Num, 1) =="1")
        {
            Destroy(this.gameObject);
        }

    }
    private void LateUpdate()
    {
        if ((timer += Time.deltaTime) >= 1)
        {
            timer = 0;
            // Both checks read the same flag, so exactly one of on or off plays on each tick.
            if (Player.Lock_Tag_UI_on)
            {
                Box_an.Play("on");
            }
            if (!Player.Lock_Tag_UI_on)
            {
                Box_an.Play("off");
            }
        }

    }
    /// <summary>
    /// Runs the steps in order: grant the reward, mark the slot, raise the tip, save, destroy. The
    /// string is updated before saving, so the saved copy already includes this box.
    /// </summary>
    private void OnMouseDown()
    {
        // Clicks do nothing unless Player.Lock_Tag_UI_on is set, which is the same condition that
        // plays the on animation.
        if (Player.Lock_Tag_UI_on)
        {
            // Most cases add one to a Game_Items counter and take that item's name for the tip.
            // Gold uses a literal label instead.
            switch (Items_Num)
            {
                case 0:
                    Game.Gold++;
                    tip_name = "金币";
                    break;
                case 1:
                    Game_Items.Items_zhupaoNeed++;
                    tip_name = Game_Items.Items_zhupaoNeed_name;
                    break;
                case 2:
                    Game_Items.Items_fupaoNeed++;
                    tip_name = Game_Items.Items_fupaoNeed_name;
                    break;
                case 3:
                    Game_Items.Items_seNeed++;
                    tip_name = Game_Items.Items_seNeed_name;
                    break;
                case 4:
                    Game_Items.Items_cpuNeed++;
                    tip_name = Game_Items.Items_cpuNeed_name;
                    break;
                case 5:
                    Game_Items.Items_powerNeed++;
                    tip_name = Game_Items.Items_powerNeed_name;
                    break;
                case 6:
                    Game_Items.Items_chassisNeed++;
                    tip_name = Game_Items.Items_chassisNeed_name;
                    break;
                case 7:
                    Game_Items.Items_wallet1++;
                    tip_name = Game_Items.Items_wallet1_name;
                    break;
                case 8:
                    Game_Items.Items_wallet2++;
                    tip_name = Game_Items.Items_wallet2_name;
                    break;
                case 9:
                    Game_Items.Items_wallet3++;
                    tip_name = Game_Items.Items_wallet3_name;
                    break;
                case 10:
                    Game_Items.Items_Armoredbag1++;
                    tip_name = Game_Items.Items_Armoredbag1_name;
                    break;
                case 11:
                    Game_Items.Items_Armoredbag2++;
                    tip_name = Game_Items.Items_Armoredbag2_name;
                    break;
                case 12:
                    Game_Items.Items_Armoredbag3++;
                    tip_name = Game_Items.Items_Armoredbag3_name;
                    break;
                case 13:
                    Game_Items.Items_muppet++;
                    tip_name = Game_Items.Items_muppet_name;
                    break;
                case 14:
                    Game_Items.Items_repairkit++;
                    tip_name = Game_Items.Items_repairkit_name;
                    break;
                case 15:
                    Game_Items.Items_hp1++;
                    tip_name = Game_Items.Items_hp1_name;
                    break;
                case 16:
                    Game_Items.Items_hp2++;
                    tip_name = Game_Items.Items_hp2_name;
                    break;
                case 17:
                    Game_Items.Items_hp3++;
                    tip_name = Game_Items.Items_hp3_name;
                    break;
                case 18:
                    Game_Items.Items_hp4++;
                    tip_name = Game_Items.Items_hp4_name;
                    break;
                case 19:
                    Game_Items.Items_hp5++;
                    tip_name = Game_Items.Items_hp5_name;
                    break;
                case 20:
                    Game_Items.Items_BulletZhupao++;
                    tip_name = Game_Items.Items_BulletZhupao_name;
                    break;
                case 21:
                    Game_Items.Items_chuanzhenNeed++;
                    tip_name = Game_Items.Items_chuanzhenNeed_name;
                    break;
                case 22:
                    Game_Items.Items_BulletSE++;
                    tip_name = Game_Items.Items_BulletSE_name;
                    break;
                case 23:
                    Game_Items.Items_Chest++;
                    tip_name = Game_Items.Items_Chest_name;
                    break;
                case 26:
                    Game_Items.Items_SpecialSkill_1++;
                    tip_name = Game_Items.Items_SpecialSkill_1_name;
                    break;
                case 27:
                    Game_Items.Items_SpecialSkill_2++;
                    tip_name = Game_Items.Items_SpecialSkill_2_name;
                    break;
                case 28:
                    Game_Items.Items_SpecialSkill_3++;
                    tip_name = Game_Items.Items_SpecialSkill_3_name;
                    break;
                case 29:
                    Game_Items.Items_SpecialSkill_4++;
                    tip_name = Game_Items.Items_SpecialSkill_4_name;
                    break;
                case 30:
                    Game_Items.Items_SpecialSkill_5++;
                    tip_name = Game_Items.Items_SpecialSkill_5_name;
                    break;
                case 31:
                    Game_Items.Items_SpecialSkill_6++;
                    tip_name = Game_Items.Items_SpecialSkill_6_name;
                    break;
                case 32:
                    Game_Items.Items_SpecialSkill_7++;
                    tip_name = Game_Items.Items_SpecialSkill_7_name;
                    break;
                case 40:
                    Game_Items.Items_WornTyre++;
                    tip_name = Game_Items.Items_WornTyre_name;
                    break;
                case 41:
                    Game_Items.Items_Coin++;
                    tip_name = Game_Items.Items_Coin_name;
                    break;
                case 42:
                    Game_Items.Items_Pebble++;
                    tip_name = Game_Items.Items_Pebble_name;
                    break;
                case 45:
                    Game_Items.Items_GlowStones++;
                    tip_name = Game_Items.Items_GlowStones_name;
                    break;
                case 46:
                    Game_Items.Items_Rag++;
                    tip_name = Game_Items.Items_Rag_name;
                    break;
                case 49:
                    Game_Items.Items_Camouflage++;
                    tip_name = Game_Items.Items_Camouflage_name;
                    break;
                case 50:
                    Game_Items.Items_Olefin++;
                    tip_name = Game_Items.Items_Olefin_name;
                    break;
                case 51:
                    Game_Items.Items_AirConditioner++;
                    tip_name = Game_Items.Items_AirConditioner_name;
                    break;
                case 53:
                    Game_Items.Items_Radar++;
                    tip_name = Game_Items.Items_Radar_name;
                    break;
                case 57:
                    Game_Items.Items_OldElectron++;
                    tip_name = Game_Items.Items_OldElectron_name;
                    break;
                case 58:
                    Game_Items.Items_Screw++;
                    tip_name = Game_Items.Items_Screw_name;
                    break;
                case 59:
                    Game_Items.Items_Scrap++;
                    tip_name = Game_Items.Items_Scrap_name;
                    break;
                case 65:
                    Game_Items.Items_TigerFood++;
                    tip_name = Game_Items.Items_TigerFood_name;
                    break;
                case 66:
                    Game_Items.Items_StrongHair++;
                    tip_name = Game_Items.Items_StrongHair_name;
                    break;
                case 68:
                    Game_Items.Items_Iron++;
                    tip_name = Game_Items.Items_Iron_name;
                    break;
                case 88:
                    Game_Items.Items_BulletFupao++;
                    tip_name = Game_Items.Items_BulletFupao_name;
                    break;
                case 89:
                    Game_Items.Items_Human_Hp1++;
                    tip_name = Game_Items.Items_Human_Hp1_name;
                    break;
                case 90:
                    Game_Items.Items_Human_Hp2++;
                    tip_name = Game_Items.Items_Human_Hp2_name;
                    break;
                case 91:
                    Game_Items.Items_Human_Hp3++;
                    tip_name = Game_Items.Items_Human_Hp3_name;
                    break;
                case 92:
                    Game_Items.Items_Human_Hp4++;
                    tip_name = Game_Items.Items_Human_Hp4_name;
                    break;
                case 93:
                    Game_Items.Items_Human_Power++;
                    tip_name = Game_Items.Items_Human_Power_name;
                    break;
                case 1001:
                    // Unlocks a one-time item and saves ownership under the PlayerPrefs key
                    // Fupao4_Have. If the item is already owned, the box pays one gold instead.
                    if (Player_Fupao.Fupao4_Have == 0)
                    {
                        Player_Fupao.Fupao4_Have = 1;
                        tip_name = Player_Fupao.Fupao4_Name;
                        PlayerPrefs.SetInt("Fupao4_Have", 1);
                    }
                    else
                    {
                        Game.Gold++;
                        tip_name = "金币";
                    }
                    break;
                case 1002:
                    // Same one-time unlock as above, saved under Se3_Have, with one gold when the
                    // item is already owned.
                    if (Player_SE.Se3_Have == 0)
                    {
                        Player_SE.Se3_Have = 1;
                        tip_name = Player_SE.Se3_Name;
                        PlayerPrefs.SetInt("Se3_Have", 1);
                    }
                    else
                    {
                        Game.Gold++;
                        tip_name = "金币";
                    }
                    break;
                default:
                    Game.Gold++;
                    tip_name = "金币";
                    break;
            }
            //标记消失
            Game.Save_Items_Hide_Num = Game.Save_Items_Hide_Num.Remove(This_Num, 1);
            // Remove followed by Insert replaces one character and keeps the length unchanged.
            // Example: for "0100" and This_Num 2, Remove gives "010" and Insert gives "0110".
            Game.Save_Items_Hide_Num = Game.Save_Items_Hide_Num.Insert(This_Num, "1");
            // Raises the success cue and the tip panel flags; the tip text uses the tip_name set
            // in the switch.
            UI_fire.Say_right_on = true;
            UI_3Jdk_Tip.on = true;
            UI_3Jdk_Tip.Label_text = "获得 "+ tip_name + " 1个";

            // Persists the flag string so that Start destroys this box on later loads.
            PlayerPrefs.SetString("Save_Items_Hide_Num", Game.Save_Items_Hide_Num);
            //Destory this
            Destroy(this.gameObject);

        }
    }
}

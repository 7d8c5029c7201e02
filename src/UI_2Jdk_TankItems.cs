/*
 * Fills a five-slot item shop panel with sprite names, item names, prices and tips when UI_fire
 * reports an open UI whose number is 1, picking the item set from Game.UI_Town_Num. The work runs
 * in LateUpdate but happens once per opening: the static flag on is set before the slots are
 * written, so later frames skip the writes. Because this class only ever sets on to true, the
 * slots are filled again only after on is set back to false from outside this class. All displayed
 * text comes from static fields on Game_Items, and each slot's icon, name, price and tip share the
 * same array index.
 */
using UnityEngine;

/// <summary>
/// Each slot index from 0 to 4 is used across all four arrays, so the same index must point at the
/// widgets of one row in the scene.
/// </summary>
public class UI_2Jdk_TankItems : MonoBehaviour {
    /// <summary>
    /// Every matched case writes indices 0 to 4 of each array, so each array needs at least five
    /// elements; a shorter one throws IndexOutOfRangeException once a listed town number is
    /// matched.
    /// </summary>
    public UISprite[] icon;
    public UILabel[] label_name;
    /// <summary>
    /// Holds the price text, which is the Game_Items buy value followed by " G"; for example a buy
    /// value of 250 is shown as "250 G".
    /// </summary>
    public UILabel[] label_jiage;
    public UILabel[] label_tip;
    /// <summary>
    /// Static, so it is shared by every instance of this component, and one instance filling the
    /// panel stops any other from filling it while it stays true.
    /// </summary>
    public static bool on;
    public static int Num=0;
    void Start () {
    }
    /// <summary>
    /// LateUpdate runs after every Update of the frame, so it sees UI_fire flags that were changed
    /// during Update in that same frame.
    /// </summary>
    void LateUpdate()
    {
        // Both conditions must hold; when the UI is closed or another UI number is active, nothing
        // is written and on keeps its value.
        if (UI_fire.UI_open && UI_fire.UI_Num == 1)
        {
            if (!on)
            {
                // The flag is set before the switch, so a town number with no case still counts as
                // filled; for example, with UI_Town_Num equal to 5 no case matches, on becomes
                // true and the slots keep whatever they showed before.
                on = true;
                // Only the town numbers 0, 7, 13, 27, 54 and 60 have item sets; any other value
                // leaves all slots untouched.
                switch (Game.UI_Town_Num)
                {
                    case 0:
                        // The sprite name is looked up by its exact text in the sprite atlas, so
                        // it must match the atlas entry; every case puts this same item in slot 0.
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        // The buy value is joined to " G" by string concatenation, so it is
                        // converted to text here whatever its numeric type.
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        icon[1].spriteName = "Items_Armoredbag1";
                        label_name[1].text = Game_Items.Items_Armoredbag1_name;
                        label_jiage[1].text = Game_Items.Items_Armoredbag1_buy + " G";
                        label_tip[1].text = Game_Items.Items_Armoredbag1_tip;

                        icon[2].spriteName = "Items_Armoredbag2";
                        label_name[2].text = Game_Items.Items_Armoredbag2_name;
                        label_jiage[2].text = Game_Items.Items_Armoredbag2_buy + " G";
                        label_tip[2].text = Game_Items.Items_Armoredbag2_tip;

                        icon[3].spriteName = "Items_repairkit";
                        label_name[3].text = Game_Items.Items_repairkit_name;
                        label_jiage[3].text = Game_Items.Items_repairkit_buy + " G";
                        label_tip[3].text = Game_Items.Items_repairkit_tip;

                        icon[4].spriteName = "Items_BulletZhupao";
                        label_name[4].text = Game_Items.Items_BulletZhupao_name;
                        label_jiage[4].text = Game_Items.Items_BulletZhupao_buy + " G";
                        label_tip[4].text = Game_Items.Items_BulletZhupao_tip;
                        // Each case ends with break because C# does not allow one case to fall
                        // through into the next.
                        break;
                    // Town 7 keeps the slot 0 and slot 2 items of town 0 and swaps slots 1, 3 and
                    // 4 for other items.
                    case 7:
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        // This item takes slot 1 here and in town 13, where town 0 and town 27
                        // show Armoredbag1 in this slot.
                        icon[1].spriteName = "Items_hp1";
                        label_name[1].text = Game_Items.Items_hp1_name;
                        label_jiage[1].text = Game_Items.Items_hp1_buy + " G";
                        label_tip[1].text = Game_Items.Items_hp1_tip;

                        icon[2].spriteName = "Items_Armoredbag2";
                        label_name[2].text = Game_Items.Items_Armoredbag2_name;
                        label_jiage[2].text = Game_Items.Items_Armoredbag2_buy + " G";
                        label_tip[2].text = Game_Items.Items_Armoredbag2_tip;

                        icon[3].spriteName = "Items_Armoredbag3";
                        label_name[3].text = Game_Items.Items_Armoredbag3_name;
                        label_jiage[3].text = Game_Items.Items_Armoredbag3_buy + " G";
                        label_tip[3].text = Game_Items.Items_Armoredbag3_tip;

                        icon[4].spriteName = "Items_BulletSE";
                        label_name[4].text = Game_Items.Items_BulletSE_name;
                        label_jiage[4].text = Game_Items.Items_BulletSE_buy + " G";
                        label_tip[4].text = Game_Items.Items_BulletSE_tip;
                        break;
                    // Town 13 repeats the first three slots of town 7 exactly and differs only in
                    // slots 3 and 4, which show two special skills.
                    case 13:
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        icon[1].spriteName = "Items_hp1";
                        label_name[1].text = Game_Items.Items_hp1_name;
                        label_jiage[1].text = Game_Items.Items_hp1_buy + " G";
                        label_tip[1].text = Game_Items.Items_hp1_tip;

                        icon[2].spriteName = "Items_Armoredbag2";
                        label_name[2].text = Game_Items.Items_Armoredbag2_name;
                        label_jiage[2].text = Game_Items.Items_Armoredbag2_buy + " G";
                        label_tip[2].text = Game_Items.Items_Armoredbag2_tip;

                        icon[3].spriteName = "Items_SpecialSkill_1";
                        label_name[3].text = Game_Items.Items_SpecialSkill_1_name;
                        label_jiage[3].text = Game_Items.Items_SpecialSkill_1_buy + " G";
                        label_tip[3].text = Game_Items.Items_SpecialSkill_1_tip;

                        icon[4].spriteName = "Items_SpecialSkill_2";
                        label_name[4].text = Game_Items.Items_SpecialSkill_2_name;
                        label_jiage[4].text = Game_Items.Items_SpecialSkill_2_buy + " G";
                        label_tip[4].text = Game_Items.Items_SpecialSkill_2_tip;
                        break;
                    // Town 27 repeats the first three slots of town 0; its slot 3 holds
                    // SpecialSkill_4 and slot 4 holds SpecialSkill_3, so the panel lists them in
                    // that order.
                    case 27:
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        icon[1].spriteName = "Items_Armoredbag1";
                        label_name[1].text = Game_Items.Items_Armoredbag1_name;
                        label_jiage[1].text = Game_Items.Items_Armoredbag1_buy + " G";
                        label_tip[1].text = Game_Items.Items_Armoredbag1_tip;

                        icon[2].spriteName = "Items_Armoredbag2";
                        label_name[2].text = Game_Items.Items_Armoredbag2_name;
                        label_jiage[2].text = Game_Items.Items_Armoredbag2_buy + " G";
                        label_tip[2].text = Game_Items.Items_Armoredbag2_tip;

                        icon[3].spriteName = "Items_SpecialSkill_4";
                        label_name[3].text = Game_Items.Items_SpecialSkill_4_name;
                        label_jiage[3].text = Game_Items.Items_SpecialSkill_4_buy + " G";
                        label_tip[3].text = Game_Items.Items_SpecialSkill_4_tip;

                        icon[4].spriteName = "Items_SpecialSkill_3";
                        label_name[4].text = Game_Items.Items_SpecialSkill_3_name;
                        label_jiage[4].text = Game_Items.Items_SpecialSkill_3_buy + " G";
                        label_tip[4].text = Game_Items.Items_SpecialSkill_3_tip;
                        break;
                    // Town 54 is the only set besides town 60 with no Armoredbag item, putting one
                    // ammunition item and three special skills after the common slot 0 item.
                    case 54:
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        icon[1].spriteName = "Items_BulletFupao";
                        label_name[1].text = Game_Items.Items_BulletFupao_name;
                        label_jiage[1].text = Game_Items.Items_BulletFupao_buy + " G";
                        label_tip[1].text = Game_Items.Items_BulletFupao_tip;

                        icon[2].spriteName = "Items_SpecialSkill_5";
                        label_name[2].text = Game_Items.Items_SpecialSkill_5_name;
                        label_jiage[2].text = Game_Items.Items_SpecialSkill_5_buy + " G";
                        label_tip[2].text = Game_Items.Items_SpecialSkill_5_tip;

                        icon[3].spriteName = "Items_SpecialSkill_6";
                        label_name[3].text = Game_Items.Items_SpecialSkill_6_name;
                        label_jiage[3].text = Game_Items.Items_SpecialSkill_6_buy + " G";
                        label_tip[3].text = Game_Items.Items_SpecialSkill_6_tip;

                        icon[4].spriteName = "Items_SpecialSkill_7";
                        label_name[4].text = Game_Items.Items_SpecialSkill_7_name;
                        label_jiage[4].text = Game_Items.Items_SpecialSkill_7_buy + " G";
                        label_tip[4].text = Game_Items.Items_SpecialSkill_7_tip;

                        break;
                    // Town 60 writes exactly the same five items as town 54, so the two cases have
                    // to be edited together for those towns to keep showing the same shop.
                    case 60:
                        icon[0].spriteName = "Items_chuanzhenNeed";
                        label_name[0].text = Game_Items.Items_chuanzhenNeed_name;
                        label_jiage[0].text = Game_Items.Items_chuanzhenNeed_buy + " G";
                        label_tip[0].text = Game_Items.Items_chuanzhenNeed_tip;

                        icon[1].spriteName = "Items_BulletFupao";
                        label_name[1].text = Game_Items.Items_BulletFupao_name;
                        label_jiage[1].text = Game_Items.Items_BulletFupao_buy + " G";
                        label_tip[1].text = Game_Items.Items_BulletFupao_tip;

                        icon[2].spriteName = "Items_SpecialSkill_5";
                        label_name[2].text = Game_Items.Items_SpecialSkill_5_name;
                        label_jiage[2].text = Game_Items.Items_SpecialSkill_5_buy + " G";
                        label_tip[2].text = Game_Items.Items_SpecialSkill_5_tip;

                        icon[3].spriteName = "Items_SpecialSkill_6";
                        label_name[3].text = Game_Items.Items_SpecialSkill_6_name;
                        label_jiage[3].text = Game_Items.Items_SpecialSkill_6_buy + " G";
                        label_tip[3].text = Game_Items.Items_SpecialSkill_6_tip;

                        icon[4].spriteName = "Items_SpecialSkill_7";
                        label_name[4].text = Game_Items.Items_SpecialSkill_7_name;
                        label_jiage[4].text = Game_Items.Items_SpecialSkill_7_buy + " G";
                        label_tip[4].text = Game_Items.Items_SpecialSkill_7_tip;

                        // After this last case the method returns and does nothing more until on
                        // is cleared, even if the town number changes while the UI stays open.
                        break;
                }
            }
        }
    }
}

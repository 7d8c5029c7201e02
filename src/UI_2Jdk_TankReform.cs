/*
 * Each frame while the panel is open, fills a part-upgrade panel with the name, level, current
 * stats, next-level stats and upgrade cost of one selected tank part. LateUpdate first reads the
 * static Tab_Num to choose one of six part families, served by Player_Zhupao, Player_Fupao,
 * Player_SE, Player_Cpu, Player_Power and Player_Chassis. It then reads that family's static
 * index, 0 to 6, to choose one of seven parts, and copies that part's static fields into the
 * inspector-assigned labels and sprites. Along the way it writes the cost of the next level into
 * the public statics Lv_gold and Lv_need. It also sets Can_Reform from whether the part is below
 * the level cap of 10. Start must run before the first LateUpdate so that Tab_Num holds a family
 * value, and nothing is drawn unless UI_fire reports the panel open with UI_Num equal to 1.
 */
using UnityEngine;

/// <summary>
/// A MonoBehaviour that only reads game state and writes display text, sprite tints and four shared
/// statics. It never changes levels, gold or item counts itself. Every branch of LateUpdate writes
/// the same set of widgets, so the panel layout is fully rebuilt for whichever part is selected in
/// the current frame.
/// </summary>
public class UI_2Jdk_TankReform : MonoBehaviour {
    /// <summary>
    /// Header widgets assigned in the inspector. LateUpdate writes to each of them on every open
    /// frame without checking for null, so a widget left unassigned raises an exception as soon as
    /// the panel opens on any family.
    /// </summary>
    public UILabel label_name;
    /// <summary>
    /// Shows the level as the part's level, a slash and the fixed cap 10, built by string
    /// concatenation, so level 3 reads "3/10".
    /// </summary>
    public UILabel label_lv;
    /// <summary>
    /// Its barSize is set to level divided by 10 and clamped to the 0 to 1 range. Level 4 fills 0.4
    /// of the bar, and any level of 10 or more fills all of it.
    /// </summary>
    public UIScrollBar bar_lv;
    /// <summary>
    /// Below the cap it shows the material name, the amount needed, and the amount currently owned
    /// from the family's Game_Items pool. At the cap it shows the cannot-reform caption instead.
    /// </summary>
    public UILabel label_need;
    /// <summary>
    /// Below the cap it shows Lv_gold as plain integer text. At the cap it shows the same
    /// cannot-reform caption as label_need.
    /// </summary>
    public UILabel label_gold;

    /// <summary>
    /// Selects the part family: 1 Zhupao, 2 Fupao, 3 SE, 4 Cpu, 5 Power, 6 Chassis. It is static,
    /// so it is shared by every instance and can be set from any class. It starts at 0 until Start
    /// sets it to 1. With 0, or any value outside 1 to 6, the switch matches nothing and the panel
    /// keeps whatever it showed last.
    /// </summary>
    public static int Tab_Num = 0;
    /// <summary>
    /// Gold cost of the next level for the displayed part, computed as (level × level + 1) × a
    /// per-part multiplier that ranges from 800 to 4500. The value is assigned before the cap
    /// check, so it is refreshed even for a maxed part. A level-10 chassis, for example, leaves it
    /// at (100 + 1) × 4500 = 454500 while the label shows the cannot-reform caption.
    /// </summary>
    public static int Lv_gold;
    /// <summary>
    /// Material count for the next level, computed as (level × 3 + c) × 2, where c is 2, 4, 2, 3,
    /// 4, 5, 4 for part indexes 0 to 6 in every family. The first SE part is the only one that
    /// multiplies by 3 instead of 2. Like Lv_gold, it is assigned before the cap check and is
    /// refreshed on every open frame.
    /// </summary>
    public static int Lv_need;
    /// <summary>
    /// True only when the displayed part's level is below 10. It is decided from the level alone:
    /// LateUpdate does not compare Lv_gold or Lv_need with what the player owns before setting it
    /// true. If no case matches in a frame, it keeps its previous value.
    /// </summary>
    public static bool Can_Reform;

    /// <summary>
    /// First stat row: caption, current value and next-level value. The caption is attack for
    /// Zhupao, Fupao and SE, aim speed for Cpu, move speed for Power, and endurance for Chassis, so
    /// it is rewritten on every frame.
    /// </summary>
    public UILabel label_up1;
    public UILabel label_up1_before;
    public UILabel label_up1_after;

    /// <summary>
    /// Second stat row. Every one of the six families captions it as defence and fills it from the
    /// part's Def and NextLv Def fields.
    /// </summary>
    public UILabel label_up2;
    public UILabel label_up2_before;
    public UILabel label_up2_after;

    /// <summary>
    /// Third stat row: magazine limit for Zhupao, Fupao and SE, maximum load for Power, and weight
    /// for Cpu and Chassis, which have only three rows.
    /// </summary>
    public UILabel label_up3;
    public UILabel label_up3_before;
    public UILabel label_up3_after;

    /// <summary>
    /// Fourth stat row, used for weight by Zhupao, Fupao, SE and Power. The Cpu and Chassis
    /// branches write empty strings to all three of its labels, so nothing from a previous family
    /// lingers.
    /// </summary>
    public UILabel label_up4;
    public UILabel label_up4_before;
    public UILabel label_up4_after;

    /// <summary>
    /// Row sprites tinted on every frame. Opaque white (1,1,1,1) shows a row, and the fully
    /// transparent tint (0,0,0,0) given to Up4 by the Cpu and Chassis branches hides the fourth
    /// row's sprite.
    /// </summary>
    public UISprite Up1;
    public UISprite Up2;
    public UISprite Up3;
    public UISprite Up4;

    // Use this for initialization
    void Start () {
        // Starting on family 1 gives LateUpdate a valid tab once the panel opens. Tab_Num is
        // static, so each instance's Start resets it to 1 and overwrites any value another script
        // set beforehand.
        Tab_Num = 1;
        // Cleared here so the shared flag reads false until LateUpdate has evaluated a part. If
        // the panel is never opened, it stays false.
        Can_Reform = false;
    }
	
	// Update is called once per frame
	void LateUpdate () {
        // LateUpdate runs after every Update in the frame, so level or item changes made in other
        // scripts' Update calls appear on the same frame. The gate needs the panel open and UI_Num
        // equal to 1; otherwise nothing here runs, labels keep stale text, and Lv_gold, Lv_need
        // and Can_Reform keep their last values.
        if (UI_fire.UI_open && (UI_fire.UI_Num == 1))
        {
            // The outer switch picks a family, and each family case holds an inner switch on that
            // family's own index field. A part is therefore identified by the pair (Tab_Num,
            // index), and there are seven indexes, 0 to 6, in each family.
            switch (Tab_Num)
            {
                // Zhupao family: costs use Game_Items.Items_zhupaoNeed as the single material pool
                // for all seven parts. An index outside 0 to 6 matches no inner case, and the
                // panel is left unchanged.
                case 1:
                    switch (Player_Zhupao.Zhupao_Num)
                    {
                        case 0:
                            // Name and level text come straight from static fields; label_lv
                            // concatenates the integer level with "/" and 10, so level 7 reads
                            // "7/10".
                            label_name.text = Player_Zhupao.Zhupao1_Name;
                            label_lv.text = Player_Zhupao.Zhupao1_Lv + "/" + 10;
                            // Dividing by 10.0f keeps the division in floating point. The level
                            // has to be an integer, since it is multiplied into the int Lv_gold,
                            // and integer division would turn levels 0 to 9 into 0. Clamp then
                            // keeps the bar within 0 to 1, even for a level above 10.
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao1_Lv / 10.0f, 0, 1);
                            // Zhupao1 uses multiplier 1500. At level 0 that is (0 + 1) × 1500 =
                            // 1500; at level 3 it is (9 + 1) × 1500 = 15000; at level 9, the
                            // highest level that still shows a cost, it is 82 × 1500 = 123000.
                            Lv_gold = ((Player_Zhupao.Zhupao1_Lv * Player_Zhupao.Zhupao1_Lv) + 1) * 1500;
                            // With c = 2: level 0 needs (0 + 2) × 2 = 4 items, level 3 needs (9 +
                            // 2) × 2 = 22, and level 9 needs (27 + 2) × 2 = 58.
                            Lv_need = ((Player_Zhupao.Zhupao1_Lv * 3) + 2) * 2;

                            // The caption labels are shared across families, so they are rewritten
                            // on every frame rather than once. After switching back from the Cpu
                            // tab, this is what replaces the aim-speed caption with the attack
                            // caption.
                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao1_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao1_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao1_BulletMax.ToString();
                            label_up4.text = "重量：";
                            // The stored weight is divided by 100.0f and formatted with two
                            // decimals plus a "T" suffix, so a stored 1250 becomes "12.50T". The
                            // decimal separator follows the current culture's number format.
                            label_up4_before.text = (Player_Zhupao.Zhupao1_Weight / 100.0f).ToString("0.00") + "T";

                            // All four sprites are set opaque again because a previous frame on
                            // the Cpu or Chassis tab may have made Up4 transparent. Without this
                            // reset, the fourth row's sprite would stay hidden after leaving those
                            // tabs.
                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            // Below the cap, the after-labels show values from the NextLv_ statics
                            // of the same part. This method only reads those fields and does not
                            // compute next-level stats itself.
                            if (Player_Zhupao.Zhupao1_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao1_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao1_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao1_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao1_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                // The label reads material name, a space, the needed count with
                                // the unit character, then the owned count, e.g. name + " 22个/拥有
                                // 5个". The owned amount is the same Items_zhupaoNeed value for
                                // every Zhupao part.
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                // Set true on level alone, so a part whose cost the player cannot
                                // pay still reports true. Any check against owned gold or items is
                                // not done here.
                                Can_Reform = true;
                            }
                            // This test is the exact complement of the one above, so exactly one
                            // of the two blocks runs for any level. A level above 10 also lands
                            // here.
                            if (Player_Zhupao.Zhupao1_Lv >= 10)
                            {
                                // At the cap every after-label reads "Max", and both cost labels
                                // show the cannot-reform caption. Lv_gold and Lv_need still hold
                                // the values computed above for level 10.
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        // Zhupao2 uses multiplier 2000 and c = 4. At level 2 that is (4 + 1) ×
                        // 2000 = 10000 gold and (6 + 4) × 2 = 20 items; at level 0 it needs 2000
                        // gold and 8 items.
                        case 1:
                            label_name.text = Player_Zhupao.Zhupao2_Name;
                            label_lv.text = Player_Zhupao.Zhupao2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao2_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao2_Lv * Player_Zhupao.Zhupao2_Lv) + 1) * 2000;
                            Lv_need = ((Player_Zhupao.Zhupao2_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao2_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao2_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao2_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao2_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao2_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao2_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao2_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao2_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao2_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            // Each inner case ends in break because C# does not allow falling
                            // through into the next non-empty case.
                            break;
                        // Zhupao3 uses multiplier 1600 and c = 2. At level 5 that is (25 + 1) ×
                        // 1600 = 41600 gold and (15 + 2) × 2 = 34 items.
                        case 2:
                            label_name.text = Player_Zhupao.Zhupao3_Name;
                            label_lv.text = Player_Zhupao.Zhupao3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao3_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao3_Lv * Player_Zhupao.Zhupao3_Lv) + 1) * 1600;
                            Lv_need = ((Player_Zhupao.Zhupao3_Lv * 3) + 2) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao3_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao3_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao3_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao3_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao3_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao3_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao3_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao3_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao3_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        // Zhupao4 uses multiplier 1800 and c = 3. At level 1 that is (1 + 1) ×
                        // 1800 = 3600 gold and (3 + 3) × 2 = 12 items; at level 8 it is 65 × 1800
                        // = 117000 gold and 54 items.
                        case 3:
                            label_name.text = Player_Zhupao.Zhupao4_Name;
                            label_lv.text = Player_Zhupao.Zhupao4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao4_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao4_Lv * Player_Zhupao.Zhupao4_Lv) + 1) * 1800;
                            Lv_need = ((Player_Zhupao.Zhupao4_Lv * 3) + 3) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao4_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao4_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao4_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao4_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao4_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao4_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao4_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao4_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao4_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        // Zhupao5 uses the same multiplier 2000 and c = 4 as Zhupao2 and Zhupao7,
                        // so those three parts always show identical costs at equal levels.
                        case 4:
                            label_name.text = Player_Zhupao.Zhupao5_Name;
                            label_lv.text = Player_Zhupao.Zhupao5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao5_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao5_Lv * Player_Zhupao.Zhupao5_Lv) + 1) * 2000;
                            Lv_need = ((Player_Zhupao.Zhupao5_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao5_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao5_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao5_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao5_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao5_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao5_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao5_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao5_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao5_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        // Zhupao6 has the largest multiplier in this family, 2500, and c = 5. At
                        // level 9 that is 82 × 2500 = 205000 gold and (27 + 5) × 2 = 64 items.
                        case 5:
                            label_name.text = Player_Zhupao.Zhupao6_Name;
                            label_lv.text = Player_Zhupao.Zhupao6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao6_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao6_Lv * Player_Zhupao.Zhupao6_Lv) + 1) * 2500;
                            Lv_need = ((Player_Zhupao.Zhupao6_Lv * 3) + 5) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao6_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao6_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao6_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao6_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao6_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao6_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao6_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao6_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao6_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        // Zhupao7 repeats Zhupao2's cost figures: level 4 gives (16 + 1) × 2000 =
                        // 34000 gold and (12 + 4) × 2 = 32 items.
                        case 6:
                            label_name.text = Player_Zhupao.Zhupao7_Name;
                            label_lv.text = Player_Zhupao.Zhupao7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Zhupao.Zhupao7_Lv / 10.0f, 0, 1);
                            Lv_gold = ((Player_Zhupao.Zhupao7_Lv * Player_Zhupao.Zhupao7_Lv) + 1) * 2000;
                            Lv_need = ((Player_Zhupao.Zhupao7_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Zhupao.Zhupao7_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Zhupao.Zhupao7_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Zhupao.Zhupao7_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Zhupao.Zhupao7_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Zhupao.Zhupao7_Lv < 10)
                            {
                                label_up1_after.text = Player_Zhupao.NextLv_Zhupao7_Atk.ToString();
                                label_up2_after.text = Player_Zhupao.NextLv_Zhupao7_Def.ToString();
                                label_up3_after.text = Player_Zhupao.NextLv_Zhupao7_BulletMax.ToString();
                                label_up4_after.text = (Player_Zhupao.NextLv_Zhupao7_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_zhupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_zhupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Zhupao.Zhupao7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    // This break ends the Zhupao family case of the outer switch; without it the
                    // code would not compile, because C# forbids fall-through into case 2.
                    break;
                // Fupao family: same row layout and formulas as Zhupao, but with smaller gold
                // multipliers, from 800 to 2000. All seven parts draw on
                // Game_Items.Items_fupaoNeed.
                case 2:
                    switch (Player_Fupao.Fupao_Num)
                    {
                        case 0:
                            label_name.text = Player_Fupao.Fupao1_Name;
                            label_lv.text = Player_Fupao.Fupao1_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao1_Lv / 10.0f, 0, 1);
                            // Fupao1 has the smallest multiplier of all families, 800. At level 4
                            // that is (16 + 1) × 800 = 13600 gold and (12 + 2) × 2 = 28 items.
                            Lv_gold = ((Player_Fupao.Fupao1_Lv * Player_Fupao.Fupao1_Lv) + 1) * 800;
                            Lv_need = ((Player_Fupao.Fupao1_Lv * 3) + 2) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao1_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao1_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao1_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao1_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao1_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao1_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao1_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao1_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao1_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                // The owned count shown here comes from the Fupao pool, so moving
                                // a part to another family means changing both the material name
                                // and the count field.
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao1_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 1:
                            label_name.text = Player_Fupao.Fupao2_Name;
                            label_lv.text = Player_Fupao.Fupao2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao2_Lv / 10.0f, 0, 1);
                            // Fupao2 uses multiplier 1300 and c = 4, shared with Fupao7. At level
                            // 3 that is 10 × 1300 = 13000 gold and (9 + 4) × 2 = 26 items.
                            Lv_gold = ((Player_Fupao.Fupao2_Lv * Player_Fupao.Fupao2_Lv) + 1) * 1300;
                            Lv_need = ((Player_Fupao.Fupao2_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao2_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao2_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao2_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao2_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao2_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao2_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao2_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao2_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao2_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 2:
                            label_name.text = Player_Fupao.Fupao3_Name;
                            label_lv.text = Player_Fupao.Fupao3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao3_Lv / 10.0f, 0, 1);
                            // Fupao3 uses multiplier 1050 and c = 2. At level 6 that is (36 + 1) ×
                            // 1050 = 38850 gold and (18 + 2) × 2 = 40 items.
                            Lv_gold = ((Player_Fupao.Fupao3_Lv * Player_Fupao.Fupao3_Lv) + 1) * 1050;
                            Lv_need = ((Player_Fupao.Fupao3_Lv * 3) + 2) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao3_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao3_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao3_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao3_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao3_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao3_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao3_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao3_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao3_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 3:
                            label_name.text = Player_Fupao.Fupao4_Name;
                            label_lv.text = Player_Fupao.Fupao4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao4_Lv / 10.0f, 0, 1);
                            // Fupao4 uses multiplier 1200 and c = 3. At level 0 that is 1200 gold
                            // and 6 items; at level 9 it is 82 × 1200 = 98400 gold and 60 items.
                            Lv_gold = ((Player_Fupao.Fupao4_Lv * Player_Fupao.Fupao4_Lv) + 1) * 1200;
                            Lv_need = ((Player_Fupao.Fupao4_Lv * 3) + 3) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao4_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao4_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao4_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao4_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao4_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao4_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao4_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao4_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao4_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 4:
                            label_name.text = Player_Fupao.Fupao5_Name;
                            label_lv.text = Player_Fupao.Fupao5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao5_Lv / 10.0f, 0, 1);
                            // Fupao5 uses multiplier 1800 and c = 4. At level 5 that is 26 × 1800
                            // = 46800 gold and (15 + 4) × 2 = 38 items.
                            Lv_gold = ((Player_Fupao.Fupao5_Lv * Player_Fupao.Fupao5_Lv) + 1) * 1800;
                            Lv_need = ((Player_Fupao.Fupao5_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao5_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao5_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao5_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao5_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao5_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao5_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao5_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao5_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao5_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 5:
                            label_name.text = Player_Fupao.Fupao6_Name;
                            label_lv.text = Player_Fupao.Fupao6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao6_Lv / 10.0f, 0, 1);
                            // Fupao6 uses multiplier 2000 and c = 5, the highest in this family.
                            // At level 2 that is 5 × 2000 = 10000 gold and (6 + 5) × 2 = 22 items.
                            Lv_gold = ((Player_Fupao.Fupao6_Lv * Player_Fupao.Fupao6_Lv) + 1) * 2000;
                            Lv_need = ((Player_Fupao.Fupao6_Lv * 3) + 5) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao6_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao6_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao6_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao6_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao6_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao6_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao6_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao6_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao6_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 6:
                            label_name.text = Player_Fupao.Fupao7_Name;
                            label_lv.text = Player_Fupao.Fupao7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Fupao.Fupao7_Lv / 10.0f, 0, 1);
                            // Fupao7 matches Fupao2's cost: at level 7 that is (49 + 1) × 1300 =
                            // 65000 gold and (21 + 4) × 2 = 50 items.
                            Lv_gold = ((Player_Fupao.Fupao7_Lv * Player_Fupao.Fupao7_Lv) + 1) * 1300;
                            Lv_need = ((Player_Fupao.Fupao7_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_Fupao.Fupao7_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Fupao.Fupao7_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_Fupao.Fupao7_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Fupao.Fupao7_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Fupao.Fupao7_Lv < 10)
                            {
                                label_up1_after.text = Player_Fupao.NextLv_Fupao7_Atk.ToString();
                                label_up2_after.text = Player_Fupao.NextLv_Fupao7_Def.ToString();
                                label_up3_after.text = Player_Fupao.NextLv_Fupao7_BulletMax.ToString();
                                label_up4_after.text = (Player_Fupao.NextLv_Fupao7_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_fupaoNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_fupaoNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Fupao.Fupao7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    break;
                // SE family: same four-row layout as Zhupao, with gold multipliers from 1800 to
                // 3500 and all material counts read from Game_Items.Items_seNeed.
                case 3:
                    switch (Player_SE.Se_Num)
                    {
                        case 0:
                            label_name.text = Player_SE.Se1_Name;
                            label_lv.text = Player_SE.Se1_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se1_Lv / 10.0f, 0, 1);
                            // Se1 uses multiplier 1800. At level 2 that is (4 + 1) × 1800 = 9000
                            // gold.
                            Lv_gold = ((Player_SE.Se1_Lv * Player_SE.Se1_Lv) + 1) * 1800;
                            // Se1 is the only part whose material formula ends in × 3. At level 2
                            // it needs (6 + 2) × 3 = 24 items, where the × 2 used by every other
                            // part would give 16; at level 9 it needs 87.
                            Lv_need = ((Player_SE.Se1_Lv * 3) + 2) * 3;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se1_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se1_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se1_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se1_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se1_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se1_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se1_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se1_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se1_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                // Items_seNeed supplies both the name and the owned count for
                                // every SE part. As elsewhere, the count is shown but not compared
                                // with Lv_need before Can_Reform is set.
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se1_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 1:
                            label_name.text = Player_SE.Se2_Name;
                            label_lv.text = Player_SE.Se2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se2_Lv / 10.0f, 0, 1);
                            // Se2 uses multiplier 3200 and c = 4, the same as Se7. At level 1 that
                            // is 2 × 3200 = 6400 gold and (3 + 4) × 2 = 14 items.
                            Lv_gold = ((Player_SE.Se2_Lv * Player_SE.Se2_Lv) + 1) * 3200;
                            Lv_need = ((Player_SE.Se2_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se2_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se2_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se2_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se2_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se2_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se2_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se2_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se2_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se2_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 2:
                            label_name.text = Player_SE.Se3_Name;
                            label_lv.text = Player_SE.Se3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se3_Lv / 10.0f, 0, 1);
                            // Se3 uses multiplier 2400 and c = 2. At level 4 that is 17 × 2400 =
                            // 40800 gold and (12 + 2) × 2 = 28 items.
                            Lv_gold = ((Player_SE.Se3_Lv * Player_SE.Se3_Lv) + 1) * 2400;
                            Lv_need = ((Player_SE.Se3_Lv * 3) + 2) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se3_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se3_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se3_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se3_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se3_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se3_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se3_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se3_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se3_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 3:
                            label_name.text = Player_SE.Se4_Name;
                            label_lv.text = Player_SE.Se4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se4_Lv / 10.0f, 0, 1);
                            // Se4 uses multiplier 2750 and c = 3. At level 3 that is 10 × 2750 =
                            // 27500 gold and (9 + 3) × 2 = 24 items.
                            Lv_gold = ((Player_SE.Se4_Lv * Player_SE.Se4_Lv) + 1) * 2750;
                            Lv_need = ((Player_SE.Se4_Lv * 3) + 3) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se4_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se4_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se4_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se4_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se4_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se4_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se4_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se4_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se4_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 4:
                            label_name.text = Player_SE.Se5_Name;
                            label_lv.text = Player_SE.Se5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se5_Lv / 10.0f, 0, 1);
                            // Se5 uses multiplier 3100 and c = 4. At level 6 that is 37 × 3100 =
                            // 114700 gold and (18 + 4) × 2 = 44 items.
                            Lv_gold = ((Player_SE.Se5_Lv * Player_SE.Se5_Lv) + 1) * 3100;
                            Lv_need = ((Player_SE.Se5_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se5_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se5_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se5_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se5_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se5_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se5_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se5_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se5_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se5_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 5:
                            label_name.text = Player_SE.Se6_Name;
                            label_lv.text = Player_SE.Se6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se6_Lv / 10.0f, 0, 1);
                            // Se6 uses multiplier 3500, the largest among SE parts, and c = 5. At
                            // level 9 that is 82 × 3500 = 287000 gold and 64 items, well within
                            // int range.
                            Lv_gold = ((Player_SE.Se6_Lv * Player_SE.Se6_Lv) + 1) * 3500;
                            Lv_need = ((Player_SE.Se6_Lv * 3) + 5) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se6_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se6_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se6_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se6_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se6_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se6_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se6_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se6_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se6_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 6:
                            label_name.text = Player_SE.Se7_Name;
                            label_lv.text = Player_SE.Se7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_SE.Se7_Lv / 10.0f, 0, 1);
                            // Se7 repeats Se2's figures: at level 5 that is 26 × 3200 = 83200 gold
                            // and (15 + 4) × 2 = 38 items.
                            Lv_gold = ((Player_SE.Se7_Lv * Player_SE.Se7_Lv) + 1) * 3200;
                            Lv_need = ((Player_SE.Se7_Lv * 3) + 4) * 2;

                            label_up1.text = "攻击力：";
                            label_up1_before.text = Player_SE.Se7_Atk.ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_SE.Se7_Def.ToString();
                            label_up3.text = "弹仓上限：";
                            label_up3_before.text = Player_SE.Se7_BulletMax.ToString();
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_SE.Se7_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_SE.Se7_Lv < 10)
                            {
                                label_up1_after.text = Player_SE.NextLv_Se7_Atk.ToString();
                                label_up2_after.text = Player_SE.NextLv_Se7_Def.ToString();
                                label_up3_after.text = Player_SE.NextLv_Se7_BulletMax.ToString();
                                label_up4_after.text = (Player_SE.NextLv_Se7_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_seNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_seNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_SE.Se7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    break;
                // Cpu family: only three stat rows, aim speed, defence and weight. The fourth
                // row's caption, values and sprite are blanked, and all seven parts draw on
                // Game_Items.Items_cpuNeed.
                case 4:
                    switch (Player_Cpu.Cpu_Num)
                    {
                        case 0:
                            label_name.text = Player_Cpu.Cpu1_Name;
                            label_lv.text = Player_Cpu.Cpu1_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu1_Lv / 10.0f, 0, 1);
                            // Cpu1 uses multiplier 1200 and c = 2. At level 3 that is 10 × 1200 =
                            // 12000 gold and 22 items.
                            Lv_gold = ((Player_Cpu.Cpu1_Lv * Player_Cpu.Cpu1_Lv) + 1) * 1200;
                            Lv_need = ((Player_Cpu.Cpu1_Lv * 3) + 2) * 2;

                            // The aim speed is formatted with two decimals and no unit, so a value
                            // of 1.5 shows as "1.50". Unlike weight, it is not divided by 100.
                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu1_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu1_Def.ToString();
                            // Weight moves up to the third row for this family, with the same
                            // divide-by-100 and "T" formatting as the four-row families.
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu1_Weight / 100.0f).ToString("0.00") + "T";
                            // The fourth caption and before-value are cleared; otherwise text left
                            // by a four-row family on an earlier frame would remain visible.
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            // The transparent tint hides the fourth row's sprite for this
                            // three-row family; the four-row branches restore it to opaque white.
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu1_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu1_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu1_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu1_Weight / 100.0f).ToString("0.00") + "T";
                                // The after-value of row four is cleared as well, completing the
                                // blank fourth row below the cap.
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu1_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                // Even at the cap, row four stays blank rather than showing "Max",
                                // so only the three real rows read "Max".
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 1:
                            label_name.text = Player_Cpu.Cpu2_Name;
                            label_lv.text = Player_Cpu.Cpu2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu2_Lv / 10.0f, 0, 1);
                            // Cpu2 uses multiplier 2400 and c = 4, the same as Cpu7. At level 2
                            // that is 5 × 2400 = 12000 gold and 20 items.
                            Lv_gold = ((Player_Cpu.Cpu2_Lv * Player_Cpu.Cpu2_Lv) + 1) * 2400;
                            Lv_need = ((Player_Cpu.Cpu2_Lv * 3) + 4) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu2_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu2_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu2_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu2_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu2_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu2_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu2_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 2:
                            label_name.text = Player_Cpu.Cpu3_Name;
                            label_lv.text = Player_Cpu.Cpu3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu3_Lv / 10.0f, 0, 1);
                            // Cpu3 is the only part that adds 3 instead of 1 inside the gold
                            // formula. Level 0 costs (0 + 3) × 1500 = 4500, and level 2 costs (4 +
                            // 3) × 1500 = 10500, where adding 1 would give 7500.
                            Lv_gold = ((Player_Cpu.Cpu3_Lv * Player_Cpu.Cpu3_Lv) + 3) * 1500;
                            Lv_need = ((Player_Cpu.Cpu3_Lv * 3) + 2) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu3_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu3_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu3_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu3_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu3_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu3_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu3_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 3:
                            label_name.text = Player_Cpu.Cpu4_Name;
                            label_lv.text = Player_Cpu.Cpu4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu4_Lv / 10.0f, 0, 1);
                            // Cpu4 uses multiplier 1800 and c = 3. At level 4 that is 17 × 1800 =
                            // 30600 gold and (12 + 3) × 2 = 30 items.
                            Lv_gold = ((Player_Cpu.Cpu4_Lv * Player_Cpu.Cpu4_Lv) + 1) * 1800;
                            Lv_need = ((Player_Cpu.Cpu4_Lv * 3) + 3) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu4_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu4_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu4_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu4_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu4_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu4_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu4_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 4:
                            label_name.text = Player_Cpu.Cpu5_Name;
                            label_lv.text = Player_Cpu.Cpu5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu5_Lv / 10.0f, 0, 1);
                            // Cpu5 uses multiplier 2100 and c = 4. At level 6 that is 37 × 2100 =
                            // 77700 gold and 44 items.
                            Lv_gold = ((Player_Cpu.Cpu5_Lv * Player_Cpu.Cpu5_Lv) + 1) * 2100;
                            Lv_need = ((Player_Cpu.Cpu5_Lv * 3) + 4) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu5_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu5_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu5_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu5_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu5_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu5_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu5_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 5:
                            label_name.text = Player_Cpu.Cpu6_Name;
                            label_lv.text = Player_Cpu.Cpu6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu6_Lv / 10.0f, 0, 1);
                            // Cpu6 uses multiplier 2800, the largest for Cpu parts, and c = 5. At
                            // level 9 that is 82 × 2800 = 229600 gold and 64 items.
                            Lv_gold = ((Player_Cpu.Cpu6_Lv * Player_Cpu.Cpu6_Lv) + 1) * 2800;
                            Lv_need = ((Player_Cpu.Cpu6_Lv * 3) + 5) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu6_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu6_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu6_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu6_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu6_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu6_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu6_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 6:
                            label_name.text = Player_Cpu.Cpu7_Name;
                            label_lv.text = Player_Cpu.Cpu7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Cpu.Cpu7_Lv / 10.0f, 0, 1);
                            // Cpu7 matches Cpu2: at level 5 that is 26 × 2400 = 62400 gold and (15
                            // + 4) × 2 = 38 items.
                            Lv_gold = ((Player_Cpu.Cpu7_Lv * Player_Cpu.Cpu7_Lv) + 1) * 2400;
                            Lv_need = ((Player_Cpu.Cpu7_Lv * 3) + 4) * 2;

                            label_up1.text = "瞄准速度：";
                            label_up1_before.text = Player_Cpu.Cpu7_RotSpeed.ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Cpu.Cpu7_Def.ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Cpu.Cpu7_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Cpu.Cpu7_Lv < 10)
                            {
                                label_up1_after.text = Player_Cpu.NextLv_Cpu7_RotSpeed.ToString("0.00");
                                label_up2_after.text = Player_Cpu.NextLv_Cpu7_Def.ToString();
                                label_up3_after.text = (Player_Cpu.NextLv_Cpu7_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_cpuNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_cpuNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Cpu.Cpu7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    break;
                case 5:
                    // Power family: four rows, move speed, defence, maximum load and weight. Gold
                    // multipliers run from 2150 to 4300, and all materials come from
                    // Game_Items.Items_powerNeed.
                    switch (Player_Power.Power_Num)
                    {
                        case 0:
                            label_name.text = Player_Power.Power1_Name;
                            label_lv.text = Player_Power.Power1_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power1_Lv / 10.0f, 0, 1);
                            // Power1 uses multiplier 2150 and c = 2. At level 3 that is 10 × 2150
                            // = 21500 gold and 22 items.
                            Lv_gold = ((Player_Power.Power1_Lv * Player_Power.Power1_Lv) + 1) * 2150;
                            Lv_need = ((Player_Power.Power1_Lv * 3) + 2) * 2;

                            label_up1.text = "移动速度：";
                            // The move speed is multiplied by 100 before formatting, so a stored
                            // 0.125 shows as "12.50". The next-level value is scaled the same way,
                            // so the two stay comparable.
                            label_up1_before.text = (Player_Power.Power1_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power1_Def.ToString();
                            label_up3.text = "最大载重：";
                            // The maximum load uses the same hundredths-to-"T" conversion as
                            // weight, so a stored 3000 shows as "30.00T" beside the weight row.
                            label_up3_before.text = (Player_Power.Power1_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power1_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power1_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power1_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power1_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power1_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power1_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power1_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 1:
                            label_name.text = Player_Power.Power2_Name;
                            label_lv.text = Player_Power.Power2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power2_Lv / 10.0f, 0, 1);
                            // Power2 uses multiplier 3850 and c = 4, the same as Power7. At level
                            // 2 that is 5 × 3850 = 19250 gold and 20 items.
                            Lv_gold = ((Player_Power.Power2_Lv * Player_Power.Power2_Lv) + 1) * 3850;
                            Lv_need = ((Player_Power.Power2_Lv * 3) + 4) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power2_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power2_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power2_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power2_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power2_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power2_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power2_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power2_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power2_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 2:
                            label_name.text = Player_Power.Power3_Name;
                            label_lv.text = Player_Power.Power3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power3_Lv / 10.0f, 0, 1);
                            // Power3 uses multiplier 2500 and c = 2. At level 7 that is 50 × 2500
                            // = 125000 gold and (21 + 2) × 2 = 46 items.
                            Lv_gold = ((Player_Power.Power3_Lv * Player_Power.Power3_Lv) + 1) * 2500;
                            Lv_need = ((Player_Power.Power3_Lv * 3) + 2) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power3_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power3_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power3_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power3_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power3_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power3_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power3_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power3_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power3_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 3:
                            label_name.text = Player_Power.Power4_Name;
                            label_lv.text = Player_Power.Power4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power4_Lv / 10.0f, 0, 1);
                            // Power4 uses multiplier 2980 and c = 3. At level 1 that is 2 × 2980 =
                            // 5960 gold and 12 items.
                            Lv_gold = ((Player_Power.Power4_Lv * Player_Power.Power4_Lv) + 1) * 2980;
                            Lv_need = ((Player_Power.Power4_Lv * 3) + 3) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power4_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power4_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power4_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power4_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power4_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power4_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power4_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power4_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power4_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 4:
                            label_name.text = Player_Power.Power5_Name;
                            label_lv.text = Player_Power.Power5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power5_Lv / 10.0f, 0, 1);
                            // Power5 uses multiplier 3250 and c = 4. At level 4 that is 17 × 3250
                            // = 55250 gold and 32 items.
                            Lv_gold = ((Player_Power.Power5_Lv * Player_Power.Power5_Lv) + 1) * 3250;
                            Lv_need = ((Player_Power.Power5_Lv * 3) + 4) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power5_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power5_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power5_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power5_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power5_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power5_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power5_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power5_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power5_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 5:
                            label_name.text = Player_Power.Power6_Name;
                            label_lv.text = Player_Power.Power6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power6_Lv / 10.0f, 0, 1);
                            // Power6 has the largest multiplier outside the Chassis family, 4300,
                            // and c = 5. At level 9 that is 82 × 4300 = 352600 gold and 64 items.
                            Lv_gold = ((Player_Power.Power6_Lv * Player_Power.Power6_Lv) + 1) * 4300;
                            Lv_need = ((Player_Power.Power6_Lv * 3) + 5) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power6_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power6_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power6_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power6_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power6_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power6_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power6_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power6_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power6_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 6:
                            label_name.text = Player_Power.Power7_Name;
                            label_lv.text = Player_Power.Power7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Power.Power7_Lv / 10.0f, 0, 1);
                            // Power7 repeats Power2's figures: at level 6 that is 37 × 3850 =
                            // 142450 gold and (18 + 4) × 2 = 44 items.
                            Lv_gold = ((Player_Power.Power7_Lv * Player_Power.Power7_Lv) + 1) * 3850;
                            Lv_need = ((Player_Power.Power7_Lv * 3) + 4) * 2;

                            label_up1.text = "移动速度：";
                            label_up1_before.text = (Player_Power.Power7_MoveSpeed * 100).ToString("0.00");
                            label_up2.text = "防御力：";
                            label_up2_before.text = Player_Power.Power7_Def.ToString();
                            label_up3.text = "最大载重：";
                            label_up3_before.text = (Player_Power.Power7_Max / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "重量：";
                            label_up4_before.text = (Player_Power.Power7_Weight / 100.0f).ToString("0.00") + "T";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(1, 1, 1, 1);
                            if (Player_Power.Power7_Lv < 10)
                            {
                                label_up1_after.text = (Player_Power.NextLv_Power7_MoveSpeed * 100).ToString("0.00");
                                label_up2_after.text = (Player_Power.NextLv_Power7_Def).ToString();
                                label_up3_after.text = (Player_Power.NextLv_Power7_Max / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = (Player_Power.NextLv_Power7_Weight / 100.0f).ToString("0.00") + "T";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_powerNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_powerNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Power.Power7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "Max";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    break;
                case 6:
                    // Chassis family: three rows, endurance, defence and weight, with the fourth
                    // row blanked as in the Cpu family. Every chassis uses the same gold
                    // multiplier, 4500, and all materials come from Game_Items.Items_chassisNeed.
                    switch (Player_Chassis.Chassis_Num)
                    {
                        case 0:
                            label_name.text = Player_Chassis.Chassis1_Name;
                            label_lv.text = Player_Chassis.Chassis1_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis1_Lv / 10.0f, 0, 1);
                            // Chassis1 uses c = 2. At level 3 that is (9 + 1) × 4500 = 45000 gold
                            // and (9 + 2) × 2 = 22 items.
                            Lv_gold = ((Player_Chassis.Chassis1_Lv * Player_Chassis.Chassis1_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis1_Lv * 3) + 2) * 2;

                            label_up1.text = "耐力值：";
                            // The maximum endurance is shown with default formatting and no
                            // scaling, unlike weight, which is divided by 100.
                            label_up1_before.text = (Player_Chassis.Chassis1_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis1_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis1_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            // Hides the fourth row's sprite, which the four-row families turn back
                            // to opaque white on their own frames.
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis1_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis1_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis1_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis1_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis1_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 1:
                            label_name.text = Player_Chassis.Chassis2_Name;
                            label_lv.text = Player_Chassis.Chassis2_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis2_Lv / 10.0f, 0, 1);
                            // Chassis2 differs from Chassis1 only in c = 4, so gold matches at
                            // equal levels while items differ. At level 3 it needs (9 + 4) × 2 =
                            // 26 items.
                            Lv_gold = ((Player_Chassis.Chassis2_Lv * Player_Chassis.Chassis2_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis2_Lv * 3) + 4) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis2_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis2_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis2_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis2_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis2_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis2_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis2_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis2_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 2:
                            label_name.text = Player_Chassis.Chassis3_Name;
                            label_lv.text = Player_Chassis.Chassis3_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis3_Lv / 10.0f, 0, 1);
                            // Chassis3 uses the same formula as Chassis1, c = 2. At level 5 that
                            // is 26 × 4500 = 117000 gold and 34 items.
                            Lv_gold = ((Player_Chassis.Chassis3_Lv * Player_Chassis.Chassis3_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis3_Lv * 3) + 2) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis3_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis3_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis3_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis3_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis3_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis3_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis3_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis3_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 3:
                            label_name.text = Player_Chassis.Chassis4_Name;
                            label_lv.text = Player_Chassis.Chassis4_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis4_Lv / 10.0f, 0, 1);
                            // Chassis4 uses c = 3. At level 0 that is 4500 gold and 6 items; at
                            // level 8 it is 65 × 4500 = 292500 gold and 54 items.
                            Lv_gold = ((Player_Chassis.Chassis4_Lv * Player_Chassis.Chassis4_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis4_Lv * 3) + 3) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis4_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis4_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis4_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis4_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis4_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis4_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis4_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis4_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 4:
                            label_name.text = Player_Chassis.Chassis5_Name;
                            label_lv.text = Player_Chassis.Chassis5_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis5_Lv / 10.0f, 0, 1);
                            // Chassis5 uses c = 4. At level 9 that is 82 × 4500 = 369000 gold, the
                            // highest displayed cost in this method, and 62 items.
                            Lv_gold = ((Player_Chassis.Chassis5_Lv * Player_Chassis.Chassis5_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis5_Lv * 3) + 4) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis5_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis5_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis5_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis5_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis5_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis5_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis5_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis5_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 5:
                            label_name.text = Player_Chassis.Chassis6_Name;
                            label_lv.text = Player_Chassis.Chassis6_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis6_Lv / 10.0f, 0, 1);
                            // Chassis6 uses c = 5, the largest offset. At level 2 that is 5 × 4500
                            // = 22500 gold and (6 + 5) × 2 = 22 items.
                            Lv_gold = ((Player_Chassis.Chassis6_Lv * Player_Chassis.Chassis6_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis6_Lv * 3) + 5) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis6_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis6_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis6_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis6_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis6_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis6_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis6_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            if (Player_Chassis.Chassis6_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                        case 6:
                            label_name.text = Player_Chassis.Chassis7_Name;
                            label_lv.text = Player_Chassis.Chassis7_Lv + "/" + 10;
                            bar_lv.barSize = Mathf.Clamp(Player_Chassis.Chassis7_Lv / 10.0f, 0, 1);
                            // Chassis7 uses c = 4, matching Chassis2 and Chassis5. At level 1 that
                            // is 2 × 4500 = 9000 gold and 14 items.
                            Lv_gold = ((Player_Chassis.Chassis7_Lv * Player_Chassis.Chassis7_Lv) + 1) * 4500;
                            Lv_need = ((Player_Chassis.Chassis7_Lv * 3) + 4) * 2;

                            label_up1.text = "耐力值：";
                            label_up1_before.text = (Player_Chassis.Chassis7_HpMax).ToString();
                            label_up2.text = "防御力：";
                            label_up2_before.text = (Player_Chassis.Chassis7_Def).ToString();
                            label_up3.text = "重量：";
                            label_up3_before.text = (Player_Chassis.Chassis7_Weight / 100.0f).ToString("0.00") + "T";
                            label_up4.text = "";
                            label_up4_before.text = "";

                            Up1.color = new Color(1, 1, 1, 1);
                            Up2.color = new Color(1, 1, 1, 1);
                            Up3.color = new Color(1, 1, 1, 1);
                            Up4.color = new Color(0, 0, 0, 0);
                            if (Player_Chassis.Chassis7_Lv < 10)
                            {
                                label_up1_after.text = (Player_Chassis.NextLv_Chassis7_HpMax).ToString();
                                label_up2_after.text = (Player_Chassis.NextLv_Chassis7_Def).ToString();
                                label_up3_after.text = (Player_Chassis.NextLv_Chassis7_Weight / 100.0f).ToString("0.00") + "T";
                                label_up4_after.text = "";

                                label_gold.text = Lv_gold.ToString();
                                label_need.text = Game_Items.Items_chassisNeed_name + " " + Lv_need + "个" + "/拥有 "
                                    + Game_Items.Items_chassisNeed + "个";
                                Can_Reform = true;
                            }
                            // Level 10 or above ends here for the last chassis: three "Max" rows,
                            // a blank fourth row, and Can_Reform false.
                            if (Player_Chassis.Chassis7_Lv >= 10)
                            {
                                label_up1_after.text = "Max";
                                label_up2_after.text = "Max";
                                label_up3_after.text = "Max";
                                label_up4_after.text = "";
                                label_gold.text = "无法改造";
                                label_need.text = "无法改造";
                                Can_Reform = false;
                            }
                            break;
                    }
                    // This break closes the Chassis family case, the last branch. After it,
                    // LateUpdate returns, leaving the widgets and statics as set for this frame.
                    break;
            }
        }
	}
}

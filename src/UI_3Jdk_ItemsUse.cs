/*
 * Shows one item's details in a tweened panel, driven entirely by static state that other code can
 * set without a reference to this component. Each LateUpdate, and only while UI_fire.UI_open is
 * true, the static flag on decides whether the panel's position, scale and alpha tweens play
 * forward or in reverse. Then four UILabels are filled from four static staging strings. After
 * that, a switch on the static Items_Num refills those strings from Game_Items members and sets
 * the icon sprite. Because the labels are written before the switch runs, the text shown in any
 * frame is what the previous frame's switch produced. The icon is not delayed, because the switch
 * writes it directly.
 */
using UnityEngine;
using System.Xml.Serialization;
public class UI_3Jdk_ItemsUse : MonoBehaviour {
  /// <summary>
  /// Panel assigned in the Inspector. Its TweenPosition, TweenScale and TweenAlpha components are
  /// fetched with GetComponent on every shown frame. If any of the three is absent from the panel's
  /// GameObject, GetComponent returns null and the Play call on it throws, which ends that frame's
  /// update before the labels and icon are touched.
  /// </summary>
  public UIPanel Panel_3Jdk_ItemsUse;
  /// <summary>
  /// Receives Label_name_text unchanged each shown frame, so an empty string leaves this label
  /// blank.
  /// </summary>
  public UILabel Panel_3Jdk_Items_Label_name;
  /// <summary>
  /// Shows Label_num_text after a fixed Chinese prefix meaning owned quantity. The prefix stays
  /// even when the staging string is empty.
  /// </summary>
  public UILabel Panel_3Jdk_Items_Label_num;
  /// <summary>
  /// Shows Label_sale_text after a fixed Chinese prefix meaning sale price. For unsellable items
  /// the switch places fixed text here instead of a number, so the label reads as the prefix
  /// followed by that text.
  /// </summary>
  public UILabel Panel_3Jdk_Items_Label_sale;
  /// <summary>
  /// Receives Label_tip_text unchanged. It is blanked by the same paths that blank the name.
  /// </summary>
  public UILabel Panel_3Jdk_Items_Label_tip;

  /// <summary>
  /// Staging strings written by the switch and copied into the labels at the start of the next
  /// shown frame. Static fields start as null. C# string concatenation treats null as empty, so
  /// before the first assignment the count and sale labels show only their prefixes.
  /// </summary>
  public static string Label_name_text;
  public static string Label_num_text;
  public static string Label_sale_text;
  public static string Label_tip_text;

  public static int Use_Num;
  /// <summary>
  /// Selects the item to display. Case 0 blanks everything and uses the Items_0 sprite, and cases 1
  /// to 98 each read one Game_Items entry. A value below 0 or above 98 matches no case, so the
  /// strings and icon keep whatever the last matching frame or the reset branch left in them.
  /// </summary>
  public static int Items_Num;

  /// <summary>
  /// Visibility request: false plays the tweens backwards and blanks the staging text, while true
  /// plays them forwards. It is read only inside the UI_fire.UI_open check, so a change made while
  /// that is false has no effect until it becomes true again.
  /// </summary>
  public static bool on = false;

  /// <summary>
  /// Sprite whose name is rewritten on every shown frame. Items_0 is the name used both for no item
  /// and for case 98.
  /// </summary>
  public UISprite icon;

  // Use this for initialization
  void Start() {

  }

  // Update is called once per frame
  void LateUpdate() {
    // The whole update sits behind this check. When UI_fire.UI_open is false nothing below runs,
    // so the tweens, labels and icon keep their last state, and Game_Items is not read.
    if (UI_fire.UI_open == true) {
      // Reset branch for a hidden panel. The strings are cleared before the label copy below, so
      // the labels are blank in this same frame. The switch that follows still runs and refills
      // the strings and the icon from Items_Num. With Items_Num at 5, for example, the icon ends
      // the frame as Items_PowerNeed and the strings hold that item's data, until the next frame
      // clears them again before they reach the labels.
      if (on == false) {
        // All three tweens are always sent the same direction. These calls repeat on every frame
        // in which on stays false, not just once when it changes.
        Panel_3Jdk_ItemsUse.GetComponent<TweenPosition>().PlayReverse();
        Panel_3Jdk_ItemsUse.GetComponent<TweenScale>().PlayReverse();
        Panel_3Jdk_ItemsUse.GetComponent<TweenAlpha>().PlayReverse();
        // This blanking mirrors case 0 below. Keep the two in agreement if the empty appearance
        // changes.
        Label_name_text = string.Empty;
        Label_num_text = string.Empty;
        Label_sale_text = string.Empty;
        Label_tip_text = string.Empty;
        // Set before the switch, so the switch can overwrite it within the same frame. This name
        // therefore survives only when Items_Num is 0, 98 or matches no case.
        icon.spriteName = "Items_0";
      }
      // This is a second if rather than an else. Nothing between the two checks changes on, so
      // exactly one of the two branches runs per frame.
      if (on == true) {
        // Forward play is likewise requested on every frame while on stays true.
        Panel_3Jdk_ItemsUse.GetComponent<TweenPosition>().PlayForward();
        Panel_3Jdk_ItemsUse.GetComponent<TweenScale>().PlayForward();
        Panel_3Jdk_ItemsUse.GetComponent<TweenAlpha>().PlayForward();
      }
      // This copy comes before the switch, so the labels lag one frame behind Items_Num. If
      // Items_Num goes from 0 to 14 in frame N, frame N still shows empty text and frame N+1 shows
      // the Items_repairkit values. Moving this block below the switch would remove the lag, but
      // would also make the labels show item data while on is false, because the switch refills
      // the strings after the reset.
      Panel_3Jdk_Items_Label_name.text = Label_name_text;
      Panel_3Jdk_Items_Label_num.text = "拥有数量：" + Label_num_text;
      Panel_3Jdk_Items_Label_sale.text = "售出价格：" + Label_sale_text;
      Panel_3Jdk_Items_Label_tip.text = Label_tip_text;
      // Each case reads four Game_Items members that share one stem: the bare stem for the count,
      // plus _name, _sale and _tip. Counts and prices pass through ToString, so values that change
      // elsewhere show up within a frame without any notification. The switch runs whether on is
      // true or false.
      switch (Items_Num) {
      // Case 0 means no item. It repeats the reset branch's blanking, so the labels turn empty on
      // the following shown frame.
      case 0:
        Label_name_text = string.Empty;
        Label_num_text = string.Empty;
        Label_sale_text = string.Empty;
        Label_tip_text = string.Empty;
        icon.spriteName = "Items_0";
        break;
      // In cases 1 to 6 the sprite names differ in capitalisation from the Game_Items stem, for
      // example Items_ZhupaoNeed against Items_zhupaoNeed. From case 7 through case 97 the sprite
      // name is exactly the stem.
      case 1:
        Label_name_text = Game_Items.Items_zhupaoNeed_name;
        Label_num_text = Game_Items.Items_zhupaoNeed.ToString();
        Label_sale_text = Game_Items.Items_zhupaoNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_zhupaoNeed_tip;
        icon.spriteName = "Items_ZhupaoNeed";
        break;
      case 2:
        Label_name_text = Game_Items.Items_fupaoNeed_name;
        Label_num_text = Game_Items.Items_fupaoNeed.ToString();
        Label_sale_text = Game_Items.Items_fupaoNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_fupaoNeed_tip;
        icon.spriteName = "Items_FupaoNeed";
        break;
      case 3:
        Label_name_text = Game_Items.Items_seNeed_name;
        Label_num_text = Game_Items.Items_seNeed.ToString();
        Label_sale_text = Game_Items.Items_seNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_seNeed_tip;
        icon.spriteName = "Items_SeNeed";
        break;
      case 4:
        Label_name_text = Game_Items.Items_cpuNeed_name;
        Label_num_text = Game_Items.Items_cpuNeed.ToString();
        Label_sale_text = Game_Items.Items_cpuNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_cpuNeed_tip;
        icon.spriteName = "Items_CpuNeed";
        break;
      case 5:
        Label_name_text = Game_Items.Items_powerNeed_name;
        Label_num_text = Game_Items.Items_powerNeed.ToString();
        Label_sale_text = Game_Items.Items_powerNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_powerNeed_tip;
        icon.spriteName = "Items_PowerNeed";
        break;
      case 6:
        Label_name_text = Game_Items.Items_chassisNeed_name;
        Label_num_text = Game_Items.Items_chassisNeed.ToString();
        Label_sale_text = Game_Items.Items_chassisNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_chassisNeed_tip;
        icon.spriteName = "Items_ChassisNeed";
        break;
      // Numbered variants sit in consecutive cases in ascending order: wallets at 7 to 9, bags at
      // 10 to 12 and hp at 15 to 19. Renumbering a case changes what any existing Items_Num value
      // displays.
      case 7:
        Label_name_text = Game_Items.Items_wallet1_name;
        Label_num_text = Game_Items.Items_wallet1.ToString();
        Label_sale_text = Game_Items.Items_wallet1_sale.ToString();
        Label_tip_text = Game_Items.Items_wallet1_tip;
        icon.spriteName = "Items_wallet1";
        break;
      case 8:
        Label_name_text = Game_Items.Items_wallet2_name;
        Label_num_text = Game_Items.Items_wallet2.ToString();
        Label_sale_text = Game_Items.Items_wallet2_sale.ToString();
        Label_tip_text = Game_Items.Items_wallet2_tip;
        icon.spriteName = "Items_wallet2";
        break;
      case 9:
        Label_name_text = Game_Items.Items_wallet3_name;
        Label_num_text = Game_Items.Items_wallet3.ToString();
        Label_sale_text = Game_Items.Items_wallet3_sale.ToString();
        Label_tip_text = Game_Items.Items_wallet3_tip;
        icon.spriteName = "Items_wallet3";
        break;
      // The bag series follows the same stem-equals-sprite pattern as the wallets, with suffixes 1
      // to 3.
      case 10:
        Label_name_text = Game_Items.Items_Armoredbag1_name;
        Label_num_text = Game_Items.Items_Armoredbag1.ToString();
        Label_sale_text = Game_Items.Items_Armoredbag1_sale.ToString();
        Label_tip_text = Game_Items.Items_Armoredbag1_tip;
        icon.spriteName = "Items_Armoredbag1";
        break;
      case 11:
        Label_name_text = Game_Items.Items_Armoredbag2_name;
        Label_num_text = Game_Items.Items_Armoredbag2.ToString();
        Label_sale_text = Game_Items.Items_Armoredbag2_sale.ToString();
        Label_tip_text = Game_Items.Items_Armoredbag2_tip;
        icon.spriteName = "Items_Armoredbag2";
        break;
      case 12:
        Label_name_text = Game_Items.Items_Armoredbag3_name;
        Label_num_text = Game_Items.Items_Armoredbag3.ToString();
        Label_sale_text = Game_Items.Items_Armoredbag3_sale.ToString();
        Label_tip_text = Game_Items.Items_Armoredbag3_tip;
        icon.spriteName = "Items_Armoredbag3";
        break;
      case 13:
        Label_name_text = Game_Items.Items_muppet_name;
        Label_num_text = Game_Items.Items_muppet.ToString();
        Label_sale_text = Game_Items.Items_muppet_sale.ToString();
        Label_tip_text = Game_Items.Items_muppet_tip;
        icon.spriteName = "Items_muppet";
        break;
      // Case 14 is the item used in the lag example above: a switch to 14 shows Items_repairkit
      // text one frame after its icon.
      case 14:
        Label_name_text = Game_Items.Items_repairkit_name;
        Label_num_text = Game_Items.Items_repairkit.ToString();
        Label_sale_text = Game_Items.Items_repairkit_sale.ToString();
        Label_tip_text = Game_Items.Items_repairkit_tip;
        icon.spriteName = "Items_repairkit";
        break;
      // Cases 15 to 19 read Items_hp1 to Items_hp5. These are separate members from the
      // Items_Human_Hp series at 89 to 92.
      case 15:
        Label_name_text = Game_Items.Items_hp1_name;
        Label_num_text = Game_Items.Items_hp1.ToString();
        Label_sale_text = Game_Items.Items_hp1_sale.ToString();
        Label_tip_text = Game_Items.Items_hp1_tip;
        icon.spriteName = "Items_hp1";
        break;
      case 16:
        Label_name_text = Game_Items.Items_hp2_name;
        Label_num_text = Game_Items.Items_hp2.ToString();
        Label_sale_text = Game_Items.Items_hp2_sale.ToString();
        Label_tip_text = Game_Items.Items_hp2_tip;
        icon.spriteName = "Items_hp2";
        break;
      case 17:
        Label_name_text = Game_Items.Items_hp3_name;
        Label_num_text = Game_Items.Items_hp3.ToString();
        Label_sale_text = Game_Items.Items_hp3_sale.ToString();
        Label_tip_text = Game_Items.Items_hp3_tip;
        icon.spriteName = "Items_hp3";
        break;
      case 18:
        Label_name_text = Game_Items.Items_hp4_name;
        Label_num_text = Game_Items.Items_hp4.ToString();
        Label_sale_text = Game_Items.Items_hp4_sale.ToString();
        Label_tip_text = Game_Items.Items_hp4_tip;
        icon.spriteName = "Items_hp4";
        break;
      case 19:
        Label_name_text = Game_Items.Items_hp5_name;
        Label_num_text = Game_Items.Items_hp5.ToString();
        Label_sale_text = Game_Items.Items_hp5_sale.ToString();
        Label_tip_text = Game_Items.Items_hp5_tip;
        icon.spriteName = "Items_hp5";
        break;
      // Related entries are not adjacent. The bullet items sit at 20, 22 and 88, so the number
      // alone, not any grouping, decides placement.
      case 20:
        Label_name_text = Game_Items.Items_BulletZhupao_name;
        Label_num_text = Game_Items.Items_BulletZhupao.ToString();
        Label_sale_text = Game_Items.Items_BulletZhupao_sale.ToString();
        Label_tip_text = Game_Items.Items_BulletZhupao_tip;
        icon.spriteName = "Items_BulletZhupao";
        break;
      // Case 21 follows the Need naming of cases 1 to 6 but is placed apart from them. Unlike
      // those cases, its sprite name matches its stem exactly.
      case 21:
        Label_name_text = Game_Items.Items_chuanzhenNeed_name;
        Label_num_text = Game_Items.Items_chuanzhenNeed.ToString();
        Label_sale_text = Game_Items.Items_chuanzhenNeed_sale.ToString();
        Label_tip_text = Game_Items.Items_chuanzhenNeed_tip;
        icon.spriteName = "Items_chuanzhenNeed";
        break;
      case 22:
        Label_name_text = Game_Items.Items_BulletSE_name;
        Label_num_text = Game_Items.Items_BulletSE.ToString();
        Label_sale_text = Game_Items.Items_BulletSE_sale.ToString();
        Label_tip_text = Game_Items.Items_BulletSE_tip;
        icon.spriteName = "Items_BulletSE";
        break;
      case 23:
        Label_name_text = Game_Items.Items_Chest_name;
        Label_num_text = Game_Items.Items_Chest.ToString();
        Label_sale_text = Game_Items.Items_Chest_sale.ToString();
        Label_tip_text = Game_Items.Items_Chest_tip;
        icon.spriteName = "Items_Chest";
        break;
      case 24:
        Label_name_text = Game_Items.Items_BossSeal_name;
        Label_num_text = Game_Items.Items_BossSeal.ToString();
        Label_sale_text = Game_Items.Items_BossSeal_sale.ToString();
        Label_tip_text = Game_Items.Items_BossSeal_tip;
        icon.spriteName = "Items_BossSeal";
        break;
      // Case 25 reads the Items_Game members. These are distinct from Items_GameCoin at 78 and
      // Items_GameExchange at 94.
      case 25:
        Label_name_text = Game_Items.Items_Game_name;
        Label_num_text = Game_Items.Items_Game.ToString();
        Label_sale_text = Game_Items.Items_Game_sale.ToString();
        Label_tip_text = Game_Items.Items_Game_tip;
        icon.spriteName = "Items_Game";
        break;
      // Cases 26 to 32 read Items_SpecialSkill_1 to _7 in order, so Items_Num minus 25 gives the
      // suffix. For example, 30 reads _5.
      case 26:
        Label_name_text = Game_Items.Items_SpecialSkill_1_name;
        Label_num_text = Game_Items.Items_SpecialSkill_1.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_1_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_1_tip;
        icon.spriteName = "Items_SpecialSkill_1";
        break;
      case 27:
        Label_name_text = Game_Items.Items_SpecialSkill_2_name;
        Label_num_text = Game_Items.Items_SpecialSkill_2.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_2_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_2_tip;
        icon.spriteName = "Items_SpecialSkill_2";
        break;
      case 28:
        Label_name_text = Game_Items.Items_SpecialSkill_3_name;
        Label_num_text = Game_Items.Items_SpecialSkill_3.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_3_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_3_tip;
        icon.spriteName = "Items_SpecialSkill_3";
        break;
      case 29:
        Label_name_text = Game_Items.Items_SpecialSkill_4_name;
        Label_num_text = Game_Items.Items_SpecialSkill_4.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_4_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_4_tip;
        icon.spriteName = "Items_SpecialSkill_4";
        break;
      case 30:
        Label_name_text = Game_Items.Items_SpecialSkill_5_name;
        Label_num_text = Game_Items.Items_SpecialSkill_5.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_5_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_5_tip;
        icon.spriteName = "Items_SpecialSkill_5";
        break;
      case 31:
        Label_name_text = Game_Items.Items_SpecialSkill_6_name;
        Label_num_text = Game_Items.Items_SpecialSkill_6.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_6_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_6_tip;
        icon.spriteName = "Items_SpecialSkill_6";
        break;
      case 32:
        Label_name_text = Game_Items.Items_SpecialSkill_7_name;
        Label_num_text = Game_Items.Items_SpecialSkill_7.ToString();
        Label_sale_text = Game_Items.Items_SpecialSkill_7_sale.ToString();
        Label_tip_text = Game_Items.Items_SpecialSkill_7_tip;
        icon.spriteName = "Items_SpecialSkill_7";
        break;
      // Unsellable entries put fixed Chinese text meaning cannot be sold into the sale string and
      // read no _sale member. Cases 33, 34, 54, 55, 77 and 98 do this. Their count still comes
      // from Game_Items.
      case 33:
        Label_name_text = Game_Items.Items_Map_name;
        Label_num_text = Game_Items.Items_Map.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_Map_tip;
        icon.spriteName = "Items_Map";
        break;
      // Same fixed sale text as case 33. Only the name, count, tip and sprite differ.
      case 34:
        Label_name_text = Game_Items.Items_Key_name;
        Label_num_text = Game_Items.Items_Key.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_Key_tip;
        icon.spriteName = "Items_Key";
        break;
      // Cases 35 onward follow the plain pattern unless marked otherwise: four reads from the stem
      // and a sprite with the same name.
      case 35:
        Label_name_text = Game_Items.Items_CowMilk_name;
        Label_num_text = Game_Items.Items_CowMilk.ToString();
        Label_sale_text = Game_Items.Items_CowMilk_sale.ToString();
        Label_tip_text = Game_Items.Items_CowMilk_tip;
        icon.spriteName = "Items_CowMilk";
        break;
      case 36:
        Label_name_text = Game_Items.Items_TurtleMeat_name;
        Label_num_text = Game_Items.Items_TurtleMeat.ToString();
        Label_sale_text = Game_Items.Items_TurtleMeat_sale.ToString();
        Label_tip_text = Game_Items.Items_TurtleMeat_tip;
        icon.spriteName = "Items_TurtleMeat";
        break;
      case 37:
        // Case 37 reads Items_TurtleShell. This is a different member from Items_AStiffTurtleShell
        // at 70.
        Label_name_text = Game_Items.Items_TurtleShell_name;
        Label_num_text = Game_Items.Items_TurtleShell.ToString();
        Label_sale_text = Game_Items.Items_TurtleShell_sale.ToString();
        Label_tip_text = Game_Items.Items_TurtleShell_tip;
        icon.spriteName = "Items_TurtleShell";
        break;
      case 38:
        Label_name_text = Game_Items.Items_FormicAcid_name;
        Label_num_text = Game_Items.Items_FormicAcid.ToString();
        Label_sale_text = Game_Items.Items_FormicAcid_sale.ToString();
        Label_tip_text = Game_Items.Items_FormicAcid_tip;
        icon.spriteName = "Items_FormicAcid";
        break;
      case 39:
        Label_name_text = Game_Items.Items_CrabMeat_name;
        Label_num_text = Game_Items.Items_CrabMeat.ToString();
        Label_sale_text = Game_Items.Items_CrabMeat_sale.ToString();
        Label_tip_text = Game_Items.Items_CrabMeat_tip;
        icon.spriteName = "Items_CrabMeat";
        break;
      case 40:
        Label_name_text = Game_Items.Items_WornTyre_name;
        Label_num_text = Game_Items.Items_WornTyre.ToString();
        Label_sale_text = Game_Items.Items_WornTyre_sale.ToString();
        Label_tip_text = Game_Items.Items_WornTyre_tip;
        icon.spriteName = "Items_WornTyre";
        break;
      case 41:
        // Case 41 reads Items_Coin, which is separate from Items_GameCoin at 78. Each has its own
        // count and price.
        Label_name_text = Game_Items.Items_Coin_name;
        Label_num_text = Game_Items.Items_Coin.ToString();
        Label_sale_text = Game_Items.Items_Coin_sale.ToString();
        Label_tip_text = Game_Items.Items_Coin_tip;
        icon.spriteName = "Items_Coin";
        break;
      case 42:
        Label_name_text = Game_Items.Items_Pebble_name;
        Label_num_text = Game_Items.Items_Pebble.ToString();
        Label_sale_text = Game_Items.Items_Pebble_sale.ToString();
        Label_tip_text = Game_Items.Items_Pebble_tip;
        icon.spriteName = "Items_Pebble";
        break;
      case 43:
        Label_name_text = Game_Items.Items_PeristalticCell_name;
        Label_num_text = Game_Items.Items_PeristalticCell.ToString();
        Label_sale_text = Game_Items.Items_PeristalticCell_sale.ToString();
        Label_tip_text = Game_Items.Items_PeristalticCell_tip;
        icon.spriteName = "Items_PeristalticCell";
        break;
      case 44:
        Label_name_text = Game_Items.Items_GreenCell_name;
        Label_num_text = Game_Items.Items_GreenCell.ToString();
        Label_sale_text = Game_Items.Items_GreenCell_sale.ToString();
        Label_tip_text = Game_Items.Items_GreenCell_tip;
        icon.spriteName = "Items_GreenCell";
        break;
      case 45:
        Label_name_text = Game_Items.Items_GlowStones_name;
        Label_num_text = Game_Items.Items_GlowStones.ToString();
        Label_sale_text = Game_Items.Items_GlowStones_sale.ToString();
        Label_tip_text = Game_Items.Items_GlowStones_tip;
        icon.spriteName = "Items_GlowStones";
        break;
      case 46:
        Label_name_text = Game_Items.Items_Rag_name;
        Label_num_text = Game_Items.Items_Rag.ToString();
        Label_sale_text = Game_Items.Items_Rag_sale.ToString();
        Label_tip_text = Game_Items.Items_Rag_tip;
        icon.spriteName = "Items_Rag";
        break;
      case 47:
        Label_name_text = Game_Items.Items_PureWater_name;
        Label_num_text = Game_Items.Items_PureWater.ToString();
        Label_sale_text = Game_Items.Items_PureWater_sale.ToString();
        Label_tip_text = Game_Items.Items_PureWater_tip;
        icon.spriteName = "Items_PureWater";
        break;
      case 48:
        Label_name_text = Game_Items.Items_MuddyWater_name;
        Label_num_text = Game_Items.Items_MuddyWater.ToString();
        Label_sale_text = Game_Items.Items_MuddyWater_sale.ToString();
        Label_tip_text = Game_Items.Items_MuddyWater_tip;
        icon.spriteName = "Items_MuddyWater";
        break;
      case 49:
        // Case 49 reads Items_Camouflage, which is a different member from Items_PaintCamouflage
        // at 83.
        Label_name_text = Game_Items.Items_Camouflage_name;
        Label_num_text = Game_Items.Items_Camouflage.ToString();
        Label_sale_text = Game_Items.Items_Camouflage_sale.ToString();
        Label_tip_text = Game_Items.Items_Camouflage_tip;
        icon.spriteName = "Items_Camouflage";
        break;
      case 50:
        Label_name_text = Game_Items.Items_Olefin_name;
        Label_num_text = Game_Items.Items_Olefin.ToString();
        Label_sale_text = Game_Items.Items_Olefin_sale.ToString();
        Label_tip_text = Game_Items.Items_Olefin_tip;
        icon.spriteName = "Items_Olefin";
        break;
      case 51:
        Label_name_text = Game_Items.Items_AirConditioner_name;
        Label_num_text = Game_Items.Items_AirConditioner.ToString();
        Label_sale_text = Game_Items.Items_AirConditioner_sale.ToString();
        Label_tip_text = Game_Items.Items_AirConditioner_tip;
        icon.spriteName = "Items_AirConditioner";
        break;
      case 52:
        Label_name_text = Game_Items.Items_Gasoline_name;
        Label_num_text = Game_Items.Items_Gasoline.ToString();
        Label_sale_text = Game_Items.Items_Gasoline_sale.ToString();
        Label_tip_text = Game_Items.Items_Gasoline_tip;
        icon.spriteName = "Items_Gasoline";
        break;
      case 53:
        Label_name_text = Game_Items.Items_Radar_name;
        Label_num_text = Game_Items.Items_Radar.ToString();
        Label_sale_text = Game_Items.Items_Radar_sale.ToString();
        Label_tip_text = Game_Items.Items_Radar_tip;
        icon.spriteName = "Items_Radar";
        break;
      // Case 54 is unsellable like case 33 and keeps a sprite named after its stem.
      case 54:
        Label_name_text = Game_Items.Items_Ornithocopros_name;
        Label_num_text = Game_Items.Items_Ornithocopros.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_Ornithocopros_tip;
        icon.spriteName = "Items_Ornithocopros";
        break;
      // Case 55 is the second unsellable entry in this range, with the same fixed sale text.
      case 55:
        Label_name_text = Game_Items.Items_Lead_name;
        Label_num_text = Game_Items.Items_Lead.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_Lead_tip;
        icon.spriteName = "Items_Lead";
        break;
      case 56:
        Label_name_text = Game_Items.Items_Wrench_name;
        Label_num_text = Game_Items.Items_Wrench.ToString();
        Label_sale_text = Game_Items.Items_Wrench_sale.ToString();
        Label_tip_text = Game_Items.Items_Wrench_tip;
        icon.spriteName = "Items_Wrench";
        break;
      case 57:
        Label_name_text = Game_Items.Items_OldElectron_name;
        Label_num_text = Game_Items.Items_OldElectron.ToString();
        Label_sale_text = Game_Items.Items_OldElectron_sale.ToString();
        Label_tip_text = Game_Items.Items_OldElectron_tip;
        icon.spriteName = "Items_OldElectron";
        break;
      case 58:
        Label_name_text = Game_Items.Items_Screw_name;
        Label_num_text = Game_Items.Items_Screw.ToString();
        Label_sale_text = Game_Items.Items_Screw_sale.ToString();
        Label_tip_text = Game_Items.Items_Screw_tip;
        icon.spriteName = "Items_Screw";
        break;
      case 59:
        Label_name_text = Game_Items.Items_Scrap_name;
        Label_num_text = Game_Items.Items_Scrap.ToString();
        Label_sale_text = Game_Items.Items_Scrap_sale.ToString();
        Label_tip_text = Game_Items.Items_Scrap_tip;
        icon.spriteName = "Items_Scrap";
        break;
      case 60:
        Label_name_text = Game_Items.Items_CocProve_name;
        Label_num_text = Game_Items.Items_CocProve.ToString();
        Label_sale_text = Game_Items.Items_CocProve_sale.ToString();
        Label_tip_text = Game_Items.Items_CocProve_tip;
        icon.spriteName = "Items_CocProve";
        break;
      case 61:
        Label_name_text = Game_Items.Items_MaraudersID_name;
        Label_num_text = Game_Items.Items_MaraudersID.ToString();
        Label_sale_text = Game_Items.Items_MaraudersID_sale.ToString();
        Label_tip_text = Game_Items.Items_MaraudersID_tip;
        icon.spriteName = "Items_MaraudersID";
        break;
      case 62:
        Label_name_text = Game_Items.Items_GodSadBracelet_name;
        Label_num_text = Game_Items.Items_GodSadBracelet.ToString();
        Label_sale_text = Game_Items.Items_GodSadBracelet_sale.ToString();
        Label_tip_text = Game_Items.Items_GodSadBracelet_tip;
        icon.spriteName = "Items_GodSadBracelet";
        break;
      case 63:
        Label_name_text = Game_Items.Items_ArbiterLock_name;
        Label_num_text = Game_Items.Items_ArbiterLock.ToString();
        Label_sale_text = Game_Items.Items_ArbiterLock_sale.ToString();
        Label_tip_text = Game_Items.Items_ArbiterLock_tip;
        icon.spriteName = "Items_ArbiterLock";
        break;
      case 64:
        Label_name_text = Game_Items.Items_Rose_name;
        Label_num_text = Game_Items.Items_Rose.ToString();
        Label_sale_text = Game_Items.Items_Rose_sale.ToString();
        Label_tip_text = Game_Items.Items_Rose_tip;
        icon.spriteName = "Items_Rose";
        break;
      case 65:
        Label_name_text = Game_Items.Items_TigerFood_name;
        Label_num_text = Game_Items.Items_TigerFood.ToString();
        Label_sale_text = Game_Items.Items_TigerFood_sale.ToString();
        Label_tip_text = Game_Items.Items_TigerFood_tip;
        icon.spriteName = "Items_TigerFood";
        break;
      case 66:
        Label_name_text = Game_Items.Items_StrongHair_name;
        Label_num_text = Game_Items.Items_StrongHair.ToString();
        Label_sale_text = Game_Items.Items_StrongHair_sale.ToString();
        Label_tip_text = Game_Items.Items_StrongHair_tip;
        icon.spriteName = "Items_StrongHair";
        break;
      case 67:
        Label_name_text = Game_Items.Items_VariationFish_name;
        Label_num_text = Game_Items.Items_VariationFish.ToString();
        Label_sale_text = Game_Items.Items_VariationFish_sale.ToString();
        Label_tip_text = Game_Items.Items_VariationFish_tip;
        icon.spriteName = "Items_VariationFish";
        break;
      case 68:
        Label_name_text = Game_Items.Items_Iron_name;
        Label_num_text = Game_Items.Items_Iron.ToString();
        Label_sale_text = Game_Items.Items_Iron_sale.ToString();
        Label_tip_text = Game_Items.Items_Iron_tip;
        icon.spriteName = "Items_Iron";
        break;
      case 69:
        Label_name_text = Game_Items.Items_StrongAntLegs_name;
        Label_num_text = Game_Items.Items_StrongAntLegs.ToString();
        Label_sale_text = Game_Items.Items_StrongAntLegs_sale.ToString();
        Label_tip_text = Game_Items.Items_StrongAntLegs_tip;
        icon.spriteName = "Items_StrongAntLegs";
        break;
      case 70:
        Label_name_text = Game_Items.Items_AStiffTurtleShell_name;
        Label_num_text = Game_Items.Items_AStiffTurtleShell.ToString();
        Label_sale_text = Game_Items.Items_AStiffTurtleShell_sale.ToString();
        Label_tip_text = Game_Items.Items_AStiffTurtleShell_tip;
        icon.spriteName = "Items_AStiffTurtleShell";
        break;
      case 71:
        Label_name_text = Game_Items.Items_ShinyAlligatorSkin_name;
        Label_num_text = Game_Items.Items_ShinyAlligatorSkin.ToString();
        Label_sale_text = Game_Items.Items_ShinyAlligatorSkin_sale.ToString();
        Label_tip_text = Game_Items.Items_ShinyAlligatorSkin_tip;
        icon.spriteName = "Items_ShinyAlligatorSkin";
        break;
      case 72:
        Label_name_text = Game_Items.Items_MemoryMetal_name;
        Label_num_text = Game_Items.Items_MemoryMetal.ToString();
        Label_sale_text = Game_Items.Items_MemoryMetal_sale.ToString();
        Label_tip_text = Game_Items.Items_MemoryMetal_tip;
        icon.spriteName = "Items_MemoryMetal";
        break;
      case 73:
        Label_name_text = Game_Items.Items_PowerfulGenerator_name;
        Label_num_text = Game_Items.Items_PowerfulGenerator.ToString();
        Label_sale_text = Game_Items.Items_PowerfulGenerator_sale.ToString();
        Label_tip_text = Game_Items.Items_PowerfulGenerator_tip;
        icon.spriteName = "Items_PowerfulGenerator";
        break;
      case 74:
        Label_name_text = Game_Items.Items_GiantCrabPincers_name;
        Label_num_text = Game_Items.Items_GiantCrabPincers.ToString();
        Label_sale_text = Game_Items.Items_GiantCrabPincers_sale.ToString();
        Label_tip_text = Game_Items.Items_GiantCrabPincers_tip;
        icon.spriteName = "Items_GiantCrabPincers";
        break;
      case 75:
        Label_name_text = Game_Items.Items_BurningCircuitBoard_name;
        Label_num_text = Game_Items.Items_BurningCircuitBoard.ToString();
        Label_sale_text = Game_Items.Items_BurningCircuitBoard_sale.ToString();
        Label_tip_text = Game_Items.Items_BurningCircuitBoard_tip;
        icon.spriteName = "Items_BurningCircuitBoard";
        break;
      case 76:
        Label_name_text = Game_Items.Items_UnknownMetal_name;
        Label_num_text = Game_Items.Items_UnknownMetal.ToString();
        Label_sale_text = Game_Items.Items_UnknownMetal_sale.ToString();
        Label_tip_text = Game_Items.Items_UnknownMetal_tip;
        icon.spriteName = "Items_UnknownMetal";
        break;
      // Case 77 also uses the fixed sale text in place of a price.
      case 77:
        Label_name_text = Game_Items.Items_Mima_name;
        Label_num_text = Game_Items.Items_Mima.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_Mima_tip;
        icon.spriteName = "Items_Mima";
        break;
      case 78:
        Label_name_text = Game_Items.Items_GameCoin_name;
        Label_num_text = Game_Items.Items_GameCoin.ToString();
        Label_sale_text = Game_Items.Items_GameCoin_sale.ToString();
        Label_tip_text = Game_Items.Items_GameCoin_tip;
        icon.spriteName = "Items_GameCoin";
        break;
      // The paint entries run consecutively from 79 to 87, each with a sprite named after its
      // stem.
      case 79:
        Label_name_text = Game_Items.Items_PaintRed_name;
        Label_num_text = Game_Items.Items_PaintRed.ToString();
        Label_sale_text = Game_Items.Items_PaintRed_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintRed_tip;
        icon.spriteName = "Items_PaintRed";
        break;
      case 80:
        Label_name_text = Game_Items.Items_PaintBlack_name;
        Label_num_text = Game_Items.Items_PaintBlack.ToString();
        Label_sale_text = Game_Items.Items_PaintBlack_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintBlack_tip;
        icon.spriteName = "Items_PaintBlack";
        break;
      case 81:
        Label_name_text = Game_Items.Items_PaintWhite_name;
        Label_num_text = Game_Items.Items_PaintWhite.ToString();
        Label_sale_text = Game_Items.Items_PaintWhite_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintWhite_tip;
        icon.spriteName = "Items_PaintWhite";
        break;
      case 82:
        Label_name_text = Game_Items.Items_PaintBlue_name;
        Label_num_text = Game_Items.Items_PaintBlue.ToString();
        Label_sale_text = Game_Items.Items_PaintBlue_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintBlue_tip;
        icon.spriteName = "Items_PaintBlue";
        break;
      case 83:
        Label_name_text = Game_Items.Items_PaintCamouflage_name;
        Label_num_text = Game_Items.Items_PaintCamouflage.ToString();
        Label_sale_text = Game_Items.Items_PaintCamouflage_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintCamouflage_tip;
        icon.spriteName = "Items_PaintCamouflage";
        break;
      case 84:
        Label_name_text = Game_Items.Items_PaintGold_name;
        Label_num_text = Game_Items.Items_PaintGold.ToString();
        Label_sale_text = Game_Items.Items_PaintGold_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintGold_tip;
        icon.spriteName = "Items_PaintGold";
        break;
      case 85:
        Label_name_text = Game_Items.Items_PaintGreen_name;
        Label_num_text = Game_Items.Items_PaintGreen.ToString();
        Label_sale_text = Game_Items.Items_PaintGreen_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintGreen_tip;
        icon.spriteName = "Items_PaintGreen";
        break;
      case 86:
        Label_name_text = Game_Items.Items_PaintGrey_name;
        Label_num_text = Game_Items.Items_PaintGrey.ToString();
        Label_sale_text = Game_Items.Items_PaintGrey_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintGrey_tip;
        icon.spriteName = "Items_PaintGrey";
        break;
      case 87:
        Label_name_text = Game_Items.Items_PaintYellow_name;
        Label_num_text = Game_Items.Items_PaintYellow.ToString();
        Label_sale_text = Game_Items.Items_PaintYellow_sale.ToString();
        Label_tip_text = Game_Items.Items_PaintYellow_tip;
        icon.spriteName = "Items_PaintYellow";
        break;
      // Case 88 holds the remaining bullet entry, apart from cases 20 and 22.
      case 88:
        Label_name_text = Game_Items.Items_BulletFupao_name;
        Label_num_text = Game_Items.Items_BulletFupao.ToString();
        Label_sale_text = Game_Items.Items_BulletFupao_sale.ToString();
        Label_tip_text = Game_Items.Items_BulletFupao_tip;
        icon.spriteName = "Items_BulletFupao";
        break;
      // Cases 89 to 92 read Items_Human_Hp1 to Hp4, so Items_Num minus 88 gives the suffix. For
      // example, 91 reads Hp3.
      case 89:
        Label_name_text = Game_Items.Items_Human_Hp1_name;
        Label_num_text = Game_Items.Items_Human_Hp1.ToString();
        Label_sale_text = Game_Items.Items_Human_Hp1_sale.ToString();
        Label_tip_text = Game_Items.Items_Human_Hp1_tip;
        icon.spriteName = "Items_Human_Hp1";
        break;
      case 90:
        Label_name_text = Game_Items.Items_Human_Hp2_name;
        Label_num_text = Game_Items.Items_Human_Hp2.ToString();
        Label_sale_text = Game_Items.Items_Human_Hp2_sale.ToString();
        Label_tip_text = Game_Items.Items_Human_Hp2_tip;
        icon.spriteName = "Items_Human_Hp2";
        break;
      case 91:
        Label_name_text = Game_Items.Items_Human_Hp3_name;
        Label_num_text = Game_Items.Items_Human_Hp3.ToString();
        Label_sale_text = Game_Items.Items_Human_Hp3_sale.ToString();
        Label_tip_text = Game_Items.Items_Human_Hp3_tip;
        icon.spriteName = "Items_Human_Hp3";
        break;
      case 92:
        Label_name_text = Game_Items.Items_Human_Hp4_name;
        Label_num_text = Game_Items.Items_Human_Hp4.ToString();
        Label_sale_text = Game_Items.Items_Human_Hp4_sale.ToString();
        Label_tip_text = Game_Items.Items_Human_Hp4_tip;
        icon.spriteName = "Items_Human_Hp4";
        break;
      // Case 93 reads Items_Human_Power, which is separate from Items_powerNeed at 5.
      case 93:
        Label_name_text = Game_Items.Items_Human_Power_name;
        Label_num_text = Game_Items.Items_Human_Power.ToString();
        Label_sale_text = Game_Items.Items_Human_Power_sale.ToString();
        Label_tip_text = Game_Items.Items_Human_Power_tip;
        icon.spriteName = "Items_Human_Power";
        break;
      // Case 94 reads Items_GameExchange with a normal sale price, unlike the fixed-text cases.
      case 94:
        Label_name_text = Game_Items.Items_GameExchange_name;
        Label_num_text = Game_Items.Items_GameExchange.ToString();
        Label_sale_text = Game_Items.Items_GameExchange_sale.ToString();
        Label_tip_text = Game_Items.Items_GameExchange_tip;
        icon.spriteName = "Items_GameExchange";
        break;
      case 95:
        Label_name_text = Game_Items.Items_Goods_name;
        Label_num_text = Game_Items.Items_Goods.ToString();
        Label_sale_text = Game_Items.Items_Goods_sale.ToString();
        Label_tip_text = Game_Items.Items_Goods_tip;
        icon.spriteName = "Items_Goods";
        break;
      case 96:
        Label_name_text = Game_Items.Items_SuperalloyTeeth_name;
        Label_num_text = Game_Items.Items_SuperalloyTeeth.ToString();
        Label_sale_text = Game_Items.Items_SuperalloyTeeth_sale.ToString();
        Label_tip_text = Game_Items.Items_SuperalloyTeeth_tip;
        icon.spriteName = "Items_SuperalloyTeeth";
        break;
      // Case 97 is the last case whose sprite name matches its stem.
      case 97:
        Label_name_text = Game_Items.Items_SparePartsKit_name;
        Label_num_text = Game_Items.Items_SparePartsKit.ToString();
        Label_sale_text = Game_Items.Items_SparePartsKit_sale.ToString();
        Label_tip_text = Game_Items.Items_SparePartsKit_tip;
        icon.spriteName = "Items_SparePartsKit";
        break;
      // Case 98 is the last case. It reads its own name, count and tip but uses the fixed
      // unsellable text and the Items_0 sprite, the same icon as case 0. Only the text, which
      // appears a frame later, tells it apart from no item.
      case 98:
        Label_name_text = Game_Items.Items_ReturnGaE_name;
        Label_num_text = Game_Items.Items_ReturnGaE.ToString();
        Label_sale_text = "无法卖出";
        Label_tip_text = Game_Items.Items_ReturnGaE_tip;
        icon.spriteName = "Items_0";
        break;
      }
    }
  }
}

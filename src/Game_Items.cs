/*
 * Keeps the player's item inventory as static integer counts, each paired with a static name, tip
 * text and sale or buy price, so any script can read or change a count directly. Start loads every
 * count from PlayerPrefs, defaulting most to 0 and a few to 1 or 10. LateUpdate writes all counts
 * back every three seconds, or as soon as the static ReTurn flag is raised, and then clamps them.
 * Raising Ad_GetItems_on or GetReWard_on makes the next LateUpdate grant a random reward, which
 * shows a tip and raises ReTurn so the next frame stores it. GetItems spawns floating text at the
 * player.
 */
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Every count, price and flag is static, so only one set of values exists however many instances
/// are placed. Each enabled instance still runs its own Start load and LateUpdate save over that
/// shared data. Only Behit_Get_obj, Ad_GetItems_name, Ad_GetItems_num and timer belong to a single
/// instance.
/// </summary>
public class Game_Items : MonoBehaviour
{

    /// <summary>
    /// Raised whenever state has changed and should be stored soon. LateUpdate treats it like an
    /// expired timer: it saves at once and lowers the flag again. Start raises it so the first
    /// LateUpdate after loading saves immediately, and GetReWard, AD_GetItems and GetItems each
    /// raise it as their last step.
    /// </summary>
    public static bool ReTurn;
    /// <summary>
    /// Template object assigned in the Inspector. Start copies it into the static Behit_Get so that
    /// the static GetItems can reach it. It must carry a TextMesh component, because GetItems
    /// fetches one from it twice per call.
    /// </summary>
    public GameObject Behit_Get_obj;
    /// <summary>
    /// Static copy of Behit_Get_obj, filled in Start. GetItems uses nothing else, so it depends on
    /// some instance's Start having run before the first call.
    /// </summary>
    public static GameObject Behit_Get;
    /// <summary>
    /// Request flag for an ad video reward. Other code sets it, the end of each LateUpdate checks
    /// it, and AD_GetItems clears it, so one request yields exactly one reward.
    /// </summary>
    public static bool Ad_GetItems_on;
    /// <summary>
    /// Display name of the item just granted, copied from the matching *_name field. This class
    /// reads it only to build the tip label.
    /// </summary>
    string Ad_GetItems_name;
    /// <summary>
    /// Quantity of the item just granted; it is added to the count and shown in the tip. GetReWard
    /// always sets it to 1. AD_GetItems rolls 1 to 7, or replaces it with a game coin amount or
    /// with 1 for the spare parts kit.
    /// </summary>
    int Ad_GetItems_num;
    /// <summary>
    /// Length of the ad reward cycle. When the persisted counter GetReWard_temp reaches this value,
    /// the ad reward becomes one spare parts kit and the counter restarts at 0. With 6, calls one
    /// to five are random rewards and the sixth is always the kit.
    /// </summary>
    public static int GetReWard_temp_Tag = 6;
    /// <summary>
    /// Ad rewards counted since the last spare parts kit. Start loads it, and AD_GetItems stores it
    /// under its own PlayerPrefs key right after each change, outside the LateUpdate batch.
    /// </summary>
    public static int GetReWard_temp;
    /// <summary>
    /// Request flag for GetReWard, which grants one random crafting material. LateUpdate calls
    /// GetReWard while the flag is set, and GetReWard clears it before doing anything else.
    /// </summary>
    public static bool GetReWard_on;


    /// <summary>
    /// Running total of ad rewards granted. It is incremented on every AD_GetItems call, is never
    /// reset in this class, and is saved and loaded beside GetReWard_temp.
    /// </summary>
    public static int Ad_videoScore;
    /// <summary>
    /// Seconds since the last save. It starts at 3 so the threshold is already met on the first
    /// frame. LateUpdate resets it to 0 after each save, whether the save came from the timer or
    /// from ReTurn.
    /// </summary>
    private float timer = 3.0f;

    // ==============================================
    // 材料
    //==============================================
    //主炮制造所需
    public static int Items_zhupaoNeed;
    /// <summary>
    /// Each item is described by a count field, a name shown in tips, a tip text and, where
    /// present, a sale price and a buy price. The count is what Start loads, LateUpdate saves and
    /// clamps, and the reward methods add to. The text and price fields are never changed anywhere
    /// in this class.
    /// </summary>
    public static string Items_zhupaoNeed_name = "残旧炮管";
    public static string Items_zhupaoNeed_tip = "满是裂痕的金属炮管，已经不能使用";
    /// <summary>
    /// Across the six crafting materials the buy price is always six times the sale price: 500 and
    /// 3000 here, then 300 and 1800, 900 and 5400, 650 and 3900, 1200 and 7200, 1800 and 10800.
    /// </summary>
    public static int Items_zhupaoNeed_sale = 500;
    public static int Items_zhupaoNeed_buy = 3000;

    //副炮制造所需
    public static int Items_fupaoNeed;
    /// <summary>
    /// Second of the six materials that both GetReWard and the high tier of AD_GetItems can grant;
    /// both pass code 2 with it.
    /// </summary>
    public static string Items_fupaoNeed_name = "军用枪械";
    public static string Items_fupaoNeed_tip = "无法修理的机枪，也许零件还有用处";
    public static int Items_fupaoNeed_sale = 300;
    public static int Items_fupaoNeed_buy = 1800;
    //S-E制造所需
    public static int Items_seNeed;
    /// <summary>
    /// Granted with code 3 by GetReWard for roll 2 and by the high tier of AD_GetItems for rankID
    /// 2.
    /// </summary>
    public static string Items_seNeed_name = "导弹元件";
    public static string Items_seNeed_tip = "用来引导导弹瞄准的电路";
    public static int Items_seNeed_sale = 900;
    public static int Items_seNeed_buy = 5400;
    //处理器制造所需
    public static int Items_cpuNeed;
    /// <summary>
    /// Granted with code 4 by GetReWard for roll 3 and by the high tier for rankID 3.
    /// </summary>
    public static string Items_cpuNeed_name = "未知的电子回路";
    public static string Items_cpuNeed_tip = "像是从某大型电脑中拆出的板块";
    public static int Items_cpuNeed_sale = 650;
    public static int Items_cpuNeed_buy = 3900;
    //引擎制造所需
    public static int Items_powerNeed;
    /// <summary>
    /// Granted with code 5 by GetReWard for roll 4 and by the high tier for rankID 4.
    /// </summary>
    public static string Items_powerNeed_name = "引擎零件";
    public static string Items_powerNeed_tip = "废旧发动机上拆出的完好零件";
    public static int Items_powerNeed_sale = 1200;
    public static int Items_powerNeed_buy = 7200;
    //装甲制造所需
    public static int Items_chassisNeed;
    /// <summary>
    /// The last material. GetReWard reaches it through its default branch for roll 5, and the high
    /// tier grants it for rankID 5; both pass code 6.
    /// </summary>
    public static string Items_chassisNeed_name = "特制金属";
    public static string Items_chassisNeed_tip = "很适合用来维护战车底盘的材料";
    public static int Items_chassisNeed_sale = 1800;
    public static int Items_chassisNeed_buy = 10800;
    //战车零件获得
    //钱包
    public static int Items_wallet1;
    /// <summary>
    /// The three wallets carry only a sale price, rising tenfold from 100 to 1000 to 10000, and no
    /// buy price. AD_GetItems hands out this worn wallet on the coin flip in the low tier's default
    /// branch, with code 7.
    /// </summary>
    public static string Items_wallet1_name = "破旧钱包";
    public static string Items_wallet1_tip = "一看就不值什么钱";
    public static int Items_wallet1_sale = 100;

    public static int Items_wallet2;
    /// <summary>
    /// Handed out on the coin flip in the mid tier's default branch, with code 8.
    /// </summary>
    public static string Items_wallet2_name = "牛皮钱包";
    public static string Items_wallet2_tip = "鼓鼓的，赶紧藏好";
    public static int Items_wallet2_sale = 1000;

    public static int Items_wallet3;
    /// <summary>
    /// Handed out on the coin flip in the high tier's default branch, with code 9.
    /// </summary>
    public static string Items_wallet3_name = "土豪钱包";
    public static string Items_wallet3_tip = "卧槽！土豪掉的吧";
    public static int Items_wallet3_sale = 10000;
    //装甲修补包500
    public static int Items_Armoredbag1;
    /// <summary>
    /// The three armour packs share a sale price of 10, while their buy prices are 500, 1000 and
    /// 3000. AD_GetItems grants them from the low, mid and high tiers, with codes 10, 11 and 12.
    /// </summary>
    public static string Items_Armoredbag1_name = "装甲包500";
    public static string Items_Armoredbag1_tip = "应急使用的装甲补充，是在野外战斗的必须品";
    public static int Items_Armoredbag1_sale = 10;
    public static int Items_Armoredbag1_buy = 500;
    //装甲修补包1000
    public static int Items_Armoredbag2;
    public static string Items_Armoredbag2_name = "装甲包1000";
    public static string Items_Armoredbag2_tip = "应急使用的装甲补充，是在野外战斗的必须品";
    public static int Items_Armoredbag2_sale = 10;
    public static int Items_Armoredbag2_buy = 1000;
    //装甲修补包3000
    public static int Items_Armoredbag3;
    public static string Items_Armoredbag3_name = "装甲包3000";
    public static string Items_Armoredbag3_tip = "应急使用的装甲补充，是在野外战斗的必须品";
    public static int Items_Armoredbag3_sale = 10;
    public static int Items_Armoredbag3_buy = 3000;
    //布娃娃
    public static int Items_muppet;
    /// <summary>
    /// Mid-tier ad reward for rankID 2, passed with code 13; sale 1 against buy 150.
    /// </summary>
    public static string Items_muppet_name = "布娃娃";
    public static string Items_muppet_tip = "就挂在战车上吧";
    public static int Items_muppet_sale = 1;
    public static int Items_muppet_buy = 150;

    //维修工具包
    public static int Items_repairkit;
    /// <summary>
    /// Mid-tier ad reward for rankID 3, passed with code 14.
    /// </summary>
    public static string Items_repairkit_name = "修理套装";
    public static string Items_repairkit_tip = "多准备些，万一战斗中装备损坏没得修理就完蛋了";
    public static int Items_repairkit_sale = 50;
    public static int Items_repairkit_buy = 500;
    //耐久补给2000
    public static int Items_hp1;
    /// <summary>
    /// The five durability packs step the buy price through 200, 500, 1500, 3000 and 10000, while
    /// the sale price doubles each step from 15 to 240. AD_GetItems gives packs 1 to 3 in the low
    /// tier with codes 15 to 17, pack 4 in the mid tier with code 18 and pack 5 in the high tier
    /// with code 19.
    /// </summary>
    public static string Items_hp1_name = "耐久包2000";
    public static string Items_hp1_tip = "应急使用的耐久值补充，是在野外战斗的必须品";
    public static int Items_hp1_sale = 15;
    public static int Items_hp1_buy = 200;
    //耐久补给5000
    public static int Items_hp2;
    public static string Items_hp2_name = "耐久包5000";
    public static string Items_hp2_tip = "应急使用的耐久值补充，是在野外战斗的必须品";
    public static int Items_hp2_sale = 30;
    public static int Items_hp2_buy = 500;
    //耐久补给15000
    public static int Items_hp3;
    public static string Items_hp3_name = "耐久包15000";
    public static string Items_hp3_tip = "应急使用的耐久值补充，是在野外战斗的必须品";
    public static int Items_hp3_sale = 60;
    public static int Items_hp3_buy = 1500;
    //耐久补给30000
    public static int Items_hp4;
    public static string Items_hp4_name = "耐久包30000";
    public static string Items_hp4_tip = "应急使用的耐久值补充，是在野外战斗的必须品";
    public static int Items_hp4_sale = 120;
    public static int Items_hp4_buy = 3000;
    //耐久补给100000
    public static int Items_hp5;
    public static string Items_hp5_name = "耐久包100000";
    public static string Items_hp5_tip = "应急使用的耐久值补充，是在野外战斗的必须品";
    public static int Items_hp5_sale = 240;
    public static int Items_hp5_buy = 10000;
    //主炮弹药补给
    public static int Items_BulletZhupao;
    /// <summary>
    /// Mid-tier ad reward for rankID 4, passed with code 20.
    /// </summary>
    public static string Items_BulletZhupao_name = "主炮弹药补给";
    public static string Items_BulletZhupao_tip = "应急使用的主炮弹药补充，是在野外战斗的必须品";
    public static int Items_BulletZhupao_sale = 100;
    public static int Items_BulletZhupao_buy = 1800;
    //传真需求
    public static int Items_chuanzhenNeed;
    /// <summary>
    /// No reward path in this class adds to this count; it is only loaded, saved and clamped here.
    /// </summary>
    public static string Items_chuanzhenNeed_name = "聚合电池";
    public static string Items_chuanzhenNeed_tip = "使用传真装置时，需要使用大量电力，这种电池就是为此制造的";
    public static int Items_chuanzhenNeed_sale = 100;
    public static int Items_chuanzhenNeed_buy = 300;
    //S-E弹药补给
    public static int Items_BulletSE;
    /// <summary>
    /// Mid-tier ad reward for rankID 5, passed with code 22.
    /// </summary>
    public static string Items_BulletSE_name = "S-E弹药补给";
    public static string Items_BulletSE_tip = "应急使用的S-E弹药补充，是在野外战斗的必须品";
    public static int Items_BulletSE_sale = 100;
    public static int Items_BulletSE_buy = 2000;
    //神秘的箱子
    public static int Items_Chest;
    /// <summary>
    /// Like the previous battery item, this count is loaded, saved and clamped here, but no reward
    /// path adds to it.
    /// </summary>
    public static string Items_Chest_name = "神秘箱子";
    public static string Items_Chest_tip = "印着奇怪的图案，里面有什么呢？";
    public static int Items_Chest_sale = 100;
    public static int Items_Chest_buy = 1500;
    //勇士的徽章
    public static int Items_BossSeal;
    /// <summary>
    /// Has a sale price of 10000 and no buy price field.
    /// </summary>
    public static string Items_BossSeal_name = "勇士徽章";
    public static string Items_BossSeal_tip = "由勇士中心颁发给猎人的实力证明";
    public static int Items_BossSeal_sale = 10000;
    //游戏机1号
    public static int Items_Game;
    /// <summary>
    /// Kept in the ordinary 0 to 999999 range; it is not among the ad rewards.
    /// </summary>
    public static string Items_Game_name = "游戏机1号";
    public static string Items_Game_tip = "想要我的财宝吗？想要的话可以全部给你，去找吧！我把所有财宝都放在那里。";
    public static int Items_Game_sale = 100;
    public static int Items_Game_buy = 15000;
    //集束弹药补给
    public static int Items_SpecialSkill_1;
    /// <summary>
    /// Six of the seven special ammunition types share sale 10 and buy 120. The low tier of
    /// AD_GetItems grants types 1 to 4, 6 and 7 for rankID 4 to 9, with codes 26 to 29, 31 and 32.
    /// </summary>
    public static string Items_SpecialSkill_1_name = "集束弹";
    public static string Items_SpecialSkill_1_tip = "组合了多个炸弹，使其爆炸范围更大，装备后即可使用";
    public static int Items_SpecialSkill_1_sale = 10;
    public static int Items_SpecialSkill_1_buy = 120;
    //燃烧弹药补给
    public static int Items_SpecialSkill_2;
    public static string Items_SpecialSkill_2_name = "燃烧弹";
    public static string Items_SpecialSkill_2_tip = "装满汽油的炮弹，能使目标受到持续燃烧伤害，装备后即可使用";
    public static int Items_SpecialSkill_2_sale = 10;
    public static int Items_SpecialSkill_2_buy = 120;
    //铁弹药补给
    public static int Items_SpecialSkill_3;
    public static string Items_SpecialSkill_3_name = "铁弹";
    public static string Items_SpecialSkill_3_tip = "会使击中的目标零件损坏，无法瞄准，对生物无效，装备后即可使用";
    public static int Items_SpecialSkill_3_sale = 10;
    public static int Items_SpecialSkill_3_buy = 120;
    //钢弹药补给
    public static int Items_SpecialSkill_4;
    public static string Items_SpecialSkill_4_name = "钢弹";
    public static string Items_SpecialSkill_4_tip = "会使击中的目标引擎损坏，无法移动，对生物无效，装备后即可使用";
    public static int Items_SpecialSkill_4_sale = 10;
    public static int Items_SpecialSkill_4_buy = 120;
    //撞击板补给
    public static int Items_SpecialSkill_5;
    /// <summary>
    /// The odd one out among the special items, at sale 240 and buy 24000. It is also the only one
    /// granted from the mid tier, for rankID 6 with code 30.
    /// </summary>
    public static string Items_SpecialSkill_5_name = "撞击板";
    public static string Items_SpecialSkill_5_tip = "使用喷气式特制钢板向前急速撞击，飞一样的感觉";
    public static int Items_SpecialSkill_5_sale = 240;
    public static int Items_SpecialSkill_5_buy = 24000;
    //穿甲弹补给
    public static int Items_SpecialSkill_6;
    public static string Items_SpecialSkill_6_name = "穿甲弹";
    public static string Items_SpecialSkill_6_tip = "会破坏目标护甲，对付高护甲敌人有强效，装备后即可使用";
    public static int Items_SpecialSkill_6_sale = 10;
    public static int Items_SpecialSkill_6_buy = 120;
    //地雷补给
    public static int Items_SpecialSkill_7;
    public static string Items_SpecialSkill_7_name = "地雷";
    public static string Items_SpecialSkill_7_tip = "当敌人接近时会自动引爆";
    public static int Items_SpecialSkill_7_sale = 10;
    public static int Items_SpecialSkill_7_buy = 120;
    //互动获得
    //地图
    public static int Items_Map;
    /// <summary>
    /// The map and the key below have no prices and count as owned or not owned. LateUpdate clamps
    /// their counts to 0 or 1, so any higher count is cut back to 1.
    /// </summary>
    public static string Items_Map_name = "卫星地图";
    public static string Items_Map_tip = "可看到当前位置的附近范围";
    //万能钥匙
    public static int Items_Key;
    /// <summary>
    /// Clamped to 0 or 1 in LateUpdate like the map, and not among the rewards.
    /// </summary>
    public static string Items_Key_name = "黑客钥匙";
    public static string Items_Key_tip = "可破解所有电子锁";
    //新鲜的牛奶
    public static int Items_CowMilk;
    /// <summary>
    /// From here to the unknown metal, the gathered items mostly share a buy price of 150 and
    /// differ in sale price. Among them only scrap and iron appear in the ad reward tables.
    /// </summary>
    public static string Items_CowMilk_name = "新鲜的牛奶";
    public static string Items_CowMilk_tip = "虽然是从半机械奶牛身上获取的牛奶，但并不是汽油啊，奶牛背上的机械只是个空气净化器";
    public static int Items_CowMilk_sale = 10;
    public static int Items_CowMilk_buy = 150;
    //龟肉
    public static int Items_TurtleMeat;
    public static string Items_TurtleMeat_name = "龟肉";
    public static string Items_TurtleMeat_tip = "漫游者身上的肉，这种变异的生物不能吃吧";
    public static int Items_TurtleMeat_sale = 10;
    public static int Items_TurtleMeat_buy = 150;
    //龟壳
    public static int Items_TurtleShell;
    public static string Items_TurtleShell_name = "龟壳";
    public static string Items_TurtleShell_tip = "漫游者的壳，很坚固";
    public static int Items_TurtleShell_sale = 20;
    public static int Items_TurtleShell_buy = 150;
    //蚁酸
    public static int Items_FormicAcid;
    public static string Items_FormicAcid_name = "蚁酸";
    public static string Items_FormicAcid_tip = "有一定的腐蚀性液体，小心使用";
    public static int Items_FormicAcid_sale = 20;
    public static int Items_FormicAcid_buy = 150;
    //蟹肉
    public static int Items_CrabMeat;
    public static string Items_CrabMeat_name = "蟹肉";
    public static string Items_CrabMeat_tip = "生化蟹身上的肉，这种变异的生物不能吃吧";
    public static int Items_CrabMeat_sale = 20;
    public static int Items_CrabMeat_buy = 150;
    //破旧的轮胎
    public static int Items_WornTyre;
    public static string Items_WornTyre_name = "破旧的轮胎";
    public static string Items_WornTyre_tip = "";
    public static int Items_WornTyre_sale = 20;
    public static int Items_WornTyre_buy = 150;
    //硬币
    public static int Items_Coin;
    public static string Items_Coin_name = "硬币";
    public static string Items_Coin_tip = "";
    public static int Items_Coin_sale = 20;
    public static int Items_Coin_buy = 150;
    //石子
    public static int Items_Pebble;
    public static string Items_Pebble_name = "石子";
    public static string Items_Pebble_tip = "";
    public static int Items_Pebble_sale = 20;
    public static int Items_Pebble_buy = 150;
    //蠕动的细胞
    public static int Items_PeristalticCell;
    public static string Items_PeristalticCell_name = "蠕动的细胞";
    public static string Items_PeristalticCell_tip = "";
    public static int Items_PeristalticCell_sale = 50;
    public static int Items_PeristalticCell_buy = 150;
    //绿色的细胞
    public static int Items_GreenCell;
    public static string Items_GreenCell_name = "绿色的细胞";
    public static string Items_GreenCell_tip = "";
    public static int Items_GreenCell_sale = 50;
    public static int Items_GreenCell_buy = 150;
    //不明的发光石
    public static int Items_GlowStones;
    public static string Items_GlowStones_name = "不明的发光石";
    public static string Items_GlowStones_tip = "";
    public static int Items_GlowStones_sale = 150;
    public static int Items_GlowStones_buy = 150;
    //破布
    public static int Items_Rag;
    public static string Items_Rag_name = "破布";
    public static string Items_Rag_tip = "";
    public static int Items_Rag_sale = 5;
    public static int Items_Rag_buy = 150;
    //纯净的水
    public static int Items_PureWater;
    public static string Items_PureWater_name = "纯净的水";
    public static string Items_PureWater_tip = "";
    public static int Items_PureWater_sale = 200;
    public static int Items_PureWater_buy = 150;
    //浑浊的水
    public static int Items_MuddyWater;
    public static string Items_MuddyWater_name = "浑浊的水";
    public static string Items_MuddyWater_tip = "";
    public static int Items_MuddyWater_sale = 50;
    public static int Items_MuddyWater_buy = 150;
    //迷彩条
    public static int Items_Camouflage;
    public static string Items_Camouflage_name = "迷彩条";
    public static string Items_Camouflage_tip = "";
    public static int Items_Camouflage_sale = 20;
    public static int Items_Camouflage_buy = 150;
    //石蜡
    public static int Items_Olefin;
    public static string Items_Olefin_name = "石蜡";
    public static string Items_Olefin_tip = "";
    public static int Items_Olefin_sale = 20;
    public static int Items_Olefin_buy = 150;
    //空调
    public static int Items_AirConditioner;
    public static string Items_AirConditioner_name = "空调";
    public static string Items_AirConditioner_tip = "";
    public static int Items_AirConditioner_sale = 20;
    public static int Items_AirConditioner_buy = 150;
    //汽油
    public static int Items_Gasoline;
    public static string Items_Gasoline_name = "汽油";
    public static string Items_Gasoline_tip = "";
    public static int Items_Gasoline_sale = 200;
    public static int Items_Gasoline_buy = 150;
    //雷达
    public static int Items_Radar;
    public static string Items_Radar_name = "雷达";
    public static string Items_Radar_tip = "";
    public static int Items_Radar_sale = 20;
    public static int Items_Radar_buy = 150;
    //鸟粪
    public static int Items_Ornithocopros;
    public static string Items_Ornithocopros_name = "鸟粪";
    /// <summary>
    /// This item and the next one have a buy price but no sale price field.
    /// </summary>
    public static string Items_Ornithocopros_tip = "污物，丢弃不可，可去洗车店洗掉";
    public static int Items_Ornithocopros_buy = 150;
    //铅块
    public static int Items_Lead;
    public static string Items_Lead_name = "铅竹";
    public static string Items_Lead_tip = "污物，丢弃不可，可去洗车店洗掉";
    public static int Items_Lead_buy = 150;
    //扳手
    public static int Items_Wrench;
    public static string Items_Wrench_name = "扳手";
    public static string Items_Wrench_tip = "";
    public static int Items_Wrench_sale = 20;
    public static int Items_Wrench_buy = 150;
    //旧电子
    public static int Items_OldElectron;
    public static string Items_OldElectron_name = "旧电子";
    public static string Items_OldElectron_tip = "";
    public static int Items_OldElectron_sale = 20;
    /// <summary>
    /// The buy price for this item is held under the name IItems_OldElectron_buy.
    /// </summary>
    public static int IItems_OldElectron_buy = 150;
    //螺丝
    public static int Items_Screw;
    public static string Items_Screw_name = "螺丝";
    public static string Items_Screw_tip = "";
    public static int Items_Screw_sale = 20;
    public static int Items_Screw_buy = 150;
    //废铁
    public static int Items_Scrap;
    /// <summary>
    /// Mid-tier ad reward for rankID 7, passed with code 59.
    /// </summary>
    public static string Items_Scrap_name = "废铁";
    public static string Items_Scrap_tip = "";
    public static int Items_Scrap_sale = 20;
    public static int Items_Scrap_buy = 150;
    //商会的证明
    public static int Items_CocProve;
    public static string Items_CocProve_name = "商会证明";
    public static string Items_CocProve_tip = "";
    public static int Items_CocProve_sale = 20;
    public static int Items_CocProve_buy = 150;
    //掠夺者的ID卡
    public static int Items_MaraudersID;
    public static string Items_MaraudersID_name = "掠夺者ID卡";
    public static string Items_MaraudersID_tip = "";
    public static int Items_MaraudersID_sale = 20;
    public static int Items_MaraudersID_buy = 150;
    //悲伤神教的手镯
    public static int Items_GodSadBracelet;
    public static string Items_GodSadBracelet_name = "悲伤神教手镯";
    public static string Items_GodSadBracelet_tip = "";
    public static int Items_GodSadBracelet_sale = 20;
    public static int Items_GodSadBracelet_buy = 150;
    //裁决者的锁
    public static int Items_ArbiterLock;
    public static string Items_ArbiterLock_name = "裁决者之锁";
    public static string Items_ArbiterLock_tip = "";
    public static int Items_ArbiterLock_sale = 20;
    public static int Items_ArbiterLock_buy = 150;
    //玫瑰花束
    public static int Items_Rose;
    public static string Items_Rose_name = "玫瑰束";
    public static string Items_Rose_tip = "";
    public static int Items_Rose_sale = 20;
    public static int Items_Rose_buy = 150;
    //布狗的食物
    public static int Items_TigerFood;
    public static string Items_TigerFood_name = "汪汪美食";
    public static string Items_TigerFood_tip = "";
    public static int Items_TigerFood_sale = 20;
    public static int Items_TigerFood_buy = 150;
    //结实的毛发
    public static int Items_StrongHair;
    public static string Items_StrongHair_name = "结实的毛发";
    public static string Items_StrongHair_tip = "";
    public static int Items_StrongHair_sale = 20;
    public static int Items_StrongHair_buy = 150;
    //变异鱼
    public static int Items_VariationFish;
    public static string Items_VariationFish_name = "变异鱼";
    public static string Items_VariationFish_tip = "";
    public static int Items_VariationFish_sale = 20;
    public static int Items_VariationFish_buy = 150;
    //钢铁
    public static int Items_Iron;
    /// <summary>
    /// Mid-tier ad reward for rankID 8, passed with code 68.
    /// </summary>
    public static string Items_Iron_name = "钢铁";
    public static string Items_Iron_tip = "";
    public static int Items_Iron_sale = 20;
    public static int Items_Iron_buy = 150;
    //强壮的蚁腿
    public static int Items_StrongAntLegs;
    public static string Items_StrongAntLegs_name = "强壮的蚁腿";
    public static string Items_StrongAntLegs_tip = "";
    public static int Items_StrongAntLegs_sale = 20;
    public static int Items_StrongAntLegs_buy = 150;
    //坚硬的龟壳
    public static int Items_AStiffTurtleShell;
    public static string Items_AStiffTurtleShell_name = "坚硬的龟壳";
    public static string Items_AStiffTurtleShell_tip = "";
    public static int Items_AStiffTurtleShell_sale = 20;
    public static int Items_AStiffTurtleShell_buy = 150;
    //闪亮的鳄鱼皮
    public static int Items_ShinyAlligatorSkin;
    public static string Items_ShinyAlligatorSkin_name = "闪亮的鳄鱼皮";
    public static string Items_ShinyAlligatorSkin_tip = "";
    public static int Items_ShinyAlligatorSkin_sale = 20;
    public static int Items_ShinyAlligatorSkin_buy = 150;
    //记忆金属
    public static int Items_MemoryMetal;
    public static string Items_MemoryMetal_name = "记忆金属";
    public static string Items_MemoryMetal_tip = "";
    public static int Items_MemoryMetal_sale = 20;
    public static int Items_MemoryMetal_buy = 150;
    //强力发电机
    public static int Items_PowerfulGenerator;
    public static string Items_PowerfulGenerator_name = "强力发电机";
    public static string Items_PowerfulGenerator_tip = "";
    public static int Items_PowerfulGenerator_sale = 20;
    public static int Items_PowerfulGenerator_buy = 150;
    //巨大的蟹钳
    public static int Items_GiantCrabPincers;
    public static string Items_GiantCrabPincers_name = "巨大的蟹钳";
    public static string Items_GiantCrabPincers_tip = "";
    public static int Items_GiantCrabPincers_sale = 20;
    public static int Items_GiantCrabPincers_buy = 150;
    //燃烧的电路板
    public static int Items_BurningCircuitBoard;
    public static string Items_BurningCircuitBoard_name = "燃烧的电路板";
    public static string Items_BurningCircuitBoard_tip = "";
    public static int Items_BurningCircuitBoard_sale = 20;
    public static int Items_BurningCircuitBoard_buy = 150;
    //未知的金属
    public static int Items_UnknownMetal;
    public static string Items_UnknownMetal_name = "未知的金属";
    public static string Items_UnknownMetal_tip = "";
    public static int Items_UnknownMetal_sale = 20;
    public static int Items_UnknownMetal_buy = 150;
    //神奇的密码机
    public static int Items_Mima;
    /// <summary>
    /// Has no prices. Like the map and the key, its count is clamped to 0 or 1.
    /// </summary>
    public static string Items_Mima_name = "神奇的密码机";
    public static string Items_Mima_tip = "看起来不属于这个世界的机器，有什么用呢？";
    //游戏机币
    public static int Items_GameCoin;
    /// <summary>
    /// Has only a sale price. On each tier's default coin flip, AD_GetItems gives coins instead of
    /// a wallet, in amounts of 2 to 3, 4 to 5 or 6 to 11 depending on the tier, always with code
    /// 78.
    /// </summary>
    public static string Items_GameCoin_name = "游戏机硬币";
    public static string Items_GameCoin_tip = "游戏机启动需要的硬币，来战吧";
    public static int Items_GameCoin_sale = 500;
    //喷漆
    public static int Items_PaintRed;
    /// <summary>
    /// All nine paints share sale 500 and buy 30000, and unlike most counts they start at 1 when
    /// nothing is stored yet. The mid tier grants them for rankID 9 to 17, with codes 79 to 87, in
    /// the order red, black, white, blue, camouflage, gold, green, grey, yellow.
    /// </summary>
    public static string Items_PaintRed_name = "红色喷漆";
    public static string Items_PaintRed_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintRed_sale = 500;
    public static int Items_PaintRed_buy = 30000;

    public static int Items_PaintBlack;
    public static string Items_PaintBlack_name = "黑色喷漆";
    public static string Items_PaintBlack_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintBlack_sale = 500;
    public static int Items_PaintBlack_buy = 30000;

    public static int Items_PaintWhite;
    public static string Items_PaintWhite_name = "白色喷漆";
    public static string Items_PaintWhite_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintWhite_sale = 500;
    public static int Items_PaintWhite_buy = 30000;

    public static int Items_PaintBlue;
    public static string Items_PaintBlue_name = "蓝色喷漆";
    public static string Items_PaintBlue_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintBlue_sale = 500;
    public static int Items_PaintBlue_buy = 30000;

    public static int Items_PaintCamouflage;
    public static string Items_PaintCamouflage_name = "迷彩喷漆";
    public static string Items_PaintCamouflage_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintCamouflage_sale = 500;
    public static int Items_PaintCamouflage_buy = 30000;

    public static int Items_PaintGold;
    public static string Items_PaintGold_name = "金色喷漆";
    public static string Items_PaintGold_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintGold_sale = 500;
    public static int Items_PaintGold_buy = 30000;

    public static int Items_PaintGreen;
    public static string Items_PaintGreen_name = "绿色喷漆";
    public static string Items_PaintGreen_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintGreen_sale = 500;
    public static int Items_PaintGreen_buy = 30000;

    public static int Items_PaintGrey;
    public static string Items_PaintGrey_name = "灰色喷漆";
    public static string Items_PaintGrey_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintGrey_sale = 500;
    public static int Items_PaintGrey_buy = 30000;

    public static int Items_PaintYellow;
    public static string Items_PaintYellow_name = "黄色喷漆";
    public static string Items_PaintYellow_tip = "使用后可以更变战车外观颜色，让战斗的变得愉快起来";
    public static int Items_PaintYellow_sale = 500;
    public static int Items_PaintYellow_buy = 30000;


    //副炮弹药获得
    public static int Items_BulletFupao;
    /// <summary>
    /// Mid-tier ad reward for rankID 18, passed with code 88.
    /// </summary>
    public static string Items_BulletFupao_name = "副炮弹药补给";
    public static string Items_BulletFupao_tip = "应急使用的副炮弹药补充，是在野外战斗的必须品";
    public static int Items_BulletFupao_sale = 100;
    public static int Items_BulletFupao_buy = 1500;

    //人类生命药剂
    public static int Items_Human_Hp1;
    /// <summary>
    /// The four healing potions share a sale price of 100, and their buy prices rise from 500 to
    /// 4200. Potion 1 is a low-tier reward with code 89, potions 2 and 3 are mid-tier rewards with
    /// codes 90 and 91, and potion 4 is a high-tier reward with code 92.
    /// </summary>
    public static string Items_Human_Hp1_name = "小生命药剂";
    public static string Items_Human_Hp1_tip = "应急使用的人类药剂，能小量回复生命值，是在野外战斗的必须品";
    public static int Items_Human_Hp1_sale = 100;
    public static int Items_Human_Hp1_buy = 500;

    public static int Items_Human_Hp2;
    public static string Items_Human_Hp2_name = "大生命药剂";
    public static string Items_Human_Hp2_tip = "应急使用的人类生命药剂，能较多的回复生命值，是在野外战斗的必须品";
    public static int Items_Human_Hp2_sale = 100;
    public static int Items_Human_Hp2_buy = 1200;

    public static int Items_Human_Hp3;
    public static string Items_Human_Hp3_name = "高级生命药剂";
    public static string Items_Human_Hp3_tip = "应急使用的人类生命药剂，能大量回复生命值，是在野外战斗的必须品";
    public static int Items_Human_Hp3_sale = 100;
    public static int Items_Human_Hp3_buy = 2000;

    public static int Items_Human_Hp4;
    public static string Items_Human_Hp4_name = "极限生命药剂";
    public static string Items_Human_Hp4_tip = "应急使用的人类生命药剂，能完全回复生命值，是在野外战斗的必须品";
    public static int Items_Human_Hp4_sale = 100;
    public static int Items_Human_Hp4_buy = 4200;

    //人类觉醒药剂
    public static int Items_Human_Power;
    /// <summary>
    /// High-tier ad reward for rankID 9, passed with code 93.
    /// </summary>
    public static string Items_Human_Power_name = "觉醒药剂";
    public static string Items_Human_Power_tip = "服用后能在一分钟内极大提升能力，对抗强大对手时的必备物品";
    public static int Items_Human_Power_sale = 100;
    public static int Items_Human_Power_buy = 3000;

    //游戏中兑换物品的兑换券
    public static int Items_GameExchange;
    /// <summary>
    /// Buy and sale price are both 100. No reward path in this class adds to this count.
    /// </summary>
    public static string Items_GameExchange_name = "奖品兑换券";
    public static string Items_GameExchange_tip = "在游戏机中胜利时获得的兑换券，可以在游戏商店换取物品";
    public static int Items_GameExchange_sale = 100;
    public static int Items_GameExchange_buy = 100;

    //商会物品
    public static int Items_Goods;
    /// <summary>
    /// Starts at 10 rather than 0 when nothing is stored, so a fresh save already holds ten of
    /// these.
    /// </summary>
    public static string Items_Goods_name = "物资箱";
    public static string Items_Goods_tip = "用来装载物资的箱子，里面会有什么呢";
    public static int Items_Goods_sale = 100;
    public static int Items_Goods_buy = 30000;

    //超合金牙
    public static int Items_SuperalloyTeeth;
    /// <summary>
    /// Loaded, saved and clamped like the other gathered items; it is not an ad reward.
    /// </summary>
    public static string Items_SuperalloyTeeth_name = "超合金牙齿";
    public static string Items_SuperalloyTeeth_tip = "非常坚硬的鲨鱼牙齿，能轻易撕裂装甲";
    public static int Items_SuperalloyTeeth_sale = 20;
    public static int Items_SuperalloyTeeth_buy = 150;

    //零件箱
    public static int Items_SparePartsKit;
    /// <summary>
    /// Given only by the cycle branch of AD_GetItems, one at a time with code 97.
    /// </summary>
    public static string Items_SparePartsKit_name = "零件箱";
    public static string Items_SparePartsKit_tip = "用来装载零件的箱子，里面会有什么呢";
    public static int Items_SparePartsKit_sale = 100;
    public static int Items_SparePartsKit_buy = 30000;

    //回归善恶修正
    public static int Items_ReturnGaE;
    /// <summary>
    /// Has no prices, and its count starts at 1 when nothing is stored yet.
    /// </summary>
    public static string Items_ReturnGaE_name = "修正-善恶值";
    public static string Items_ReturnGaE_tip = "用来重置善恶值的道具，重置为初始状态";
    /// <summary>
    /// Runs once when the component starts. It raises ReTurn and resets the timer so the first
    /// LateUpdate saves at once, publishes the template to the static field, and then reads every
    /// count from PlayerPrefs. Loading replaces whatever the static fields held, so a change made
    /// to them before this runs, and not yet saved, gives way to the stored value. Every key equals
    /// its field's name, and LateUpdate saves under the same keys; renaming one side alone would
    /// split an item across two keys.
    /// </summary>
    void Start()
    {

        ReTurn = true;

        timer = 3.0f;
        // Must happen before any GetItems call, because that static method reads only Behit_Get.
        Behit_Get = Behit_Get_obj;
        // The two reward counters are read here but written only by AD_GetItems, not by the
        // LateUpdate batch.
        GetReWard_temp = PlayerPrefs.GetInt("GetReWard_temp", 0);
        Ad_videoScore = PlayerPrefs.GetInt("Ad_videoScore", 0);
        Items_zhupaoNeed = PlayerPrefs.GetInt("Items_zhupaoNeed", 0);
        Items_fupaoNeed = PlayerPrefs.GetInt("Items_fupaoNeed", 0);
        Items_seNeed = PlayerPrefs.GetInt("Items_seNeed", 0);
        Items_cpuNeed = PlayerPrefs.GetInt("Items_cpuNeed", 0);
        Items_powerNeed = PlayerPrefs.GetInt("Items_powerNeed", 0);
        Items_chassisNeed = PlayerPrefs.GetInt("Items_chassisNeed", 0);
        Items_wallet1 = PlayerPrefs.GetInt("Items_wallet1", 0);
        Items_wallet2 = PlayerPrefs.GetInt("Items_wallet2", 0);
        Items_wallet3 = PlayerPrefs.GetInt("Items_wallet3", 0);
        Items_Armoredbag1 = PlayerPrefs.GetInt("Items_Armoredbag1", 0);
        Items_Armoredbag2 = PlayerPrefs.GetInt("Items_Armoredbag2", 0);
        Items_Armoredbag3 = PlayerPrefs.GetInt("Items_Armoredbag3", 0);
        Items_muppet = PlayerPrefs.GetInt("Items_muppet", 0);
        Items_repairkit = PlayerPrefs.GetInt("Items_repairkit", 0);
        Items_hp1 = PlayerPrefs.GetInt("Items_hp1", 0);
        Items_hp2 = PlayerPrefs.GetInt("Items_hp2", 0);
        Items_hp3 = PlayerPrefs.GetInt("Items_hp3", 0);
        Items_hp4 = PlayerPrefs.GetInt("Items_hp4", 0);
        Items_hp5 = PlayerPrefs.GetInt("Items_hp5", 0);

        // Same pattern for ammunition and the remaining supplies: a missing key yields 0, which is
        // the int default of the field anyway.
        Items_BulletZhupao = PlayerPrefs.GetInt("Items_BulletZhupao", 0);
        Items_chuanzhenNeed = PlayerPrefs.GetInt("Items_chuanzhenNeed", 0);
        Items_BulletSE = PlayerPrefs.GetInt("Items_BulletSE", 0);
        Items_Chest = PlayerPrefs.GetInt("Items_Chest", 0);
        Items_BossSeal = PlayerPrefs.GetInt("Items_BossSeal", 0);
        Items_Game = PlayerPrefs.GetInt("Items_Game", 0);


        // The seven special ammunition counts, loaded in type order.
        Items_SpecialSkill_1 = PlayerPrefs.GetInt("Items_SpecialSkill_1", 0);
        Items_SpecialSkill_2 = PlayerPrefs.GetInt("Items_SpecialSkill_2", 0);
        Items_SpecialSkill_3 = PlayerPrefs.GetInt("Items_SpecialSkill_3", 0);
        Items_SpecialSkill_4 = PlayerPrefs.GetInt("Items_SpecialSkill_4", 0);
        Items_SpecialSkill_5 = PlayerPrefs.GetInt("Items_SpecialSkill_5", 0);
        Items_SpecialSkill_6 = PlayerPrefs.GetInt("Items_SpecialSkill_6", 0);
        Items_SpecialSkill_7 = PlayerPrefs.GetInt("Items_SpecialSkill_7", 0);

        // The map and key load from stored values as they are; LateUpdate narrows them to 0 or 1
        // only after its first save.
        Items_Map = PlayerPrefs.GetInt("Items_Map", 0);
        Items_Key = PlayerPrefs.GetInt("Items_Key", 0);
        Items_CowMilk = PlayerPrefs.GetInt("Items_CowMilk", 0);
        Items_TurtleMeat = PlayerPrefs.GetInt("Items_TurtleMeat", 0);
        Items_TurtleShell = PlayerPrefs.GetInt("Items_TurtleShell", 0);
        Items_FormicAcid = PlayerPrefs.GetInt("Items_FormicAcid", 0);
        Items_CrabMeat = PlayerPrefs.GetInt("Items_CrabMeat", 0);
        Items_WornTyre = PlayerPrefs.GetInt("Items_WornTyre", 0);
        Items_Coin = PlayerPrefs.GetInt("Items_Coin", 0);
        Items_Pebble = PlayerPrefs.GetInt("Items_Pebble", 0);
        Items_PeristalticCell = PlayerPrefs.GetInt("Items_PeristalticCell", 0);
        Items_GreenCell = PlayerPrefs.GetInt("Items_GreenCell", 0);
        Items_GlowStones = PlayerPrefs.GetInt("Items_GlowStones", 0);
        Items_Rag = PlayerPrefs.GetInt("Items_Rag", 0);
        Items_PureWater = PlayerPrefs.GetInt("Items_PureWater", 0);
        Items_MuddyWater = PlayerPrefs.GetInt("Items_MuddyWater", 0);
        Items_Camouflage = PlayerPrefs.GetInt("Items_Camouflage", 0);
        Items_Olefin = PlayerPrefs.GetInt("Items_Olefin", 0);
        Items_AirConditioner = PlayerPrefs.GetInt("Items_AirConditioner", 0);
        Items_Gasoline = PlayerPrefs.GetInt("Items_Gasoline", 0);
        Items_Radar = PlayerPrefs.GetInt("Items_Radar", 0);
        Items_Ornithocopros = PlayerPrefs.GetInt("Items_Ornithocopros", 0);
        Items_Lead = PlayerPrefs.GetInt("Items_Lead", 0);
        Items_Wrench = PlayerPrefs.GetInt("Items_Wrench", 0);
        Items_OldElectron = PlayerPrefs.GetInt("Items_OldElectron", 0);
        Items_Screw = PlayerPrefs.GetInt("Items_Screw", 0);
        Items_Scrap = PlayerPrefs.GetInt("Items_Scrap", 0);
        Items_CocProve = PlayerPrefs.GetInt("Items_CocProve", 0);
        Items_MaraudersID = PlayerPrefs.GetInt("Items_MaraudersID", 0);
        Items_GodSadBracelet = PlayerPrefs.GetInt("Items_GodSadBracelet", 0);
        Items_ArbiterLock = PlayerPrefs.GetInt("Items_ArbiterLock", 0);
        Items_Rose = PlayerPrefs.GetInt("Items_Rose", 0);
        Items_TigerFood = PlayerPrefs.GetInt("Items_TigerFood", 0);
        Items_StrongHair = PlayerPrefs.GetInt("Items_StrongHair", 0);
        Items_VariationFish = PlayerPrefs.GetInt("Items_VariationFish", 0);
        Items_Iron = PlayerPrefs.GetInt("Items_Iron", 0);
        Items_StrongAntLegs = PlayerPrefs.GetInt("Items_StrongAntLegs", 0);
        Items_AStiffTurtleShell = PlayerPrefs.GetInt("Items_AStiffTurtleShell", 0);
        Items_ShinyAlligatorSkin = PlayerPrefs.GetInt("Items_ShinyAlligatorSkin", 0);
        Items_MemoryMetal = PlayerPrefs.GetInt("Items_MemoryMetal", 0);
        Items_PowerfulGenerator = PlayerPrefs.GetInt("Items_PowerfulGenerator", 0);
        Items_GiantCrabPincers = PlayerPrefs.GetInt("Items_GiantCrabPincers", 0);
        Items_BurningCircuitBoard = PlayerPrefs.GetInt("Items_BurningCircuitBoard", 0);
        Items_UnknownMetal = PlayerPrefs.GetInt("Items_UnknownMetal", 0);
        Items_Mima = PlayerPrefs.GetInt("Items_Mima", 0);
        Items_GameCoin = PlayerPrefs.GetInt("Items_GameCoin", 0);
        // The paint defaults are 1, so a player with no stored value starts with one of each
        // colour.
        Items_PaintRed = PlayerPrefs.GetInt("Items_PaintRed", 1);
        Items_PaintBlack = PlayerPrefs.GetInt("Items_PaintBlack", 1);
        Items_PaintWhite = PlayerPrefs.GetInt("Items_PaintWhite", 1);
        Items_PaintBlue = PlayerPrefs.GetInt("Items_PaintBlue", 1);
        Items_PaintCamouflage = PlayerPrefs.GetInt("Items_PaintCamouflage", 1);
        Items_PaintGold = PlayerPrefs.GetInt("Items_PaintGold", 1);
        Items_PaintGreen = PlayerPrefs.GetInt("Items_PaintGreen", 1);
        Items_PaintGrey = PlayerPrefs.GetInt("Items_PaintGrey", 1);
        Items_PaintYellow = PlayerPrefs.GetInt("Items_PaintYellow", 1);
        // Back to 0 defaults for ammunition and potions.
        Items_BulletFupao = PlayerPrefs.GetInt("Items_BulletFupao", 0);
        Items_Human_Hp1 = PlayerPrefs.GetInt("Items_Human_Hp1", 0);
        Items_Human_Hp2 = PlayerPrefs.GetInt("Items_Human_Hp2", 0);
        Items_Human_Hp3 = PlayerPrefs.GetInt("Items_Human_Hp3", 0);
        Items_Human_Hp4 = PlayerPrefs.GetInt("Items_Human_Hp4", 0);
        Items_Human_Power = PlayerPrefs.GetInt("Items_Human_Power", 0);
        Items_GameExchange = PlayerPrefs.GetInt("Items_GameExchange", 0);
        // Default of 10 for the goods crate, matching the note on its field.
        Items_Goods = PlayerPrefs.GetInt("Items_Goods", 10);
        Items_SuperalloyTeeth = PlayerPrefs.GetInt("Items_SuperalloyTeeth", 0);
        
        Items_SparePartsKit = PlayerPrefs.GetInt("Items_SparePartsKit", 0);
        // Default of 1 for this item as well.
        Items_ReturnGaE = PlayerPrefs.GetInt("Items_ReturnGaE", 1);

    }
    /// <summary>
    /// Runs after every Update on each frame. The save block runs when three seconds have built up
    /// or ReTurn is raised. The reward requests are checked afterwards, so a reward granted in this
    /// frame is saved on the next frame through the ReTurn it raises.
    /// </summary>
    void LateUpdate()
    {
        // At 60 frames per second about 0.0167 seconds is added each frame, so roughly 180 frames
        // pass between timed saves.
        timer += Time.deltaTime;
        // Resetting to 0 on either trigger means a ReTurn save pushes the next timed save back.
        // For example, a save at 0 s, then a ReTurn save at 1.2 s, puts the next timed save at 4.2
        // s.
        if (timer >= 3f || ReTurn) {
            timer = 0f;

            // Lowered here so that one raise produces one save.
            if (ReTurn) {
                ReTurn = false;
            }
            // Each count is written under the key matching its field name, the same keys Start
            // reads. Writing happens before the clamping below, so a count outside its range is
            // first stored as it is and is stored clamped on the next cycle. For example, a map
            // count of 2 is saved as 2, cut to 1, and saved as 1 at the following save.
            PlayerPrefs.SetInt("Items_zhupaoNeed", Items_zhupaoNeed);
            PlayerPrefs.SetInt("Items_fupaoNeed", Items_fupaoNeed);
            PlayerPrefs.SetInt("Items_seNeed", Items_seNeed);
            PlayerPrefs.SetInt("Items_cpuNeed", Items_cpuNeed);
            PlayerPrefs.SetInt("Items_powerNeed", Items_powerNeed);
            PlayerPrefs.SetInt("Items_chassisNeed", Items_chassisNeed);
            PlayerPrefs.SetInt("Items_wallet1", Items_wallet1);
            PlayerPrefs.SetInt("Items_wallet2", Items_wallet2);
            PlayerPrefs.SetInt("Items_wallet3", Items_wallet3);
            PlayerPrefs.SetInt("Items_Armoredbag1", Items_Armoredbag1);
            PlayerPrefs.SetInt("Items_Armoredbag2", Items_Armoredbag2);
            PlayerPrefs.SetInt("Items_Armoredbag3", Items_Armoredbag3);
            PlayerPrefs.SetInt("Items_muppet", Items_muppet);
            PlayerPrefs.SetInt("Items_repairkit", Items_repairkit);
            PlayerPrefs.SetInt("Items_hp1", Items_hp1);
            PlayerPrefs.SetInt("Items_hp2", Items_hp2);
            PlayerPrefs.SetInt("Items_hp3", Items_hp3);
            PlayerPrefs.SetInt("Items_hp4", Items_hp4);
            PlayerPrefs.SetInt("Items_hp5", Items_hp5);

            // Ammunition, the battery, chest, seal and game machine counts follow.
            PlayerPrefs.SetInt("Items_BulletZhupao", Items_BulletZhupao);
            PlayerPrefs.SetInt("Items_chuanzhenNeed", Items_chuanzhenNeed);
            PlayerPrefs.SetInt("Items_BulletSE", Items_BulletSE);
            PlayerPrefs.SetInt("Items_Chest", Items_Chest);
            PlayerPrefs.SetInt("Items_BossSeal", Items_BossSeal);
            PlayerPrefs.SetInt("Items_Game", Items_Game);


            // The seven special ammunition counts follow.
            PlayerPrefs.SetInt("Items_SpecialSkill_1", Items_SpecialSkill_1);
            PlayerPrefs.SetInt("Items_SpecialSkill_2", Items_SpecialSkill_2);
            PlayerPrefs.SetInt("Items_SpecialSkill_3", Items_SpecialSkill_3);
            PlayerPrefs.SetInt("Items_SpecialSkill_4", Items_SpecialSkill_4);
            PlayerPrefs.SetInt("Items_SpecialSkill_5", Items_SpecialSkill_5);
            PlayerPrefs.SetInt("Items_SpecialSkill_6", Items_SpecialSkill_6);
            PlayerPrefs.SetInt("Items_SpecialSkill_7", Items_SpecialSkill_7);

            // Gathered items follow, in the same order Start loads them.
            PlayerPrefs.SetInt("Items_Map", Items_Map);
            PlayerPrefs.SetInt("Items_Key", Items_Key);
            PlayerPrefs.SetInt("Items_CowMilk", Items_CowMilk);
            PlayerPrefs.SetInt("Items_TurtleMeat", Items_TurtleMeat);
            PlayerPrefs.SetInt("Items_TurtleShell", Items_TurtleShell);
            PlayerPrefs.SetInt("Items_FormicAcid", Items_FormicAcid);
            PlayerPrefs.SetInt("Items_CrabMeat", Items_CrabMeat);
            PlayerPrefs.SetInt("Items_WornTyre", Items_WornTyre);
            PlayerPrefs.SetInt("Items_Coin", Items_Coin);
            PlayerPrefs.SetInt("Items_Pebble", Items_Pebble);
            PlayerPrefs.SetInt("Items_PeristalticCell", Items_PeristalticCell);
            PlayerPrefs.SetInt("Items_GreenCell", Items_GreenCell);
            PlayerPrefs.SetInt("Items_GlowStones", Items_GlowStones);
            PlayerPrefs.SetInt("Items_Rag", Items_Rag);
            PlayerPrefs.SetInt("Items_PureWater", Items_PureWater);
            PlayerPrefs.SetInt("Items_MuddyWater", Items_MuddyWater);
            PlayerPrefs.SetInt("Items_Camouflage", Items_Camouflage);
            PlayerPrefs.SetInt("Items_Olefin", Items_Olefin);
            PlayerPrefs.SetInt("Items_AirConditioner", Items_AirConditioner);
            PlayerPrefs.SetInt("Items_Gasoline", Items_Gasoline);
            PlayerPrefs.SetInt("Items_Radar", Items_Radar);
            PlayerPrefs.SetInt("Items_Ornithocopros", Items_Ornithocopros);
            PlayerPrefs.SetInt("Items_Lead", Items_Lead);
            PlayerPrefs.SetInt("Items_Wrench", Items_Wrench);
            PlayerPrefs.SetInt("Items_OldElectron", Items_OldElectron);
            PlayerPrefs.SetInt("Items_Screw", Items_Screw);
            PlayerPrefs.SetInt("Items_Scrap", Items_Scrap);
            PlayerPrefs.SetInt("Items_CocProve", Items_CocProve);
            PlayerPrefs.SetInt("Items_MaraudersID", Items_MaraudersID);
            PlayerPrefs.SetInt("Items_GodSadBracelet", Items_GodSadBracelet);
            PlayerPrefs.SetInt("Items_ArbiterLock", Items_ArbiterLock);
            PlayerPrefs.SetInt("Items_Rose", Items_Rose);
            PlayerPrefs.SetInt("Items_TigerFood", Items_TigerFood);
            PlayerPrefs.SetInt("Items_StrongHair", Items_StrongHair);
            PlayerPrefs.SetInt("Items_VariationFish", Items_VariationFish);
            PlayerPrefs.SetInt("Items_Iron", Items_Iron);
            PlayerPrefs.SetInt("Items_StrongAntLegs", Items_StrongAntLegs);
            PlayerPrefs.SetInt("Items_AStiffTurtleShell", Items_AStiffTurtleShell);
            PlayerPrefs.SetInt("Items_ShinyAlligatorSkin", Items_ShinyAlligatorSkin);
            PlayerPrefs.SetInt("Items_MemoryMetal", Items_MemoryMetal);
            PlayerPrefs.SetInt("Items_PowerfulGenerator", Items_PowerfulGenerator);
            PlayerPrefs.SetInt("Items_GiantCrabPincers", Items_GiantCrabPincers);
            PlayerPrefs.SetInt("Items_BurningCircuitBoard", Items_BurningCircuitBoard);
            PlayerPrefs.SetInt("Items_UnknownMetal", Items_UnknownMetal);
            PlayerPrefs.SetInt("Items_Mima", Items_Mima);
            PlayerPrefs.SetInt("Items_GameCoin", Items_GameCoin);
            PlayerPrefs.SetInt("Items_PaintRed", Items_PaintRed);
            PlayerPrefs.SetInt("Items_PaintBlack", Items_PaintBlack);
            PlayerPrefs.SetInt("Items_PaintWhite", Items_PaintWhite);
            PlayerPrefs.SetInt("Items_PaintBlue", Items_PaintBlue);
            PlayerPrefs.SetInt("Items_PaintCamouflage", Items_PaintCamouflage);
            PlayerPrefs.SetInt("Items_PaintGold", Items_PaintGold);
            PlayerPrefs.SetInt("Items_PaintGreen", Items_PaintGreen);
            PlayerPrefs.SetInt("Items_PaintGrey", Items_PaintGrey);
            PlayerPrefs.SetInt("Items_PaintYellow", Items_PaintYellow);
            // Ammunition, potions and the remaining items follow.
            PlayerPrefs.SetInt("Items_BulletFupao", Items_BulletFupao);
            PlayerPrefs.SetInt("Items_Human_Hp1", Items_Human_Hp1);
            PlayerPrefs.SetInt("Items_Human_Hp2", Items_Human_Hp2);
            PlayerPrefs.SetInt("Items_Human_Hp3", Items_Human_Hp3);
            PlayerPrefs.SetInt("Items_Human_Hp4", Items_Human_Hp4);
            PlayerPrefs.SetInt("Items_Human_Power", Items_Human_Power);
            PlayerPrefs.SetInt("Items_GameExchange", Items_GameExchange);
            PlayerPrefs.SetInt("Items_Goods", Items_Goods);
            PlayerPrefs.SetInt("Items_SuperalloyTeeth", Items_SuperalloyTeeth);
            
            // Last two keys of the batch; GetReWard_temp and Ad_videoScore are not saved here.
            PlayerPrefs.SetInt("Items_SparePartsKit", Items_SparePartsKit);
            PlayerPrefs.SetInt("Items_ReturnGaE", Items_ReturnGaE);


            // Counts are held between 0 and 999999. A negative result from spending more than is
            // held becomes 0, and a very large value stops at 999999.
            Items_zhupaoNeed = Mathf.Clamp(Items_zhupaoNeed, 0, 999999);
            Items_fupaoNeed = Mathf.Clamp(Items_fupaoNeed, 0, 999999);
            Items_seNeed = Mathf.Clamp(Items_seNeed, 0, 999999);
            Items_cpuNeed = Mathf.Clamp(Items_cpuNeed, 0, 999999);
            Items_powerNeed = Mathf.Clamp(Items_powerNeed, 0, 999999);
            Items_chassisNeed = Mathf.Clamp(Items_chassisNeed, 0, 999999);
            Items_wallet1 = Mathf.Clamp(Items_wallet1, 0, 999999);
            Items_wallet2 = Mathf.Clamp(Items_wallet2, 0, 999999);
            Items_wallet3 = Mathf.Clamp(Items_wallet3, 0, 999999);
            Items_Armoredbag1 = Mathf.Clamp(Items_Armoredbag1, 0, 999999);
            Items_Armoredbag2 = Mathf.Clamp(Items_Armoredbag2, 0, 999999);
            Items_Armoredbag3 = Mathf.Clamp(Items_Armoredbag3, 0, 999999);
            Items_muppet = Mathf.Clamp(Items_muppet, 0, 999999);
            Items_repairkit = Mathf.Clamp(Items_repairkit, 0, 999999);
            Items_hp1 = Mathf.Clamp(Items_hp1, 0, 999999);
            Items_hp2 = Mathf.Clamp(Items_hp2, 0, 999999);
            Items_hp3 = Mathf.Clamp(Items_hp3, 0, 999999);
            Items_hp4 = Mathf.Clamp(Items_hp4, 0, 999999);
            Items_hp5 = Mathf.Clamp(Items_hp5, 0, 999999);

            // Same range for ammunition and supply counts.
            Items_BulletZhupao = Mathf.Clamp(Items_BulletZhupao, 0, 999999);
            Items_chuanzhenNeed = Mathf.Clamp(Items_chuanzhenNeed, 0, 999999);
            Items_BulletSE = Mathf.Clamp(Items_BulletSE, 0, 999999);
            Items_Chest = Mathf.Clamp(Items_Chest, 0, 999999);
            Items_BossSeal = Mathf.Clamp(Items_BossSeal, 0, 999999);
            Items_Game = Mathf.Clamp(Items_Game, 0, 999999);


            // Same range for the special ammunition counts.
            Items_SpecialSkill_1 = Mathf.Clamp(Items_SpecialSkill_1, 0, 999999);
            Items_SpecialSkill_2 = Mathf.Clamp(Items_SpecialSkill_2, 0, 999999);
            Items_SpecialSkill_3 = Mathf.Clamp(Items_SpecialSkill_3, 0, 999999);
            Items_SpecialSkill_4 = Mathf.Clamp(Items_SpecialSkill_4, 0, 999999);
            Items_SpecialSkill_5 = Mathf.Clamp(Items_SpecialSkill_5, 0, 999999);
            Items_SpecialSkill_6 = Mathf.Clamp(Items_SpecialSkill_6, 0, 999999);
            Items_SpecialSkill_7 = Mathf.Clamp(Items_SpecialSkill_7, 0, 999999);


            // The map and the key are owned or not, so their counts are held to 0 or 1.
            Items_Map = Mathf.Clamp(Items_Map, 0, 1);
            Items_Key = Mathf.Clamp(Items_Key, 0, 1);
            // The gathered items return to the usual 0 to 999999 range.
            Items_CowMilk = Mathf.Clamp(Items_CowMilk, 0, 999999);
            Items_TurtleMeat = Mathf.Clamp(Items_TurtleMeat, 0, 999999);
            Items_TurtleShell = Mathf.Clamp(Items_TurtleShell, 0, 999999);
            Items_FormicAcid = Mathf.Clamp(Items_FormicAcid, 0, 999999);
            Items_CrabMeat = Mathf.Clamp(Items_CrabMeat, 0, 999999);
            Items_WornTyre = Mathf.Clamp(Items_WornTyre, 0, 999999);
            Items_Coin = Mathf.Clamp(Items_Coin, 0, 999999);
            Items_Pebble = Mathf.Clamp(Items_Pebble, 0, 999999);
            Items_PeristalticCell = Mathf.Clamp(Items_PeristalticCell, 0, 999999);
            Items_GreenCell = Mathf.Clamp(Items_GreenCell, 0, 999999);
            Items_GlowStones = Mathf.Clamp(Items_GlowStones, 0, 999999);
            Items_Rag = Mathf.Clamp(Items_Rag, 0, 999999);
            Items_PureWater = Mathf.Clamp(Items_PureWater, 0, 999999);
            Items_MuddyWater = Mathf.Clamp(Items_MuddyWater, 0, 999999);
            Items_Camouflage = Mathf.Clamp(Items_Camouflage, 0, 999999);
            Items_Olefin = Mathf.Clamp(Items_Olefin, 0, 999999);
            Items_AirConditioner = Mathf.Clamp(Items_AirConditioner, 0, 999999);
            Items_Gasoline = Mathf.Clamp(Items_Gasoline, 0, 999999);
            Items_Radar = Mathf.Clamp(Items_Radar, 0, 999999);
            Items_Ornithocopros = Mathf.Clamp(Items_Ornithocopros, 0, 999999);
            Items_Lead = Mathf.Clamp(Items_Lead, 0, 999999);
            Items_Wrench = Mathf.Clamp(Items_Wrench, 0, 999999);
            Items_OldElectron = Mathf.Clamp(Items_OldElectron, 0, 999999);
            Items_Screw = Mathf.Clamp(Items_Screw, 0, 999999);
            Items_Scrap = Mathf.Clamp(Items_Scrap, 0, 999999);
            Items_CocProve = Mathf.Clamp(Items_CocProve, 0, 999999);
            Items_MaraudersID = Mathf.Clamp(Items_MaraudersID, 0, 999999);
            Items_GodSadBracelet = Mathf.Clamp(Items_GodSadBracelet, 0, 999999);
            Items_ArbiterLock = Mathf.Clamp(Items_ArbiterLock, 0, 999999);
            Items_Rose = Mathf.Clamp(Items_Rose, 0, 999999);
            Items_TigerFood = Mathf.Clamp(Items_TigerFood, 0, 999999);
            Items_StrongHair = Mathf.Clamp(Items_StrongHair, 0, 999999);
            Items_VariationFish = Mathf.Clamp(Items_VariationFish, 0, 999999);
            Items_Iron = Mathf.Clamp(Items_Iron, 0, 999999);
            Items_StrongAntLegs = Mathf.Clamp(Items_StrongAntLegs, 0, 999999);
            Items_AStiffTurtleShell = Mathf.Clamp(Items_AStiffTurtleShell, 0, 999999);
            Items_ShinyAlligatorSkin = Mathf.Clamp(Items_ShinyAlligatorSkin, 0, 999999);
            Items_MemoryMetal = Mathf.Clamp(Items_MemoryMetal, 0, 999999);

            // Same range for the remaining gathered items.
            Items_PowerfulGenerator = Mathf.Clamp(Items_PowerfulGenerator, 0, 999999);
            Items_GiantCrabPincers = Mathf.Clamp(Items_GiantCrabPincers, 0, 999999);
            Items_BurningCircuitBoard = Mathf.Clamp(Items_BurningCircuitBoard, 0, 999999);
            Items_UnknownMetal = Mathf.Clamp(Items_UnknownMetal, 0, 999999);
            // The code machine, like the map and the key, is held to 0 or 1.
            Items_Mima = Mathf.Clamp(Items_Mima, 0, 1);
            Items_GameCoin = Mathf.Clamp(Items_GameCoin, 0, 999999);
            // Paint counts can grow freely up to 999999, even though they start at 1.
            Items_PaintRed = Mathf.Clamp(Items_PaintRed, 0, 999999);
            Items_PaintBlack = Mathf.Clamp(Items_PaintBlack, 0, 999999);
            Items_PaintWhite = Mathf.Clamp(Items_PaintWhite, 0, 999999);
            Items_PaintBlue = Mathf.Clamp(Items_PaintBlue, 0, 999999);
            Items_PaintCamouflage = Mathf.Clamp(Items_PaintCamouflage, 0, 999999);
            Items_PaintGold = Mathf.Clamp(Items_PaintGold, 0, 999999);
            Items_PaintGreen = Mathf.Clamp(Items_PaintGreen, 0, 999999);
            Items_PaintGrey = Mathf.Clamp(Items_PaintGrey, 0, 999999);
            Items_PaintYellow = Mathf.Clamp(Items_PaintYellow, 0, 999999);
            Items_BulletFupao = Mathf.Clamp(Items_BulletFupao, 0, 999999);
            Items_Human_Hp1 = Mathf.Clamp(Items_Human_Hp1, 0, 999999);
            Items_Human_Hp2 = Mathf.Clamp(Items_Human_Hp2, 0, 999999);
            Items_Human_Hp3 = Mathf.Clamp(Items_Human_Hp3, 0, 999999);
            Items_Human_Hp4 = Mathf.Clamp(Items_Human_Hp4, 0, 999999);
            Items_Human_Power = Mathf.Clamp(Items_Human_Power, 0, 999999);
            Items_GameExchange = Mathf.Clamp(Items_GameExchange, 0, 999999);
            // The goods crate also drops to 0 at the lowest, despite its starting default of 10.
            Items_Goods = Mathf.Clamp(Items_Goods, 0, 999999);
            Items_SuperalloyTeeth = Mathf.Clamp(Items_SuperalloyTeeth, 0, 999999);
            
            Items_SparePartsKit = Mathf.Clamp(Items_SparePartsKit, 0, 999999);
            Items_ReturnGaE = Mathf.Clamp(Items_ReturnGaE, 0, 999999);
        }





        // Checked after the save block, so the ReTurn raised by the granting method triggers a
        // save on the next frame. AD_GetItems clears this flag itself.
        if (Ad_GetItems_on) {
            AD_GetItems();
        }
        // Both requests can be served in the same frame, with the ad reward handled first.
        if (GetReWard_on) {
            GetReWard();
        }
    }


    /// <summary>
    /// //获取零件箱奖励
    /// </summary>
    public void GetReWard()
    {
        // Clearing the request first stops a single request from granting again on later frames.
        GetReWard_on = false;
        Debug.Log("零件箱奖励");
        // Unity's integer Random.Range excludes its upper bound, so this roll gives 0 to 5. Values
        // 0 to 4 reach the explicit cases and 5 falls to the default, so each material has one
        // chance in six.
        int rankID = UnityEngine.Random.Range(0, 6);
        int Body_1 = 0;//返回需求值
        // One item per call, always.
        Ad_GetItems_num = 1;


        // Each branch adds to one material count, records its name for the tip and picks the code
        // passed to UI_2Jdk_Items.Items_ReTurn. Codes 1 to 6 match the ones the high tier of
        // AD_GetItems uses for the same materials.
        switch (rankID) {
            //==============================================
            // 材料
            //==============================================
            //主炮制造所需
            case 0:
                Items_zhupaoNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_zhupaoNeed_name;
                Body_1 = 1;
                break;
            //副炮制造所需
            case 1:
                // Roll 1: one of the second material, code 2.
                Items_fupaoNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_fupaoNeed_name;
                Body_1 = 2;
                break;
            //S-E制造所需
            case 2:
                Items_seNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_seNeed_name;
                Body_1 = 3;
                break;
            //处理器制造所需
            case 3:
                Items_cpuNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_cpuNeed_name;
                Body_1 = 4;
                break;
            //引擎制造所需
            case 4:
                Items_powerNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_powerNeed_name;
                Body_1 = 5;
                break;

            //装甲制造所需
            default:
                // Reached only for roll 5, so every possible roll sets Body_1.
                Items_chassisNeed += Ad_GetItems_num;
                Ad_GetItems_name = Items_chassisNeed_name;
                Body_1 = 6;
                break;
        }
        // Shows the result as 获得, the item's name field, the quantity and 个, separated by spaces;
        // roll 4, for example, shows the engine part name with 1个.
        UI_3Jdk_Tip.on = true;
        UI_3Jdk_Tip.Label_text = "获得 " + Ad_GetItems_name + " " + Ad_GetItems_num + "个";
        // Raising ReTurn makes the next LateUpdate store the new count at once instead of waiting
        // for the timer.
        ReTurn = true;
        // Passes the item code to UI_2Jdk_Items.Items_ReTurn and then calls Game.Game_AllReTurn;
        // both run only after the count has changed.
        UI_2Jdk_Items.Items_ReTurn(Body_1);
        Game.Game_AllReTurn();

    }


    /// <summary>
    /// 获得广告视频奖励
    /// </summary>
    public void AD_GetItems()
    {
        // Both counters advance before anything is rolled, so the check below sees the incremented
        // value. A stored GetReWard_temp of 5 becomes 6 here, and this call therefore gives the
        // spare parts kit.
        GetReWard_temp++;
        Ad_videoScore++;

        // Cleared at once so the request is served only a single time.
        Ad_GetItems_on = false;
        Debug.Log("奖励");
        // Three independent rolls, each excluding its upper bound: rank (0 to 99) picks the tier,
        // rankID (0 to 29) picks the item inside it, and rankIDNum (0 to 99) picks the quantity.
        int rank = UnityEngine.Random.Range(0, 100);
        int rankID = UnityEngine.Random.Range(0, 30);
        int rankIDNum = UnityEngine.Random.Range(0, 100);


        // Every path below overwrites this value: each tier's switch has a default branch, and the
        // cycle branch sets 97.
        int Body_1 = 0;//返回需求值

        // After the increment, the counter is either below the threshold and takes the random
        // path, or at or above it and takes the kit branch further down. Exactly one of the two
        // runs.
        if (GetReWard_temp < GetReWard_temp_Tag)//严格计算，不能超过参数数量
        {
            // Quantity table from rankIDNum, over 100 equally likely values: 0–2 give 7 (3%), 3–5
            // give 6 (3%), 6–10 give 5 (5%), 11–20 give 4 (10%), 21–40 give 3 (20%), 41–60 give 2
            // (20%), 61–99 give 1 (39%). The ranges do not overlap and cover every roll, so the
            // quantity is always set. The expected quantity works out to 243 / 100, about 2.43.
            if (rankIDNum <= 2) {
                Ad_GetItems_num = 7;
            }
            if (rankIDNum <= 5 && rankIDNum > 2) {
                Ad_GetItems_num = 6;
            }
            if (rankIDNum <= 10 && rankIDNum > 5) {
                Ad_GetItems_num = 5;
            }
            if (rankIDNum <= 20 && rankIDNum > 10) {
                Ad_GetItems_num = 4;
            }
            if (rankIDNum <= 40 && rankIDNum > 20) {
                Ad_GetItems_num = 3;
            }
            if (rankIDNum <= 60 && rankIDNum > 40) {
                Ad_GetItems_num = 2;
            }
            if (rankIDNum > 60) {
                Ad_GetItems_num = 1;
            }


            // Tier by rank: 0 to 10 is the high tier (11%), 11 to 50 the mid tier (40%) and 51 to
            // 99 the low tier (49%). The three conditions are exclusive, so only one switch runs.
            if (rank <= 10)//高级
            {
                // In the high tier, rankID 0 to 9 give the listed items and the other 20 of 30
                // values fall to the default. Two thirds of high-tier rolls therefore become a
                // rich wallet or game coins.
                switch (rankID) {
                    //==============================================
                    // 材料
                    //==============================================
                    //主炮制造所需
                    case 0:
                        // Codes 1 to 6 for the six materials are the same as in GetReWard.
                        Items_zhupaoNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_zhupaoNeed_name;
                        Body_1 = 1;
                        break;
                    //副炮制造所需
                    case 1:
                        Items_fupaoNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_fupaoNeed_name;
                        Body_1 = 2;
                        break;
                    //S-E制造所需
                    case 2:
                        Items_seNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_seNeed_name;
                        Body_1 = 3;
                        break;
                    //处理器制造所需
                    case 3:
                        Items_cpuNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_cpuNeed_name;
                        Body_1 = 4;
                        break;
                    //引擎制造所需
                    case 4:
                        Items_powerNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_powerNeed_name;
                        Body_1 = 5;
                        break;
                    //装甲制造所需
                    case 5:
                        Items_chassisNeed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_chassisNeed_name;
                        Body_1 = 6;
                        break;
                    //装甲修复包3000
                    case 6:
                        // Only the strongest armour pack appears in this tier.
                        Items_Armoredbag3 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Armoredbag3_name;
                        Body_1 = 12;
                        break;
                    //耐久补给100000
                    case 7:
                        // Likewise, only the largest durability pack appears in this tier.
                        Items_hp5 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_hp5_name;
                        Body_1 = 19;
                        break;
                    //人类生命药剂 ==============================================
                    case 8:
                        // The full-heal potion and the power potion are the two character items in
                        // the high tier.
                        Items_Human_Hp4 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Human_Hp4_name;
                        Body_1 = 92;//返回需求值
                        break;
                    //人类觉醒药剂
                    case 9:
                        Items_Human_Power += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Human_Power_name;
                        Body_1 = 93;//返回需求值
                        break;
                    // Coin flip: Random.Range(0, 2) returns 0 or 1, and the two checks below are
                    // complementary, so exactly one of them runs.
                    default:
                        //土豪钱包
                        int wallet3Rank = UnityEngine.Random.Range(0, 2);
                        // On 0: the rich wallet, in the quantity rolled earlier, with code 9.
                        if (wallet3Rank == 0) {
                            Items_wallet3 += Ad_GetItems_num;
                            Ad_GetItems_name = Items_wallet3_name;
                            Body_1 = 9;//返回需求值
                        }
                        if (wallet3Rank != 0) {
                            // On 1: the rolled quantity is discarded and 6 to 11 coins are drawn
                            // instead. The tip then shows this new amount.
                            Ad_GetItems_num = UnityEngine.Random.Range(6, 12);
                            Items_GameCoin += Ad_GetItems_num;
                            Ad_GetItems_name = Items_GameCoin_name;
                            Body_1 = 78;//返回需求值
                        }
                        break;
                }


            }
            // In the mid tier, rankID 0 to 20 map to items, leaving 9 of 30 values for the default
            // wallet or coins.
            if (rank <= 50 && rank > 10)//中级
            {
                // Example: rank 30, rankID 12 and rankIDNum 15 land here with a quantity of 4. The
                // blue paint count goes up by 4, code 82 is passed on, and the tip shows the blue
                // paint name with 4个.
                switch (rankID) {
                    //==============================================
                    // 材料
                    //==============================================
                    //装甲修复包1000
                    case 0:
                        Items_Armoredbag2 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Armoredbag2_name;
                        Body_1 = 11;//返回需求值
                        break;
                    //耐久补给30000
                    case 1:
                        Items_hp4 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_hp4_name;
                        Body_1 = 18;
                        break;
                    //布娃娃
                    case 2:
                        Items_muppet += Ad_GetItems_num;
                        Ad_GetItems_name = Items_muppet_name;
                        Body_1 = 13;//返回需求值
                        break;
                    //修复工具包
                    case 3:
                        Items_repairkit += Ad_GetItems_num;
                        Ad_GetItems_name = Items_repairkit_name;
                        Body_1 = 14;
                        break;
                    //主炮弹药
                    case 4:
                        Items_BulletZhupao += Ad_GetItems_num;
                        Ad_GetItems_name = Items_BulletZhupao_name;
                        Body_1 = 20;
                        break;
                    //S-E弹药
                    case 5:
                        Items_BulletSE += Ad_GetItems_num;
                        Ad_GetItems_name = Items_BulletSE_name;
                        Body_1 = 22;
                        break;
                    //撞击板补给
                    case 6:
                        // The ramming plate is the only special item in this tier.
                        Items_SpecialSkill_5 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_5_name;
                        Body_1 = 30;//返回需求值
                        break;

                    //废铁
                    case 7:
                        // Scrap and iron are the only gathered materials in any tier.
                        Items_Scrap += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Scrap_name;
                        Body_1 = 59;//返回需求值
                        break;
                    //钢铁
                    case 8:
                        Items_Iron += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Iron_name;
                        Body_1 = 68;//返回需求值
                        break;
                    //红色喷漆
                    case 9:
                        // Paints occupy rankID 9 to 17, with codes running from 79 to 87 in step
                        // with the rankID.
                        Items_PaintRed += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintRed_name;
                        Body_1 = 79;//返回需求值
                        break;
                    //黑色喷漆
                    case 10:
                        Items_PaintBlack += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintBlack_name;
                        Body_1 = 80;//返回需求值
                        break;
                    //白色喷漆
                    case 11:
                        Items_PaintWhite += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintWhite_name;
                        Body_1 = 81;//返回需求值
                        break;
                    //蓝色喷漆
                    case 12:
                        Items_PaintBlue += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintBlue_name;
                        Body_1 = 82;//返回需求值
                        break;
                    //迷彩喷漆
                    case 13:
                        Items_PaintCamouflage += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintCamouflage_name;
                        Body_1 = 83;//返回需求值
                        break;
                    //金色喷漆
                    case 14:
                        Items_PaintGold += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintGold_name;
                        Body_1 = 84;//返回需求值
                        break;
                    //绿色喷漆
                    case 15:
                        Items_PaintGreen += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintGreen_name;
                        Body_1 = 85;//返回需求值
                        break;
                    //灰色喷漆
                    case 16:
                        Items_PaintGrey += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintGrey_name;
                        Body_1 = 86;//返回需求值
                        break;
                    //黄色喷漆
                    case 17:
                        Items_PaintYellow += Ad_GetItems_num;
                        Ad_GetItems_name = Items_PaintYellow_name;
                        Body_1 = 87;//返回需求值
                        break;
                    //副炮弹药
                    case 18:
                        Items_BulletFupao += Ad_GetItems_num;
                        Ad_GetItems_name = Items_BulletFupao_name;
                        Body_1 = 88;//返回需求值
                        break;

                    //人类生命药剂 ==============================================
                    case 19:
                        // Potion 3 comes before potion 2 here, and their codes are 91 and 90
                        // respectively.
                        Items_Human_Hp3 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Human_Hp3_name;
                        Body_1 = 91;//返回需求值
                        break;
                    //大人类生命药剂
                    case 20:
                        Items_Human_Hp2 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Human_Hp2_name;
                        Body_1 = 90;//返回需求值
                        break;

                    //牛皮钱包
                    default:
                        // The same coin flip as in the high tier, with the leather wallet and code
                        // 8 on 0.
                        int wallet2Rank = UnityEngine.Random.Range(0, 2);
                        if (wallet2Rank == 0) {
                            Items_wallet2 += Ad_GetItems_num;
                            Ad_GetItems_name = Items_wallet2_name;
                            Body_1 = 8;//返回需求值
                        }
                        if (wallet2Rank != 0) {
                            // Coins drawn as 4 or 5.
                            Ad_GetItems_num = UnityEngine.Random.Range(4, 6);
                            Items_GameCoin += Ad_GetItems_num;
                            Ad_GetItems_name = Items_GameCoin_name;
                            Body_1 = 78;//返回需求值
                        }
                        break;

                }

            }
            // In the low tier, rankID 0 to 10 are items, and 19 of 30 values go to the worn wallet
            // or coins.
            if (rank > 50)//低级
            {
                switch (rankID) {
                    //==============================================
                    // 材料
                    //==============================================
                    //装甲修复包500
                    case 0:
                        // Smallest armour pack, code 10.
                        Items_Armoredbag1 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Armoredbag1_name;
                        Body_1 = 10;//返回需求值
                        break;
                    //耐久包小
                    case 1:
                        // Durability packs 1 to 3 take rankID 1 to 3, with codes 15 to 17.
                        Items_hp1 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_hp1_name;
                        Body_1 = 15;
                        break;
                    //耐久包中
                    case 2:
                        Items_hp2 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_hp2_name;
                        Body_1 = 16;
                        break;
                    //耐久包大
                    case 3:
                        Items_hp3 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_hp3_name;
                        Body_1 = 17;
                        break;

                    //集束弹药补给
                    case 4:
                        // Special ammunition takes rankID 4 to 9; code 30 is skipped because the
                        // ramming plate belongs to the mid tier.
                        Items_SpecialSkill_1 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_1_name;
                        Body_1 = 26;//返回需求值
                        break;
                    //燃烧弹药补给
                    case 5:
                        Items_SpecialSkill_2 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_2_name;
                        Body_1 = 27;//返回需求值
                        break;
                    //铁弹药补给
                    case 6:
                        Items_SpecialSkill_3 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_3_name;
                        Body_1 = 28;//返回需求值
                        break;
                    //钢弹药补给
                    case 7:
                        Items_SpecialSkill_4 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_4_name;
                        Body_1 = 29;//返回需求值
                        break;
                    //穿甲弹补给
                    case 8:
                        Items_SpecialSkill_6 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_6_name;
                        Body_1 = 31;//返回需求值
                        break;
                    //地雷药补给
                    case 9:
                        Items_SpecialSkill_7 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_SpecialSkill_7_name;
                        Body_1 = 32;//返回需求值
                        break;

                    //小生命药剂
                    case 10:
                        // The small potion, code 89, is the last listed low-tier item.
                        Items_Human_Hp1 += Ad_GetItems_num;
                        Ad_GetItems_name = Items_Human_Hp1_name;
                        Body_1 = 89;//返回需求值
                        break;

                    //破旧钱包
                    default:
                        // Coin flip for the worn wallet, with code 7 on 0.
                        int wallet1Rank = UnityEngine.Random.Range(0, 2);
                        if (wallet1Rank == 0) {
                            Items_wallet1 += Ad_GetItems_num;
                            Ad_GetItems_name = Items_wallet1_name;
                            Body_1 = 7;//返回需求值
                        }
                        if (wallet1Rank != 0) {
                            // Coins drawn as 2 or 3.
                            Ad_GetItems_num = UnityEngine.Random.Range(2, 4);
                            Items_GameCoin += Ad_GetItems_num;
                            Ad_GetItems_name = Items_GameCoin_name;
                            Body_1 = 78;//返回需求值
                        }
                        break;

                }

            }
        }
        // On every sixth call, with GetReWard_temp_Tag at 6, this branch gives exactly one spare
        // parts kit. The rolls made above play no part in this call.
        if (GetReWard_temp >= GetReWard_temp_Tag)//视频彩蛋-万能零件箱
        {
            // Resetting here starts a new cycle of five random rewards.
            GetReWard_temp = 0;
            Ad_GetItems_num = 1;
            Items_SparePartsKit += Ad_GetItems_num;
            Ad_GetItems_name = Items_SparePartsKit_name;
            // Code 97 goes with the kit.
            Body_1 = 97;//返回需求值
        }
        // The tip uses the final name and quantity, so in the coin and kit branches it shows the
        // replaced amount.
        UI_3Jdk_Tip.on = true;
        UI_3Jdk_Tip.Label_text = "获得 " + Ad_GetItems_name + " " + Ad_GetItems_num + "个";
        // ReTurn makes the next LateUpdate save the changed counts.
        ReTurn = true;
        // These two counters are not part of the LateUpdate batch, so they are written here
        // directly.
        PlayerPrefs.SetInt("GetReWard_temp", GetReWard_temp);
        PlayerPrefs.SetInt("Ad_videoScore", Ad_videoScore);
        // Passes the chosen code to UI_2Jdk_Items.Items_ReTurn, as GetReWard does.
        UI_2Jdk_Items.Items_ReTurn(Body_1);

        // Called last, after every count and flag for this reward is in place.
        Game.Game_AllReTurn();

    }



    /// <summary>
    /// Static, so callers need no instance, but it relies on Behit_Get having been set by some
    /// instance's Start. It shows 获得 followed by the given text as floating TextMesh text at the
    /// player.
    /// </summary>
    public static void GetItems(string ItemsTip)
    {
        // Takes the player's x and y from Game.Player_V3 and forces z to -99.
        Vector3 a = new Vector3(Game.Player_V3.x, Game.Player_V3.y, -99.0f);
        // The text and colour are written onto the template itself before cloning. The clone
        // starts with them, and the template keeps them until the next call overwrites them.
        Behit_Get.GetComponent<TextMesh>().text = "获得 " + ItemsTip;
        Behit_Get.GetComponent<TextMesh>().color = Color.white;

        // Spawns a copy at the computed position, using the template's own rotation.
        GameObject GetItems_Beheal = (GameObject)Instantiate(Behit_Get, a, Behit_Get.transform.rotation);
        // Sets UI_fire.Say_right_on, then raises ReTurn so the next LateUpdate saves right away.
        UI_fire.Say_right_on = true;
        ReTurn = true;
    }

}

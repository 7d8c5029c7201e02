/*
 * Drives one enemy tank in a 2D Unity scene: it tracks its distance from the player, decides when
 * to engage, steers its hull and two independently aimed turrets, fires from limited magazines,
 * summons up to twelve minions, takes damage from tagged triggers and pays out rewards when
 * destroyed. LateUpdate does the per-frame bookkeeping: distances, vision state, speed phases,
 * debuff timers and the one-time death sequence. FixedUpdate reads those fields to move and shoot,
 * so movement acts on distances measured by LateUpdate. Trigger callbacks only set flags, timers
 * and Hp, which the two update methods then act on. Much of the coordination runs through static
 * fields on Game, Player, UI_fire and Game_Items, which other enemies and the UI share.
 */
using UnityEngine;

/// <summary>
/// Nothing here looks up the hull and turret sprites, animators or prefab references, so every
/// public field must be assigned in the inspector.
/// </summary>
public class Npc_MarauderTank : MonoBehaviour {

    #region 游戏变量定义
    //==============================================
    private int Bullet_temp1;
    /// <summary>
    /// Each turret has its own magazine. Bullet_temp1/2 hold the rounds left, refilled to 5..11.
    /// Bullet_Re1/2 count attempts made on an empty magazine, and five empty attempts trigger a
    /// refill.
    /// </summary>
    private int Bullet_Re1;
    private int Bullet_temp2;
    private int Bullet_Re2;
    //==============================================
    #endregion

    #region 功能性变量定义
    //==============================================
    private Vector3 Start_v3;                //初始位置
    /// <summary>
    /// Holds the spawn orientation used when snapping the tank home. Its z is a random value from
    /// -1.00 to 0.99 that is written straight into the rotation's z component, while x and y come
    /// from the spawn quaternion.
    /// </summary>
    private Vector3 Start_Rotv3;             //初始角度

    private float RotV3_z_temp;
    //==============================================
    private float     toStart_V3;            //与初始位置差距
    /// <summary>
    /// Leash radius, copied from Game.Npc_toStartMax on each refresh. Once the tank is farther than
    /// this from Start_v3, it can no longer start seeing the player.
    /// </summary>
    private float     toStart_V3_max;        //与初始位置差距最大值
    //==============================================
    private bool      Seeing;                //可视
    /// <summary>
    /// Seeing_on acts as a 3-second lock: while it is set, the vision checks in LateUpdate cannot
    /// flip Seeing. Seeing_timer counts toward its release.
    /// </summary>
    private float     Seeing_timer;          //可视计时
    private bool      Seeing_on;             //可视触发
    /// <summary>
    /// Vision radius. It is also used with integer division to pick the combat bands: 20/2 = 10 and
    /// 20/3 = 6 world units.
    /// </summary>
    private int       See_Num;               //观察半径
    //==============================================
    private bool      Firing;                //开火
    //==============================================
    #endregion

    #region 召唤小怪
    //==============================================
    public GameObject Npc_Predator1_obj;
    public GameObject Npc_Predator1_csys;
    //==============================================
    private float     Npc_Predator1_obj_timer;
    /// <summary>
    /// Number of minions summoned so far. Summoning stops at 12 and the count is never decreased,
    /// so a tank summons at most twelve in its lifetime.
    /// </summary>
    private int       Npc_Predator1_obj_max;
    public Animator   tip_an;
    //==============================================
    #endregion
    
    #region 智能移动
    //==============================================
    private float     toPlayer_V3;            //与玩家位置差距
    /// <summary>
    /// Set once this tank has reset the shared nearest-enemy distance, so that it resets it only
    /// once until it claims the nearest slot again.
    /// </summary>
    private bool      toPlayer_Near_retrun;   //自动切换距离最小敌人
    private float     toTag_V3;               //与目标位置差距
    /// <summary>
    /// Desired hull heading in degrees, where 0 means the sprite's local up axis faces +y.
    /// Tank_rot_z_temp is the raw heading toward the goal before any sidestep offset is added.
    /// </summary>
    private float     Tank_rot_z;             //重生角度
    private float     Tank_rot_z_temp;
    //==============================================
    public GameObject Paotai1_rot;
    public GameObject Paotai2_rot;

    /// <summary>
    /// Desired turret headings. Each is computed from that turret's own position, so the two
    /// barrels converge on the target.
    /// </summary>
    private float     Paotai1_rot_z;
    private float     Paotai2_rot_z;
    //==============================================
    private float     Speed;                  //移动速度
    //==============================================
    private bool      Speed_RD;
    /// <summary>
    /// Side used for steering offsets: 0 adds degrees and 1 subtracts them. It is randomized at
    /// spawn and flipped once per trigger contact.
    /// </summary>
    private int       Rot_temp;
    /// <summary>
    /// Guards the flip so that Rot_temp changes only once until OnTriggerExit2D clears this flag.
    /// </summary>
    private bool      Rot_temp_on;
    //==============================================
    private bool      RD_on;
    /// <summary>
    /// RD_on is set while the tank touches an obstacle. After RD_on_timer reaches RD_on_timer2 (1
    /// or 2 seconds of contact), the tank starts a one-second reverse.
    /// </summary>
    private float     RD_on_timer;
    private float     RD_on_timer2;
    /// <summary>
    /// Counts the one-second reverse phase started by Speed_RD.
    /// </summary>
    private float     RD_timer;

    public GameObject Effect_track;
    /// <summary>
    /// Spaces track-mark spawns to one every 0.5 s of movement.
    /// </summary>
    private float     Track_timer;
    //==============================================
    #endregion

    #region 开火
    //==============================================
    public Animator   fire1_an;
    public Animator   fire2_an;
    //==============================================
    public GameObject Hitdian1;
    public GameObject Hitdian2;
    public GameObject Bullet;

    /// <summary>
    /// Per-turret reload timers. They accumulate on every physics step while the tank is engaged,
    /// even when it is not firing, so a turret that has been idle shoots as soon as Firing turns
    /// on.
    /// </summary>
    private float     Hit_cd1;
    private float     Hit_cd2;
    //==============================================
    #endregion

    #region NPC属性
    //==============================================
    private string    Name;                 //名称
    //==============================================
    private int       Hp;                   //血量
    private int       Hp_max;               //血量最大值

    /// <summary>
    /// Armor value: 1250 normally and 625 while the armor-break debuff is active.
    /// </summary>
    private int       Def_all_temp;         //伤害减时临时值
    /// <summary>
    /// Damage-reduction fraction, Def_all_temp / (Game.Game_Def + Def_all_temp). For example, with
    /// Game.Game_Def at 1250 it is 0.5 normally and 625/1875 ≈ 0.33 when the armor is broken.
    /// </summary>
    private float     Def_all;              //伤害减时
    //==============================================
    #endregion

    #region 受击
    //==============================================
    public Animator   Behit_di;             //动画
    public Animator   Behit_top1;
    public Animator   Behit_top2;

    private int       Behit_crit;           //暴击率
    private int       Behit_atk;            //攻击力
    //==============================================
    public GameObject Behit_num;            //数值顶空气包
    public GameObject Behit_Get;            //奖励顶空气包

    /// <summary>
    /// Spawn point for floating numbers, at the tank's x/y with z = -50. It is refreshed in
    /// LateUpdate, so popups appear where the tank was at the last refresh.
    /// </summary>
    private Vector3   Behit_num_v3;         //顶空气包坐标
    //==============================================
    private bool      BeHit_InOut;          //受击跟踪
    /// <summary>
    /// BeHit_InOut makes the tank engage after a hit even outside vision range. It expires 5 s
    /// after being set, and further hits during that window do not restart the timer.
    /// </summary>
    private float     BeHit_InOut_timer;
    //==============================================
    private bool      Debuff_move_on;         //debuff触发
    /// <summary>
    /// Each debuff is a flag plus its own timer. Durations are 5 s for move, 3 s for turret aim and
    /// 5 s for armor, and re-applying an active debuff does not extend it.
    /// </summary>
    private float     Debuff_move_timer;      //debuff计时

    private bool      Debuff_auto_on;         //debuff触发
    private float     Debuff_auto_timer;      //debuff计时

    private bool      Debuff_def_on;          //debuff触发
    private float     Debuff_def_timer;       //debuff计时
    //==============================================
    #endregion

    #region 死亡变量定义
    //==============================================
    public GameObject Effect_dead;

    public GameObject Tank_di;
    public GameObject Tank_top1;
    public GameObject Tank_top2;

    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top1;
    public GameObject Tank_dead_top2;

    /// <summary>
    /// Out_on marks the tank as out of combat. It stops the tank from claiming the nearest-enemy
    /// slot and makes Game.ReTurnNpcV3 run only once per disengagement.
    /// </summary>
    private bool      Out_on;
    /// <summary>
    /// Dead becomes true in the death block and is never cleared. It gates almost all behaviour, so
    /// the death sequence runs once.
    /// </summary>
    private bool      Dead;
    private float     Dead_timer;
    //==============================================
    private int       Exp;             //经验奖励
    private int       Gold;            //金币奖励
    //==============================================
    private int       MyTag_npc_ID;    //本召唤兽本标签
    //==============================================
    #endregion

    #region NPC指定目标变量定义
    //==============================================
    private int       Tag_Apc_ID;           //指定目标临时值
    /// <summary>
    /// Position that the hull and turrets aim at, chosen from Tag_Apc_ID in FixedUpdate: 0 means
    /// the player and 1..3 mean the three Apc slots.
    /// </summary>
    private Vector3   Tag_V3;               //指定目标位置
    //==============================================
    private float     Tag_Apc_ID_ReTurn_Timer;
    //==============================================
    #endregion

    #region 摄像机最大化优化
    //==============================================
    private float       timer = 1f;
    /// <summary>
    /// True while the player is beyond Game.SeeOut; FixedUpdate does nothing while it is set.
    /// </summary>
    private bool        SeeOut = true;
    #endregion

    #region 脚本实例化初始参数
    //==============================================
    void Start () 
    {
        // Initializes stats, randomized behaviour seeds and a unique id. Random.Range with integer
        // arguments excludes the upper bound, so the rolls below give 1..2, 0..1, 5..11 and 0..9.
        Name = "掠夺者战车";                     //名称

        Hp_max = 18000;                          //血量最大值
        Hp = Hp_max;                             //血量

        Exp = 4200;                              //经验奖励
        Gold = 1000;                             //金币奖励

        See_Num = 20;                            //观察距离

        Start_v3 = transform.position;           //初始位置赋值
        RotV3_z_temp = Random.Range(-100, 100);
        Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);    //初始角度赋值
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);

        RD_on_timer2 = Random.Range(1, 3);

        Rot_temp = Random.Range(0, 2);

        Bullet_temp1 = Random.Range(5, 12);
        Bullet_temp2 = Random.Range(5, 12);

        SeeOut = true;
        Seeing = false;
        Seeing_on = false;
        Firing = false;
        toPlayer_Near_retrun = false;
        Speed_RD = false;
        Rot_temp_on = false;
        RD_on = false;
        BeHit_InOut = false;
        Out_on = false;
        Dead = false;

        Npc_Predator1_obj_max = 0;              //召唤兽最大数初始化

        // Game.Tag_npc_ID is a shared counter, so each enemy that runs this gets the next id.
        // MyTag_npc_ID identifies this tank in the shared nearest-target and selected-target
        // fields.
        Game.Tag_npc_ID++;                      //标签索引自加
        MyTag_npc_ID = Game.Tag_npc_ID;         //获取标签索引最大值
        gameObject.name = "Npc_" + MyTag_npc_ID;//物体重命名

        // Staggers target re-rolls between tanks by starting the 20 s timer somewhere in 0..9 s.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }
    #endregion

    #region 摄像机最大化优化
    //==============================================
    void LateUpdate ()
    {
        // toPlayer_V3 decides which branch runs, and it starts at 0, so the first frame takes the
        // in-view branch. Out of view, distances refresh only once per second. If that refresh
        // brings the player within range, the in-view block below also runs in the same frame.
        if (toPlayer_V3 > Game.SeeOut)//如果这一帧玩家超出视野
        {
            //这一帧相关变量设置
            SeeOut = true;          
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0;//每秒刷新一次
                toStart_V3_max = Game.Npc_toStartMax;     //距离初始位置最大值使用绿区标定值

                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)); //玩家坐标差距，用于判断视野
                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);     //受击情况下顶气包坐标

            }
        }
        
        if (toPlayer_V3 <= Game.SeeOut)//如果这一帧玩家处于视野
        {
            //这一帧属性设置
            SeeOut = false;

            toStart_V3_max = Game.Npc_toStartMax;     //距离初始位置最大值使用绿区标定值

            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)); //玩家坐标差距，用于判断视野
            // toTag_V3 is measured here but read in FixedUpdate to pick the combat band. It is
            // only updated while the player is in view.
            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));                              //目标坐标差距，用于判断视野
            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);     //受击情况下顶气包坐标

            #region 存活公共相关属性
            //存活相关属性
            if (!Dead)
            {
                //auto_NearNpc
                #region auto_NearNpc
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                {
                    // Shared nearest-enemy slot: any live, engaged tank closer to the player than
                    // the recorded distance takes it over, writing its distance, position and id.
                    Game.near_Npc_v3 = toPlayer_V3;//值改变
                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;

                    toPlayer_Near_retrun = false;//可继续关闭
                }
                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)//距离更远，并且没有进行返回
                {
                    // When this tank is farther than the recorded minimum, it resets the distance
                    // to 1e8 once, so the next tank to run this code claims the slot. This lets
                    // the slot follow the tanks as they move instead of keeping a stale minimum.
                    Game.near_Npc_v3 = 1e+08f;
                    toPlayer_Near_retrun = true;//防止被接近的怪物迷惑
                }
                #endregion

                #region 移动控制
                //舞动时间间隔变速
                if (RD_on)
                {
                    // After 1 or 2 s of continuous contact, the tank switches into the reverse
                    // phase and rolls a new contact delay for next time.
                    if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2)
                    {
                        RD_on_timer = 0f;
                        Speed_RD = true;
                        RD_on = false;
                        RD_on_timer2 = Random.Range(1, 3);
                    }
                }

                //变速实现 未触发为正常
                if (!Speed_RD)
                {
                    Speed = 0.8f;
                }
                //变速实现 被触发为减速
                if (Speed_RD)
                {
                    // A negative speed makes transform.Translate move the hull backward along its
                    // up axis for one second. FixedUpdate combines this with a 30° steering
                    // offset.
                    Speed = -0.4f;//负值实现后倒动作

                    if ((RD_timer += Time.deltaTime) >= 1f)
                    {
                        RD_timer = 0f;
                        Speed_RD = false;//1秒后倒动作复位
                    }
                }
                #endregion

                #region 视野判断
                //视野判断
                if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) ||
                    (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on))//玩家进入视野同时未触发视野开关 或 怪物受击的状况下，怪物跟踪
                {
                    //可视，不可逆转，触发视野开关
                    Seeing = true;
                    // Entering combat requires the player within 20 units or a recent hit, plus
                    // the tank inside its leash. Setting Seeing_on freezes this decision for 3 s.
                    Seeing_on = true;
                }
                // Leaving combat happens when the player is beyond range, the tank is outside its
                // leash, or the player is dead. It is skipped while the 3 s lock is active or
                // while hit-tracking, so a recent hit keeps the tank engaged.
                if (toPlayer_V3 > See_Num ||
                    toStart_V3 > toStart_V3_max ||
                    Game.Dead)//玩家超出视野，怪物正常
                {
                    if (!Seeing_on && !BeHit_InOut)
                    {
                        //不可视，不可逆转，触发视野开关
                        Seeing = false;
                        Seeing_on = true;
                    }
                }

                //受击跟踪取消判断
                if (BeHit_InOut)
                {
                    if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
                    {
                        BeHit_InOut_timer = 0f;
                        BeHit_InOut = false;
                    }
                }

                //视野开关计时
                if (Game.InTown)
                {
                    // While Game.InTown is set, the tank is held at its spawn pose every frame.
                    transform.position = Start_v3;//怪物位置复位
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);//怪物角度复位
                }
                if (Seeing_on)
                {
                    // Releases the vision lock after 3 s so the next decision can be made.
                    if ((Seeing_timer += Time.deltaTime) >= 3f)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0f;
                    }
                }
                #endregion

                #region 存活界面
                // Alive sprites are made opaque and wreck sprites transparent every frame; the
                // death block below reverses this once.
                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                Tank_dead_top1.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                Tank_dead_top2.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                #endregion
            }
            #endregion

            #region 公共属性
            
            // Caps healing from Npc_buff_spup and floors damage at 0. This only happens while the
            // player is in view, so Hp may be negative when the death check below runs.
            Hp = Mathf.Clamp(Hp, 0, Hp_max);

            // Uses the Def_all_temp value from the previous frame, because the debuff section
            // later in this method rewrites it.
            Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
            #endregion
        }

        #region 死亡属性
        // Runs even when the player is out of view, and only once because it sets Dead. It
        // releases this tank's shared target entry, swaps to the wreck sprites, pays rewards and
        // schedules destruction.
        if (Hp <= 0 && !Dead)
        {
            Game.ReTurnNpcV3(MyTag_npc_ID);

            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);//死亡特效

            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top1.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top2.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);

            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

            ShakeCamera.Zhendong = true;//相机震动

            Game.Gold = Game.Gold + Gold;

            Player.Kill_Num++;  //击杀数自加
            Game.Kill_MarauderTank++;
            Game.TaskKill_MarauderTank++;

            // Kill totals are saved through PlayerPrefs after each kill.
            PlayerPrefs.SetInt("Kill_MarauderTank", Game.Kill_MarauderTank);
            PlayerPrefs.SetInt("TaskKill_MarauderTank", Game.TaskKill_MarauderTank);


            Game.Player_ExpUp = Exp;//经验增加
            Game.ExpUp();

            // Retagged as Scene, the tag that this script's OnTriggerEnter2D treats as an
            // obstacle.
            gameObject.tag = "Scene";

            #region 顶空气值变量
            // Behit_Get is a template: its TextMesh is edited first and then cloned by
            // Instantiate, so the copy carries this text and color.
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
            #endregion

            #region 获得物品
            // Random.Range(0, 40) yields 0..39, so each of the three items drops with probability
            // 1/40 and nothing drops in 37 of 40 cases.
            switch (Random.Range(0, 40))
            {
                case 0: Game_Items.Items_Screw++; Game_Items.GetItems(Game_Items.Items_Screw_name); break;
                case 1: Game_Items.Items_Scrap++; Game_Items.GetItems(Game_Items.Items_Scrap_name); break;
                case 2: Game_Items.Items_Gasoline++; Game_Items.GetItems(Game_Items.Items_Gasoline_name); break;
            }
            #endregion

            // Passes the final Hp, 0 or below, to the shared health-bar fields.
            UI_fire.Npc_Hp_on_retrun = true;//关闭触发开关
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            Dead = true;

            // The object stays for Game.Npc_DestroyTimer seconds, showing the wreck sprites,
            // before it is removed.
            Destroy(gameObject, Game.Npc_DestroyTimer);    //杀死烟雾，物体毁灭如果不改时间仅剩一个死亡效果
        }
        #endregion

        #region debuff
        // Debuffs tick here on every frame, whether or not the player is in view and whether or
        // not the tank is dead.
        if (Debuff_def_on)
        {
            // Armor break halves armor to 625 for 5 s.
            Def_all_temp = 625;
            if ((Debuff_def_timer += Time.deltaTime) >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on)
        {
            Def_all_temp = 1250;
        }


        // While Debuff_auto_on is set, FixedUpdate skips turret rotation.
        if (Debuff_auto_on)
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }


        // While Debuff_move_on is set, FixedUpdate skips hull turning, movement and track marks.
        if (Debuff_move_on)
        {
            if ((Debuff_move_timer += Time.deltaTime) >= 5)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }
        #endregion
    }
    #endregion

    #region 潮汛物理函数
    //==============================================
    void FixedUpdate () 
    {
        #region 存活物理更新
        // Physics-step behaviour runs only for a live tank whose player is in view and while no
        // NPC dialogue is open. It picks one of three modes from Seeing, toPlayer_V3 and
        // Game.Dead: snap home, drive home, or engage.
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
        {
            //非搭载关系下，回归指定位置
            if (!Seeing && toPlayer_V3 > 30)
            {
                #region 归位
                //归位
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);

                //Out_on，脱离战斗状态
                if (!Out_on)
                {
                    // Out_on makes ReTurnNpcV3 run once per disengagement; engaging clears it
                    // again.
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
                #endregion
            }

            //非搭载关系下，回归指定位置
            if (!Seeing && toPlayer_V3 <= 30 || Game.Dead)
            {
                // Because && binds tighter than ||, this branch also runs whenever the player is
                // dead, even if Seeing is still true. The engage branch below excludes that case.
                if (!Out_on)//Out_on，脱离战斗状态
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }

                //归位
                if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
                {
                    // Drives home until the tank is within 0.1 of it on each axis. The angle from
                    // Atan is converted to degrees (57.29578 per radian) and shifted by ±90
                    // according to the sign of the x difference, so the local up axis faces the
                    // goal. For example, a tank 5 units right of home gives atan(0) = 0 with a
                    // positive x difference, so the heading is +90, facing -x. A zero x difference
                    // divides to ±infinity, and atan then returns ±90°, which still yields a
                    // heading.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));

                    if ((transform.position.x - Start_v3.x) < 0) { Tank_rot_z_temp -= 90; }
                    else { Tank_rot_z_temp += 90; }

                    if (!Speed_RD) { Tank_rot_z = Tank_rot_z_temp; }
                    // During the reverse phase the heading is offset 30° to the chosen side, so
                    // the tank backs away at an angle.
                    if (Speed_RD) { switch (Rot_temp) { case 0: Tank_rot_z = Tank_rot_z_temp + 30; break; case 1: Tank_rot_z = Tank_rot_z_temp - 30; break; } }
                    
                    //转向纠正值移动平滑
                    if (!Debuff_move_on)
                    {
                        // The hull turns at most 30°/s toward the heading, then moves along its
                        // local up axis by Speed, so it drives forward or reverses depending on
                        // Speed_RD.
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        
                        if ((Track_timer += Time.deltaTime) >= 0.5f)
                        {
                            Track_timer = 0;
                            Instantiate(Effect_track, transform.position, transform.rotation);
                        }
                    }

                    if (!Debuff_auto_on)
                    {
                        // While the tank returns home, the turrets turn at 60°/s to match the
                        // hull's goal heading.
                        Paotai1_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai1_rot.transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
                        Paotai2_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai2_rot.transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
                    }

                }
            }

            //入战状态
            if (Seeing && !Game.Dead)
            {
                #region 移动
                //rot
                Out_on = false;                         //Out_on，脱离战斗状态

                #region 目标切换
                // When an Apc slot holds Game.Null_V3, the target falls through 1→2→3→0, one step
                // per physics step, and Tag_V3 keeps its previous value on the step that advances.
                // Case 0, and any other value, targets the player.
                switch (Tag_Apc_ID)
                {
                    case 1: 
                        if (Game.Apc1_V3 != Game.Null_V3) { Tag_V3 = Game.Apc1_V3; }
                        if (Game.Apc1_V3 == Game.Null_V3) { Tag_Apc_ID = 2; }
                        break;
                    case 2: 
                        if (Game.Apc2_V3 != Game.Null_V3) { Tag_V3 = Game.Apc2_V3; }
                        if (Game.Apc2_V3 == Game.Null_V3) { Tag_Apc_ID = 3; }
                        break;
                    case 3: 
                        if (Game.Apc3_V3 != Game.Null_V3) { Tag_V3 = Game.Apc3_V3; }
                        if (Game.Apc3_V3 == Game.Null_V3) { Tag_Apc_ID = 0; }
                        break;
                    default: 
                        Tag_V3 = Game.Player_V3; 
                        break;
                }

                // Re-rolls the target among the player and the three Apc slots. Resetting the
                // timer to 0..9 s makes the next re-roll come 11..20 s later.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }
                #endregion

                // Same heading formula as the return path, aimed at Tag_V3. For example, a target
                // 3 units right and 3 up gives atan(1) = 45 with a negative x difference, so the
                // heading is -45.
                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));

                if ((transform.position.x - Tag_V3.x) < 0) { Tank_rot_z_temp -= 90; }
                else { Tank_rot_z_temp += 90; }

                if (!Speed_RD)
                {
                    // The distance to the target sets the band. Beyond 10 units the tank closes in
                    // straight without firing. Between 6 and 10 units it veers 60° to one side and
                    // fires. Within 6 units it turns 90°, circling the target while firing.
                    if (toTag_V3 > See_Num / 2) { Tank_rot_z = Tank_rot_z_temp; Firing = false; }
                    if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3) { switch (Rot_temp) { case 0: Tank_rot_z = Tank_rot_z_temp + 60; break; case 1: Tank_rot_z = Tank_rot_z_temp - 60; break; } Firing = true; }
                    if (toTag_V3 <= See_Num / 3) { switch (Rot_temp) { case 0: Tank_rot_z = Tank_rot_z_temp + 90; break; case 1: Tank_rot_z = Tank_rot_z_temp - 90; break; } Firing = true; }
                }
                // The reverse phase overrides the bands with a 30° offset and holds fire.
                if (Speed_RD) { switch (Rot_temp) { case 0: Tank_rot_z = Tank_rot_z_temp + 30; break; case 1: Tank_rot_z = Tank_rot_z_temp - 30; break; } Firing = false; }
                
                //转向纠正值移动平滑
                if (!Debuff_move_on)
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        
                    if ((Track_timer += Time.deltaTime) >= 0.5f)
                    {
                        Track_timer = 0;
                        Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }
                #endregion

                #region 开火
                #region 炮塔旋转
                //rot_Paotai
                Paotai1_rot_z = 57.29578f * Mathf.Atan((Paotai1_rot.transform.position.y - Tag_V3.y) / (Paotai1_rot.transform.position.x - Tag_V3.x));

                if ((Paotai1_rot.transform.position.x - Tag_V3.x) < 0) { Paotai1_rot_z = Paotai1_rot_z - 90; }
                else { Paotai1_rot_z = Paotai1_rot_z + 90; }

                // Turrets rotate at 60°/s, twice the hull rate, and stop rotating while the auto
                // debuff is active.
                if (!Debuff_auto_on) { Paotai1_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai1_rot.transform.eulerAngles.z, Paotai1_rot_z, 60 * Time.deltaTime)); }



                //rot_Paotai
                Paotai2_rot_z = 57.29578f * Mathf.Atan((Paotai2_rot.transform.position.y - Tag_V3.y) / (Paotai2_rot.transform.position.x - Tag_V3.x));

                if ((Paotai2_rot.transform.position.x - Tag_V3.x) < 0) { Paotai2_rot_z = Paotai2_rot_z - 90; }
                else { Paotai2_rot_z = Paotai2_rot_z + 90; }

                if (!Debuff_auto_on) { Paotai2_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai2_rot.transform.eulerAngles.z, Paotai2_rot_z, 60 * Time.deltaTime)); }
                #endregion

                #region 开火
                // Turret 1 fires every 5 s while Firing; with an empty magazine it shows a tip and
                // counts an empty attempt instead. For example, starting from 0 rounds, five
                // cycles raise Bullet_Re1 to 5, and on the sixth cycle the magazine is refilled to
                // 5..11 and a shot fires in that same cycle.
                if ((Hit_cd1 += Time.deltaTime) >= 5 && Firing)
                {
                    if (Bullet_Re1 >= 5)
                    {
                        Bullet_Re1 = 0;
                        Bullet_temp1 = Random.Range(5, 12);
                    }


                    if (Bullet_temp1 <= 0)
                    {
                        UI_fire.Little_Tip(transform.position, "缺少弹药");
                        Bullet_Re1++;
                    }
                    if (Bullet_temp1 > 0)
                    {
                        Bullet_temp1--;
                        Instantiate(Bullet, Hitdian1.transform.position, Hitdian1.transform.rotation);
                        fire1_an.Play("fire");
                    }

                    Hit_cd1 = 0;
                }

                // Turret 2 follows the same rules on a 5.5 s cycle, so the two turrets drift out
                // of step.
                if ((Hit_cd2 += Time.deltaTime) >= 5.5f && Firing)
                {
                    if (Bullet_Re2 >= 5)
                    {
                        Bullet_Re2 = 0;
                        Bullet_temp2 = Random.Range(5, 12);
                    }

                    if (Bullet_temp2 <= 0)
                    {
                        UI_fire.Little_Tip(transform.position, "缺少弹药");
                        Bullet_Re2++;
                    }
                    if (Bullet_temp2 > 0)
                    {
                        Bullet_temp2--;
                        Instantiate(Bullet, Hitdian2.transform.position, Hitdian2.transform.rotation);
                        fire2_an.Play("fire");
                    }

                    Hit_cd2 = 0;
                }
                #endregion
                #endregion

                #region 召唤怪物
                // Summons one minion at Npc_Predator1_csys every 5 s of firing, up to 12 in total.
                // The timer only advances while both conditions hold.
                if (Npc_Predator1_obj_max < 12 && Firing)
                {
                    if ((Npc_Predator1_obj_timer += Time.deltaTime) >= 5)
                    {
                        Npc_Predator1_obj_timer = 0;
                        Npc_Predator1_obj_max++;//召唤兽最大数自加

                        Instantiate(Npc_Predator1_obj, Npc_Predator1_csys.transform.position, Npc_Predator1_csys.transform.rotation);//召唤兽生成
                        UI_fire.Little_Tip(transform.position, "出击！");
                        UI_fire.Say_closedoor_on = true;//关门声
                        tip_an.Play("on");
                    }
                }
                #endregion
            }
        }
        #endregion
    }
    #endregion

    #region 游戏组件相关
    //==============================================
    void OnTriggerEnter2D(Collider2D other)
    {

        // All reactions are ignored once the tank is dead. Tags decide the effect, several checks
        // can match independently, and the side flip at the end runs for every trigger entered.
        if (!Dead)
        {
            #region 世界物件
            //碰撞转向
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") { RD_on = true; }
            #endregion

            #region 受击情况
            //玩家受击
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // Any hit engages the tank for up to 5 s through BeHit_InOut.
                BeHit_InOut = true;

                // Rolls 0..100, and a roll at or below Game.Crit is a critical hit; damage is
                // clamped to at least 1. For example, Player_Atk 1000, Def_all 0.5 and
                // Player_AtkDef 100 give 600 damage, or 1000*1.5*0.5 + 150 = 900 on a critical
                // hit.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit) { Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999); Hp = Hp - Behit_atk; Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1); }
                if (Behit_crit <= Game.Crit) { Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999); Hp = Hp - Behit_atk; Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f); }

                #region 顶空气值变量
                // The shared template's text is set before cloning, so the popup shows this hit's
                // value.
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                #endregion

                Behit_di.Play("Behit_di");
                Behit_top1.Play("Behit_top");
                Behit_top2.Play("Behit_top");

                // Passes this tank's current Hp to the shared health-bar fields after each hit.
                UI_fire.Npc_Hp_on_retrun = true;//关闭触发开关
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            //召唤兽受击
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;

                // Apc hits use Game.Apc_Atk reduced by Def_all, with no critical roll and no flat
                // bonus.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                Hp = Hp - Behit_atk;
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);

                #region 顶空气值变量
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                #endregion

                Behit_di.Play("Behit_di");
                Behit_top1.Play("Behit_top");
                Behit_top2.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;//关闭触发开关
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            #endregion

            #region DEBUFF
            //玩家debuff
            //def
            if (other.tag == "Player_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                // Setting the flag again while the debuff is active does not restart its timer,
                // which keeps counting in LateUpdate.
                Debuff_def_on = true;
            }

            //auto
            if (other.tag == "Player_debuff_auto")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Debuff_auto_on = true;
            }

            //move
            if (other.tag == "Player_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Debuff_move_on = true;
            }
            #endregion

            #region BUFF
            //Npc补血
            if (other.tag == "Npc_buff_spup")
            {
                // Healing can push Hp above Hp_max here; the clamp in LateUpdate caps it while the
                // player is in view.
                Hp = Hp + Game.Npc_buff_spup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Behit_di.Play("Behit_di");
                Behit_top1.Play("Behit_top");
                Behit_top2.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;//关闭触发开关
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            #endregion

            #region 避让处理
            // Flips Rot_temp on any trigger entry. Rot_temp_on stops the second line from flipping
            // it back in the same call, and from flipping again until an obstacle exit clears the
            // flag.
            if (!Rot_temp_on && Rot_temp == 0) { Rot_temp_on = true; Rot_temp = 1; }
            if (!Rot_temp_on && Rot_temp == 1) { Rot_temp_on = true; Rot_temp = 0; }
            #endregion
        }
    }

    /// <summary>
    /// Leaving an obstacle cancels the pending reverse and its contact timer and re-arms the side
    /// flip; this also runs after death.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        //玩家碰撞触发开关
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") { RD_on = false; RD_on_timer = 0f; Rot_temp_on = false; }
        if (other.tag == "Track_Tip") { Player.InSeeRot_on = false; }
    }

    /// <summary>
    /// Sets Player.InSeeRot_on while a live tank overlaps a Track_Tip trigger; OnTriggerExit2D
    /// clears it.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (!Dead)
        {
            if (other.tag == "Track_Tip") { Player.InSeeRot_on = true; }
        }
    }

    /// <summary>
    /// Clicking the tank makes it the player's locked target when no UI panel is open and lock mode
    /// is on.
    /// </summary>
    void OnMouseDown()
    {
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead) { Game.Tag_npcTag_ID = MyTag_npc_ID; }
    }

    #endregion
}

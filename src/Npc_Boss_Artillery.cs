/*
 * Runs a stationary boss turret that aims at the player or at one of up to three allied vehicles,
 * fires four side guns on fixed cooldowns and a charged main cannon in bursts, takes damage from
 * tagged trigger hits, and dies when its HP reaches zero or all six static power_on flags are set.
 * LateUpdate owns the shared state: the repair countdown in Game.Boss_Artillery_Timer, the
 * nearest-NPC record, sight, phase scaling, death rewards and debuffs. FixedUpdate reads Seeing
 * and Boss_power to aim and fire. HP, Dead, Seeing and the part flags are public static, so every
 * instance shares them. Death sets the timer to 3600, and once the timer is at or below zero
 * LateUpdate revives the boss with full HP and sets the six ReLife flags on
 * Npc_Boss_Artillery_power.
 */
using UnityEngine;

public class Npc_Boss_Artillery : MonoBehaviour
{
    //JG1的6个子系统
    public static bool power_on_1 = false;
    /// <summary>
    /// Shared part flags, cleared in Start. LateUpdate treats all six true as destruction, sets
    /// them all true when it finds the repair timer running on a boss not yet marked dead, and
    /// clears them on revival.
    /// </summary>
    public static bool power_on_2;
    public static bool power_on_3;
    public static bool power_on_4;
    public static bool power_on_5;
    public static bool power_on_6;
    //视野
    public static bool Seeing;
    private float Seeing_timer;
    private bool Seeing_on;
    private int See_Num;
    // 
    private float toPlayer_V3;
    /// <summary>
    /// Latch so that a boss falling behind the recorded nearest distance resets Game.near_Npc_v3
    /// once, not every frame.
    /// </summary>
    private bool toPlayer_Near_retrun;
    // 炮台方向
    public GameObject Paotai_rot;
    private float Paotai_rotSpeed;
    private float Paotai_rot_z;
    //炮塔开火
    public Animator fire_an_1;
    public Animator fire_an_2;
    public Animator fire_an_3;
    public Animator fire_an_4;
    public Animator fire_an_zhupao;
    public GameObject Bullet_fupao;
    public GameObject Bullet_zhupao;
    public GameObject Bullet_laser;
    public GameObject Bullet_laser_wait;
    private bool laser_on;
    private bool laser_wait_on;
    public GameObject Hitdian_1;
    public GameObject Hitdian_2;
    public GameObject Hitdian_3;
    public GameObject Hitdian_4;
    public GameObject Hitdian_zhupao;
    /// <summary>
    /// Side-gun cooldown accumulators; the different start values set in Start make guns 3 and 4
    /// fire their first shot earlier than guns 1 and 2.
    /// </summary>
    private float Hit_cd_1;
    private float Hit_cd_2;
    private float Hit_cd_3;
    private float Hit_cd_4;
    private float Hit_cd_zhupao;
    private float Hit_cd_zhupao2;
    //属性
    string Name;
    /// <summary>
    /// Static, so all instances share one HP pool; it is clamped to 0..Hp_max every LateUpdate.
    /// </summary>
    public static int Hp;//血量
    public static int Hp_max;
    int Def_all_temp;
    /// <summary>
    /// Damage reduction fraction Def_all_temp / (Game.Game_Def + Def_all_temp); if both are 1650 it
    /// is 0.5, halving player and APC damage.
    /// </summary>
    float Def_all;//减伤率
    //攻击
    private bool Hitting;//开火
    public Animator Light_an_1;
    private bool Light_an_1_on;
    public Animator Light_an_2;
    private bool Light_an_2_on;
    public Animator Light_an_3;
    private bool Light_an_3_on;
    public Animator Light_an_4;
    private bool Light_an_4_on;
    /// <summary>
    /// Counts toward the next main-cannon cycle; it only advances inside the !Hitting branch, so it
    /// pauses while the cannon fires.
    /// </summary>
    private float Hit_timer;
    //死亡
    public GameObject Effect_dead;//在自身坐标生成爆炸效果
    //被击中
    private bool BeHitting;
    private float BeHitting_timer;
    public Animator Behit_top;//UI动画
    int Behit_crit;
    int Behit_atk;
    public GameObject Behit_num;//血量飘桡
    public GameObject Behit_Get;//血量飘桡
    Vector3 Behit_num_v3;
    /// <summary>
    /// Static and set by every player or APC hit; it forces sight on for 5 seconds so the boss
    /// engages even when hit from outside its 20-unit range.
    /// </summary>
    public static bool BeHit_InOut;//被击提示，确保追踪
    private float BeHit_InOut_timer;
    //debuff
    private int Debuff_temp;
    private bool Debuff_auto_on;
    private float Debuff_auto_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;
    //退出对话效果
    private bool Out_on;
    //逻辑相关
    public static bool Dead;
    private float Dead_timer;
    private int Exp;
    private int Gold;
    /// <summary>
    /// Phase multiplier of 1, 1.8 or 2.6, picked from HP thresholds; it scales turn speed, defence
    /// and every fire interval.
    /// </summary>
    private float Boss_power;//阶段强化
    private bool NpcSay_on;
    public GameObject Time_tip;
    // 通用npc追踪标记
    int MyTag_npc_ID;
    string My_tag;
    int Tag_Apc_ID;
    Vector3 Tag_V3;
    /// <summary>
    /// Seconds until the next random retarget. FixedUpdate rerolls at 20, so starting at an integer
    /// in 0..9 puts the first switch 11 to 20 seconds into sight.
    /// </summary>
    float Tag_Apc_ID_ReTurn_Timer;
    //*****函数******************
    void Start()
    {
        //连续属性
        Name = "巨型炮-NR1";
        Hp_max = 30000;
        Hp = Hp_max;
        Exp = 15000;
        Gold = 2000;
        Hit_cd_1 = 0.1f;
        Hit_cd_2 = 0.1f;
        Hit_cd_3 = 0.5f;
        Hit_cd_4 = 0.5f;
        //视野范围
        See_Num = 20;
        power_on_1 = false;
        power_on_2 = false;
        power_on_3 = false;
        power_on_4 = false;
        power_on_5 = false;
        power_on_6 = false;
        Seeing = false;
        Seeing_on = false;
        toPlayer_Near_retrun = false;
        BeHit_InOut = false;
        Out_on = false;
        Dead = false;
        NpcSay_on = false;
        laser_on = false;
        laser_wait_on = false;
        Light_an_1_on = false;
        Light_an_2_on = false;
        Light_an_3_on = false;
        Light_an_4_on = false;
        //特有追踪
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        gameObject.name = "Npc_" + MyTag_npc_ID;
        My_tag = gameObject.tag;
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }
    /// <summary>
    /// The order inside matters: repair and revival first, then distance, sight and part checks,
    /// then HP clamping, phase, death and finally the debuff timers, so the Def_all computed
    /// mid-method uses the Def_all_temp from the previous frame.
    /// </summary>
    void LateUpdate()
    {
        // While the repair timer runs, a boss that is not yet marked dead (for example a fresh
        // instance after Start cleared Dead) is forced dead with all parts destroyed, so it stays
        // inert until the timer ends. The tip shows minutes clamped to 59, then seconds: 3600
        // gives 59:00 and 125 gives 02:05.
        if (Game.Boss_Artillery_Timer > 0)
        {
            //击杀后的修复时间
            if (!Dead)
            {
                Dead = true;
                power_on_1 = true;
                power_on_2 = true;
                power_on_3 = true;
                power_on_4 = true;
                power_on_5 = true;
                power_on_6 = true;
            }
            //修复倒计时
            Time_tip.GetComponent<TextMesh>().text = "系统修复: " + Mathf.Floor(Mathf.Clamp(Game.Boss_Artillery_Timer / 60, 0, 59)).ToString("00") +
                ":" + Mathf.Floor(Game.Boss_Artillery_Timer % 60).ToString("00");
        }
        if (Game.Boss_Artillery_Timer <= 0)
        {
            //计时器控制归零
            if (Dead)
            {
                // Revival runs once, on the first frame the timer is at or below zero while Dead
                // is still set: the parts and their ReLife flags reset, HP refills and the tag
                // saved in Start replaces the Scene tag set at death.
                Dead = false;
                power_on_1 = false;
                power_on_2 = false;
                power_on_3 = false;
                power_on_4 = false;
                power_on_5 = false;
                power_on_6 = false;
                //关闭复活层
                Npc_Boss_Artillery_power.ReLife_1 = true;
                Npc_Boss_Artillery_power.ReLife_2 = true;
                Npc_Boss_Artillery_power.ReLife_3 = true;
                Npc_Boss_Artillery_power.ReLife_4 = true;
                Npc_Boss_Artillery_power.ReLife_5 = true;
                Npc_Boss_Artillery_power.ReLife_6 = true;
                Hp = Hp_max;
                gameObject.tag = My_tag;
            }
            Time_tip.GetComponent<TextMesh>().text = "";
        }
        //追踪设置
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) +
                                 (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
        Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
        if (!Dead)
        {
            //追踪设置
            if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
            {
                // Game.near_Npc_v3 is a minimum shared by all NPCs. The closest one records its
                // position and ID as the track target, and on a tie the one updated later wins
                // because of the <=. Disengaged bosses (Out_on) do not compete.
                Game.near_Npc_v3 = toPlayer_V3;
                Game.Tag_npc_v3 = transform.position;
                Game.Tag_npcTrack_ID = MyTag_npc_ID;
                toPlayer_Near_retrun = false;
            }
            if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
            {
                // Once this boss is farther than the recorded minimum, the record is raised to 1e8
                // a single time so every NPC competes afresh; the latch clears again when this
                // boss reclaims the record.
                Game.near_Npc_v3 = 100000000;
                toPlayer_Near_retrun = true;
            }
            //视角
            if (toPlayer_V3 <= See_Num && !Seeing_on || BeHit_InOut && !Seeing_on)//在视野内出现、离开重置or被击中
            {
                // By precedence this reads (in range and unlocked) or (recently hit and unlocked);
                // either one turns sight on and starts the 3-second lock.
                Seeing = true;
                Seeing_on = true;
            }
            // Sight drops only when the player is out of range or dead, the 3-second lock has
            // expired and no hit in the last 5 seconds holds it; dropping it also restarts the
            // lock.
            if (toPlayer_V3 > See_Num || Game.Dead)
            {
                if (!Seeing_on && !BeHit_InOut)
                {
                    Seeing = false;
                    Seeing_on = true;
                }
            }
            if (BeHit_InOut)//击中时的5s监视时间
            {
                // A further hit does not restart this timer, so sight is held for 5 seconds after
                // the hit that first set the flag.
                if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
                {
                    BeHit_InOut_timer = 0;
                    BeHit_InOut = false;
                }
            }
            if (Seeing_on)//离开视角的3s缓冲时间
            {
                if ((Seeing_timer += Time.deltaTime) >= 3)
                {
                    Seeing_on = false;
                    Seeing_timer = 0;
                }
            }
            //死亡判定，6个侦测点全失效则JG1失效
            if (power_on_1 && power_on_2 && power_on_3 && power_on_4 && power_on_5 && power_on_6)
            {
                // Zeroing HP here lets the death block further down in this same LateUpdate run.
                Hp = 0;
            }
        }
        //血量上限
        Hp = Mathf.Clamp(Hp, 0, Hp_max);
        Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
        //阶段强化
        if (Hp >= (Hp_max / 2))
        {
            // With Hp_max 30000 the integer thresholds are 15000 and 10000; HP 12000 gives 1.8, so
            // Paotai_rotSpeed becomes 27 degrees per second.
            Boss_power = 1;
        }
        if (Hp < (Hp_max / 2) && Hp >= (Hp_max / 3))
        {
            Boss_power = 1.8f;
        }
        if (Hp < (Hp_max / 3))
        {
            Boss_power = 2.6f;
        }
        Paotai_rotSpeed = 15 * Boss_power;
        //被击中
        if (BeHitting)
        {
            if ((BeHitting_timer += Time.deltaTime) >= 0.2)
            {
                BeHitting_timer = 0;
                BeHitting = false;
            }
        }
        //死亡
        if (Hp <= 0 && !Dead)
        {
            // Setting Dead below makes this block run once per death; the 3600 here starts the
            // countdown that the top of LateUpdate displays and that later leads to revival.
            Game.Boss_on = false;
            Game.Boss_Artillery_Timer = 3600;
            // 弹出复活界面
            UI_fire.Say_Defeat_on = true;
            //子弹时间
            Game.BulletTime_on = true;
            // NPC对话
            if (Game_Task.Task_Main_ID != 25)
            {
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 6;
            }
            // 任务2
            if (Game.Boss_Artillery_Kill == 0)
            {
                // The first-kill mark is saved to PlayerPrefs and mirrored in Game, and it is
                // written only while the counter is still 0.
                PlayerPrefs.SetInt("Boss_Artillery_Kill", 1);
                Game.Boss_Artillery_Kill = 1;
            }
            // Hands this boss's tracking ID to Game.ReTurnNpcV3, the same call FixedUpdate makes
            // on disengage.
            Game.ReTurnNpcV3(MyTag_npc_ID);
            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
            ShakeCamera.Zhendong = true;
            //获得奖励
            Game.Gold += Gold;
            Player.Kill_Num++;
            Game.Kill_Boss_All++;
            PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);
            Game.Kill_Boss_Artillery++;
            Game.TaskKill_Boss_Artillery++;
            PlayerPrefs.SetInt("Kill_Boss_Artillery", Game.Kill_Boss_Artillery);
            PlayerPrefs.SetInt("TaskKill_Boss_Artillery", Game.TaskKill_Boss_Artillery);
            Game.Player_ExpUp = Exp;
            Game.ExpUp();//升级
            // Retagging to Scene changes what tag checks see; revival puts back the My_tag value
            // saved in Start.
            gameObject.tag = "Scene";
            // The Behit_Get template's TextMesh is edited before Instantiate so that the spawned
            // copy carries this text and colour.
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
            // Random.Range with ints returns 0..19 here, so each of the four items drops with a 1
            // in 20 chance and 16 rolls in 20 drop nothing.
            switch (Random.Range(0, 20))
            {
                case 0:
                    Game_Items.Items_PowerfulGenerator++;
                    Game_Items.GetItems(Game_Items.Items_PowerfulGenerator_name);
                    break;
                case 1:
                    Game_Items.Items_zhupaoNeed++;
                    Game_Items.GetItems(Game_Items.Items_zhupaoNeed_name);
                    break;
                case 2:
                    Game_Items.Items_Scrap++;
                    Game_Items.GetItems(Game_Items.Items_Scrap_name);
                    break;
                case 3:
                    Game_Items.Items_Goods += 1;
                    Game_Items.GetItems(Game_Items.Items_Goods_name);
                    break;
            }
            //血量条消失
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            //死亡时初始化
            Dead = true;
            // Main-cannon and light state is reset so that a revived boss starts a fresh charge
            // cycle; the side-gun cooldowns restart at 0 instead of the staggered values from
            // Start.
            Hit_timer = 0;
            Hit_cd_1 = 0;
            Hit_cd_2 = 0;
            Hit_cd_3 = 0;
            Hit_cd_4 = 0;
            Hit_cd_zhupao = 0;
            Light_an_1.Play("Artillery_light_ToOff");
            Light_an_2.Play("Artillery_light_ToOff");
            Light_an_3.Play("Artillery_light_ToOff");
            Light_an_4.Play("Artillery_light_ToOff");
            Light_an_1_on = false;
            Light_an_2_on = false;
            Light_an_3_on = false;
            Light_an_4_on = false;
            laser_on = false;
            laser_wait_on = false;
            Hitting = false;
        }
        //debuff持续时间
        if (Debuff_def_on)
        {
            // The defence debuff halves the base for 5 seconds, giving 825 instead of 1650 at
            // Boss_power 1. When the timer expires, the block below restores the full value in the
            // same frame.
            Def_all_temp = (int)(1650 * 0.5f * Boss_power);
            if ((Debuff_def_timer += Time.deltaTime) >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on)
        {
            Def_all_temp = (int)(1650 * Boss_power);
        }
        //debuff持续时间
        if (Debuff_auto_on)
        {
            // Lasts 3 seconds; while it is set, FixedUpdate skips turret rotation but the guns
            // still fire.
            if ((Debuff_auto_timer += Time.deltaTime) >= 3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }
    }
    /// <summary>
    /// Does nothing while the boss is dead or dialogue is open; otherwise it either disengages once
    /// or aims and fires at the chosen target. Time.deltaTime here returns the fixed step, so every
    /// timer in this method advances per physics step.
    /// </summary>
    void FixedUpdate()
    {
        if (!Dead && !UI_NpcSay.NpcSay_on)
        {
            // Together the two disengage branches cover every not-seeing case plus a dead player;
            // the Out_on latch makes the Boss_on clear and the Game.ReTurnNpcV3 call happen once
            // until sight returns.
            if (!Seeing && toPlayer_V3 > 30 && !Out_on) {
				Game.Boss_on = false;
				Out_on = true;
				Game.ReTurnNpcV3 (MyTag_npc_ID);
			}
			if ((!Seeing && toPlayer_V3 <= 30) || Game.Dead) {
				if (!Out_on) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}
			}
            if (Seeing && !Game.Dead)
            {
                Out_on = false;
                //目标选择
                switch (Tag_Apc_ID)
                {
                    // IDs 1 to 3 are allied vehicles. An empty slot (equal to Game.Null_V3) moves
                    // to the next ID, 3 falls to 0, and the default aims at the player; on the
                    // step that switches, Tag_V3 keeps the previous target.
                    case 1:
                        if (Game.Apc1_V3 != Game.Null_V3)
                        {
                            Tag_V3 = Game.Apc1_V3;
                        }
                        if (Game.Apc1_V3 == Game.Null_V3)
                        {
                            Tag_Apc_ID = 2;
                        }
                        break;
                    case 2:
                        if (Game.Apc2_V3 != Game.Null_V3)
                        {
                            Tag_V3 = Game.Apc2_V3;
                        }
                        if (Game.Apc2_V3 == Game.Null_V3)
                        {
                            Tag_Apc_ID = 3;
                        }
                        break;
                    case 3:
                        if (Game.Apc3_V3 != Game.Null_V3)
                        {
                            Tag_V3 = Game.Apc3_V3;
                        }
                        if (Game.Apc3_V3 == Game.Null_V3)
                        {
                            Tag_Apc_ID = 0;
                        }
                        break;
                    default:
                        Tag_V3 = Game.Player_V3;
                        break;
                }
                // After the timer passes 20, Random.Range(0, 4) gives 0..3, so the player and each
                // vehicle slot are equally likely to be picked.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }
                //NPC对话
                if (!NpcSay_on)
                {
                    // NpcSay_on is cleared only in Start, so the intro dialogue and camera pan
                    // happen once per instance and not again after revival.
                    NpcSay_on = true;
                    UI_NpcSay.NpcSay_on = true;
                    UI_NpcSay.NpcSay_Num = 5;
                    MainCamera.Look_tag_on = true;
                    MainCamera.Look_tag_timer = 0;
                    MainCamera.Tag_v3 = transform.position;
                }
                //通用npc追踪
                Game.Boss_on = true;
                //炮台方向
                if (!Hitting)
                {
                    // Atan of dy/dx gives -90..90 degrees; subtracting or adding 90 depending on
                    // which side the target is on points the turret's local up axis at it. A
                    // target straight to the right has dx < 0 and atan 0, so z is -90, which turns
                    // up onto +x.
                    Paotai_rot_z = Mathf.Rad2Deg*Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Paotai_rot_z = Paotai_rot_z - 90;
                    }
                    else
                    {
                        Paotai_rot_z = Paotai_rot_z + 90;
                    }
                    if (!Debuff_auto_on)
                    {
                        // MoveTowardsAngle turns at most Paotai_rotSpeed times the step, the
                        // shorter way round, so the turret sweeps rather than snaps; it stays
                        // still while the cannon is firing or parts are damaged.
                        Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, Paotai_rotSpeed * Time.deltaTime));
                    }
                    //固定炮台开火
                    Hit_timer += Time.deltaTime;
                    // The four lights come on one second apart and the cannon starts a second
                    // after the last light. At Boss_power 1 that is at 7, 8, 9, 10 and 11 seconds;
                    // at 2.6, 6/2.6 is about 2.31, so the cannon starts at about 7.31 seconds.
                    if (Hit_timer >= 6 / Boss_power + 1 && !Light_an_1_on)
                    {
                        Light_an_1.Play("Artillery_light_ToOn");
                        Light_an_1_on = true;
                    }
                    if (Hit_timer >= 6 / Boss_power + 2 && !Light_an_2_on)
                    {
                        Light_an_2.Play("Artillery_light_ToOn");
                        Light_an_2_on = true;
                    }
                    if (Hit_timer >= 6 / Boss_power + 3 && !Light_an_3_on)
                    {
                        Light_an_3.Play("Artillery_light_ToOn");
                        Light_an_3_on = true;
                    }
                    if (Hit_timer >= 6 / Boss_power + 4 && !Light_an_4_on)
                    {
                        Light_an_4.Play("Artillery_light_ToOn");
                        Light_an_4_on = true;
                    }
                    if (Hit_timer >= 6 / Boss_power + 5)
                    {
                        Hitting = true;
                        Hit_timer = 0;
                    }

                }
                // The side guns fire whether or not the cannon is active, each every 0.8 /
                // Boss_power seconds (0.8, about 0.44 or about 0.31 by phase). Resetting to 0
                // discards any overshoot, so the real interval rounds up to whole physics steps.
                if ((Hit_cd_1 += Time.deltaTime) >= 0.8f / Boss_power)
                {
                    Instantiate(Bullet_fupao, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
                    fire_an_1.Play("fire");
                    Hit_cd_1 = 0;
                }
                if ((Hit_cd_2 += Time.deltaTime) >= 0.8f / Boss_power)
                {
                    Instantiate(Bullet_fupao, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
                    fire_an_2.Play("fire");
                    Hit_cd_2 = 0;
                }
                if ((Hit_cd_3 += Time.deltaTime) >= 0.8f / Boss_power)
                {
                    Instantiate(Bullet_fupao, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
                    fire_an_3.Play("fire");
                    Hit_cd_3 = 0;
                }
                if ((Hit_cd_4 += Time.deltaTime) >= 0.8f / Boss_power)
                {
                    Instantiate(Bullet_fupao, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
                    fire_an_4.Play("fire");
                    Hit_cd_4 = 0;
                }
                //主炮
                if (Hitting)
                {
                    Hit_cd_zhupao += Time.deltaTime;
                    // A cycle lasts until Hit_cd_zhupao reaches 5 seconds. The warning effect
                    // spawns at once, the laser spawns once after 1.5 / Boss_power seconds, then a
                    // main shell every 0.2 seconds, and camera shake is requested every step.
                    ShakeCamera.Zhendong = true;
                    if (!laser_wait_on)
                    {
                        laser_wait_on = true;
                        Instantiate(Bullet_laser_wait, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                    }
                    if (Hit_cd_zhupao >= 1.5f / Boss_power)
                    {
                        if (!laser_on)
                        {
                            laser_on = true;
                            Instantiate(Bullet_laser, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        }
                        if ((Hit_cd_zhupao2 += Time.deltaTime) >= 0.2f)
                        {
                            Hit_cd_zhupao2 = 0;
                            Instantiate(Bullet_zhupao, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        }
                    }
                    if (Hit_cd_zhupao >= 5)
                    {
                        // Ending the cycle turns the lights off and clears Hitting, so Hit_timer,
                        // zeroed when the cycle began, counts toward the next one.
                        Light_an_1.Play("Artillery_light_ToOff");
                        Light_an_2.Play("Artillery_light_ToOff");
                        Light_an_3.Play("Artillery_light_ToOff");
                        Light_an_4.Play("Artillery_light_ToOff");
                        Light_an_1_on = false;
                        Light_an_2_on = false;
                        Light_an_3_on = false;
                        Light_an_4_on = false;
                        laser_on = false;
                        laser_wait_on = false;
                        Hitting = false;
                        Hit_cd_zhupao = 0;
                    }
                }
            }
        }
    }
    //碰撞
    void OnTriggerEnter2D(Collider2D other)
    {
        // All hit, debuff and buff handling is skipped while the boss is dead, including during
        // repair.
        if (!Dead)
        {
            //伤害判定
            //玩家
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // Behit_crit is 0..100, and rolls at or below Game.Crit are crits, so a Crit of 20
                // gives 21 chances in 101. With Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50,
                // a hit deals 550, or 825 as a crit; the clamp keeps every hit at 1 or more.
                BeHit_InOut = true;
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                }
                if (Behit_crit <= Game.Crit)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                }
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                BeHitting = true;
                //血量条动作
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            //apc
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;
                // APC hits use neither crit nor the flat AtkDef bonus; only Def_all reduces
                // Game.Apc_Atk.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                Hp -= Behit_atk;
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                BeHitting = true;
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            //debuff
            if (other.tag == "Player_debuff_def")
            {
                //debuff判定，0减防等
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_def_on = true;
                }
            }
            if (other.tag == "Player_debuff_auto")
            {
                //debuff判定，0零件损坏
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_auto_on = true;
                }
            }
            //buff
            if (other.tag == "Npc_buff_spup")
            {
                // The heal is capped at Hp_max by the clamp in the next LateUpdate.
                Hp += Game.Npc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                BeHitting = true;
                //血量条动作
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
        }
    }
    //碰撞后
    void OnTriggerExit2D(Collider2D other)
    {
        //追踪
        if (other.tag == "Track_Tip")
        {
            // Exit clears the flag even while the boss is dead, whereas the stay handler below
            // only sets it while the boss is alive.
            Player.InSeeRot_on = false;
        }
    }
    //碰撞过程
    void OnTriggerStay2D(Collider2D other)
    {
        if (!Dead)
        {
            if (other.tag == "Track_Tip")
            {
                Player.InSeeRot_on = true;
            }
        }
    }
    //点击触发
    void OnMouseDown()
    {
        // A click makes this boss the lock target by ID only when no UI is open, lock mode is on
        // and the boss is alive.
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on)
        {
            if (!Dead)
            {
                Game.Tag_npcTag_ID = MyTag_npc_ID;
            }
        }
    }
}

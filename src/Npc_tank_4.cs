/*
 * Runs one enemy tank. LateUpdate measures the tank's distances to the player, its current target
 * and its spawn point, then decides whether it sees the player and runs the shared nearest-enemy
 * contest; it also handles death, rewards and debuff timers. FixedUpdate uses those flags and
 * distances to teleport the tank home, drive it home, or chase, circle and shoot its target.
 * Trigger callbacks feed in damage, heals, debuffs and obstacle contacts, and a mouse click can
 * make the tank the lock target. State is shared with other code through static fields on Game,
 * Player, UI_fire and Game_Items, and beyond Game.SeeOut only a once-per-second distance refresh
 * runs.
 */
using UnityEngine;

public class Npc_tank_4 : MonoBehaviour
{

    // 起始坐标
    private Vector3 Start_v3;
    /// <summary>
    /// Holds raw quaternion x, y and z components, not Euler angles, and is written back into a
    /// Quaternion whenever the tank is reset to its spawn.
    /// </summary>
    private Vector3 Start_Rotv3;
    /// <summary>
    /// Whole number from -100 to 99, divided by 100 in Start to give the stored z component.
    /// </summary>
    private float RotV3_z_temp;
    // 与起始坐标的距离
    private float toStart_V3;
    // 距离差  距离内追玩家，距离外返回
    private float toStart_V3_max;
    // 玩家是否进入视野
    private bool Seeing;
    private float Seeing_timer;
    /// <summary>
    /// Set whenever Seeing is switched on or off and cleared after 3 seconds, so the sight state
    /// cannot flip again inside that window.
    /// </summary>
    private bool Seeing_on;
    /// <summary>
    /// Sight radius; FixedUpdate derives its approach bands from it by integer division, 20 / 2 =
    /// 10 and 20 / 3 = 6.
    /// </summary>
    private int See_Num;
    // 玩家是否进入开火范围
    private bool Firing;
    // 玩家与敌人的距离
    private float toPlayer_V3;
    // 不再最近时判断
    private bool toPlayer_Near_retrun;
    // 坦克与目标的距离
    private float toTag_V3;
    // NPC坦克转角
    private float Tank_rot_z;
    private float Tank_rot_z_temp;
    //炮台
    public GameObject Paotai_rot;
    private float Paotai_rot_z;
    private float Speed;
    private bool Speed_RD;
    /// <summary>
    /// 0 or 1, choosing which side of its goal the tank swings to; flipped on trigger entry.
    /// </summary>
    private int Rot_temp;
    /// <summary>
    /// Blocks further flips of Rot_temp until an obstacle exit clears it.
    /// </summary>
    private bool Rot_temp_on;
    /// <summary>
    /// True while touching an obstacle-tagged collider; after RD_on_timer2 seconds of contact the
    /// tank reverses for one second.
    /// </summary>
    private bool RD_on;
    private float RD_on_timer;
    /// <summary>
    /// 1 or 2 seconds, rerolled after each reverse.
    /// </summary>
    private float RD_on_timer2;
    private float RD_timer;
    // 坦克拖尾
    public GameObject Effect_track;
    private float Track_timer;
    public Animator fire1_an;
    public GameObject Hitdian;
    public GameObject Bullet;
    // 炮弹cd
    private float Hit_cd;
    // 名字
    private string Name;
    // 血量
    private int Hp;
    private int Hp_max;
    //防御
    private int Def_all_temp;
    /// <summary>
    /// Fraction of incoming damage removed. Example: Def_all_temp 380 and Game.Game_Def 380 give
    /// 0.5, while the armor-break value 190 gives 190 / 570 ≈ 0.33. It is recomputed in LateUpdate
    /// before Def_all_temp is set, so it uses the previous frame's defense.
    /// </summary>
    private float Def_all;
    // 受击效果
    public Animator Behit_di;
    public Animator Behit_top;
    //暴击
    private int Behit_crit;
    // 攻击伤害
    private int Behit_atk;
    // 攻击伤害
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;
    /// <summary>
    /// Set by any damaging hit; it starts sight even with the player beyond See_Num, as long as the
    /// tank is inside its leash.
    /// </summary>
    private bool BeHit_InOut;
    private float BeHit_InOut_timer;
    // debuff
    private bool Debuff_move_on;
    private float Debuff_move_timer;
    private bool Debuff_auto_on;
    private float Debuff_auto_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;
    // 死亡特效
    public GameObject Effect_dead;
    // NPC死亡
    public GameObject Tank_di;
    public GameObject Tank_top;
    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top;
    /// <summary>
    /// True once the tank has given up and released its slot through Game.ReTurnNpcV3; it keeps the
    /// tank out of the nearest-enemy contest until it sees again.
    /// </summary>
    private bool Out_on;
    private bool Dead;
    private float Dead_timer;
    // 奖励
    private int Exp;
    private int Gold;
    // NPC标签id
    private int MyTag_npc_ID;
    /// <summary>
    /// 0 targets the player, 1 to 3 target the matching Game.Apc position.
    /// </summary>
    private int Tag_Apc_ID;
    private Vector3 Tag_V3;
    /// <summary>
    /// Counts up to 20 seconds before a new random target is rolled; starting at 0 to 9 puts the
    /// first switch 11 to 20 seconds after spawn.
    /// </summary>
    private float Tag_Apc_ID_ReTurn_Timer;

    /// <summary>
    /// Starts at 1 so the first far-away frame refreshes distances at once.
    /// </summary>
    private float timer = 1f;
    private bool SeeOut = true;

    // Use this for initialization
    void Start()
    {
        Name = "M3轻型坦克";
        Hp_max = 5000;
        Hp = Hp_max;
        Exp = 1050;
        Gold = 220;
        See_Num = 20;
        Start_v3 = this.transform.position;
        // The int overload of Random.Range excludes its upper bound, so this is -100 to 99.
        RotV3_z_temp = Random.Range(-100, 100);
        Start_Rotv3 = new Vector3(this.transform.rotation.x, this.transform.rotation.y, RotV3_z_temp / 100f);
        // Keeps x, y and w of the current rotation and replaces only the z component.
        this.transform.rotation = new Quaternion(this.transform.rotation.x, this.transform.rotation.y, Start_Rotv3.z, this.transform.rotation.w);

        // Int overload, so 1 or 2.
        RD_on_timer2 = Random.Range(1, 3);
        Rot_temp = Random.Range(0, 2);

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

        // Game.Tag_npc_ID is a shared counter, so each tank spawned gets the next id and an object
        // name "Npc_" followed by it.
        Game.Tag_npc_ID += 1;
        MyTag_npc_ID = Game.Tag_npc_ID;
        this.gameObject.name = "Npc_" + MyTag_npc_ID;
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);

    }

    // Update is called once per frame
    void LateUpdate()
    {
        //入视野判定
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;

            // Beyond Game.SeeOut distances refresh only once per second. toPlayer_V3 starts at
            // zero, so the first frame goes to the full branch whenever Game.SeeOut is not
            // negative.
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;

                toStart_V3_max = Game.Npc_toStartMax;
                // Distances are measured in the x-y plane only; z is ignored.
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - this.transform.position.x) * (Game.Player_V3.x - this.transform.position.x) + (Game.Player_V3.y - this.transform.position.y) * (Game.Player_V3.y - this.transform.position.y));
                toStart_V3 = Mathf.Sqrt((Start_v3.x - this.transform.position.x) * (Start_v3.x - this.transform.position.x) + (Start_v3.y - this.transform.position.y) * (Start_v3.y - this.transform.position.y));
                // Popups appear at the tank's x and y with z fixed at -50.
                Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50f);
            }
        }
        // Checked after the throttled refresh, so a refresh that brings the player inside
        // Game.SeeOut reaches the full branch in the same frame.
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;

            toStart_V3_max = Game.Npc_toStartMax;
            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - this.transform.position.x) * (Game.Player_V3.x - this.transform.position.x) + (Game.Player_V3.y - this.transform.position.y) * (Game.Player_V3.y - this.transform.position.y));
            toTag_V3 = Mathf.Sqrt((Tag_V3.x - this.transform.position.x) * (Tag_V3.x - this.transform.position.x) + (Tag_V3.y - this.transform.position.y) * (Tag_V3.y - this.transform.position.y));
            toStart_V3 = Mathf.Sqrt((Start_v3.x - this.transform.position.x) * (Start_v3.x - this.transform.position.x) + (Start_v3.y - this.transform.position.y) * (Start_v3.y - this.transform.position.y));
            Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50f);

            if (!Dead)
            {
                //判定玩家是否最近
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                {
                    // Game.near_Npc_v3 is shared by all tanks: each alive tank at or below the
                    // current best distance claims it and publishes its position and id. With
                    // tanks at 8 and 12, the one at 8 ends up holding it.
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = this.transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
                {
                    // A tank farther than the best resets it to a huge value once, so every tank
                    // competes afresh and the nearest reclaims it. toPlayer_Near_retrun stops
                    // repeated resets until this tank claims again.
                    Game.near_Npc_v3 = 100000000f;
                    toPlayer_Near_retrun = true;
                }
                //速度随机
                if (RD_on)
                {
                    // Fires after RD_on_timer2 seconds of continuous contact, because
                    // OnTriggerExit2D zeroes the timer.
                    if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2)
                    {
                        RD_on_timer = 0f;
                        Speed_RD = true;
                        RD_on = false;
                        RD_on_timer2 = Random.Range(1, 3);
                    }
                }

                if (!Speed_RD)
                {
                    Speed = 1.5f;
                }
                if (Speed_RD)
                {
                    // Backs up at 1 unit per second for one second, then resumes forward at 1.5.
                    Speed = -1f;
                    if ((RD_timer += Time.deltaTime) >= 1f)
                    {
                        RD_timer = 0f;
                        Speed_RD = false;
                    }
                }

                //视野判定
                if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)
                {
                    // && binds tighter than ||, so sight starts when the player is within See_Num
                    // or the tank was hit recently. In both cases the tank must also be inside its
                    // leash and outside the 3-second lock.
                    Seeing = true;
                    Seeing_on = true;
                }

                //遗失视野判定
                if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true)
                {
                    // The player is out of range, the tank is past its leash, or the player is
                    // dead; a recent hit or the lock still keeps sight on.
                    if (!Seeing_on && !BeHit_InOut)
                    {
                        Seeing = false;
                        Seeing_on = true;
                    }
                }

                if (BeHit_InOut)
                {
                    // Later hits do not reset this timer, so the hit state ends 5 seconds after
                    // the timer began counting.
                    if ((BeHit_InOut_timer += Time.deltaTime) >= 5f)
                    {
                        BeHit_InOut_timer = 0f;
                        BeHit_InOut = false;
                    }
                }
                //进入城镇，回到原点
                if (Game.InTown)
                {
                    // Snaps to spawn on every frame while Game.InTown is true.
                    this.transform.position = Start_v3;
                    this.transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, this.transform.rotation.w);
                }


                if (Seeing_on)
                {
                    if ((Seeing_timer += Time.deltaTime) >= 3f)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0f;
                    }
                }

                // Alive: show the live sprites and hide the wreck sprites with transparent black.
                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                Tank_top.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
                Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
            }

            //界限制定
            Hp = Mathf.Clamp(Hp, 0, Hp_max);

            //防御
            Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);

        }
        //死亡
        if (Hp <= 0 && !Dead)
        {
            // Sits outside the distance check, so a tank killed far away still dies. The Dead flag
            // makes this block run only once, starting by releasing the tank's slot with Game.
            Game.ReTurnNpcV3(MyTag_npc_ID);
            Instantiate(Effect_dead, this.transform.position, Effect_dead.transform.rotation);
            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
            Tank_top.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0f);
            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);
            Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

            ShakeCamera.Zhendong = true;
            Game.Gold += Gold;
            Player.Kill_Num += 1;
            Game.Kill_tank_4 += 1;
            Game.TaskKill_tank_4 += 1;
            // Kill counts are stored in PlayerPrefs so they persist between sessions.
            PlayerPrefs.SetInt("Kill_tank_4", Game.Kill_tank_4);
            PlayerPrefs.SetInt("TaskKill_tank_4", Game.TaskKill_tank_4);

            Game.Player_ExpUp = Exp;
            Game.ExpUp();
            // Retagged "Scene", so tanks touching the wreck count it as an obstacle and may
            // reverse.
            this.gameObject.tag = "Scene";

            Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);


            // Values 0 to 39. Cases 0 to 2 each have a 1 in 40 chance, so there is a 3 in 40
            // (7.5%) chance of one item, and the other 37 values drop nothing.
            switch (Random.Range(0, 40))
            {
                case 0:
                    Game_Items.Items_Screw += 1;
                    Game_Items.GetItems(Game_Items.Items_Screw_name);
                    break;
                case 1:
                    Game_Items.Items_Scrap += 1;
                    Game_Items.GetItems(Game_Items.Items_Scrap_name);
                    break;
                case 2:
                    Game_Items.Items_Gasoline += 1;
                    Game_Items.GetItems(Game_Items.Items_Gasoline_name);
                    break;
            }

            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            Dead = true;


            // The wreck lingers for Game.Npc_DestroyTimer seconds before the object is destroyed.
            Destroy(this.gameObject, Game.Npc_DestroyTimer);
        }

        //破甲debuff
        if (Debuff_def_on)
        {
            // Armor break halves defense from 380 to 190 for 5 seconds; repeat hits while active
            // do not extend it.
            Def_all_temp = 190;
            if ((Debuff_def_timer += Time.deltaTime) >= 5f)
            {
                Debuff_def_timer = 0f;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on)
        {
            Def_all_temp = 380;
        }

        //自动炮损坏debuff
        if (Debuff_auto_on)
        {
            // Lasts 3 seconds, during which the turret stops turning.
            if ((Debuff_auto_timer += Time.deltaTime) >= 3f)
            {
                Debuff_auto_timer = 0f;
                Debuff_auto_on = false;
            }
        }
        //移动debuff
        if (Debuff_move_on)
        {
            // Lasts 5 seconds, during which the hull neither turns nor moves.
            if ((Debuff_move_timer += Time.deltaTime) >= 5f)
            {
                Debuff_move_timer = 0f;
                Debuff_move_on = false;
            }
        }

    }

    /// <summary>
    /// Acts only for an alive tank within Game.SeeOut and only while no NPC dialogue is open. It
    /// relies on flags and distances computed in LateUpdate; here Time.deltaTime returns the fixed
    /// step.
    /// </summary>
    void FixedUpdate()
    {
        //显示可视区域内情况运行
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
        {
            //不可见时行为
            if (!Seeing && toPlayer_V3 > 30f)
            {
                // Not seeing and more than 30 away: the tank is placed at spawn each step and
                // gives up its slot once.
                this.transform.position = Start_v3;
                this.transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, this.transform.rotation.w);
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // Parsed as (!Seeing && within 30) || Game.Dead: the tank drives home in view instead
            // of teleporting.
            if (!Seeing && toPlayer_V3 <= 30f || Game.Dead)
            {
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
                // Stops inside a 0.1 box around spawn, which also keeps both x and y differences
                // from being zero in the angle below.
                if (this.transform.position.x > Start_v3.x + 0.1 || this.transform.position.y > Start_v3.y + 0.1 ||
                    this.transform.position.x < Start_v3.x - 0.1 || this.transform.position.y < Start_v3.y - 0.1)
                {
                    // 57.29578 converts radians to degrees. Atan only spans ±90, so the sign of dx
                    // picks ±90 to turn the angle into a z rotation pointing local up at the goal.
                    // Example: tank at (0,0), spawn at (10,0), dx -10, atan 0, minus 90 gives -90,
                    // facing +x.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((this.transform.position.y - Start_v3.y) / (this.transform.position.x - Start_v3.x));
                    if (this.transform.position.x - Start_v3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    // While reversing, the heading is offset 30 degrees to one side, so the tank
                    // backs off at a slant.
                    if (!Speed_RD)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    if (Speed_RD)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 30f;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 30f;
                                break;

                        }
                    }
                    if (!Debuff_move_on)
                    {
                        // Turns at most 40 degrees per second toward the heading, then moves along
                        // local up; a negative Speed backs up.
                        this.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(this.transform.eulerAngles.z, Tank_rot_z, 40 * Time.deltaTime));
                        this.transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        // Leaves a track effect for every 0.3 seconds of movement.
                        if ((Track_timer += Time.deltaTime) >= 0.3)
                        {
                            Track_timer = 0;
                            Instantiate(Effect_track, this.transform.position, this.transform.rotation);
                        }
                    }
                }
            }

            //可见时行为
            if (Seeing && !Game.Dead)
            {
                // Clearing Out_on lets the tank rejoin the nearest-enemy contest and release its
                // slot again later.
                Out_on = false;
                // When an APC's position equals Game.Null_V3 the id steps to the next one, 1 to 2
                // to 3 to 0 (the player), one step per step; meanwhile Tag_V3 keeps its old value.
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
                // Every 20 seconds a new target 0 to 3 is rolled and the timer restarts from a
                // random 0 to 9.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }

                Tank_rot_z_temp = 57.29578f * Mathf.Atan((this.transform.position.y - Tag_V3.y) / (this.transform.position.x - Tag_V3.x));
                if (this.transform.position.x - Tag_V3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }
                if (!Speed_RD)
                {
                    // Bands with See_Num 20: beyond 10 the tank heads straight in; above 6 up to
                    // 10 it swings 60 degrees to the Rot_temp side and arms firing; 6 or less it
                    // turns 90 degrees to circle broadside. Example: toTag_V3 8 gives the
                    // 60-degree band.
                    if (toTag_V3 > See_Num / 2)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }

                    if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 60f;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 60f;
                                break;
                        }
                        Firing = true;
                    }

                    if (toTag_V3 <= See_Num / 3)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 90f;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 90f;
                                break;
                        }
                        Firing = true;
                    }
                }

                // Reversing overrides the bands with a 30-degree offset and disarms firing.
                if (Speed_RD)
                {
                    switch (Rot_temp)
                    {
                        case 0:
                            Tank_rot_z = Tank_rot_z_temp + 30f;
                            break;
                        case 1:
                            Tank_rot_z = Tank_rot_z_temp - 30f;
                            break;
                    }
                    Firing = false;
                }
                if (!Debuff_move_on)
                {
                    // The hull turns faster here, 100 degrees per second, than when driving home.
                    this.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(this.transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                    this.transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    if ((Track_timer += Time.deltaTime) >= 0.3)
                    {
                        Track_timer = 0;
                        Instantiate(Effect_track, this.transform.position, this.transform.rotation);
                    }
                }

                // Same formula as the hull, but the turret aims straight at the target whatever
                // offset the hull uses.
                Paotai_rot_z = 57.29578f * Mathf.Atan((this.transform.position.y - Tag_V3.y) / (this.transform.position.x - Tag_V3.x));
                if (this.transform.position.x - Tag_V3.x < 0)
                {
                    Paotai_rot_z = Paotai_rot_z - 90;
                }
                else
                {
                    Paotai_rot_z = Paotai_rot_z + 90;
                }
                if (!Debuff_auto_on)
                {
                    // Turns at most 300 degrees per second; frozen during the part-damage debuff.
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 300 * Time.deltaTime));
                }

                // Hit_cd grows on every step because += sits left of &&, so if 3 seconds have
                // passed a shot fires as soon as Firing is set. Each shot clears Firing, so the
                // next shot needs the bands to re-arm it.
                if ((Hit_cd += Time.deltaTime) >= 3f && Firing)
                {
                    Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
                    fire1_an.Play("fire");
                    Hit_cd = 0f;
                    Firing = false;
                }
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (!Dead)
        {
            // Contact with an obstacle-tagged collider arms the reverse timer in LateUpdate.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
            {
                RD_on = true;
            }

            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                BeHit_InOut = true;
                // 0 to 100 inclusive, 101 values; a crit happens when the roll is at or below
                // Game.Crit, so Crit 10 gives 11 in 101.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Example: Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50 give 550; a crit
                    // gives 1.5 × 500 + 75 = 825. The clamp keeps every hit at least 1.
                    Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * (1f - Def_all)) + Game.Player_AtkDef), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                }

                if (Behit_crit <= Game.Crit)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1f - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                }

                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                // The template's TextMesh is edited before cloning, so the popup copies this text
                // and color.
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                // Reports this tank's current HP to the shared HP bar.
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;
                // APC hits have no crit roll and add no Player_AtkDef.
                Behit_atk = Mathf.Clamp((int)((Game.Apc_Atk) * (1f - Def_all)), 1, 99999999);
                Hp = Hp - Behit_atk;
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            if (other.tag == "Player_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                // Only sets the flag; LateUpdate swaps the defense value and times the 5 seconds.
                Debuff_def_on = true;
            }
            if (other.tag == "Player_debuff_auto")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Debuff_auto_on = true;
            }
            if (other.tag == "Player_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Debuff_move_on = true;
            }

            if (other.tag == "Npc_buff_spup")
            {
                // Heals can lift Hp above Hp_max until LateUpdate clamps it on a frame within
                // Game.SeeOut.
                Hp = Hp + Game.Npc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Any trigger entry flips the side once. The flag set in the first block stops the
            // second from flipping it back in the same call, and it stays set until an obstacle
            // exit.
            if (!Rot_temp_on && Rot_temp == 0)
            {
                Rot_temp_on = true;
                Rot_temp = 1;
            }
            if (!Rot_temp_on && Rot_temp == 1)
            {
                Rot_temp_on = true;
                Rot_temp = 0;
            }

        }
    }

    /// <summary>
    /// Not guarded by Dead, so exits also run on a wreck.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            // Leaving an obstacle cancels the pending reverse and its timer, and allows the next
            // side flip.
            RD_on = false;
            RD_on_timer = 0f;
            Rot_temp_on = false;
        }

        if (other.tag == "Track_Tip")
        {
            // Player.InSeeRot_on is set true on every stay while the tank is alive and false on
            // exit.
            Player.InSeeRot_on = false;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (!Dead && other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = true;
        }
    }

    void OnMouseDown()
    {
        // A click makes this tank's id Game.Tag_npcTag_ID only when UI_fire.UI_open is false,
        // Player.Lock_Tag_UI_on is true and the tank is alive.
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

/*
 * Runs one enemy tank. LateUpdate measures distances to the player, to the spawn point and to the
 * current target; it also decides when the tank starts or stops chasing, runs timed debuffs and
 * pays out rewards once Hp reaches zero. FixedUpdate then drives the hull, aims the turret and
 * fires, using the flags and distances that the previous LateUpdate wrote. Trigger callbacks turn
 * hits into Hp loss and debuffs, and turn bumps into a short reverse. The tank shares state
 * through static fields on Game, Player, UI_fire and Game_Items, including a nearest-enemy slot
 * that every tank compares itself against.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_tank_2 : MonoBehaviour
{
    //位置与角度
    Vector3 Start_v3;
    /// <summary>
    /// Holds raw quaternion components, not Euler angles: x and y are copied from the spawn
    /// rotation and z from the random roll in Start, and all three are restored whenever the tank
    /// is sent home to Start_v3.
    /// </summary>
    Vector3 Start_Rotv3;
    float RotV3_z_temp;

    //距离
    float toStart_V3;
    /// <summary>
    /// Leash radius, copied from Game.Npc_toStartMax on every distance refresh; a chase can only
    /// begin while toStart_V3 is below it.
    /// </summary>
    float toStart_V3_max;

    //搜索
    bool Seeing;
    float Seeing_timer;
    /// <summary>
    /// A 3-second lock set whenever Seeing changes, so the tank cannot flip between chasing and
    /// giving up on consecutive frames.
    /// </summary>
    bool Seeing_on;

    /// <summary>
    /// Detection radius; the attack bands in FixedUpdate use its integer half and third, 15 / 2 = 7
    /// and 15 / 3 = 5.
    /// </summary>
    int See_Num;

    //开火
    bool Firing;

    //资讯
    float toPlayer_V3;


    //范围判定
    bool toPlayer_Near_retrun;

    /// <summary>
    /// Distance to Tag_V3, the current chase target; it is updated only in the near branch of
    /// LateUpdate.
    /// </summary>
    float toTag_V3;

    //转向
    float Tank_rot_z;
    float Tank_rot_z_temp;
    public GameObject Paotai_rot;
    float Paotai_rot_z;

    //车速
    float Speed;

    /// <summary>
    /// True during a one-second reverse at speed -0.5, which starts after staying in contact with
    /// an obstacle.
    /// </summary>
    bool Speed_RD;

    /// <summary>
    /// Veer side: 0 adds the offset angle and 1 subtracts it; trigger contacts flip it.
    /// </summary>
    int Rot_temp;

    /// <summary>
    /// Blocks further flips of Rot_temp until OnTriggerExit2D clears it.
    /// </summary>
    bool Rot_temp_on;

    /// <summary>
    /// RD_on is set while touching an obstacle; once RD_on_timer reaches RD_on_timer2 (1 or 2
    /// seconds), the reverse starts.
    /// </summary>
    bool RD_on;
    float RD_on_timer;
    float RD_on_timer2;

    float RD_timer;

    //履带
    public GameObject Effect_track;
    float Track_timer;

    public Animator fire1_an; // 动画层
    public GameObject Hitdian; // 碰撞点

    public GameObject Bullet; // 子弹

    /// <summary>
    /// Seconds since the last shot; a shot needs at least 4.
    /// </summary>
    float Hit_cd; // 冷却

    /// <summary>
    /// SeeOut marks the player as beyond Game.SeeOut, which throttles the distance refresh and
    /// halts FixedUpdate; timer starts at 1 so the first far frame refreshes at once.
    /// </summary>
    bool SeeOut = true;
    float timer = 1f;

    //其它属性
    string Name;

    int Hp;
    int Hp_max;


    /// <summary>
    /// The armour value (350, or 175 under the armour debuff); Def_all turns it into the fraction
    /// of damage absorbed.
    /// </summary>
    int Def_all_temp;
    float Def_all;


    // 受击相关
    public Animator Behit_di;
    public Animator Behit_top;
    int Behit_crit;
    int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    /// <summary>
    /// Spawn point for floating texts, at the tank's x and y with z -50; it is refreshed together
    /// with the distances.
    /// </summary>
    Vector3 Behit_num_v3;
    //攻击判定
    bool BeHit_InOut;
    /// <summary>
    /// BeHit_InOut stays set for 5 seconds after any hit; it forces a chase even outside detection
    /// range and stops the tank from giving up.
    /// </summary>
    float BeHit_InOut_timer;


    //锁定浮动
    bool Debuff_move_on;
    /// <summary>
    /// Each debuff has its own timer: move stops hull turning and driving for 5 s, auto freezes the
    /// turret for 3 s, and def halves armour for 5 s.
    /// </summary>
    float Debuff_move_timer;


    bool Debuff_auto_on;
    float Debuff_auto_timer;


    bool Debuff_def_on;
    float Debuff_def_timer;



    //死亡相关

    public GameObject Effect_dead;
    public GameObject Tank_di;
    public GameObject Tank_top;
    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top;

    /// <summary>
    /// Records that this tank has left combat and already called Game.ReTurnNpcV3, so that call
    /// happens once per retreat and the tank stops claiming the nearest-enemy slot.
    /// </summary>
    bool Out_on;
    /// <summary>
    /// Set at the end of the death branch, which makes rewards a one-time event.
    /// </summary>
    bool Dead;
    float Dead_timer;

    //奖励
    int Exp;
    int Gold;

    int MyTag_npc_ID;
    // Use this for initialization
    void Start()
    {
        Name = "NR坦克";


        Hp_max = 3800;
        Hp = Hp_max;


        Exp = 1350;

        Gold = 220;


        See_Num = 15;



        Start_v3 = transform.position;
        // Integer Random.Range returns -100 to 99, so the z written into the quaternion lies
        // between -1.00 and 0.99.
        RotV3_z_temp = Random.Range(-100, 100);
        Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);


        // Integer Range(1, 3) gives 1 or 2 seconds of contact before the tank reverses.
        RD_on_timer2 = Random.Range(1, 3);

        // Gives 0 or 1, the side this tank veers to first.
        Rot_temp = Random.Range(0, 2);

        SeeOut = true;
        Seeing = false;
        Seeing_on = false;
        //开火
        Firing = false;
        toPlayer_Near_retrun = false;

        Speed_RD = false;

        Rot_temp_on = false;
        RD_on = false;

        BeHit_InOut = false;

        Out_on = false;

        Dead = false;

        // Incrementing the shared counter before reading it gives each spawned NPC a distinct ID,
        // which is also used in its GameObject name.
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        name = "Npc_" + MyTag_npc_ID;

        // A random 0–9 second head start on the 20-second retarget timer, so tanks switch targets
        // at different moments.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }



    void LateUpdate()
    {
        // Far branch: beyond Game.SeeOut the distance work runs once per second and toTag_V3 is
        // not updated.
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;
            timer += Time.deltaTime; // 计时器
            if (timer >= 1f) // 刷新资讯
            {
                timer = 0f;

                toStart_V3_max = Game.Npc_toStartMax;

                // Planar distance using x and y only; z is ignored.
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
            }
        }
        // Tested after the far branch, so a distance refreshed there can move the tank into the
        // near branch in the same frame.
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;

            toStart_V3_max = Game.Npc_toStartMax;

            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));

            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));

            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

            if (!Dead)
            {

                // Shared nearest-enemy slot: a tank at or below the stored distance writes its
                // distance, position and ID, but a retreating tank (Out_on) does not claim it.
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)//攻击判定的近距离最大值
                {
                    Game.near_Npc_v3 = toPlayer_V3;


                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                // Once this tank is farther than the stored value, it resets the slot to 100000000
                // so any tank can claim it next frame; toPlayer_Near_retrun stops repeated resets.
                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
                {
                    Game.near_Npc_v3 = 100000000;
                    toPlayer_Near_retrun = true;
                }
                // Example: with RD_on_timer2 = 2, two seconds of continuous contact set Speed_RD,
                // then 1 second at -0.5 follows and a new delay of 1 or 2 seconds is drawn.
                if (RD_on)
                {
                    RD_on_timer += Time.deltaTime;

                    if (RD_on_timer >= RD_on_timer2)
                    {
                        RD_on_timer = 0;
                        Speed_RD = true;
                        RD_on = false;
                        RD_on_timer2 = Random.Range(1, 3);
                    }
                }
                if (!Speed_RD)
                {
                    Speed = 1f;
                }
                if (Speed_RD)
                {
                    Speed = -0.5f;

                    RD_timer += Time.deltaTime;
                    if (RD_timer >= 1)
                    {
                        RD_timer = 0;
                        Speed_RD = false;
                    }
                }
                // && binds tighter than ||: the tank chases if the player is within See_Num or it
                // was hit in the last 5 seconds, in both cases only inside the leash and with the
                // lock off.
                if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on) //搜索范围
                {
                    Seeing = true;
                    Seeing_on = true;
                }
                // The tank gives up when the player is out of range, the leash is exceeded or
                // Game.Dead is set, unless the lock or a recent hit postpones it.
                if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max ||Game.Dead)//超出搜索范围||超出主角范围||超出开始范围
                {
                    if (!Seeing_on && !BeHit_InOut)
                    {
                        Seeing = false;
                        Seeing_on = true;
                    }
                }
                if (BeHit_InOut)
                {
                    BeHit_InOut_timer += Time.deltaTime;
                    if (BeHit_InOut_timer >= 5)
                    {
                        BeHit_InOut_timer = 0;
                        BeHit_InOut = false;
                    }
                }

                // While Game.InTown is set, the tank is pinned to its spawn pose every frame.
                if (Game.InTown)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                }
                

                if (Seeing_on)
                {
                    Seeing_timer += Time.deltaTime;
                    if (Seeing_timer >= 3)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0;
                    }
                }


                // Sprite colours are reasserted on every near frame while alive: the normal
                // sprites are opaque and the wreck sprites fully transparent.
                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);


                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            }

            // Hp is clamped only here, so a heal that overshoots is capped at Hp_max on the next
            // near frame.
            Hp = Mathf.Clamp(Hp, 0, Hp_max);
            // Example: with Def_all_temp 350 and a Game.Game_Def of 650, 350 / 1000 = 0.35 of each
            // hit is absorbed. This reads the Def_all_temp set by the debuff block below on the
            // previous frame.
            Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
        }



        // Death is checked outside the range test, so it fires even when the player is far away;
        // Dead is set at the end so it runs only once.
        if (Hp <= 0 && !Dead)
        {
            Game.ReTurnNpcV3(MyTag_npc_ID);

            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);


            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            ShakeCamera.Zhendong = true;

            // The kill counters are also written to PlayerPrefs under the same key names.
            Game.Gold += Gold;
            Player.Kill_Num++;
            Game.Kill_tank_2++;
            Game.TaskKill_tank_2++;
            PlayerPrefs.SetInt("Kill_tank_2", Game.Kill_tank_2);
            PlayerPrefs.SetInt("TaskKill_tank_2", Game.TaskKill_tank_2);

            Game.Player_ExpUp = Exp;
            Game.ExpUp();

            // Retagging as Scene makes other tanks of this kind treat the wreck as an obstacle in
            // their trigger checks.
            gameObject.tag = "Scene";

            // The prefab's TextMesh is edited before Instantiate so the spawned copy shows the
            // reward text.
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            //int 转string
            Behit_Get.GetComponent<TextMesh>().text = "EXP "+Exp +" Gold "+Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            int Items_Drop;
            // Integer Range(0, 40) gives 0–39, and only 0, 1 and 2 drop an item: each has a 1 in
            // 40 chance, and nothing drops 37 times in 40.
            Items_Drop = Random.Range(0, 40);
            switch (Items_Drop)
            {
                case 0:
                    Game_Items.Items_Screw++;
                    Game_Items.GetItems(Game_Items.Items_Screw_name);
                    break;
                case 1:
                    Game_Items.Items_Scrap++;
                    Game_Items.GetItems(Game_Items.Items_Scrap_name);

                    break;
                case 2:
                    Game_Items.Items_Gasoline++;
                    Game_Items.GetItems(Game_Items.Items_Gasoline_name);
                    break;
            }

            
            // Reports this tank's name and Hp to UI_fire, as the hit handlers do.
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            Dead = true;
            // The GameObject stays for Game.Npc_DestroyTimer seconds, showing the wreck sprites.
            Destroy(gameObject, Game.Npc_DestroyTimer);
        }
        // Armour drops to 175 for 5 seconds; when the timer ends, the block below restores 350 in
        // the same frame.
        if (Debuff_def_on)
        {
            Def_all_temp = 175;
            Debuff_def_timer += Time.deltaTime;
            if (Debuff_def_timer >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on)
        {
            Def_all_temp = 350;
        }
        // The turret-lock debuff lasts 3 seconds.
        if (Debuff_auto_on)
        {
            Debuff_auto_timer += Time.deltaTime;
            if (Debuff_auto_timer >= 3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }



        // The engine debuff lasts 5 seconds; meanwhile FixedUpdate skips hull turning, movement
        // and track marks.
        if (Debuff_move_on)
        {
            Debuff_move_timer += Time.deltaTime;
            if (Debuff_move_timer >= 5)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }

    }


    /// <summary>
    /// Target selector: 0 targets the player, and 1–3 follow Game.Apc1_V3 to Game.Apc3_V3.
    /// </summary>
    int Tag_Apc_ID;
    /// <summary>
    /// Position being chased; toTag_V3 in LateUpdate measures the distance to it.
    /// </summary>
    Vector3 Tag_V3;
    float Tag_Apc_ID_ReTurn_Timer;
    /// <summary>
    /// Skipped while dead, while UI_NpcSay.NpcSay_on is set, or while the player is beyond
    /// Game.SeeOut.
    /// </summary>
    void FixedUpdate()
    {
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
        {
            // Out of combat with the player beyond 30 units, the tank teleports straight home
            // instead of driving.
            if (!Seeing && toPlayer_V3 > 30f)
            {
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // Precedence makes this (!Seeing && toPlayer_V3 <= 30) || Game.Dead, so Game.Dead
            // alone also sends the tank driving home.
            if (!Seeing && toPlayer_V3 <= 30f || Game.Dead)
            {
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }


                // Drives only while outside a 0.1-unit square around the spawn point, so the tank
                // stops instead of jittering on the spot.
                if (transform.position.x>Start_v3.x + 0.1 || (transform.position.y > Start_v3.y + 0.1 || (transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)))
                {
                    // Heading in degrees, where 57.29578 = 180/π. Atan gives -90 to 90, and ±90 by
                    // the sign of dx turns local up toward the goal. Example: a goal 3 right and 3
                    // up gives dx = -3, dy = -3, atan(1) = 45, minus 90 = -45, which points up to
                    // the upper right.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                    if (transform.position.x - Start_v3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    if (transform.position.x - Start_v3.x >= 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    // While reversing, the tank aims 30° off to the side chosen by Rot_temp.
                    if (!Speed_RD)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    if (Speed_RD)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 30;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 30;
                                break;
                        }
                    }
                    if (!Debuff_move_on)
                    {
                        // Turns at most 100 degrees per second toward the heading, then moves
                        // along local up; Speed is negative while reversing.
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));

                        transform.Translate(Vector3.up * Time.deltaTime * Speed);

                        Track_timer += Time.deltaTime;
                        // Track marks appear every 0.25 s here and every 0.3 s while chasing.
                        if (Track_timer >= 0.25)
                        {
                            Track_timer = 0;
                            Instantiate(Effect_track, transform.position, transform.rotation);
                        }
                    }
                }
            }
            // Clearing Out_on lets this tank claim the nearest-enemy slot again and call
            // ReTurnNpcV3 on its next retreat.
            if (Seeing && !Game.Dead)
            {
                Out_on = false;

                // An APC slot equal to Game.Null_V3 advances the selector 1 → 2 → 3 → 0 (player),
                // one step per physics step; Tag_V3 keeps its old value during that step.
                switch (Tag_Apc_ID)
                {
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

                // Every 20 seconds a new target 0–3 is drawn; the timer restarts at a random 0–9,
                // so the next switch comes 11–20 seconds later.
                Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
                if (Tag_Apc_ID_ReTurn_Timer >= 20)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0,4);
                }

                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                if (transform.position.x - Tag_V3.x >= 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }

                // The bands use integer division: beyond 7 the tank heads straight at the target;
                // from 5 to 7 it veers 60° and arms the gun; at 5 or less it veers 90°, circling
                // the target, and arms the gun.
                if (!Speed_RD)
                {
                    if (toTag_V3 > See_Num / 2)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }

                    if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 60;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 60;
                                break;
                        }


                        Firing = true;
                    }

                    if (toTag_V3 <= See_Num / 3)
                    {
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 90;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 90;
                                break;
                        }


                        Firing = true;
                    }

                }

                // Reversing overrides the bands: the tank veers 30° and the gun is disarmed.
                if (Speed_RD)
                {
                    switch (Rot_temp)
                    {
                        case 0:
                            Tank_rot_z = Tank_rot_z_temp + 30;
                            break;
                        case 1:
                            Tank_rot_z = Tank_rot_z_temp - 30;
                            break;
                    }

                    Firing = false;
                }

                if (!Debuff_move_on)
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));

                    transform.Translate(Vector3.up * Time.deltaTime * Speed);

                    Track_timer += Time.deltaTime;
                    if (Track_timer >= 0.3)
                    {
                        Track_timer = 0;
                        Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }

                // The turret aims straight at the target with the same angle formula and turns up
                // to 300 degrees per second unless the turret-lock debuff is on.
                Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0)
                {
                    Paotai_rot_z = Paotai_rot_z - 90;
                }
                if (transform.position.x - Tag_V3.x >= 0)
                {
                    Paotai_rot_z = Paotai_rot_z + 90;
                }

                if (!Debuff_auto_on)
                {
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 300 * Time.deltaTime));
                }

                // Hit_cd keeps counting while the gun is disarmed, so a tank that has waited 4 s
                // fires on its first armed step.
                Hit_cd += Time.deltaTime;
                if (Hit_cd >= 4 && Firing)
                {
                    // NpcStart_ID is set on the prefab before Instantiate, so the new bullet
                    // carries the current target selector.
                    Bullet.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;

                    Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
                    fire1_an.Play("fire");
                    Hit_cd = 0;
                    Firing = false;
                }
            }
        }
    }



    /// <summary>
    /// Handles every contact while the tank is alive; each branch tests its own tags.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (!Dead)
        {
            // Touching scenery, another NPC, the player or an APC starts the reverse countdown in
            // LateUpdate.
            if (other.tag == "Scene"||other.tag == "Npc"|| other.tag == "Player"||other.tag == "Apc")
            {
                RD_on = true;
            }
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                BeHit_InOut = true;
                // Range(0, 101) gives 0–100, and a roll at or below Game.Crit is critical, so even
                // Game.Crit = 0 gives a crit 1 time in 101.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Example: Player_Atk 200, Def_all 0.35 and Player_AtkDef 10 give 130 + 10 =
                    // 140; the result is never below 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                }
                if (Behit_crit <= Game.Crit)
                {
                    // A critical hit multiplies both terms by 1.5, so the example above becomes
                    // 195 + 15 = 210.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                }
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;
                // APC hits have no crit roll and no flat bonus term.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                Hp -= Behit_atk;
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Debuff hits only start their flags; LateUpdate applies and expires them.
            if (other.tag == "Player_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_def_on = true;
            }
            if (other.tag == "Player_debuff_auto")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_auto_on = true;
            }

            if (other.tag == "Player_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_move_on = true;
            }

            // A heal can push Hp above Hp_max until the clamp in LateUpdate.
            if (other.tag == "Npc_buff_spup")
            {
                Hp += Game.Npc_buff_spup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                //int 转string
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            // Flips the veer side once per contact; setting Rot_temp_on in the first branch keeps
            // the second from flipping it straight back. Any tag causes a flip, including hits.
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
    /// Leaving an obstacle cancels the pending reverse and re-enables the veer flip; exits are
    /// handled even after death.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = false;
            RD_on_timer = 0;

            Rot_temp_on = false;
        }

        if (other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }


    /// <summary>
    /// Player.InSeeRot_on stays true while a Track_Tip collider overlaps this live tank;
    /// OnTriggerExit2D clears it.
    /// </summary>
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


    /// <summary>
    /// A click stores this tank's ID in Game.Tag_npcTag_ID, but only when UI_fire.UI_open is off,
    /// Player.Lock_Tag_UI_on is on and the tank is alive.
    /// </summary>
    void OnMouseDown()
    {
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }


}

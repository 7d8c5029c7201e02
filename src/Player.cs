/*
 * Runs the player's tank. Start loads saved stats from PlayerPrefs. Each LateUpdate publishes Hp,
 * Sp and position into static Game fields, ticks buff and debuff timers, and every 3 seconds
 * recomputes load, Sp_max, crit and defence and saves them. FixedUpdate reacts to the public
 * static fire and skill flags that other scripts raise. It spawns bullet prefabs at the muzzle
 * objects, steers the hull toward Tag_move_v3 or by joystick events, aims the turret and handles
 * death. OnTriggerEnter2D takes incoming hits, debuffs and repairs. When Game.User_Num is not 0
 * the tank is parked as scenery at its saved position.
 */
using UnityEngine;

/// <summary>
/// Most state is public static, so every instance shares it and it outlives scene loads; Start
/// resets only the flags it assigns.
/// </summary>
public class Player : MonoBehaviour {

    public static string Name;

    /// <summary>
    /// Hit points; incoming damage reaches Hp only once Sp is 0 or below, and the 3-second refresh
    /// clamps it to 0..Hp_max.
    /// </summary>
    public static int Hp;
    /// <summary>
    /// Accumulates FixedUpdate time for the once-per-second regeneration tick.
    /// </summary>
    float HpUp_timer;
    /// <summary>
    /// The upper clamp for Hp; in this class it is assigned only in Start.
    /// </summary>
    public static int Hp_max;

    /// <summary>
    /// Absorbs hits before Hp does. It also counts toward the current load T_Nw, and it is clamped
    /// to 0..99999999, not to Sp_max.
    /// </summary>
    public static int Sp;
    /// <summary>
    /// Load capacity left for Sp after all parts are counted; movement slows when Sp exceeds it.
    /// </summary>
    public static int Sp_max;

    /// <summary>
    /// Base movement speed written by other scripts; FixedUpdate derives Move_Speed from it each
    /// step.
    /// </summary>
    public static float Move_Speed_temp;
    /// <summary>
    /// Effective speed after reverse, overload and debuff factors; it is also published as
    /// Game.Player_MoveSpeed.
    /// </summary>
    float Move_Speed;
    /// <summary>
    /// Base turret turn rate in degrees per second; it is halved into Rot_Speed when
    /// Game.Player_cpu_OK is false.
    /// </summary>
    public static float Rot_Speed_temp;
    float Rot_Speed;

    /// <summary>
    /// Sum of every part's defence plus 10 per level, recomputed every LateUpdate and halved while
    /// the defence debuff is active.
    /// </summary>
    int Def_all_temp;
    /// <summary>
    /// Damage reduction fraction Def_all_temp / (Game.Game_Def + Def_all_temp). It is below 1
    /// whenever Game.Game_Def is positive.
    /// </summary>
    float Def_all;

    /// <summary>
    /// Roll in 0..100 per hit; values under 10 make the hit a crit.
    /// </summary>
    int Behit_Crit_temp;
    /// <summary>
    /// Rebuilt every refresh as Crit_temp_cpu + Crit_temp_chassis.
    /// </summary>
    public static int Crit;
    public static int Crit_temp_cpu;
    public static int Crit_temp_chassis;

    /// <summary>
    /// Current load, maximum load, and headroom (T_Max - T_Nw). A negative headroom slows movement.
    /// </summary>
    int T_Nw, T_Max, T_Di;

    public static int Kill_Num;

    public static int Atk_Zhupao_bullet;
    public static int Atk_Fupao_bullet;
    public static int Atk_SE_bullet;
    public static int Atk_temp_cpu;
    public static int Atk_temp_chassis;

    public static bool Dead = false;

    /// <summary>
    /// Point-to-move destination written by other scripts. Running is cleared when the hull gets
    /// within 0.1 of it on both axes.
    /// </summary>
    public static Vector3 Tag_move_v3;
    /// <summary>
    /// Nearest target position, copied from Game.Tag_npc_v3 each driving LateUpdate. Its distance
    /// decides Autoing.
    /// </summary>
    Vector3 Tag_npc_v3;

    /// <summary>
    /// While true the hull is frozen and the turret turns 1.5 times faster toward a tagged target.
    /// </summary>
    public static bool Lock_Tag_UI_on = false;
    float Tank_rot_z;

    /// <summary>
    /// Point-to-move driving, set by other scripts. Running2 is true only while the joystick drives
    /// forward; both feed the track effect and engine audio.
    /// </summary>
    public static bool Running = false;
    bool Running2 = false;
    public GameObject Effect_track;
    public GameObject Effect_track_2;
    float Track_timer;

    /// <summary>
    /// Set every FixedUpdate from the target distance: true when the target is within See_Num
    /// units.
    /// </summary>
    public static bool Autoing = false;
    /// <summary>
    /// Last measured distance to Tag_npc_v3. It starts huge so nothing counts as in range before
    /// the first measurement.
    /// </summary>
    float See_temp;
    public static int See_Num;

    public GameObject Paotai_rot;
    float Paotai_rot_z;

    /// <summary>
    /// Muzzle transforms: bullets spawn at their position and rotation. Se1 to Se4 form the
    /// four-way volley, and Se5 and Se6 form the pair used by index 4.
    /// </summary>
    public GameObject Hitdian_zhupao;
    public GameObject Hitdian_fupao1;
    public GameObject Hitdian_fupao2;
    public GameObject Hitdian_se1;
    public GameObject Hitdian_se2;
    public GameObject Hitdian_se3;
    public GameObject Hitdian_se4;
    public GameObject Hitdian_se5;
    public GameObject Hitdian_se6;

    /// <summary>
    /// Prefabs for each weapon's ammo index; the switch cases in FixedUpdate map Zhupao_Num,
    /// Fupao_Num and Se_Num onto them.
    /// </summary>
    public GameObject Bullet_zhupao_1;//冲击
    public GameObject Bullet_zhupao_2;//高爆
    public GameObject Bullet_zhupao_3;//穿甲
    public GameObject Bullet_zhupao_4;
    public GameObject Bullet_zhupao_5_hit_1;
    public GameObject Bullet_zhupao_5_hit_2;
    public GameObject Bullet_zhupao_5_hit_3;
    public GameObject Bullet_zhupao_5_effect;
    public GameObject Bullet_zhupao_6;//冲击
    public GameObject Bullet_zhupao_7;//微升 
    public GameObject Bullet_fupao_1;//高爆
    public GameObject Bullet_fupao_2;//震荡
    public GameObject Bullet_fupao_3;//穿甲
    public GameObject Bullet_fupao_4_effect;
    public GameObject Bullet_fupao_4_hit;
    public GameObject Bullet_fupao_5;//冲锋崩溃
    public GameObject Bullet_fupao_5_2;
    public GameObject Bullet_fupao_6_1;//自毁
    public GameObject Bullet_fupao_6_2;
    public GameObject Bullet_se_1;//零件损坏
    public GameObject Bullet_se_2;//引擎损坏
    public GameObject Bullet_se_3_hit_1;
    public GameObject Bullet_se_3_hit_2;
    public GameObject Bullet_se_3_hit_3;
    public GameObject Bullet_se_4;//光波破坏
    public GameObject Bullet_se_5_hit_1;
    public GameObject Bullet_se_5_hit_2;
    public GameObject Bullet_se_5_hit_3;
    public GameObject Bullet_se_5_effect;
    public GameObject Bullet_se_6_hit_1;
    public GameObject Bullet_se_6_hit_2;
    public GameObject Bullet_se_6_hit_3;
    public GameObject Bullet_se_6_hit_4;
    public GameObject Bullet_se_6_hit_5;
    public GameObject Bullet_se_6_hit_6;
    public GameObject Bullet_se_7;//皮带损坏

    public GameObject fire_zhupao;
    /// <summary>
    /// One-shot request: FixedUpdate fires once and then clears it.
    /// </summary>
    public static bool Fire_zhupao_on = false;
    public GameObject fire_fupao;
    /// <summary>
    /// Held request: unlike the other two, FixedUpdate does not clear it. Both barrels keep firing
    /// on their cooldowns while it and Autoing stay true.
    /// </summary>
    public static bool Fire_fupao_on = false;
    /// <summary>
    /// Per-barrel cooldown accumulators. The second barrel's is reset to half a cooldown so the
    /// barrels alternate.
    /// </summary>
    float fupao1_cd;
    float fupao2_cd;
    public GameObject fire_se;
    /// <summary>
    /// One-shot request, cleared after each FixedUpdate check even when the ammo's conditions block
    /// the shot.
    /// </summary>
    public static bool Fire_se_on = false;

    public Animator fire_zhupao_an;
    public Animator fire_fupao1_an;
    public Animator fire_fupao2_an;
    public Animator fire_se1_an;

    public GameObject Effect_dead;

    /// <summary>
    /// When true, the next refresh plays the idle clip for Tank_Color_ID and clears the flag.
    /// </summary>
    public static bool Return_Color_on = true;
    /// <summary>
    /// Selects the clip name prefix (0 to 8) for the idle, hit and death animations; any other
    /// value plays no clip.
    /// </summary>
    public static int Tank_Color_ID = 0;
    public Animator Tank_di_AN;
    public Animator Tank_top_AN;

    int Behit_crit;
    int Behit_atk;
    /// <summary>
    /// Floating damage-text prefab. Its TextMesh colour and text are changed on the prefab itself
    /// before each Instantiate, so each copy inherits them.
    /// </summary>
    public GameObject Behit_num;
    Vector3 Behit_num_v3;
    /// <summary>
    /// Random roll and chosen part category for the durability loss in DamageOn.
    /// </summary>
    int Damage_temp_on;
    int Damage_temp_Num;

    /// <summary>
    /// Firing lock: while true the hull is frozen, special skills are refused and steering and
    /// aiming stop. FixedUpdate clears it after 0.8 s.
    /// </summary>
    bool Hitting = false;
    float Hitting_timer;
    /// <summary>
    /// Starts at 1 so the periodic refresh waits 2 s on its own; ReTurn forces the first refresh
    /// anyway.
    /// </summary>
    float timer = 1f;
    /// <summary>
    /// The first LateUpdate resets this to 0 while the boost is off, so the 0.5 start value never
    /// shortens a boost.
    /// </summary>
    float Ts_SpecialSkill_5_timer = 0.5f;

    public static bool Skill_hp = false;
    /// <summary>
    /// Reverse mode: movement is negated, speeds are halved and the track effect is hidden.
    /// </summary>
    public static bool Skill_R = false;

    /// <summary>
    /// Not read or written anywhere in this class.
    /// </summary>
    public static bool Meet_on = false;

    /// <summary>
    /// Power buff with a 5-second lifetime counted in LateUpdate.
    /// </summary>
    bool Buff_power_on = false;
    float Buff_power_timer = 0f;


    /// <summary>
    /// Immunity switches set elsewhere. OnTriggerEnter2D reads only the move, auto and defence
    /// ones.
    /// </summary>
    public static bool Immune_move_on = false;
    public static bool Immune_auto_on = false;
    public static bool Immune_def_on = false;
    public static bool Immune_zhupao_on = false;
    public static bool Immune_fupao_on = false;
    public static bool Immune_se_on = false;


    /// <summary>
    /// Random 0/1 roll giving each debuff trigger a 50% chance.
    /// </summary>
    int Debuff_temp;
    /// <summary>
    /// Debuff durations in LateUpdate: move 5 s, auto 3 s, defence 5 s. The matching timer restarts
    /// from 0 on expiry, but a re-applied debuff does not restart a running timer.
    /// </summary>
    bool Debuff_move_on = false;
    float Debuff_move_timer = 0f;
    bool Debuff_auto_on = false;
    float Debuff_auto_timer = 0f;
    bool Debuff_def_on = false;
    float Debuff_def_timer = 0f;
    bool Debuff_zhupao_on = false;
    float Debuff_zhupao_timer = 0f;
    bool Debuff_fupao_on = false;
    float Debuff_fupao_timer = 0f;
    bool Debuff_se_on = false;
    float Debuff_se_timer = 0f;

    public static bool Skill_Ts_on = false;//是否使用特殊装备
    /// <summary>
    /// Selected special item index, 1 to 7. FixedUpdate sets it back to 0, which matches no case,
    /// when the item's stock reaches 0.
    /// </summary>
    public static int Skill_Ts_Num = 0;//选中特殊装备

    public GameObject Ts_SpecialSkill_1;//自毁炸弹
    public GameObject Ts_SpecialSkill_2;//超级微升
    public GameObject Ts_SpecialSkill_3;//剧毒
    public GameObject Ts_SpecialSkill_4;//一键回城
    public GameObject Ts_SpecialSkill_5_box;//战甲碰撞箱
    /// <summary>
    /// Ramming boost state. It lasts 1 s, replaces normal steering and shows Ts_SpecialSkill_5_box.
    /// </summary>
    bool Ts_SpecialSkill_5_on = false; //战甲
    public GameObject Ts_SpecialSkill_6;//防御碎甲
    public GameObject Ts_SpecialSkill_7;//干扰

    /// <summary>
    /// True while this tank is being driven. OnTriggerExit2D clears it in parked mode so the next
    /// player contact raises the tab prompt.
    /// </summary>
    bool Tab_on = false;
    public GameObject Tip_map_player;
    public GameObject Tip_map_tank;

    /// <summary>
    /// Heading the joystick turns toward gradually. It is resynced to the hull while moving and to
    /// Tank_rot_z in town or UI.
    /// </summary>
    float Rot_angle;//摇杆转动角度

    /// <summary>
    /// Remembers the last Game.InTown value so the freeze and unfreeze run once per transition.
    /// </summary>
    bool InTown_on = false;//进入城镇

    public static bool InSeeRot_on = false;//进入炮台开火状态

    public GameObject SeeBox_obj;

    public GameObject Light_red;
    public GameObject Light;

    /// <summary>
    /// When true the boost launch speed drops from 15 to 3.
    /// </summary>
    public static bool Tow_on = false;//拖曳

    /// <summary>
    /// Counts how long point-to-move has run in joystick mode; it ends Running after 1 s.
    /// </summary>
    float Running_Off_Key_timer;

    /// <summary>
    /// Order matters. PlayerPrefs values overwrite the defaults set first, the death-save check
    /// then overrides the loaded Hp and Sp, and the scene check last forces Sp to 500.
    /// </summary>
    void Start()
    {
        // Forces the very first LateUpdate to run the periodic refresh immediately.
        ReTurn = true;

        See_Num = 18;

        Hp = 99999999;
        Sp = 500;
        Hp_max = 999999999;
        // Parks the target far away so the tank starts out of range until Game supplies a real
        // position.
        Tag_npc_v3 = new Vector3(0, -100000000, 0);
        See_temp = 100000000;

        // Unfreezes the body with light drag; several states later raise drag to 100000 and freeze
        // all axes instead.
        GetComponent<Rigidbody2D>().drag = 1;
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;

        Game.Dead_save = PlayerPrefs.GetInt("Dead_save", 0);//检测死亡存档
        Name = PlayerPrefs.GetString("Name", "红狼");//读取玩家姓名
        Dead = false;
        Game.Dead = false;
        ShakeCamera.Zhendong = false;
        Autoing = false;
        Return_Color_on = true;

        Tow_on = false;

        // Seeds the joystick heading from the current rotation so the first joystick move turns
        // from where the tank already points.
        Rot_angle = transform.localEulerAngles.z;

        Kill_Num = PlayerPrefs.GetInt("Kill_Num", 0);
        Hp = PlayerPrefs.GetInt("Hp", 999999);
        Sp = PlayerPrefs.GetInt("Sp", 100);

        Skill_Ts_Num = PlayerPrefs.GetInt("Skill_Ts_Num", 0);

        Tank_Color_ID = PlayerPrefs.GetInt("Tank_Color_ID", 0);

        // A death in the previous session restores full Hp, zeroes Sp, returns control to this
        // tank, and clears the flag in memory and prefs so it applies once.
        if (Game.Dead_save == 1)//检测死亡存档 是否归零
        {
            Hp = 99999999;
            Sp = 0;

            Game.User_Num = 0;
            Player_1.Human_Hp = 99999999;
            Game.Dead_save = 0;
            PlayerPrefs.SetInt("Dead_save", 0);//死亡存档为0
        }

        // Town_Save_Lado 0 overrides both the loaded and the death-save Sp with 500.
        if (Game.Town_Save_Lado == 0)//检测是否为同一张场景
        {
            Sp = 500;
        }
    }
    void LateUpdate()
    {
        // Driving mode only: the position, hull angle, turret angle and map are saved every frame,
        // both to Game statics and PlayerPrefs, and the parked branch below restores them.
        if (Game.User_Num == 0)
        {
            Game.save_Tank_x = transform.position.x;
            Game.save_Tank_y = transform.position.y;
            Game.save_Tank_rot = transform.eulerAngles.z;
            Game.save_Tank_PaotaiRot = Paotai_rot.transform.eulerAngles.z;
            Game.save_Tank_mapID = Game.UI_Town_Num;
            Game.save_Tank_mapName = UI_fire.Town_name;

            PlayerPrefs.SetFloat("save_Tank_x", transform.position.x);
            PlayerPrefs.SetFloat("save_Tank_y", transform.position.y);
            PlayerPrefs.SetFloat("save_Tank_rot", transform.eulerAngles.z);
            PlayerPrefs.SetFloat("save_Tank_PaotaiRot", Paotai_rot.transform.eulerAngles.z);
            PlayerPrefs.SetInt("save_Tank_mapID", Game.UI_Town_Num);
            PlayerPrefs.SetString("save_Tank_mapName", UI_fire.Town_name);

            // In town or with the fire UI open the tank is frozen in place; Rot_angle takes the
            // last steering angle so joystick control resumes from it.
            if (Game.InTown || UI_fire.UI_open)
            {
                Rot_angle = Tank_rot_z;
                GetComponent<Rigidbody2D>().drag = 100000;
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            }
            // Any open dialog or NPC conversation cancels point-to-move.
            if(UI_fire.UI_open||UI_2Jdk.on||UI_3Jdk_Tip.on||UI_NpcSay.NpcSay_on)
            {
                Running = false;
            }
            // Restores the "Player" tag that parked mode replaces with "Scene"; other objects'
            // triggers compare against this tag.
            tag = "Player";
            Game.Player_V3 = transform.position;
            Tag_npc_v3 = Game.Tag_npc_v3;

            // Unfreezes only when no blocking state holds. The freeze further down for Hitting or
            // Lock_Tag_UI_on runs later in the same frame and wins.
            if ((Dead == false) && (Hitting == false) && (Game.InTown == false) && (Lock_Tag_UI_on == false)&&(UI_fire.UI_open==false))
            {
                GetComponent<Rigidbody2D>().drag = 1;// 有点阻力
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;// 不固定坐标
            }

            // Driving mode shows the player map marker and hides the parked-tank marker; parked
            // mode swaps them.
            Tab_on = true;
            Tip_map_player.SetActive(true);
            Tip_map_tank.SetActive(false);

            SeeBox_obj.SetActive(true);

            Game.Crit = Crit;
            // Damage numbers spawn at the tank's position with z -50.
            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
        }

        // Published every frame in both modes, so UI readers always see the latest values.
        Game.Player_HP = Hp;
        Game.Player_HP_max = Hp_max;
        Game.Player_SP_max = Sp_max;
        Game.Player_SP = Sp;

        // Moving or boosting unmutes the engine. The track effect shows only when driving forward.
        if ((Running == true ||Ts_SpecialSkill_5_on==true||Running2) && (Dead == false) && (Game.User_Num == 0))
        {
            Rot_angle = transform.localEulerAngles.z;

            GetComponent<AudioSource>().mute = false;
            if (Skill_R == false)
            {
                Effect_track_2.gameObject.SetActive(true);
            }
            if (Skill_R == true)
            {
                Effect_track_2.gameObject.SetActive(false);
            }
        }
        // Any stop, death, open UI, lock or parked mode mutes and hides the track effect. Running
        // after the block above, this block wins when both match.
        if (((Running == false) && (Ts_SpecialSkill_5_on == false) && (Running2 == false)) || (Dead == true) || (UI_fire.UI_open) || (Lock_Tag_UI_on == true) || (Game.User_Num != 0))
        {
            GetComponent<AudioSource>().mute = true;
            Effect_track_2.gameObject.SetActive(false);
        }

        // Hides the continuous effect and hit objects of fupao ammo 4 whenever auto-fire is not
        // active.
        if ((Autoing == false) || (Game.Player_fupao_OK == false) || (Fire_fupao_on == false) || (Dead == true) || (UI_fire.UI_open) || (Game.User_Num != 0))
        {
            Bullet_fupao_4_effect.SetActive(false);
            Bullet_fupao_4_hit.SetActive(false);
        }

        // The boost ends 1 s after it starts, measured from the timer reset to 0.
        if (Ts_SpecialSkill_5_on == true)
        {
            Ts_SpecialSkill_5_box.SetActive(true);
            if ((Ts_SpecialSkill_5_timer += Time.deltaTime) >= 1f)//持续时间
            {
                Ts_SpecialSkill_5_timer = 0f;
                Ts_SpecialSkill_5_on = false;
            }
        }
        // Also runs on every frame with the boost off. In town, in parked mode or while Hitting,
        // it hides the collision box and resets the timer even if the boost flag is still set.
        if (((Ts_SpecialSkill_5_on == false) || (Game.InTown == true) || (Game.User_Num != 0) || (Hitting == true)))
        {
            Ts_SpecialSkill_5_box.SetActive(false);
            Ts_SpecialSkill_5_timer = 0f;
        }

        if (Buff_power_on)
        {
            if ((Buff_power_timer += Time.deltaTime) >= 5f)
            {
                Buff_power_timer = 0f;
                Buff_power_on = false;
            }
        }

        // Defence debuff halves the total with integer division. Example: parts summing to 100 at
        // level 3 give (100+30)/2 = 65.
        if (Debuff_def_on)
        {
            Def_all_temp = (Game.Player_zhupao_Def + Game.Player_fupao_Def + Game.Player_se_Def + Game.Player_cpu_Def + Game.Player_power_Def + Game.Player_chassis_Def+Game.USEexp_Lv*10) / 2;
            if ((Debuff_def_timer += Time.deltaTime) >= 5f)
            {
                Debuff_def_timer = 0f;
                Debuff_def_on = false;
            }
        }
        // Recomputed every frame, so the full value returns on the first frame after the debuff
        // expires.
        if (Debuff_def_on == false)
        {
            Def_all_temp = Game.Player_zhupao_Def + Game.Player_fupao_Def + Game.Player_se_Def + Game.Player_cpu_Def + Game.Player_power_Def + Game.Player_chassis_Def + Game.USEexp_Lv * 10;
        }
        if (Debuff_auto_on)
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3f)
            {
                Debuff_auto_timer = 0f;
                Debuff_auto_on = false;
            }
        }
        // The speed block at the end of FixedUpdate assigns Move_Speed again. Which value movement
        // sees depends on whether a LateUpdate ran since the last fixed step.
        if (Debuff_move_on)
        {
            Move_Speed = 0f;
            if ((Debuff_move_timer += Time.deltaTime) >= 5f)
            {
                Debuff_move_timer = 0f;
                Debuff_move_on = false;
            }
        }

        if(UI_NpcSay.NpcSay_on)
        {
            Move_Speed = 0f;
        }

        // Lights are off by day, indoors, when dead or while parked, and on at night otherwise.
        if(Game.InNight_on==false||Game.InSide_on||(Dead)||(Game.User_Num!=0))
        {
            Light_red.SetActive(false);
            Light.SetActive(false);
        }
        if (Game.InNight_on == true && (Dead == false)&&(Game.User_Num == 0))
        {
            Light_red.SetActive(true);
            Light.SetActive(true);
        }
        // Firing recoil or a lock freezes the body and cancels an active boost.
        if ((Hitting == true) || (Lock_Tag_UI_on == true))
        {
            GetComponent<Rigidbody2D>().drag = 100000f;
            GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            Ts_SpecialSkill_5_on = false;
        }

        // Runs every 3 s, every frame while the fire UI is open, and once whenever ReTurn is set.
        if (((timer += Time.deltaTime) >= 3f)||UI_fire.UI_open||ReTurn)
        {
            ReTurn = false;
            timer = 0f;
            // Parked mode: on the saved map the tank returns to its saved pose; on any other map
            // it moves to Game.Null_V3. The tank is then frozen and retagged, and its effects and
            // auto-fire are switched off.
            if (Game.User_Num != 0)
            {
                if (Game.UI_Town_Num != Game.save_Tank_mapID)
                {
                    transform.position = Game.Null_V3;
                }
                if (Game.UI_Town_Num == Game.save_Tank_mapID)
                {
                    transform.position = new Vector3(Game.save_Tank_x, Game.save_Tank_y, 0);
                    transform.localEulerAngles = new Vector3(0f, 0f, Game.save_Tank_rot);
                    Paotai_rot.transform.eulerAngles = new Vector3(0f, 0f, Game.save_Tank_PaotaiRot);
                }

                GetComponent<Rigidbody2D>().drag = 100000;
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
                tag = "Scene";
                Tip_map_player.SetActive(false);
                Tip_map_tank.SetActive(true);
                GetComponent<AudioSource>().mute = true;

                Effect_track_2.gameObject.SetActive(false);
                Bullet_fupao_4_effect.SetActive(false);
                Bullet_fupao_4_hit.SetActive(false);
                Autoing = false;

                SeeBox_obj.SetActive(false);
            }

            Game.Player_Name = Name;

            Crit = Crit_temp_cpu + Crit_temp_chassis;
            Game.Player_Crit = Crit;

            // Load figures. Example: parts weighing 300 with Sp 100 give T_Nw 400; power max 500
            // at level 2 gives T_Max 600 and T_Di 200; Sp_max = 600 - 300 = 300.
            T_Nw = Game.Player_zhupao_Weight + Game.Player_fupao_Weight + Game.Player_se_Weight + Game.Player_cpu_Weight + Game.Player_power_Weight + Game.Player_chassis_Weight + Sp;
            Game.Player_Nw = T_Nw;
            T_Max = Game.Player_power_Max + Game.USEexp_Lv * 50;
            Game.Player_Max = T_Max;
            T_Di = T_Max - T_Nw;
            Game.Player_Di = T_Di;

            Sp_max = T_Max - (Game.Player_zhupao_Weight + Game.Player_fupao_Weight + Game.Player_se_Weight + Game.Player_cpu_Weight + Game.Player_power_Weight + Game.Player_chassis_Weight);
            // Clamped at 0 when parts alone exceed capacity, so Sp_max never goes negative.
            Sp_max = Mathf.Clamp(Sp_max, 0, 99999999);

            Hp = Mathf.Clamp(Hp, 0, Hp_max);
            // Sp is clamped to 99999999, not to Sp_max; exceeding Sp_max only slows movement.
            Sp = Mathf.Clamp(Sp, 0, 99999999);

            // Example: Def_all_temp 100 and Game_Def 300 give Def_all 0.25 (a quarter of damage
            // blocked). The published Player_Def is 100/0.75 - 100 = 33.33, truncated to 33, which
            // equals Def_all_temp² / Game_Def.
            Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
            Game.Player_Def = (int)(Def_all_temp / (1 - Def_all) - Def_all_temp);

            Game.Player_RotSpeed = Rot_Speed;
            Game.Player_MoveSpeed = Move_Speed;
            Game.Player_Kill = Kill_Num;

            Game.Player_cpu_RotSpeed = Rot_Speed;
            Game.Player_power_Speed = Move_Speed;

            // Persisted on each refresh; Start reads these keys back.
            PlayerPrefs.SetString("Name", Name);
            PlayerPrefs.SetInt("Kill_Num", Kill_Num);
            PlayerPrefs.SetInt("Hp", Hp);
            PlayerPrefs.SetInt("Sp", Sp);
            PlayerPrefs.SetInt("Skill_Ts_Num", Skill_Ts_Num);
            PlayerPrefs.SetInt("Tank_Color_ID", Tank_Color_ID);

            // Plays the idle clip once after the colour changes. Death and hit clips use the same
            // colour switch.
            if (Return_Color_on)
            {
                Return_Color_on = false;
                switch (Tank_Color_ID)
                {
                    case 0:
                        Tank_top_AN.Play("Default_Top_Wait");
                        Tank_di_AN.Play("Default_Di_Wait");
                        break;
                    case 1:
                        Tank_top_AN.Play("Black_Top_Wait");
                        Tank_di_AN.Play("Black_Di_Wait");
                        break;
                    case 2:
                        Tank_top_AN.Play("White_Top_Wait");
                        Tank_di_AN.Play("White_Di_Wait");
                        break;
                    case 3:
                        Tank_top_AN.Play("Blue_Top_Wait");
                        Tank_di_AN.Play("Blue_Di_Wait");
                        break;
                    case 4:
                        Tank_top_AN.Play("Camouflage_Top_Wait");
                        Tank_di_AN.Play("Camouflage_Di_Wait");
                        break;
                    case 5:
                        Tank_top_AN.Play("Gold_Top_Wait");
                        Tank_di_AN.Play("Gold_Di_Wait");
                        break;
                    case 6:
                        Tank_top_AN.Play("Green_Top_Wait");
                        Tank_di_AN.Play("Green_Di_Wait");
                        break;
                    case 7:
                        Tank_top_AN.Play("Grey_Top_Wait");
                        Tank_di_AN.Play("Grey_Di_Wait");
                        break;
                    case 8:
                        Tank_top_AN.Play("Yellow_Top_Wait");
                        Tank_di_AN.Play("Yellow_Di_Wait");
                        break;
                }
            }
        }
    }
    void Update()
    {

    }
    /// <summary>
    /// Physics step for the driven tank: recoil lock, regeneration, firing, steering and aiming
    /// come first, then range, town, speed and death checks. The last group's values take effect in
    /// the next step.
    /// </summary>
    void FixedUpdate()
    {
        if((Dead==false)&&(Game.User_Num==0))
        {
            // Firing some ammo sets Hitting. It pins the tank for 0.8 s and then restores drag 1
            // and free constraints.
            if (Hitting == true)
            {
                GetComponent<Rigidbody2D>().drag = 100000F;//固定
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
                if ((Hitting_timer += Time.deltaTime) >= 0.8f)
                {
                    Hitting_timer = 0f;
                    Hitting = false;
                    GetComponent<Rigidbody2D>().drag = 1;// 有点阻力
                    GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;// 不固定坐标
                }
            }

            // The timer advances even at full Hp, so regeneration starts on the next step after
            // damage. Each tick adds Hp_max/1000 truncated: Hp_max 999999999 adds 999999, and an
            // Hp_max below 1000 adds nothing.
            if (((HpUp_timer += Time.deltaTime) >= 1)&&(Hp<Hp_max))
            {
                Hp += (int)(Hp_max / 1000f);
                HpUp_timer = 0f;
            }

            // Fires one shot per request from the selected ammo and clears the flag afterward.
            // Indices 3 and 4 also set Hitting, freezing the tank for 0.8 s.
            if ((Fire_zhupao_on == true) && (Game.Player_zhupao_OK == true))
            {
                switch (Player_Zhupao.Zhupao_Num)
                {
                    case 0:
                        Player_Zhupao.Zhupao1_Bullet--;
                        Instantiate(Bullet_zhupao_1, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        break;
                    case 1:
                        Player_Zhupao.Zhupao2_Bullet--;
                        Instantiate(Bullet_zhupao_2, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        break;
                    case 2:
                        Player_Zhupao.Zhupao3_Bullet--;
                        Instantiate(Bullet_zhupao_3, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        break;
                    case 3:
                        Player_Zhupao.Zhupao4_Bullet--;
                        Instantiate(Bullet_zhupao_4, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        Hitting = true;
                        break;
                    case 4:
                        Player_Zhupao.Zhupao5_Bullet--;
                        Instantiate(Bullet_zhupao_5_hit_1, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        Instantiate(Bullet_zhupao_5_hit_2, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        Instantiate(Bullet_zhupao_5_hit_3, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        Instantiate(Bullet_zhupao_5_effect, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        Hitting = true;
                        break;
                    case 5:
                        Player_Zhupao.Zhupao6_Bullet--;
                        Instantiate(Bullet_zhupao_6, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        break;
                    case 6:
                        Player_Zhupao.Zhupao7_Bullet--;
                        Instantiate(Bullet_zhupao_7, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        break;
                }
                fire_zhupao_an.Play("fire");
                Fire_zhupao_on = false;
            }

            // Auto-fire while a target is in range, the weapon is usable and no NPC dialog is
            // open. Each barrel's cooldown advances only while these hold and ammo remains.
            if ((Fire_fupao_on == true) && (Autoing == true) && (Game.Player_fupao_OK == true)&&(UI_NpcSay.NpcSay_on==false))
            {
                // Barrel one fires every Player_fupao_HitCD seconds. Index 3 does nothing on this
                // barrel, and index 6 on either.
                if (((fupao1_cd += Time.deltaTime) >= Game.Player_fupao_HitCD) && (Game.Player_fupao_Bullet > 0))
                {
                    fupao1_cd = 0f;
                    switch (Player_Fupao.Fupao_Num)
                    {
                        case 0:
                            Player_Fupao.Fupao1_Bullet--;
                            Instantiate(Bullet_fupao_1, Hitdian_fupao1.transform.position, Hitdian_fupao1.transform.rotation);
                            fire_fupao1_an.Play("fire");
                            break;
                        case 1:
                            Player_Fupao.Fupao2_Bullet--;
                            Instantiate(Bullet_fupao_2, Hitdian_fupao1.transform.position, Hitdian_fupao1.transform.rotation);
                            fire_fupao1_an.Play("fire");
                            break;
                        case 2:
                            Player_Fupao.Fupao3_Bullet--;
                            Instantiate(Bullet_fupao_3, Hitdian_fupao1.transform.position, Hitdian_fupao1.transform.rotation);
                            fire_fupao1_an.Play("fire");
                            break;
                        case 3:
                            break;
                        case 4:
                            Player_Fupao.Fupao5_Bullet--;
                            Instantiate(Bullet_fupao_5, Hitdian_fupao1.transform.position, Hitdian_fupao1.transform.rotation);
                            fire_fupao1_an.Play("fire");
                            break;
                        case 5:
                            Player_Fupao.Fupao6_Bullet--;
                            Instantiate(Bullet_fupao_6_1, Hitdian_fupao1.transform.position, Hitdian_fupao1.transform.rotation);
                            fire_fupao1_an.Play("fire");
                            break;
                        case 6:
                            break;
                    }
                }
                // Barrel two first needs 1.5 cooldowns, then restarts at half a cooldown, so it
                // also fires every cooldown but offset by half. With a cooldown of 1 s, barrel one
                // fires at 1, 2, 3 and barrel two at 1.5, 2.5, 3.5.
                if (((fupao2_cd += Time.deltaTime) >= Game.Player_fupao_HitCD + Game.Player_fupao_HitCD / 2) && (Game.Player_fupao_Bullet > 0))
                {
                    fupao2_cd = Game.Player_fupao_HitCD / 2;
                    switch (Player_Fupao.Fupao_Num)
                    {
                        case 0:
                            Player_Fupao.Fupao1_Bullet--;
                            Instantiate(Bullet_fupao_1, Hitdian_fupao2.transform.position, Hitdian_fupao2.transform.rotation);
                            fire_fupao2_an.Play("fire");
                            break;
                        case 1:
                            Player_Fupao.Fupao2_Bullet--;
                            Instantiate(Bullet_fupao_2, Hitdian_fupao2.transform.position, Hitdian_fupao2.transform.rotation);
                            fire_fupao2_an.Play("fire");
                            break;
                        case 2:
                            Player_Fupao.Fupao3_Bullet--;
                            Instantiate(Bullet_fupao_3, Hitdian_fupao2.transform.position, Hitdian_fupao2.transform.rotation);
                            fire_fupao2_an.Play("fire");
                            break;
                        case 3:
                            // Index 3 spends ammo each cooldown but spawns nothing; it switches on
                            // the persistent hit and effect objects, which LateUpdate hides once
                            // auto-fire stops.
                            Player_Fupao.Fupao4_Bullet--;
                            if (UI_fire.UI_open == false)
                            {
                                Bullet_fupao_4_hit.SetActive(true);
                                Bullet_fupao_4_effect.SetActive(true);
                            }
                            break;
                        case 4:
                            Player_Fupao.Fupao5_Bullet--;
                            Instantiate(Bullet_fupao_5_2, Hitdian_fupao2.transform.position, Hitdian_fupao2.transform.rotation);
                            fire_fupao2_an.Play("fire");
                            break;
                        case 5:
                            Player_Fupao.Fupao6_Bullet--;
                            Instantiate(Bullet_fupao_6_2, Hitdian_fupao2.transform.position, Hitdian_fupao2.transform.rotation);
                            fire_fupao2_an.Play("fire");
                            break;
                        case 6:
                            break;
                    }
                }
            }

            // Most indices need a target in range, and several also need InSeeRot_on. A request
            // that fails these checks is still cleared below, so it is dropped, not queued.
            if ((Fire_se_on == true) && (Game.Player_se_OK == true))
            {
                switch (Player_SE.Se_Num)
                {
                    case 0:
                        if ((Autoing == true) && (InSeeRot_on == true))
                        {
                            Player_SE.Se1_Bullet--;
                            Instantiate(Bullet_se_1, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_1, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_1, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_1, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                    case 1:
                        if (Autoing == true)
                        {
                            Player_SE.Se2_Bullet--;
                            // Indices 1 and 6 spawn the projectile at the target: the tagged
                            // target's position when one is tagged and not Null_V3, otherwise the
                            // nearest target Tag_npc_v3.
                            if ((Game.Tag_npcTag_ID != 0) && (Game.TagID_v3 != Game.Null_V3))
                            {
                                Instantiate(Bullet_se_2, Game.TagID_v3, Bullet_se_2.transform.rotation);
                            }
                            else
                            {
                                Instantiate(Bullet_se_2, Tag_npc_v3, Bullet_se_2.transform.rotation);
                            }
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                    case 2:
                        if ((Autoing == true) && (InSeeRot_on == true))
                        {
                            Player_SE.Se3_Bullet--;
                            Instantiate(Bullet_se_3_hit_1, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_3_hit_1, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_3_hit_1, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_3_hit_1, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_3_hit_2, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_3_hit_2, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_3_hit_2, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_3_hit_2, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_3_hit_3, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_3_hit_3, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_3_hit_3, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_3_hit_3, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                    case 3:
                        if ((Autoing == true) && (InSeeRot_on == true))
                        {
                            Player_SE.Se4_Bullet--;
                            Instantiate(Bullet_se_4, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                    // Index 4 has no range or target condition and fires from the Se5 and Se6
                    // pair.
                    case 4:
                        Player_SE.Se5_Bullet--;
                        Instantiate(Bullet_se_5_hit_1, Hitdian_se5.transform.position, Hitdian_se5.transform.rotation);
                        Instantiate(Bullet_se_5_hit_2, Hitdian_se5.transform.position, Hitdian_se5.transform.rotation);
                        Instantiate(Bullet_se_5_hit_3, Hitdian_se5.transform.position, Hitdian_se5.transform.rotation);
                        Instantiate(Bullet_se_5_effect, Hitdian_se5.transform.position, Hitdian_se5.transform.rotation);
                        Instantiate(Bullet_se_5_hit_1, Hitdian_se6.transform.position, Hitdian_se6.transform.rotation);
                        Instantiate(Bullet_se_5_hit_2, Hitdian_se6.transform.position, Hitdian_se6.transform.rotation);
                        Instantiate(Bullet_se_5_hit_3, Hitdian_se6.transform.position, Hitdian_se6.transform.rotation);
                        Instantiate(Bullet_se_5_effect, Hitdian_se6.transform.position, Hitdian_se6.transform.rotation);
                        fire_se1_an.Play("fire");
                        Hitting = true;
                        break;
                    case 5:
                        if ((Autoing == true) && (InSeeRot_on == true))
                        {
                            Player_SE.Se6_Bullet--;
                            Instantiate(Bullet_se_6_hit_1, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_1, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_1, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_1, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_6_hit_2, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_2, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_2, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_2, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_6_hit_3, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_3, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_3, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_3, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_6_hit_4, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_4, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_4, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_4, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_6_hit_5, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_5, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_5, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_5, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            Instantiate(Bullet_se_6_hit_6, Hitdian_se1.transform.position, Hitdian_se1.transform.rotation);
                            Instantiate(Bullet_se_6_hit_6, Hitdian_se2.transform.position, Hitdian_se2.transform.rotation);
                            Instantiate(Bullet_se_6_hit_6, Hitdian_se3.transform.position, Hitdian_se3.transform.rotation);
                            Instantiate(Bullet_se_6_hit_6, Hitdian_se4.transform.position, Hitdian_se4.transform.rotation);
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                    case 6:
                        if (Autoing == true)
                        {
                            Player_SE.Se7_Bullet--;
                            if ((Game.Tag_npcTag_ID != 0) && (Game.TagID_v3 != Game.Null_V3))
                            {
                                Instantiate(Bullet_se_7, Game.TagID_v3, Bullet_se_2.transform.rotation);
                            }
                            else
                            {
                                Instantiate(Bullet_se_7, Tag_npc_v3, Bullet_se_2.transform.rotation);
                            }
                            fire_se1_an.Play("fire");
                            Hitting = true;
                        }
                        break;
                }
                Fire_se_on = false;
            }

            // Special items fire only when the tank is not in recoil and no main-gun shot is
            // pending this step; the request is cleared either way.
            if ((Skill_Ts_on == true) && (Hitting == false) && (Fire_zhupao_on == false))
            {
                switch (Skill_Ts_Num)
                {
                    case 1:
                        Game_Items.Items_SpecialSkill_1--;
                        Instantiate(Ts_SpecialSkill_1, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_zhupao_an.Play("fire");
                        if (Game_Items.Items_SpecialSkill_1 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                    case 2:
                        Game_Items.Items_SpecialSkill_2--;
                        Instantiate(Ts_SpecialSkill_2, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_zhupao_an.Play("fire");
                        if (Game_Items.Items_SpecialSkill_2 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                    case 3:
                        Game_Items.Items_SpecialSkill_3--;
                        Instantiate(Ts_SpecialSkill_3, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_zhupao_an.Play("fire");
                        if (Game_Items.Items_SpecialSkill_3 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                    case 4:
                        Game_Items.Items_SpecialSkill_4--;
                        Instantiate(Ts_SpecialSkill_4, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_zhupao_an.Play("fire");
                        if (Game_Items.Items_SpecialSkill_4 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                    // The boost spawns nothing: it starts the 1 s boost and sets velocity along
                    // the hull's facing, 15 or 3 when towing. It resets the selection when stock
                    // is 0 but does not decrement the stock here.
                    case 5:
                        if ((Lock_Tag_UI_on == false) && (Hitting == false))
                        {
                            Ts_SpecialSkill_5_on = true;
                            UI_fire.Say_penqi_on = true;
                            if (Tow_on == false)
                            {
                                GetComponent<Rigidbody2D>().velocity = transform.up * 15f;
                            }
                            if (Tow_on == true)
                            {
                                GetComponent<Rigidbody2D>().velocity = transform.up * 3f;
                            }
                            if (Game_Items.Items_SpecialSkill_5 <= 0)
                            {
                                Skill_Ts_Num = 0;
                            }
                        }
                        break;
                    case 6:
                        Game_Items.Items_SpecialSkill_6--;
                        Instantiate(Ts_SpecialSkill_6, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_zhupao_an.Play("fire");
                        if (Game_Items.Items_SpecialSkill_6 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                    // Index 7 spawns at the hull instead of the main muzzle and plays no fire
                    // animation.
                    case 7:
                        Game_Items.Items_SpecialSkill_7--;
                        Instantiate(Ts_SpecialSkill_7, transform.position, transform.rotation);
                        if (Game_Items.Items_SpecialSkill_7 <= 0)
                        {
                            Skill_Ts_Num = 0;
                        }
                        break;
                }
                Skill_Ts_on = false;
            }

            // Point-to-move steering. The angle comes from atan of the slope times 180/π, then 90
            // is added or subtracted by side so the hull's up vector faces the target. Example: a
            // target straight to the right gives 0 - 90 = -90, which turns up toward +x.
            if ((Running == true) && (Hitting == false)&&(Ts_SpecialSkill_5_on==false))
            {
                Tank_rot_z = (57.29578f) * Mathf.Atan((transform.position.y - Tag_move_v3.y) / (transform.position.x - Tag_move_v3.x));
                if ((transform.position.x - Tag_move_v3.x) < 0)
                {
                    Tank_rot_z = Tank_rot_z - 90;
                }
                else
                {
                    Tank_rot_z = Tank_rot_z + 90;
                }
                if (Lock_Tag_UI_on == false)
                {
                    if ((Ts_SpecialSkill_5_on == false) && (Debuff_move_on == false))
                    {
                        // Turn rate is 100*(1 + Move_Speed_temp/2) degrees per second;
                        // Move_Speed_temp 2 gives 200. The move debuff blocks turning but not
                        // translation.
                        transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * (1 + Move_Speed_temp / 2) * Time.deltaTime));
                    }
                    if (Skill_R == true)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * -Move_Speed);
                    }
                    if (Skill_R == false)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * Move_Speed);
                    }

                    // Track marks spawn every 0.2 - 0.042*Move_Speed seconds, clamped to 0.01..3.
                    // Move_Speed 2 gives one every 0.116 s.
                    if ((Track_timer += Time.deltaTime) >= Mathf.Clamp(0.2f - 0.021f * (Move_Speed / 0.5f), 0.01f, 3f))
                    {
                        Track_timer = 0f;
                        Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }
            }

            // Aims at the nearest target, or at the tagged target when Tag_npcTag_ID is non-zero,
            // using the same atan-plus-90 conversion as the hull.
            if ((Autoing == true) && (Hitting == false))
            {
                if (Game.Tag_npcTag_ID == 0)
                {
                    Paotai_rot_z = (57.29578f) * Mathf.Atan((transform.position.y - Tag_npc_v3.y) / (transform.position.x - Tag_npc_v3.x));
                    if ((transform.position.x - Tag_npc_v3.x) < 0)
                    {
                        Paotai_rot_z = Paotai_rot_z - 90;
                    }
                    else
                    {
                        Paotai_rot_z = Paotai_rot_z + 90;
                    }
                }
                if (Game.Tag_npcTag_ID != 0)
                {
                    Paotai_rot_z = (57.29578f) * Mathf.Atan((transform.position.y - Game.TagID_v3.y) / (transform.position.x - Game.TagID_v3.x));
                    if ((transform.position.x - Game.TagID_v3.x) < 0)
                    {
                        Paotai_rot_z = Paotai_rot_z - 90;
                    }
                    else
                    {
                        Paotai_rot_z = Paotai_rot_z + 90;
                    }
                }
                // The auto debuff stops turret aiming; a lock makes it turn 1.5 times faster.
                if (Debuff_auto_on == false)
                {
                    if (Lock_Tag_UI_on == false)
                    {
                        Paotai_rot.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, Rot_Speed * Time.deltaTime));
                    }
                    if (Lock_Tag_UI_on == true)
                    {
                        Paotai_rot.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, Rot_Speed * 1.5f * Time.deltaTime));
                    }
                }
            }

            // Out of range: keep turning at 1.5 times speed toward a locked, tagged target;
            // otherwise ease the turret back to the hull heading at half speed.
            if ((Autoing == false) && (Debuff_auto_on == false) && (Hitting == false))
            {
                if ((Game.Tag_npcTag_ID != 0) && (Lock_Tag_UI_on == true))
                {
                    Paotai_rot_z = (57.29578f) * Mathf.Atan((transform.position.y - Game.TagID_v3.y) / (transform.position.x - Game.TagID_v3.x));
                    if ((transform.position.x - Game.TagID_v3.x) < 0)
                    {
                        Paotai_rot_z = Paotai_rot_z - 90;
                    }
                    else
                    {
                        Paotai_rot_z = Paotai_rot_z + 90;
                    }
                    Paotai_rot.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, Rot_Speed * 1.5f * Time.deltaTime));
                }
                else
                {
                    Paotai_rot.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, transform.eulerAngles.z, Rot_Speed / 2 * Time.deltaTime));
                }
            }
        }

        if ((Dead == false)&&(Game.User_Num==0))
        {
            // In joystick mode (KeyCode_Num 1), point-to-move ends after 1 s of accumulated
            // running. The timer keeps its partial value between runs.
            if((Game.KeyCode_Num==1)&&(Running==true))
            {
                if ((Running_Off_Key_timer += Time.deltaTime) >= 1)
                {
                    Running_Off_Key_timer = 0;
                    Running = false;
                }
            }
            // Arrival means within 0.1 on both axes; entering town also stops movement.
            if ((transform.position.x < Tag_move_v3.x + 0.1) && (transform.position.y < Tag_move_v3.y + 0.1) && (transform.position.x > Tag_move_v3.x - 0.1) && (transform.position.y > Tag_move_v3.y - 0.1)||(Game.InTown))
            {
                Running = false;
            }

            // Straight-line distance to the nearest target, compared against See_Num (18 from
            // Start) to switch auto-fire.
            See_temp = Mathf.Sqrt((Tag_npc_v3.x - transform.position.x) * (Tag_npc_v3.x - transform.position.x) + (Tag_npc_v3.y - transform.position.y) * (Tag_npc_v3.y - transform.position.y));//求炮台目标距离
            if (See_temp <= See_Num)
            {
                Autoing = true;
            }
            if (See_temp > See_Num)
            {
                Autoing = false;
                Game.near_Npc_v3 = See_Num;
            }

            // Runs once on entering town: freezes the body and cancels the boost and auto-fire.
            // The next block undoes the freeze once on leaving.
            if((Game.InTown==true)&&(InTown_on==false))
            {
                GetComponent<Rigidbody2D>().drag = 100000F;//固定
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
                InTown_on = true;
                Ts_SpecialSkill_5_on = false;
                Autoing = false;
            }
            if ((Game.InTown == false) && (InTown_on == true))
            {
                GetComponent<Rigidbody2D>().drag = 1;// 有点阻力
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;// 不固定坐标
                InTown_on = false;
            }

            // Speed table, with Move_Speed_temp 4 as the example. Forward: 4 normal, 2 when
            // overloaded or debuffed, 1 when both. Reverse halves each: 2, 1, 0.5. Overloaded
            // means power not OK, T_Di below 0, or Sp above Sp_max. The overload test runs second
            // and wins when Sp > Sp_max even though power is fine.
            if (Skill_R == true)
            {
                if ((Game.Player_power_OK == true) && (T_Di >= 0))
                {
                    if (Debuff_move_on == false)
                    {
                        Move_Speed = Move_Speed_temp / 2f;
                    }
                    if (Debuff_move_on == true)
                    {
                        Move_Speed = Move_Speed_temp / 4f;
                    }
                }
                if ((Game.Player_power_OK == false) || (T_Di < 0) || (Sp > Sp_max))
                {
                    if (Debuff_move_on == false)
                    {
                        Move_Speed = Move_Speed_temp / 4f;
                    }
                    if (Debuff_move_on == true)
                    {
                        Move_Speed = Move_Speed_temp / 8f;
                    }
                }
            }
            if (Skill_R == false)
            {
                if ((Game.Player_power_OK == true) && (T_Di >= 0))
                {
                    if (Debuff_move_on == false)
                    {
                        Move_Speed = Move_Speed_temp;
                    }
                    if (Debuff_move_on == true)
                    {
                        Move_Speed = Move_Speed_temp / 2f;
                    }
                }
                if ((Game.Player_power_OK == false) || (T_Di < 0) || (Sp > Sp_max))
                {
                    if (Debuff_move_on == false)
                    {
                        Move_Speed = Move_Speed_temp / 2f;
                    }
                    if (Debuff_move_on == true)
                    {
                        Move_Speed = Move_Speed_temp / 4f;
                    }
                }
            }

            if (Game.Player_cpu_OK == true)
            {
                Rot_Speed = Rot_Speed_temp;
            }
            if (Game.Player_cpu_OK == false)
            {
                Rot_Speed = Rot_Speed_temp / 2f;
            }


            // Snaps the turret to the hull heading. Because it runs after the aiming code, it
            // overrides the aim from this step unless Game.OutDian_on is true.
            if ((Game.InTown == false) && (Game.OutDian_on == false))
            {
                Paotai_rot.transform.eulerAngles = new Vector3(0f, 0f, transform.localEulerAngles.z);//默认跟随
            }
            // Death runs once: the Dead flag stops this block on later steps. It plays the
            // colour's death clip, spawns the explosion, resets the game through
            // Game.Game_AllReTurn, and saves the death flag (read by Start next launch) plus the
            // incremented death count.
            if (Hp <= 0)
            {
                Game.BulletTime_on = true;
                switch (Tank_Color_ID)
                {
                    case 0:
                        Tank_top_AN.Play("Default_Top_Dead");
                        Tank_di_AN.Play("Default_Di_Dead");
                        break;
                    case 1:
                        Tank_top_AN.Play("Black_Top_Dead");
                        Tank_di_AN.Play("Black_Di_Dead");
                        break;
                    case 2:
                        Tank_top_AN.Play("White_Top_Dead");
                        Tank_di_AN.Play("White_Di_Dead");
                        break;
                    case 3:
                        Tank_top_AN.Play("Blue_Top_Dead");
                        Tank_di_AN.Play("Blue_Di_Dead");
                        break;
                    case 4:
                        Tank_top_AN.Play("Camouflage_Top_Dead");
                        Tank_di_AN.Play("Camouflage_Di_Dead");
                        break;
                    case 5:
                        Tank_top_AN.Play("Gold_Top_Dead");
                        Tank_di_AN.Play("Gold_Di_Dead");
                        break;
                    case 6:
                        Tank_top_AN.Play("Green_Top_Dead");
                        Tank_di_AN.Play("Green_Di_Dead");
                        break;
                    case 7:
                        Tank_top_AN.Play("Grey_Top_Dead");
                        Tank_di_AN.Play("Grey_Di_Dead");
                        break;
                    case 8:
                        Tank_top_AN.Play("Yellow_Top_Dead");
                        Tank_di_AN.Play("Yellow_Di_Dead");
                        break;
                }
                Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);//爆炸状态
                Game.Game_AllReTurn();
                Dead = true;
                Game.Dead = true;
                ShakeCamera.Zhendong = true;
                GetComponent<Rigidbody2D>().drag = 100000F;//固定
                GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;

                Game.Dead_save = 1;
                PlayerPrefs.SetInt("Dead_save", 1);

                Game.GameOver_save ++;
                PlayerPrefs.SetInt("GameOver_save", Game.GameOver_save);//死亡次数
            }
        }
    }

    /// <summary>
    /// Joystick events are subscribed only while the component is enabled. Removing a handler that
    /// is not attached does nothing, so the extra removal in OnDestroy is harmless.
    /// </summary>
    void OnEnable()
    {
        EasyJoystick.On_JoystickMove += On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
    }
    void OnDisable()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }
    void OnDestroy()
    {
        EasyJoystick.On_JoystickMove -= On_JoystickMove;
        EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
    }
    /// <summary>
    /// Joystick driving works only in KeyCode_Num 1 mode and only while point-to-move is idle; any
    /// boost, move debuff, dialog, recoil or town state blocks it. Rot_angle turns toward the stick
    /// angle at the same rate as point-to-move steering.
    /// </summary>
    void On_JoystickMove(MovingJoystick move)
    {
        if ((Dead == false) && (Game.User_Num == 0))
        {
            if ((Game.KeyCode_Num == 1) && (Ts_SpecialSkill_5_on == false) && (Debuff_move_on == false)&&(UI_NpcSay.NpcSay_on==false)&&(Hitting==false)&&(Game.InTown==false)&&(Running==false))
            {
                Rot_angle = Mathf.MoveTowardsAngle(Rot_angle, move.Axis2Angle(true), Time.deltaTime * (100 * (1 + Move_Speed_temp / 2)));
                if ((Lock_Tag_UI_on == false)&&(UI_NpcSay.NpcSay_on==false))
                {
                    transform.rotation = Quaternion.Euler(0f, 0f, Rot_angle);
                    if (Skill_R == true)
                    {
                        transform.Translate(Vector3.up * move.joystickValue.magnitude * Time.deltaTime * -Move_Speed);
                    }
                    if (Skill_R == false)
                    {
                        // Forward driving sets Running2, which keeps the engine audio and track
                        // effect on in LateUpdate; reverse does not set it.
                        Running2 = true;
                        transform.Translate(Vector3.up * move.joystickValue.magnitude * Time.deltaTime * Move_Speed);
                    }
                    if ((Track_timer += Time.deltaTime) >= Mathf.Clamp(0.2f - 0.021f * (Move_Speed / 0.5f), 0.01f, 3f))
                    {
                        Track_timer = 0f;
                        Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Releasing the stick also cancels any point-to-move run.
    /// </summary>
    void On_JoystickMoveEnd(MovingJoystick move)
    {
        Running = false;
        Running2 = false;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // Parked mode: the driven tank touching this one raises the tab prompt, once per contact,
        // since Tab_on stays false until exit.
        if ((Game.User_Num == 1) && (other.tag == "Player") && (Tab_on == false) && (Player_1.Dead == false) && (Dead == false))
        {
            UI_3Jdk_Tab_OffOn.on = true;
        }

        if ((Dead == false)&&(Game.User_Num==0))
        {
            // Enemy hits drain Sp first. Both ifs run in sequence, so a hit that brings Sp to 0 or
            // below also damages Hp in the same contact.
            if ((other.tag == "Npc_Zhupao_Hit") || (other.tag == "Npc_Fupao_Hit") || (other.tag == "Npc_Se_Hit"))
            {
                if (Sp > 0)
                {
                    // Range(0, 101) yields 0..100, so values 0..9 are a crit with a chance of
                    // 10/101. Example: Npc_Atk 100 and Def_all 0.25 take 75 from Sp, or 112 on a
                    // crit (112.5 truncated); damage is never below 1.
                    Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
                    if (Behit_Crit_temp >= 10)
                    {
                        Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1 - Def_all)), 1, 99999999);
                        Sp -= Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    }
                    if (Behit_Crit_temp < 10)
                    {
                        Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * 1.5 * (1 - Def_all)), 1, 99999999);
                        Sp -= Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                    }
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					// One chance in 20 to wear a part while Sp holds, and one in 10 once damage
					// reaches Hp.
					Damage_temp_on = UnityEngine.Random.Range(0,20);
					if(Damage_temp_on==0)
					{
						DamageOn();	
					}
                }
                if (Sp <= 0)
                {
                    Behit_Crit_temp = UnityEngine.Random.Range(0, 101);
                    if (Behit_Crit_temp >= 10)
                    {
                        // Hp damage uses (1.5 - Def_all) instead of (1 - Def_all). With Npc_Atk
                        // 100 and Def_all 0.25 that is 125, or 187 on a crit.
                        Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk *(1.5-Def_all)), 1, 99999999);
                        Hp -= Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    }
                    if (Behit_Crit_temp < 10)
                    {
                        Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk *1.5*(1.5 - Def_all)), 1, 99999999);
                        Hp -= Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                    }
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Damage_temp_on = UnityEngine.Random.Range(0,10);
					if(Damage_temp_on==0)
					{
						DamageOn();	
					}
                }
                // Plays the hit clip for the current colour, whichever pool took the damage.
                switch (Tank_Color_ID)
                {
                    case 0:
                        Tank_top_AN.Play("Default_Top_Behit");
                        Tank_di_AN.Play("Default_Di_Behit");
                        break;
                    case 1:
                        Tank_top_AN.Play("Black_Top_Behit");
                        Tank_di_AN.Play("Black_Di_Behit");
                        break;
                    case 2:
                        Tank_top_AN.Play("White_Top_Behit");
                        Tank_di_AN.Play("White_Di_Behit");
                        break;
                    case 3:
                        Tank_top_AN.Play("Blue_Top_Behit");
                        Tank_di_AN.Play("Blue_Di_Behit");
                        break;
                    case 4:
                        Tank_top_AN.Play("Camouflage_Top_Behit");
                        Tank_di_AN.Play("Camouflage_Di_Behit");
                        break;
                    case 5:
                        Tank_top_AN.Play("Gold_Top_Behit");
                        Tank_di_AN.Play("Gold_Di_Behit");
                        break;
                    case 6:
                        Tank_top_AN.Play("Green_Top_Behit");
                        Tank_di_AN.Play("Green_Di_Behit");
                        break;
                    case 7:
                        Tank_top_AN.Play("Grey_Top_Behit");
                        Tank_di_AN.Play("Grey_Di_Behit");
                        break;
                    case 8:
                        Tank_top_AN.Play("Yellow_Top_Behit");
                        Tank_di_AN.Play("Yellow_Di_Behit");
                        break;
                }
            }



            // Each debuff trigger lands with 50% chance unless the matching immunity is set; it
            // shows red text and starts the debuff.
            if (other.tag == "Npc_debuff_def"&&(Immune_def_on==false))
            {
                Debuff_temp = UnityEngine.Random.Range(0, 2);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_def_on = true;
                }
            }
            if (other.tag == "Npc_debuff_auto"&&(Immune_auto_on==false))
            {
                Debuff_temp = UnityEngine.Random.Range(0, 2);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_auto_on = true;
                }
            }
            if (other.tag == "Npc_debuff_move"&&(Immune_move_on==false))
            {
                Debuff_temp = UnityEngine.Random.Range(0, 2);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_move_on = true;
                }
            }
            // Repair adds Game.Apc_buff_spup to Sp with no cap here; the next refresh clamps it.
            if (other.tag == "Apc_buff_spup")
            {
                Sp += Game.Apc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "装甲恢复：" + Game.Apc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
            }
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        // Clearing Tab_on on exit lets the next contact raise the tab prompt again.
        if ((Game.User_Num == 1) && (other.tag == "Player"))
        {
            Tab_on = false;
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {

    }
    /// <summary>
    /// Range(1, 6) picks a category from 1 to 5: Zhupao, Fupao, Se, Cpu or Power. It then lowers
    /// the durability of that category's equipped index (0 to 6) by 1. Chassis is never picked.
    /// </summary>
    void DamageOn()
    {
        Damage_temp_Num = UnityEngine.Random.Range(1, 6);
        switch (Damage_temp_Num)
        {
            case 1:
                switch (Player_Zhupao.Zhupao_Num)
                {
                    case 0:
                        Player_Zhupao.Zhupao1_Naijiu--;
                        break;
                    case 1:
                        Player_Zhupao.Zhupao2_Naijiu--;
                        break;
                    case 2:
                        Player_Zhupao.Zhupao3_Naijiu--;
                        break;
                    case 3:
                        Player_Zhupao.Zhupao4_Naijiu--;
                        break;
                    case 4:
                        Player_Zhupao.Zhupao5_Naijiu--;
                        break;
                    case 5:
                        Player_Zhupao.Zhupao6_Naijiu--;
                        break;
                    case 6:
                        Player_Zhupao.Zhupao7_Naijiu--;
                        break;
                }
                break;
            case 2:
                switch (Player_Fupao.Fupao_Num)
                {
                    case 0:
                        Player_Fupao.Fupao1_Naijiu--;
                        break;
                    case 1:
                        Player_Fupao.Fupao2_Naijiu--;
                        break;
                    case 2:
                        Player_Fupao.Fupao3_Naijiu--;
                        break;
                    case 3:
                        Player_Fupao.Fupao4_Naijiu--;
                        break;
                    case 4:
                        Player_Fupao.Fupao5_Naijiu--;
                        break;
                    case 5:
                        Player_Fupao.Fupao6_Naijiu--;
                        break;
                    case 6:
                        Player_Fupao.Fupao7_Naijiu--;
                        break;
                }
                break;
            case 3:
                switch (Player_SE.Se_Num)
                {
                    case 0:
                        Player_SE.Se1_Naijiu--;
                        break;
                    case 1:
                        Player_SE.Se2_Naijiu--;
                        break;
                    case 2:
                        Player_SE.Se3_Naijiu--;
                        break;
                    case 3:
                        Player_SE.Se4_Naijiu--;
                        break;
                    case 4:
                        Player_SE.Se5_Naijiu--;
                        break;
                    case 5:
                        Player_SE.Se6_Naijiu--;
                        break;
                    case 6:
                        Player_SE.Se7_Naijiu--;
                        break;
                }
                break;
            case 4:
                switch (Player_Cpu.Cpu_Num)
                {
                    case 0:
                        Player_Cpu.Cpu1_Naijiu--;
                        break;
                    case 1:
                        Player_Cpu.Cpu2_Naijiu--;
                        break;
                    case 2:
                        Player_Cpu.Cpu3_Naijiu--;
                        break;
                    case 3:
                        Player_Cpu.Cpu4_Naijiu--;
                        break;
                    case 4:
                        Player_Cpu.Cpu5_Naijiu--;
                        break;
                    case 5:
                        Player_Cpu.Cpu6_Naijiu--;
                        break;
                    case 6:
                        Player_Cpu.Cpu7_Naijiu--;
                        break;
                }
                break;
            case 5:
                switch (Player_Power.Power_Num)
                {
                    case 0:
                        Player_Power.Power1_Naijiu--;
                        break;
                    case 1:
                        Player_Power.Power2_Naijiu--;
                        break;
                    case 2:
                        Player_Power.Power3_Naijiu--;
                        break;
                    case 3:
                        Player_Power.Power4_Naijiu--;
                        break;
                    case 4:
                        Player_Power.Power5_Naijiu--;
                        break;
                    case 5:
                        Player_Power.Power6_Naijiu--;
                        break;
                    case 6:
                        Player_Power.Power7_Naijiu--;
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Static, so any script can set it to force the periodic refresh on the next LateUpdate.
    /// </summary>
    public static bool ReTurn = false;
}

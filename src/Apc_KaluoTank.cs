/*
 * Drives a companion tank that claims one of three team slots shared through static fields on Game
 * and Game_Team. It follows the player while the active player's Autoing flag is false, and
 * chases, circles and shoots at a target while it is true. LateUpdate does the per-frame
 * bookkeeping: claiming and publishing the slot, the collision-to-reversal timers, debuff expiry,
 * saving Hp to PlayerPrefs once a second, and the zero-Hp retreat that deactivates the object.
 * FixedUpdate turns the distances, Near_value and See_Num computed by LateUpdate into heading,
 * speed and firing. The trigger callbacks only set flags and change Hp, and LateUpdate's timers
 * and clamp act on them afterwards.
 */
using UnityEngine;

public class Apc_KaluoTank : MonoBehaviour {
    /// <summary>
    /// Planar distance that ignores z, recomputed each LateUpdate; reaching 50 teleports the tank
    /// next to the player outside auto mode.
    /// </summary>
    private float toPlayer_V3;  //玩家的距离

    private float RotV3_z_temp;

    /// <summary>
    /// Range threshold for the auto-mode bands, 8 normally and 16 while Game.Boss_on; the divisions
    /// by 2 and 3 are integer, so 8 gives 4 and 2, and 16 gives 8 and 5.
    /// </summary>
    private int See_Num;

    /// <summary>
    /// Target position picked in FixedUpdate, so toNpc_V3 in LateUpdate always uses the value from
    /// the previous physics step.
    /// </summary>
    private Vector3 Tag_v3;

    private float toNpc_V3;

    /// <summary>
    /// Heading the hull turns toward: the raw bearing in Tank_rot_z_temp plus any side offset.
    /// </summary>
    private float Tank_rot_z;
    private float Tank_rot_z_temp;

    /// <summary>
    /// Turret object aimed at the target on its own, separately from the hull heading.
    /// </summary>
    public GameObject Paotai_rot;

    private float Paotai_rot_z;
    /// <summary>
    /// Signed speed along the local up axis; negative values back the tank away.
    /// </summary>
    private float Speed;

    /// <summary>
    /// Reversal mode: backs off at -1.5 with a 30 degree side offset, and is cleared by LateUpdate
    /// after one second.
    /// </summary>
    private bool Speed_RD;

    /// <summary>
    /// Always 0 or 1, choosing whether side offsets are added or subtracted; it flips on trigger
    /// entry.
    /// </summary>
    private int Rot_temp; //随机方向
    private bool Rot_temp_on;

    /// <summary>
    /// Set while touching a Scene, Npc, Player or Apc collider; after RD_on_timer2 seconds of
    /// contact it starts Speed_RD.
    /// </summary>
    private bool RD_on;   //碰撞相关
    private float RD_on_timer;
    private float RD_on_timer2;
    private float RD_timer;

    public GameObject Effect_track; //特效
    private float Track_timer;
    /// <summary>
    /// Track effect, shown only on frames where the hull actually moves.
    /// </summary>
    public GameObject Effect_track2;

    private bool Firing;
    private float Fire_timer;

    public Animator fire1_an;
    public Animator fire2_an;
    public Animator fire3_an;
    public Animator fire4_an;

    public GameObject Hitdian_1;   //炮弹
    public GameObject Hitdian_2;
    public GameObject Hitdian_3;
    public GameObject Hitdian_4;

    public GameObject Bullet_1;
    public GameObject Bullet_2;

    /// <summary>
    /// Per-gun shot timers; they accumulate only while Firing and keep their value when firing
    /// stops.
    /// </summary>
    private float Hit_cd1;
    private float Hit_cd2;
    private float Hit_cd3;
    private float Hit_cd4;

    private string Name;

    /// <summary>
    /// Static, so every instance shares it and other code can read it; it is persisted under the
    /// key Apc_KaluoTank_Hp.
    /// </summary>
    public static int Hp;
    public static int Hp_max;
    private int Def_all_temp;
    /// <summary>
    /// Damage reduction fraction Def_all_temp / (Game.Game_Def + Def_all_temp); e.g. with Game_Def
    /// 1200, 1800 gives 0.6 and the debuffed 900 gives about 0.43.
    /// </summary>
    private float Def_all;

    private float Save_timer;

    private int Behit_crit;
    private int Behit_atk;
    /// <summary>
    /// Prefab whose TextMesh is edited before each Instantiate, so the spawned copy carries that
    /// text and colour.
    /// </summary>
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;

    /// <summary>
    /// Debuffs set by trigger hits; moving is blocked for 5 s, turret aiming for 3 s, and defence
    /// is halved for 5 s.
    /// </summary>
    private bool Debuff_move_on;   //debuff
    private float Debuff_move_timer;
    private bool Debuff_auto_on;
    private float Debuff_auto_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;

    private bool Hitting;
    private float Hitting_timer;

    public GameObject Effect_dead;

    private bool Dead;
    private float Dead_timer;

    /// <summary>
    /// Limits speech pop-ups to one per 2 seconds.
    /// </summary>
    private bool BeHitSay_on;
    private float BeHitSay_timer;

    /// <summary>
    /// Half-width of the follow dead zone, equal to the slot number, so slot 1 stops within 1 unit
    /// of the player and slot 3 within 3, which spreads the companions apart.
    /// </summary>
    private float Near_value;

    /// <summary>
    /// 0 means no slot held; 1 to 3 is the team slot this tank writes to.
    /// </summary>
    private int Game_ApcV3_num;
    private bool TeamSkill_on;
    void Start()
    {
        Name = "卡洛";
        Hp_max = 32000;
        // Hp_max must be set first because it is the default when no saved Hp exists.
        Hp = PlayerPrefs.GetInt("Apc_KaluoTank_Hp", Hp_max);

        // The int overload of Random.Range excludes the upper bound, so this is 1 or 2 seconds.
        RD_on_timer2 = Random.Range(1, 3);
        Rot_temp = Random.Range(0, 2);

        Firing = false;
        Speed_RD = false;
        Rot_temp_on = false;
        RD_on = false;
        Dead = false;
        Hitting = false;
        BeHitSay_on = false;
        BeHitSay_timer = 0;

        Effect_track2.SetActive(false);

        Game_ApcV3_num = 0;
        Game_Team.ReTurnV3();
    }

    void LateUpdate()
    {
        // Straight-line xy distance, used for the 50-unit teleport check.
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)
          + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));

        toNpc_V3 = Mathf.Sqrt((Tag_v3.x - transform.position.x) * (Tag_v3.x - transform.position.x)
         + (Tag_v3.y - transform.position.y) * (Tag_v3.y - transform.position.y));

        // Spawn point for floating text, with z fixed at -50.
        Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

        switch (Game_ApcV3_num)
        {
            // While the slot name still matches, the tank publishes its position and Hp and
            // consumes the slot's skill flag once by clearing it; if another name took the slot,
            // it drops to 0 and reclaims a slot next frame.
            case 1:
                if (Game.Apc1_name == Name)
                {
                    Game.Apc1_V3 = transform.position;
                    Game_Team.UI_apc1_name = Name;
                    Game_Team.UI_apc1_hp = Hp;
                    Game_Team.UI_apc1_hpMax = Hp_max;
                    if (Game_Team.UI_apc1_skill_on == true)
                    {
                        TeamSkill_on = true;
                        Game_Team.UI_apc1_skill_on = false;
                    }
                }
                if (Game.Apc1_name != Name)
                {
                    Game_ApcV3_num = 0;
                }
                break;
            case 2:
                if (Game.Apc2_name == Name)
                {
                    Game.Apc2_V3 = transform.position;
                    Game_Team.UI_apc2_name = Name;
                    Game_Team.UI_apc2_hp = Hp;
                    Game_Team.UI_apc2_hpMax = Hp_max;
                    if (Game_Team.UI_apc2_skill_on == true)
                    {
                        TeamSkill_on = true;
                        Game_Team.UI_apc2_skill_on = false;
                    }
                }
                if (Game.Apc2_name != Name)
                {
                    Game_ApcV3_num = 0;
                }
                break;
            case 3:
                if (Game.Apc3_name == Name)
                {
                    Game.Apc3_V3 = transform.position;
                    Game_Team.UI_apc3_name = Name;
                    Game_Team.UI_apc3_hp = Hp;
                    Game_Team.UI_apc3_hpMax = Hp_max;
                    if (Game_Team.UI_apc3_skill_on == true)
                    {
                        TeamSkill_on = true;
                        Game_Team.UI_apc3_skill_on = false;
                    }
                }
                if (Game.Apc3_name != Name)
                {
                    Game_ApcV3_num = 0;
                }
                break;
            default:
                // Checks run from slot 3 down to slot 1 and each match overwrites the last, so the
                // lowest slot that is free (position equals Game.Null_V3) or already named after
                // this tank wins. Every matching check still writes Name into that slot's name.
                if (Game.Apc3_V3 == Game.Null_V3 || Game.Apc3_name == Name)
                {

                    Game_ApcV3_num = 3;
                    Game.Apc3_name = Name;
                }
                if (Game.Apc2_V3 == Game.Null_V3 || Game.Apc2_name == Name)
                {

                    Game_ApcV3_num = 2;
                    Game.Apc2_name = Name;
                }
                if (Game.Apc1_V3 == Game.Null_V3 || Game.Apc1_name == Name)
                {

                    Game_ApcV3_num = 1;
                    Game.Apc1_name = Name;
                }
                break;
        }

        if (Dead == false)
        {
            //*****************碰撞计时器*******************
            if (RD_on == true)
            {
                // Contact has to last RD_on_timer2 seconds; OnTriggerExit2D resets the timer, so
                // brief touches never trigger a reversal.
                if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2)
                {
                    RD_on_timer = 0;
                    Speed_RD = true;
                    RD_on = false;
                    RD_on_timer2 = Random.Range(1, 3);
                }
            }
            //*****************碰撞移动取反*******************
            if (Speed_RD == true)
            {
                // Reversal lasts one second whether it came from a collision or from getting too
                // close to the target.
                if ((RD_timer += Time.deltaTime) >= 1)
                {
                    RD_timer = 0;
                    Speed_RD = false;
                }
            }

            // Saves Hp at most once a second rather than every frame.
            if ((Save_timer += Time.deltaTime) >= 1)
            {
                Save_timer = 0;
                PlayerPrefs.SetInt("Apc_KaluoTank_Hp", Hp);
            }

            // Places the tank at a fixed (0.1, -0.1) offset from Game_Team.Apc_ComeBack_V3 and
            // drops its slot, so the default case claims a slot again. The counter goes up once
            // for each frame the flag stays on.
            if (Game_Team.Apc_ComeBack_on == true)
            {
                Game_ApcV3_num = 0;
                transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x + 0.1f, Game_Team.Apc_ComeBack_V3.y - 0.1f, 0);
                transform.localEulerAngles = new Vector3(0, 0, Tank_rot_z);
                Game_Team.Apc_ComeBack_Temp++;

            }
            if (Player.Autoing == false && Player_1.Autoing == false)
            {
                // A pending team skill or falling 50 or more units behind places the tank just
                // beside the player and drops its slot.
                if (TeamSkill_on == true || toPlayer_V3 >= 50)
                {
                    UI_fire.Little_Tip(Game.Player_V3, "跟上");

                    TeamSkill_on = false;
                    Game_ApcV3_num = 0;
                    transform.position = new Vector3(Game.Player_V3.x + 0.1f, Game.Player_V3.y - 0.1f, 0);
                }

            }

            if (Player.Autoing == true || Player_1.Autoing == true)
            {
                // In auto mode a team skill request is discarded, not kept for later.
                if (TeamSkill_on == true)
                {
                    TeamSkill_on = false;
                }
            }
            // Set after the slot logic, so an unslotted tank gets a dead zone of 0 and keeps
            // moving.
            Near_value = Game_ApcV3_num;
        }


        // The clamp caps any heal overshoot and turns negative Hp from damage into 0, which the
        // death check below catches on this same frame.
        Hp = Mathf.Clamp(Hp, 0, Hp_max);
        Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);

        if (Hp <= 0)
        {
            // Hp and the saved value are reset to full before deactivation, so the next activation
            // starts at full health.
            Hp = Hp_max;
            PlayerPrefs.SetInt("Apc_KaluoTank_Hp", Hp_max);
            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
            Game_Team.ReTurnV3();
            ShakeCamera.Zhendong = true;
            Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
            Behit_Get.GetComponent<TextMesh>().text = Name + "：撤退！";
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            Game_Team.Apc_Kaluo_on = 0;
            PlayerPrefs.SetInt("Apc_Kaluo_on", 0);

            // Every retreat lowers Apc_Kaluo_feel by 5 and saves it straight away.
            Game_Team.Apc_Kaluo_feel -= 5;
            PlayerPrefs.SetInt("Apc_Kaluo_feel", Game_Team.Apc_Kaluo_feel);

            gameObject.SetActive(false);
        }

        if (Game.Boss_on == false)
        {
            See_Num = 8;
        }

        if (Game.Boss_on == true)
        {
            See_Num = 16;
        }

        if (Hitting == true)
        {
            Effect_track2.SetActive(false);
            if ((Hitting_timer += Time.deltaTime) >= 0.5f)
            {
                Hitting_timer = 0;
                Hitting = false;
            }
        }

        if (Debuff_def_on == true)
        {
            // Hitting the debuff again while it is active does not reset the timer, so the 5 s run
            // from the first hit.
            Def_all_temp = 900;
            if ((Debuff_def_timer += Time.deltaTime) >= 5f)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }

        if (Debuff_def_on == false)
        {
            // Runs in the same frame as the expiry above, so defence goes back to 1800 with no
            // gap.
            Def_all_temp = 1800;
        }

        if (Debuff_auto_on == true)
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3f)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }

        if (Debuff_move_on == true)
        {
            if ((Debuff_move_timer += Time.deltaTime) >= 5f)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }

        if (BeHitSay_on == true)
        {
            if ((BeHitSay_timer += Time.deltaTime) >= 2)
            {
                BeHitSay_timer = 0;
                BeHitSay_on = false;
            }
        }
    }

    void FixedUpdate()
    {

        if (Dead == false)
        {
            // Follow mode checks the Autoing flag of the player chosen by Game.User_Num, while
            // LateUpdate checks both flags.
            if (Game.User_Num == 0 && Player.Autoing == false || Game.User_Num == 1 && Player_1.Autoing == false)
            {
                //***********防抖动**********
                if (transform.position.x > Game.Player_V3.x + Near_value || transform.position.y > Game.Player_V3.y + Near_value
                    || transform.position.x < Game.Player_V3.x - Near_value || transform.position.y < Game.Player_V3.y - Near_value)
                {
                    // Atan gives a bearing from -90 to 90; the ±90 shift turns it into a z
                    // rotation whose local up points at the player, e.g. a player directly to the
                    // right gives atan(0) - 90 = -90. With equal x the division gives ±infinity,
                    // so atan returns ±90 and the result is still valid.
                    Tank_rot_z_temp = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x));
                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }

                    if (Speed_RD == false)
                    {
                        Speed = 1.3f;
                        Tank_rot_z = Tank_rot_z_temp;
                    }

                    //***********碰撞反向运动************
                    if (Speed_RD == true)
                    {
                        Speed = -1.5f;

                        // Backs away at an angle 30 degrees off the bearing, with the side set by
                        // Rot_temp, so it does not reverse straight into the same obstacle.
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
                    //***********移动和旋转************
                    if (Debuff_move_on == false && Hitting == false)
                    {
                        // In FixedUpdate, Time.deltaTime is the fixed step, so the hull turns at
                        // most 60 degrees per second. MoveTowardsAngle takes the shortest way
                        // around ±180.
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        Effect_track2.SetActive(true);
                    }


                }
                else
                {
                    Effect_track2.SetActive(false);
                }
            }




            //****************************玩家视野范围内有敌人时--攻击*****************************************
            if (Game.User_Num == 0 && Player.Autoing == true || Game.User_Num == 1 && Player_1.Autoing == true)
            {

                //***********瞄准NPC和Boss位置*********
                if (Game.Tag_npcTag_ID != 0)
                {
                    // A nonzero Game.Tag_npcTag_ID makes the tank use Game.TagID_v3 over the
                    // default Game.Tag_npc_v3.
                    Tag_v3 = Game.TagID_v3;
                }
                else
                {
                    Tag_v3 = Game.Tag_npc_v3;
                }
                //******************移动角度****************
                Tank_rot_z_temp = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
                if (transform.position.x - Tag_v3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }

                if (Speed_RD == false)
                {
                    //***********距离NPC很远时的速度和角度**************
                    if (toNpc_V3 > See_Num)
                    {
                        Speed = 2f;
                        Firing = false;
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    //***********距离NPC较远时的速度和角度**************
                    if (toNpc_V3 > See_Num / 2)
                    {
                        Speed = 1.2f;
                        Firing = true;
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    //***********距离NPC较超近时的速度和角度**************
                    if (toNpc_V3 <= See_Num / 2)
                    {
                        Speed = 0.5f;
                        Firing = true;
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 70;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 70;
                                break;
                        }
                    }

                    //***********距离NPC超近时的速度和角度**************
                    if (toNpc_V3 <= See_Num / 3)
                    {
                        Firing = true;
                        Speed_RD = true;
                    }

                }

                if (Speed_RD == true)
                {
                    Speed = -1.5f;
                    Firing = false;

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

                if (Debuff_move_on == false && Hitting == false)
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Effect_track2.SetActive(true);
                }
                else
                {
                    Effect_track2.SetActive(false);
                }


                if (Firing == true)
                {
                    // Guns 1 and 2 fire only when the hull heading is within 30 degrees of the
                    // bearing. That holds in the mid band, where they are equal, but not while
                    // circling at ±70. Guns 3 and 4 fire whenever Firing is set.
                    if (Tank_rot_z >= Tank_rot_z_temp - 30 && Tank_rot_z <= Tank_rot_z_temp + 30)
                    {
                        // The different intervals (0.2, 0.25, 0.8, 0.85 s) spread the guns' shots
                        // apart instead of firing them together.
                        if ((Hit_cd1 += Time.deltaTime) >= 0.2)
                        {
                            Instantiate(Bullet_1, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
                            fire1_an.Play("fire");
                            Hit_cd1 = 0;
                        }

                        if ((Hit_cd2 += Time.deltaTime) >= 0.25)
                        {
                            Instantiate(Bullet_1, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
                            fire2_an.Play("fire");
                            Hit_cd2 = 0;
                        }

                    }

                    if ((Hit_cd3 += Time.deltaTime) >= 0.8)
                    {
                        Instantiate(Bullet_2, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
                        fire3_an.Play("fire");
                        Hit_cd3 = 0;
                    }

                    if ((Hit_cd4 += Time.deltaTime) >= 0.85)
                    {
                        Instantiate(Bullet_2, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
                        fire4_an.Play("fire");
                        Hit_cd4 = 0;
                    }
                }

                //******************************炮台角度转动控制****************************
                Paotai_rot_z = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
                if (transform.position.x - Tag_v3.x < 0)
                {
                    Paotai_rot_z = Paotai_rot_z - 90;
                }
                else
                {
                    Paotai_rot_z = Paotai_rot_z + 90;
                }

                if (Debuff_auto_on == false)
                {
                    // The turret turns at up to 120 degrees per second in world space, twice the
                    // hull's rate; the auto debuff freezes it.
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 120 * Time.deltaTime));
                }
            }

        }


    }


    void OnTriggerEnter2D(Collider2D other)
    {
        if (Dead == false)
        {
            //******************玩家子弹****************
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                if (BeHitSay_on == false)
                {
                    BeHitSay_on = true;
                    Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    Behit_Get.GetComponent<TextMesh>().text = Name + "：专心战斗！";
                    Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
                }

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


            // Contact with these tags starts the RD_on_timer; OnTriggerStay2D keeps it set and
            // OnTriggerExit2D clears it.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
            {
                RD_on = true;
            }

            //******************NPC、Boss子弹****************
            if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
            {
                // The roll is 0 to 100 inclusive, so 31 of 101 values (≤30) deal 1.5x damage.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > 30)
                {

                    // E.g. with Npc_Atk 1000 and Def_all 0.6, a normal hit deals 400 and a heavy
                    // one 600; the clamp makes sure every hit deals at least 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1f - Def_all)), 1, 99999999);


                    // Hp can drop below 0 here; LateUpdate clamps it and runs the retreat.
                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                }

                if (Behit_crit <= 30)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * 1.5 * (1f - Def_all)), 1, 99999999);

                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                }

                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;

                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                // Only two of the three enemy shot tags bring up the hit speech.
                if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
                {
                    if (BeHitSay_on == false)
                    {
                        BeHitSay_on = true;
                        Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                        Behit_Get.GetComponent<TextMesh>().text = Name + "：被击中！";
                        Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
                    }
                }
            }
            if (other.tag == "Npc_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_def_on = true;
            }
            if (other.tag == "Npc_debuff_auto")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_auto_on = true;
            }
            if (other.tag == "Npc_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_move_on = true;
            }

            //***************************碰撞计数************************
            if (Rot_temp_on == false && Rot_temp == 0)
            {
                Rot_temp_on = true;
                Rot_temp = 1;
            }
            if (Rot_temp_on == false && Rot_temp == 1)
            {
                Rot_temp_on = true;
                Rot_temp = 0;
            }

            if (other.tag == "Apc_buff_spup")
            {
                // The heal can go past Hp_max for a moment; the next LateUpdate clamps it.
                Hp += Game.Apc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "装甲恢复：" + Game.Apc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            // Touching two obstacles and leaving one also resets the timer, and the next
            // OnTriggerStay2D sets RD_on again.
            RD_on = false;
            RD_on_timer = 0;
            Rot_temp_on = false;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = true;
        }

    }

    void OnMouseDown()
    {
        // Clicks are ignored while UI_fire.UI_open is set; otherwise dialogue 9044 opens outside
        // auto mode, and during auto mode only a tip appears.
        if (UI_fire.UI_open == false)
        {
            if(Player.Autoing == false && Player_1.Autoing == false)
            {
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 9044;
            }
            if (Player.Autoing == true || Player_1.Autoing == true)
            {
                UI_fire.Little_Tip(Game.Player_V3,"战斗中，不要分心");
            }

          
        }
    }
}

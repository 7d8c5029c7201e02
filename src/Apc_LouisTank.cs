/*
 * Runs one companion tank that joins a three-slot team kept in static fields of Game and
 * Game_Team. It follows the player while the current user steers by hand, and closes on and shells
 * a target while that user is in auto mode. LateUpdate claims or re-checks a team slot, publishes
 * position and armor to the team UI, runs the countdowns and handles retreat at zero armor.
 * FixedUpdate turns and drives the tank using the flags that those countdowns and the trigger
 * callbacks set. The static Hp is written to PlayerPrefs so it survives reloads.
 */
using UnityEngine;

public class Apc_LouisTank : MonoBehaviour
{
    /// <summary>
    /// Distance to the player on the x–y plane only, with z ignored. LateUpdate compares it against
    /// 50 to pull a straggling tank back.
    /// </summary>
    private float toPlayer_V3;
    private float RotV3_z_temp;
    /// <summary>
    /// Engagement range in world units: 16 normally and 26 while Game.Boss_on. FixedUpdate also
    /// splits it with integer division into approach, circling and reverse bands.
    /// </summary>
    private int See_Num;
    private Vector3 Tag_v3;
    /// <summary>
    /// True while the target lies within See_Num. Only then do the shelling cooldowns advance and
    /// shots fire.
    /// </summary>
    private bool Firing;
    /// <summary>
    /// Set by each heavy shot. While true, FixedUpdate neither turns nor moves the tank, and
    /// LateUpdate clears it after one second.
    /// </summary>
    private bool Hitting;
    private float Hittimer;

    /// <summary>
    /// Planar distance to Tag_v3, computed in LateUpdate from the target that FixedUpdate chose on
    /// an earlier step, so it can trail a target change by a frame.
    /// </summary>
    private float toNpc_V3;

    private float Tank_rot_z;
    private float Tank_rot_z_temp;

    /// <summary>
    /// Speed along the tank's local up axis: 1.2 when driving forward, -0.8 when backing off.
    /// </summary>
    private float Speed;
    /// <summary>
    /// Reverse phase flag. LateUpdate ends it one second after it starts, using RD_timer.
    /// </summary>
    private bool Speed_RD;
    /// <summary>
    /// Side for heading offsets: 0 adds degrees, 1 subtracts them. Random.Range(0, 2) on ints
    /// yields 0 or 1, and trigger contacts flip it.
    /// </summary>
    private int Rot_temp;
    /// <summary>
    /// Latch that allows only one Rot_temp flip until an obstacle contact ends in OnTriggerExit2D.
    /// </summary>
    private bool Rot_temp_on;

    /// <summary>
    /// True while touching a Scene, Npc, Player or Apc collider. After RD_on_timer2 seconds of
    /// contact the tank starts reversing.
    /// </summary>
    private bool RD_on;
    private float RD_on_timer;
    private float RD_on_timer2;
    private float RD_timer;

    public GameObject Effect_track;
    private float Track_timer;
    public GameObject Effect_track2;

    public GameObject Hitdian_1;
    public GameObject Hitdian_2;
    public GameObject Hitdian_3;
    public GameObject Hitdian_4;
    public GameObject Hitdian_5;
    public GameObject Bullet_Sky1;
    public GameObject Bullet_Sky2;

    /// <summary>
    /// Shelling cooldowns in seconds, advanced only while Firing. The first three drive heavy shots
    /// at 12, 14 and 16 seconds; Hit_cd4 drives paired light shots every 3 seconds.
    /// </summary>
    private float Hit_cd1;
    private float Hit_cd2;
    private float Hit_cd3;
    private float Hit_cd4;

    /// <summary>
    /// Ready indicators for the three heavy shots. Each is shown again at half its cooldown (6, 8
    /// or 10 seconds) and hidden when its shot fires.
    /// </summary>
    public GameObject obj_Bullet_Sky1;
    public GameObject obj_Bullet_Sky2;
    public GameObject obj_Bullet_Sky3;

    private string Name;

    /// <summary>
    /// Static, so every instance of this class shares one armor value, which Start reloads from
    /// PlayerPrefs.
    /// </summary>
    public static int Hp;
    public static int Hp_max;

    /// <summary>
    /// Defense rating fed into Def_all: 2000 normally, 1000 while armor break lasts.
    /// </summary>
    private int Def_all_temp;
    /// <summary>
    /// Fraction of incoming damage removed, Def_all_temp / (Game.Game_Def + Def_all_temp). If
    /// Game.Game_Def were 2000, this gives 0.5 normally and 1000/3000 ≈ 0.33 under armor break.
    /// </summary>
    private float Def_all;
    private float Save_timer;

    public Animator Apc_an;
    private int Behit_crit;
    private int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;

    private bool Debuff_move_on;
    private float Debuff_move_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;

    public GameObject Effect_dead;
    private bool Dead;
    private float Dead_timer;

    /// <summary>
    /// Throttles spoken lines: once one is shown, no other appears for 2 seconds.
    /// </summary>
    private bool BeHitSay_on;
    private float BeHitSay_timer;

    /// <summary>
    /// Half-width of the square around the player inside which the manual follower stops. It is the
    /// slot number times 1.5, so slot 1 stops within 1.5 units and slot 3 within 4.5. With no slot
    /// it is 0 and the tank keeps moving.
    /// </summary>
    private float Near_value;
    /// <summary>
    /// Team slot (1 to 3) this tank holds in Game's Apc1–Apc3 fields, or 0 when it holds none and
    /// must claim one.
    /// </summary>
    private int Game_ApcV3_num;
    /// <summary>
    /// One-shot request taken over from the team UI. In manual mode it moves the tank to the
    /// player; in auto mode it is dropped.
    /// </summary>
    private bool TeamSkill_on;

    private bool GoAway_on;

    private void Start()
    {
        Name = "路易斯";
        Hp_max = 60000;
        // A saved value wins over Hp_max; with no saved key the tank starts at the full 60000.
        Hp = PlayerPrefs.GetInt("Apc_LouisTank_Hp", Hp_max);

        // Random.Range with int arguments excludes the upper bound, so the first contact delay is
        // 1 or 2 seconds.
        RD_on_timer2 = Random.Range(1, 3);
        Rot_temp = Random.Range(0, 2);
        Firing = false;
        Speed_RD = false;
        Rot_temp_on = false;
        RD_on = false;
        Dead = false;
        BeHitSay_on = false;
        BeHitSay_timer = 0;
        Effect_track2.SetActive(false);
        obj_Bullet_Sky1.SetActive(true);
        obj_Bullet_Sky2.SetActive(true);
        obj_Bullet_Sky3.SetActive(true);
        Game_ApcV3_num = 0;
        Game_Team.ReTurnV3();
    }
    private void LateUpdate()
    {
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - this.transform.position.x) * (Game.Player_V3.x - this.transform.position.x) + (Game.Player_V3.y - this.transform.position.y) * (Game.Player_V3.y - this.transform.position.y));
        toNpc_V3 = Mathf.Sqrt((Tag_v3.x - this.transform.position.x) * (Tag_v3.x - this.transform.position.x) + (Tag_v3.y - this.transform.position.y) * (Tag_v3.y - this.transform.position.y));
        Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

        // Slot bookkeeping runs every frame regardless of Dead, keeping position and armor
        // published.
        switch (Game_ApcV3_num)
        {
            case 1:
                // While the slot still carries this Name, publish position and armor. A pending
                // team skill is consumed by moving its flag from the UI into TeamSkill_on.
                if (Game.Apc1_name == Name)
                {
                    Game.Apc1_V3 = transform.position;
                    Game_Team.UI_apc1_name = Name;
                    Game_Team.UI_apc1_hp = Hp;
                    Game_Team.UI_apc1_hpMax = Hp_max;
                    if (Game_Team.UI_apc1_skill_on)
                    {
                        TeamSkill_on = true;
                        Game_Team.UI_apc1_skill_on = false;
                    }
                }
                // Another tank now owns the slot name, so fall back to 0; the default branch
                // claims a slot again next frame.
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
                    if (Game_Team.UI_apc2_skill_on)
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
                    if (Game_Team.UI_apc3_skill_on)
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
            // Checks slots 3, 2, then 1. Each passing slot gets this Name written into it, and the
            // last passing check sets Game_ApcV3_num, so the tank lands in the lowest-numbered
            // free or already-owned slot. For example, with slots 1 and 3 free it ends in slot 1.
            default:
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


        if (!Dead)
        {
            if (RD_on)
            {
                // Contact has lasted RD_on_timer2 seconds, so switch to a one-second reverse and
                // draw a fresh 1- or 2-second delay for the next contact.
                if ((RD_on_timer = RD_on_timer + Time.deltaTime) >= RD_on_timer2)
                {
                    RD_on_timer = 0;
                    Speed_RD = true;
                    RD_on = false;
                    RD_on_timer2 = Random.Range(1, 3);
                }
            }
            if (Speed_RD)
            {
                if ((RD_timer = RD_timer + Time.deltaTime) >= 1)
                {
                    RD_timer = 0;
                    Speed_RD = false;
                }
            }

            // Armor is saved to PlayerPrefs once a second rather than every frame.
            if ((Save_timer = Save_timer + Time.deltaTime) >= 1)
            {
                Save_timer = 0;
                PlayerPrefs.SetInt("Apc_LouisTank_Hp", Hp);
            }
            // While a recall is active, the tank is placed just off the recall point every frame.
            // It also gives up its slot, so it re-claims one, and increments
            // Game_Team.Apc_ComeBack_Temp.
            if (Game_Team.Apc_ComeBack_on)
            {
                Game_ApcV3_num = 0;
                this.transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x + 0.1f, Game_Team.Apc_ComeBack_V3.y + 0.1f, 0);
                this.transform.localEulerAngles = new Vector3(0, 0, Tank_rot_z);
                Game_Team.Apc_ComeBack_Temp++;
            }
            // In manual mode, a team-skill request or a gap of 50 units or more puts the tank
            // beside the player, shows a tip and releases its slot.
            if (!Player.Autoing && !Player_1.Autoing)
            {
                if (TeamSkill_on || toPlayer_V3 >= 50)
                {
                    UI_fire.Little_Tip(Game.Player_V3, "跟上");
                    TeamSkill_on = false;
                    Game_ApcV3_num = 0;
                    this.transform.position = new Vector3(Game.Player_V3.x + 0.1f, Game.Player_V3.y + 0.1f, 0);
                }
            }
            if (Player.Autoing || Player_1.Autoing)
            {
                if (TeamSkill_on)
                {
                    TeamSkill_on = false;
                }
            }
            // Recomputed every frame so the stop radius follows slot changes.
            Near_value = (float)Game_ApcV3_num * 1.5f;
        }
        // Clamping first keeps repairs from exceeding Hp_max and makes the check below fire
        // exactly at 0.
        Hp = Mathf.Clamp(Hp, 0, Hp_max);
        Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);

        // At zero armor the tank retreats. Armor is reset and saved at full, effects and a message
        // spawn, and Game_Team.Apc_Louis_on is set to 0 while Apc_Louis_feel drops by 5, both
        // saved. Deactivating the object stops its updates.
        if (Hp <= 0)
        {
            Hp = Hp_max;
            PlayerPrefs.SetInt("Apc_LouisTank_Hp", Hp_max);
            Instantiate(Effect_dead, this.transform.position, Effect_dead.transform.rotation);
            Game_Team.ReTurnV3();
            ShakeCamera.Zhendong = true;
            Behit_Get.GetComponent<TextMesh>().color = new Vector4(1, 1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = Name + "：撤退！";
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            Game_Team.Apc_Louis_on = 0;
            PlayerPrefs.SetInt("Apc_Louis_on", 0);
            Game_Team.Apc_Louis_feel -= 5;
            PlayerPrefs.SetInt("Apc_Louis_feel", Game_Team.Apc_Louis_feel);
            this.gameObject.SetActive(false);
        }

        if (!Game.Boss_on)
        {
            See_Num = 16;
        }
        if (Game.Boss_on)
        {
            See_Num = 26;
        }

        // While Hitting, the track effect is kept off, matching FixedUpdate holding the tank
        // still.
        if (Hitting)
        {
            Effect_track2.SetActive(false);
            if ((Hittimer = Hittimer + Time.deltaTime) >= 1)
            {
                Hittimer = 0;
                Hitting = false;
            }
        }
        // Armor break lasts 5 seconds from its first hit; a repeated hit sets the flag again but
        // does not restart the timer.
        if (Debuff_def_on)
        {
            Def_all_temp = 1000;
            if ((Debuff_def_timer = Debuff_def_timer + Time.deltaTime) >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        // Def_all above reads this value on the following frame, since it is computed before this
        // line.
        if (!Debuff_def_on)
        {
            Def_all_temp = 2000;
        }
        // Engine damage also lasts 5 seconds, and a repeat does not restart its timer.
        if (Debuff_move_on)
        {
            if ((Debuff_move_timer = Debuff_move_timer + Time.deltaTime) >= 5)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }
        if (BeHitSay_on)
        {
            if ((BeHitSay_timer = BeHitSay_timer + Time.deltaTime) >= 2)
            {
                BeHitSay_timer = 0;
                BeHitSay_on = false;
            }
        }
    }

    private void FixedUpdate()
    {
        // Mode is chosen by Game.User_Num: 0 reads Player.Autoing, 1 reads Player_1.Autoing.
        if (!Dead)
        {
            //手动移动
            if ((Game.User_Num == 0 && !Player.Autoing) || (Game.User_Num == 1 && !Player_1.Autoing))
            {
                // The tank moves only when outside the square of half-width Near_value around the
                // player, checked on each axis.
                if (transform.position.x > Game.Player_V3.x + Near_value || transform.position.y > Game.Player_V3.y + Near_value || transform.position.x < Game.Player_V3.x - Near_value || transform.position.y < Game.Player_V3.y - Near_value)
                {
                    // Heading in degrees from atan(dy/dx), with 57.29578 converting radians; then
                    // ±90 makes local up point at the player. For example, tank at (0,0) and
                    // player at (10,0) gives atan(0) = 0, and dx < 0 makes it -90, which turns up
                    // toward +x. If dx is 0, the division gives an infinity and atan returns ±90,
                    // which still resolves.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x));
                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    if (!Speed_RD)
                    {
                        Speed = 1.2f;
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    // During a reverse phase the tank backs off at 0.8, with the heading turned 30
                    // degrees to the Rot_temp side.
                    if (Speed_RD)
                    {
                        Speed = -0.8f;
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
                    // Turns at most 40 degrees per second toward the heading, then drives along
                    // local up. While Hitting or engine-damaged it stays still.
                    if (!Debuff_move_on && !Hitting)
                    {
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 40 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        Effect_track2.SetActive(true);
                    }
                }
                else
                {
                    Effect_track2.SetActive(false);
                }
            }
            //自动移动
            if ((Game.User_Num == 0 && Player.Autoing) || (Game.User_Num == 1 && Player_1.Autoing))
            {
                // Target is Game.TagID_v3 when Game.Tag_npcTag_ID is non-zero, else
                // Game.Tag_npc_v3.
                if (Game.Tag_npcTag_ID != 0)
                {
                    Tag_v3 = Game.TagID_v3;
                }
                else
                {
                    Tag_v3 = Game.Tag_npc_v3;
                }
                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
                if (transform.position.x - Tag_v3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }
                if (toNpc_V3 > See_Num)
                {
                    Firing = false;
                }
                else if (toNpc_V3 <= See_Num)
                {
                    Firing = true;
                }
                // Bands use integer division. With See_Num 16: beyond 8 heads straight in, 5 to 8
                // circles 60 degrees off, and 5 or closer starts reversing. With 26 the cut points
                // are 13 and 8.
                if (!Speed_RD)
                {
                    Speed = 1.2f;
                    if (toNpc_V3 > See_Num / 2)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    if (toNpc_V3 <= (See_Num / 2) && toNpc_V3 > (See_Num / 3))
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
                    }
                    // Too close, so the reverse phase begins. Because the Speed_RD block below
                    // runs in the same step, the heading ends 10 degrees off at speed -0.8.
                    if (toNpc_V3 <= (See_Num / 3))
                    {
                        Speed_RD = true;
                        switch (Rot_temp)
                        {
                            case 0:
                                Tank_rot_z = Tank_rot_z_temp + 80;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 80;
                                break;
                        }
                    }
                }
                if (Speed_RD)
                {
                    Speed = -0.8f;
                    switch (Rot_temp)
                    {
                        case 0:
                            Tank_rot_z = Tank_rot_z_temp + 10;
                            break;
                        case 1:
                            Tank_rot_z = Tank_rot_z_temp - 10;
                            break;
                    }
                }
                // Unlike manual mode, the track effect is switched off here whenever the tank is
                // held still.
                if (!Debuff_move_on && !Hitting)
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 40 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Effect_track2.SetActive(true);
                }
                else
                {
                    Effect_track2.SetActive(false);
                }
                //炮击计时
                if (Firing)
                {
                    // Cooldowns pause, without resetting, while the target is out of range.
                    Hit_cd1 = Hit_cd1 + Time.deltaTime;
                    Hit_cd2 = Hit_cd2 + Time.deltaTime;
                    Hit_cd3 = Hit_cd3 + Time.deltaTime;
                    Hit_cd4 = Hit_cd4 + Time.deltaTime;
                }
                // Indicators come back on at each cooldown's midpoint, before the shot is ready.
                if (Hit_cd1 >= 6)
                {
                    obj_Bullet_Sky1.SetActive(true);
                }
                if (Hit_cd2 >= 8)
                {
                    obj_Bullet_Sky2.SetActive(true);
                }
                if (Hit_cd3 >= 10)
                {
                    obj_Bullet_Sky3.SetActive(true);
                }
                // Each heavy shot spawns Bullet_Sky1 at its own muzzle point, resets only its own
                // cooldown and freezes movement for a second through Hitting.
                if (Hit_cd1 >= 12 && Firing)
                {
                    Hitting = true;
                    Instantiate(Bullet_Sky1, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
                    Hit_cd1 = 0;
                    obj_Bullet_Sky1.SetActive(false);
                }
                if (Hit_cd2 >= 14 && Firing)
                {
                    Hitting = true;
                    Instantiate(Bullet_Sky1, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
                    Hit_cd2 = 0;
                    obj_Bullet_Sky2.SetActive(false);
                }
                if (Hit_cd3 >= 16 && Firing)
                {
                    Hitting = true;
                    Instantiate(Bullet_Sky1, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
                    Hit_cd3 = 0;
                    obj_Bullet_Sky3.SetActive(false);
                }
                // Light fire spawns two Bullet_Sky2 shots every 3 seconds in range and does not
                // set Hitting.
                if (Hit_cd4 >= 3 && Firing)
                {
                    Instantiate(Bullet_Sky2, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
                    Instantiate(Bullet_Sky2, Hitdian_5.transform.position, Hitdian_5.transform.rotation);
                    Hit_cd4 = 0;
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!Dead)
        {
            //专心战斗
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // A hit from the player's own fire shows this tank's line at most once per 2
                // seconds.
                if (!BeHitSay_on)
                {
                    BeHitSay_on = true;
                    Behit_Get.GetComponent<TextMesh>().color = new Vector4(1, 1, 1, 1);
                    Behit_Get.GetComponent<TextMesh>().text = Name + "：专心战斗！";
                    Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
                }
                //血条相关
                UI_fire.Npc_Hp_on_retrun = true;
                // The target health bar in UI_fire is pointed at this tank's name and armor.
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            if (other.tag == "Player_debuff_def")
            {
                // Armor break can come from player or Npc tags; either way it only sets the flag
                // that LateUpdate times out.
                Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 0, 0, 1);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_def_on = true;
            }
            if (other.tag == "Player_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 0, 0, 1);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_move_on = true;
            }
            // Touching scenery or another unit starts the contact countdown toward reversing.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
            {
                RD_on = true;
            }
            //受伤
            if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
            {
                // Random.Range(0, 101) on ints yields 0 to 100, so values 0–30 (31 of 101) are
                // critical hits at 1.5 times damage.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > 30)
                {
                    // Damage is Game.Npc_Atk reduced by Def_all, with a minimum of 1. For example,
                    // Npc_Atk 1000 and Def_all 0.5 give 500, or 750 on a critical hit.
                    Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1 - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 1, 1, 1);
                }
                else if (Behit_crit <= 30)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * 1.5 * (1 - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 0.8f, 0.3f, 1);
                }

                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Apc_an.Play("BeHit_di");

                // Only the Zhupao and Se hit tags trigger the spoken line, under the same 2-second
                // throttle.
                if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
                {
                    if (!BeHitSay_on)
                    {
                        BeHitSay_on = true;

                        Behit_Get.GetComponent<TextMesh>().color = new Vector4(1, 1, 1, 1);
                        Behit_Get.GetComponent<TextMesh>().text = Name + "：被击中！";
                        Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
                    }
                }
            }
            if (other.tag == "Npc_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 0, 0, 1);
                Behit_num.GetComponent<TextMesh>().text = "破甲";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_def_on = true;
            }
            if (other.tag == "Npc_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Vector4(1, 0, 0, 1);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_move_on = true;
            }
            // Any trigger entry, whatever its tag, flips Rot_temp once. The latch set here stops
            // the second check from flipping it back, and only leaving an obstacle clears the
            // latch.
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
            if (other.tag == "Apc_buff_spup")
            {
                // Repair is added unclamped here; LateUpdate clamps it to Hp_max on the next
                // frame.
                Hp = Hp + Game.Apc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Vector4(0, 1, 0, 1);
                Behit_num.GetComponent<TextMesh>().text = "装甲恢复：" + Game.Apc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // Leaving one obstacle clears the contact flag and restarts its countdown even if another
        // is still touching. OnTriggerStay2D sets the flag again on the next physics step.
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = false;
            RD_on_timer = 0;

            // Reopens the Rot_temp flip for the next trigger entry.
            Rot_temp_on = false;
        }
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = true;
        }
    }

    private void OnMouseDown()
    {
        // Clicks are ignored while UI_fire.UI_open is set. In manual mode a click sets
        // UI_NpcSay.NpcSay_on with NpcSay_Num 9046; in auto mode it only shows a tip.
        if (!UI_fire.UI_open)
        {
            if (!Player.Autoing && !Player_1.Autoing)
            {
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 9046;
            }
            if (Player.Autoing || Player_1.Autoing)
            {
                UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
            }
        }
    }
}

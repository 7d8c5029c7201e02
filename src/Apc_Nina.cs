/*
 * Runs a companion unit that follows the player when the player steers by hand and fights when the
 * player is in auto mode, keeping its hit points in PlayerPrefs. Each LateUpdate claims one of
 * three shared companion slots on Game, writes its position and HP into Game_Team's UI fields,
 * regenerates HP, handles recall and teleporting, ticks short state timers, and disbands the unit
 * once HP reaches zero. FixedUpdate steers toward the player or the current target and fires a
 * periodic dash. Trigger callbacks apply incoming damage, a defense debuff and healing, and
 * contact with an "Npc" collider fires a shot. Firing, Behitting and Skill1_on are set by these
 * callbacks and cleared by LateUpdate timers, and movement pauses while Firing or Behitting is
 * true.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.Advertisements;

public class Apc_Nina : MonoBehaviour
{
    /// <summary>
    /// Straight-line XY distance to Game.Player_V3, recomputed every LateUpdate; at 50 or more the
    /// unit is teleported to the player in manual mode.
    /// </summary>
    private float toPlayer_V3;
    private float RotV3_z_temp;
    private int See_Num;
    /// <summary>
    /// Auto-mode steering target, copied from Game each FixedUpdate.
    /// </summary>
    private Vector3 Tag_v3;
    private float toNpc_V3;
    /// <summary>
    /// Heading in degrees that the unit turns toward, measured so that the local up axis points at
    /// the destination.
    /// </summary>
    private float Tank_rot_z;
    /// <summary>
    /// Set by a damaging hit and cleared after 0.1 s; while true the unit does not turn or move.
    /// </summary>
    private bool Behitting;
    private float Behitting_timer;
    private float Speed;
    /// <summary>
    /// Set when a shot is fired and cleared after 0.2 s; it gates both movement and the next shot,
    /// which limits the unit to about one shot per 0.2 s.
    /// </summary>
    private bool Firing;
    private float Firing_timer;
    private int Bullet_temp;
    public GameObject Hit_obj;
    public GameObject Hit_obj2;
    public GameObject Hitdian;
    private float Hit_cd_zhupao;
    private bool Skill1_on;
    /// <summary>
    /// Counts up to 6 s between dashes in FixedUpdate and then, while Skill1_on is true, counts the
    /// 0.5 s dash length in LateUpdate.
    /// </summary>
    private float Skill1_timer;
    public GameObject Canying_obj;
    private string Name;
    /// <summary>
    /// Static fields, so every instance of this component reads and writes the same HP values.
    /// </summary>
    public static int Hp;
    public static int Hp_max;
    /// <summary>
    /// Raw defense: 400 normally, 200 while the armor debuff is active.
    /// </summary>
    private int Def_all_temp;
    /// <summary>
    /// Fraction of incoming damage removed, from raw defense over raw plus Game.Game_Def.
    /// </summary>
    private float Def_all;
    private float Save_timer;
    /// <summary>
    /// Roll from 0 to 100 inclusive; 30 or less is a miss, so 31 of 101 outcomes (about 30.7%)
    /// miss.
    /// </summary>
    private int Miss_temp;
    public Animator Apc_an;
    private int Behit_crit;
    private int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;
    private int Debuff_temp;
    private bool Debuff_def_on;
    private float Debuff_def_timer;
    private bool Dead;
    private float Dead_timer;
    private bool BeHitSay_on;
    private float BeHitSay_timer;
    /// <summary>
    /// Half-width of the square around the player inside which the unit stops; it widens with the
    /// slot number so companions spread out.
    /// </summary>
    private float Near_value;
    private bool Wait_on;
    private float Wait_cd;
    /// <summary>
    /// 0 means no slot is held; 1 to 3 is the companion slot whose Game and Game_Team fields this
    /// unit fills.
    /// </summary>
    private int Game_ApcV3_num;
    /// <summary>
    /// Set once from a consumed Game_Team skill flag and cleared after use; in manual mode it
    /// forces a teleport to the player.
    /// </summary>
    private bool TeamSkill_on;
    private bool GoAway_on;

    // Use this for initialization
    void Start()
    {
        Name = "尼娜";
        Hp_max = 12000;
        // Hp_max must be assigned first because it is the default when no HP has been saved yet.
        Hp = PlayerPrefs.GetInt("Apc_Nina_Hp", Hp_max);
        Firing = false;
        // The trail is shown only while a dash is running.
        GetComponent<TrailRenderer>().enabled = false;
        Dead = false;

        Game_ApcV3_num = 0;

        Game_Team.ReTurnV3();
    }

    void LateUpdate()
    {
        //距离
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
        // Tag_v3 is refreshed only in auto mode, so in manual mode this uses the last target.
        toNpc_V3 = Mathf.Sqrt((Tag_v3.x - transform.position.x) * (Tag_v3.x - transform.position.x) + (Tag_v3.y - transform.position.y) * (Tag_v3.y - transform.position.y));

        //数值
        Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

        // While the held slot still carries this unit's Name, it publishes its position and HP
        // there; if the name differs the slot is dropped to 0 and claimed again next frame.
        switch (Game_ApcV3_num)
        {
            case 1:
                if (Game.Apc1_name == Name)
                {
                    Game.Apc1_V3 = transform.position;

                    Game_Team.UI_apc1_name = Name;
                    Game_Team.UI_apc1_hp = Hp;
                    Game_Team.UI_apc1_hpMax = Hp_max;

                    //战斗喊话
                    if (Game_Team.UI_apc1_skill_on)
                    {
                        TeamSkill_on = true;
                        // Clearing the shared flag makes each skill request take effect only once.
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

                    //战斗喊话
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

                    //战斗喊话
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
            // Slots are checked 3, then 2, then 1, and a later match overwrites the slot number,
            // so the lowest free or already-owned slot wins. Every match also writes Name into
            // that slot: with 1 taken and 2 and 3 free, the unit ends in slot 2 while slot 3's
            // name is also set to Name.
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

        if (Dead == false)
        {
            //自动恢复
            Save_timer += Time.deltaTime;
            // Regeneration runs once per second and is saved at each tick, so HP persists between
            // sessions.
            if (Save_timer >= 1)
            {
                Save_timer = 0;
                // Truncated to int: with Hp_max 12000 that is 12 HP per second.
                Hp += (int)(Hp_max / 1000f);
                PlayerPrefs.SetInt("Apc_Nina_Hp", Hp);
            }

            //撤退
            if (Game_Team.Apc_ComeBack_on)
            {
                // While recall is active the slot is released and the unit is placed just beside
                // the recall point on every frame.
                Game_ApcV3_num = 0;

                transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x + 0.1f, Game_Team.Apc_ComeBack_V3.y + 0.1f, 0);

                // Counts one per frame per living companion while recall is active.
                Game_Team.Apc_ComeBack_Temp++;//不要删除
            }

            //跟上
            if (Player.Autoing == false && Player_1.Autoing == false)
            {
                // Only in manual mode: a team skill request or falling 50 units behind moves the
                // unit to the player and releases its slot.
                if (TeamSkill_on == true || toPlayer_V3 >= 50)
                {
                    UI_fire.Little_Tip(Game.Player_V3, "跟上");

                    TeamSkill_on = false;
                    Game_ApcV3_num = 0;

                    transform.position = new Vector3(Game.Player_V3.x + 0.1f, Game.Player_V3.y + 0.1f, 0);//传送过去
                }
            }
            // In auto mode a pending team skill request is discarded and does not teleport.
            if (Player.Autoing == true || Player_1.Autoing == true)
            {
                if (TeamSkill_on == true)
                {
                    TeamSkill_on = false;
                }
            }

            //静止状态
            if (Game.Safe_on == false)
            {
                Speed = 1.8f;
                // Outside the safe zone, for example slot 2 gives 0.5 + 2 × 0.5 = 1.5.
                Near_value = 0.5f + Game_ApcV3_num * 0.5f;
            }
            if (Game.Safe_on == true)
            {
                Speed = 0.5f;
                // Inside the safe zone the spacing is tighter: slot 2 gives 0.1 + 2 × 0.3 = 0.7.
                Near_value = 0.1f + Game_ApcV3_num * 0.3f;
            }


            //收到伤害
            if (Behitting == true)
            {
                Behitting_timer += Time.deltaTime;
                if (Behitting_timer >= 0.1)
                {
                    Behitting_timer = 0;
                    Behitting = false;
                }
            }

            //开炮
            if (Firing == true)
            {
                Firing_timer += Time.deltaTime;
                if (Firing_timer >= 0.2)
                {
                    Firing_timer = 0;
                    Firing = false;
                }
            }

            //停止施法
            if (Skill1_on == true)
            {
                Skill1_timer += Time.deltaTime;
                // The dash ends after 0.5 s: the trail is hidden and the idle animation resumes.
                if (Skill1_timer >= 0.5)
                {
                    Skill1_timer = 0;
                    Skill1_on = false;
                    GetComponent<TrailRenderer>().enabled = false;
                    Apc_an.Play("Wait");
                }
            }
        }

        //数值
        Hp = Mathf.Clamp(Hp, 0, Hp_max);

        // Example: with Game_Def 400, normal defense gives 400 / 800 = 0.5 and the debuff gives
        // 200 / 600 ≈ 0.33.
        Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);

        // HP has just been clamped, so any lethal damage lands here as 0. HP is reset and saved, a
        // retreat label appears, the membership flag is cleared, affinity drops by 5, and the
        // object is deactivated.
        if (Hp <= 0)
        {
            Hp = Hp_max;
            PlayerPrefs.SetInt("Apc_Nina_Hp", Hp_max);

            Game_Team.ReTurnV3();

            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);//白色
            Behit_Get.GetComponent<TextMesh>().text = Name + "：撤退！";
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            Game_Team.Apc_Nina_on = 0;
            PlayerPrefs.SetInt("Apc_Nina_on", 0);

            Game_Team.Apc_Nina_feel -= 5;
            PlayerPrefs.SetInt("Apc_Nina_feel", Game_Team.Apc_Nina_feel);

            this.gameObject.SetActive(false);
        }

        // Chosen from boss state and Game.Tank_Or_Human: 8 or 12 normally, 10 or 16 during a boss.
        if (Game.Boss_on == false)
        {
            if (Game.Tank_Or_Human == 1)
            {
                See_Num = 8;
            }
            else
            {
                See_Num = 12;
            }
        }
        if (Game.Boss_on == true)
        {
            if (Game.Tank_Or_Human == 1)
            {
                See_Num = 10;
            }
            else
            {
                See_Num = 16;
            }
        }

        // A repeated debuff while one is active does not restart the timer, so each debuff ends 5
        // s after it first took effect.
        if (Debuff_def_on == true)
        {
            Def_all_temp = 200;
            Debuff_def_timer += Time.deltaTime;
            if (Debuff_def_timer >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (Debuff_def_on == false)
        {
            Def_all_temp = 400;
        }

        //喊话
        if (BeHitSay_on == true)
        {
            BeHitSay_timer += Time.deltaTime;
            if (BeHitSay_timer >= 2)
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
            //手动
            if ((Game.User_Num == 0 && Player.Autoing == false) || (Game.User_Num == 1 && Player_1.Autoing == false))
            {
                // Tests a square, not a circle: the unit moves if it is farther than Near_value
                // from the player on either axis.
                if (transform.position.x > Game.Player_V3.x + Near_value || transform.position.y > Game.Player_V3.y + Near_value || transform.position.x < Game.Player_V3.x - Near_value || transform.position.y < Game.Player_V3.y - Near_value)
                {
                    // 57.29578 converts radians to degrees. Example: a player directly to the
                    // right gives dx < 0 and atan 0 = 0, so the heading is −90, which turns local
                    // up toward +x.
                    Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x));

                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Tank_rot_z = Tank_rot_z - 90;
                    }
                    else
                    {
                        Tank_rot_z = Tank_rot_z + 90;
                    }


                    // Turning and moving pause while firing, while hit, or while a dialogue is
                    // open.
                    if (Firing == false && UI_NpcSay.NpcSay_on == false && Behitting == false)
                    {
                        //小车旋转
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 1000 * Time.deltaTime));
                        //小车移动
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);

                        //小车动画
                        if (Game.Safe_on == false)
                        {
                            Apc_an.Play("Run");
                        }
                        if (Game.Safe_on == true)
                        {
                            Apc_an.Play("Move");
                        }

                        Wait_on = false;
                    }
                }
                else
                {
                    // After 1 s spent inside the stop square the idle animation plays once;
                    // Wait_on stays true until the unit moves again.
                    if (Wait_on == false)
                    {
                        Wait_cd += Time.deltaTime;
                        if (Wait_cd >= 1)
                        {
                            Wait_cd = 0;
                            Wait_on = true;

                            if (Game.Safe_on == false)
                            {
                                Apc_an.Play("Wait");
                            }
                            if (Game.Safe_on == true)
                            {
                                Apc_an.Play("Stand");
                            }
                        }
                    }
                }
            }

            //自动
            if ((Game.User_Num == 0 && Player.Autoing == true) || (Game.User_Num == 1 && Player_1.Autoing == true))
            {
                // A nonzero target ID selects Game.TagID_v3; otherwise the general NPC target
                // position is used.
                if (Game.Tag_npcTag_ID != 0)
                {
                    Tag_v3 = Game.TagID_v3;
                }
                else
                {
                    Tag_v3 = Game.Tag_npc_v3;
                }

                // Same heading calculation as in manual mode, aimed at Tag_v3.
                Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));

                if (transform.position.x - Tag_v3.x < 0)
                {
                    Tank_rot_z = Tank_rot_z - 90;
                }
                else
                {
                    Tank_rot_z = Tank_rot_z + 90;
                }

                if (Firing == false && UI_NpcSay.NpcSay_on == false && Behitting == false)
                {
                    //小车旋转
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 1000 * Time.deltaTime));
                    //小车移动
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);

                    //小车动画
                    Apc_an.Play("Run");
                }

                // After 6 s without dashing or firing, a dash spawns an afterimage, shows the
                // trail and pushes the Rigidbody2D forward at speed 2. Skill1_timer is then zeroed
                // so LateUpdate can time the 0.5 s dash.
                if (Skill1_on == false && Firing == false)
                {
                    Skill1_timer += Time.deltaTime;
                    if (Skill1_timer >= 6)
                    {
                        Instantiate(Canying_obj, transform.position, transform.rotation);
                        GetComponent<TrailRenderer>().enabled = true;
                        GetComponent<Rigidbody2D>().velocity = transform.up * 2;

                        Apc_an.Play("Run");

                        Skill1_on = true;
                        Skill1_timer = 0;
                    }
                }
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (Dead == false)
        {
            //主炮-伤害
            if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
            {
                // Random.Range with int arguments excludes the maximum, so the roll is 0 to 100.
                Miss_temp = UnityEngine.Random.Range(0, 101);
                if (Miss_temp <= 30)
                {
                    Behit_num.GetComponent<TextMesh>().text = "Miss";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }
                if (Miss_temp > 30)
                {
                    // Example: Npc_Atk 1000 with Def_all 0.5 deals 500; every hit that lands deals
                    // at least 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1 - Def_all)), 1, 99999999);

                    Hp -= Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);//白色
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Apc_an.Play("BeHit");
                    Behitting = true;
                }
            }

            //负面状态
            if (other.tag == "Npc_debuff_def")
            {
                // A 1 in 5 chance (values 0 to 4) to apply the armor debuff.
                Debuff_temp = UnityEngine.Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);//红
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_def_on = true;
                }
            }

            if (other.tag == "Apc_buff_hpup")
            {
                // Healing can push HP above Hp_max until the next LateUpdate clamps it.
                Hp += Game.Apc_buff_hpup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);//绿色
                Behit_num.GetComponent<TextMesh>().text = "耐久恢复：" + Game.Apc_buff_hpup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {

    }

    //物理效果
    void OnTriggerStay2D(Collider2D other)
    {
        //主炮-碰撞检测
        if (Dead == false)
        {
            // This repeats for as long as the contact lasts, one shot each time Firing has
            // cleared.
            if (other.tag == "Npc" && Firing == false)
            {
                Firing = true;
                Apc_an.Play("Hit");
                // A 1 in 10 chance to spawn Hit_obj2 instead of Hit_obj.
                Bullet_temp = UnityEngine.Random.Range(0, 10);
                if (Bullet_temp == 0)
                {
                    Instantiate(Hit_obj2, Hitdian.transform.position, Hitdian.transform.rotation);
                }
                else
                {
                    Instantiate(Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
                }
            }
        }
    }

    void OnMouseDown()
    {
        // Ignored while the fire UI is open; during auto mode only a tip is shown.
        if (UI_fire.UI_open == false)
        {
            if (Player.Autoing == false && Player_1.Autoing == false)
            {
                // An open dialogue also stops this unit's movement in FixedUpdate.
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 9045;
            }

            if (Player.Autoing == true || Player_1.Autoing == true)
            {
                UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
            }
        }
    }
}

/*
 * A boss enemy driven by shared static game state, split across Unity callbacks that talk only
 * through this object's fields. LateUpdate measures the distance to the player, competes with
 * other NPCs for the shared nearest-target slot, and runs every timer: hit stun, the three skills,
 * awareness, debuffs, death and HP-based power scaling. FixedUpdate uses those flags to steer
 * toward the player or one of three companion positions, to move, and to fire skill two or dash
 * with skill three. The trigger callbacks roll miss and critical hits, subtract damage, apply the
 * armor debuff and heals, and start the melee skill on contact. Nothing runs until On becomes true
 * and the player is within Game.SeeOut.
 */
using UnityEngine;

public class Npc_Kaluo : MonoBehaviour
{
    /// <summary>
    /// Set only while Game.User_Num is 1 and Game_Team.Apc_ComeBack_Max is not positive; it gates
    /// the AI, damage intake and click targeting.
    /// </summary>
    private bool On;
    /// <summary>
    /// Seeing is the awareness state; Seeing_on locks that state for 3 seconds, so it can change at
    /// most once per lock.
    /// </summary>
    private bool Seeing;
    private float Seeing_timer;
    private bool Seeing_on;
    private int See_Num;
    /// <summary>
    /// A planar distance to the player, not a vector, despite the name.
    /// </summary>
    private float toPlayer_V3;
    private bool toPlayer_Near_retrun;
    private float Tank_rot_z;
    private float Tank_rot_z_temp;
    private bool Behitting;
    private float Behitting_timer;
    private float Speed;
    public Animator Skill1_an_1;
    public Animator Skill1_an_2;
    public Animator Skill2_an;
    public Animator Skill3_an;
    public GameObject Hitdian_hit;
    public GameObject Hitdian_fire;
    public GameObject Hit_obj;
    public GameObject Bullet_obj;
    public GameObject Sprint_obj;
    private string Name;
    private int Hp;
    private int Hp_max;
    private int Def_all_temp;
    private float Def_all;
    private int Miss_temp;
    public Animator Npc_An;
    private int Behit_crit;
    private int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;
    private bool BeHit_InOut;
    private float BeHit_InOut_timer;
    private int Debuff_temp;
    private bool Debuff_auto_on;
    private float Debuff_auto_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;
    private bool Dead;
    private float Dead_timer;
    private bool Out_on;
    /// <summary>
    /// Set to 1, 1.8 or 2.6 from remaining HP; it shortens skill intervals and multiplies defense.
    /// </summary>
    private float Boss_power;
    private bool NpcSay_on;
    private bool Skill1_on;
    private float Skill1_timer;
    private int Skill1_temp;
    private bool Skill2_on;
    private float Skill2_timer;
    private float Skill2_cd;
    private bool Skill3_on;
    private float Skill3_timer;
    private float Skill3_cd;
    private int Skill3_hit;
    public GameObject Skill3_obj;
    public GameObject Canying_obj;
    public GameObject LanGan_obj;
    private int MyTag_npc_ID;
    /// <summary>
    /// 0 targets the player; 1 to 3 target the matching companion position.
    /// </summary>
    private int Tag_Apc_ID;
    private Vector3 Tag_V3;
    private float Tag_Apc_ID_ReTurn_Timer;

    /// <summary>
    /// Starts at 1 so the first frame in the far branch recomputes the distance at once instead of
    /// waiting a second.
    /// </summary>
    private float timer = 1f;
    /// <summary>
    /// While true, FixedUpdate and the damage triggers do nothing.
    /// </summary>
    private bool SeeOut = true;

    // Use this for initialization
    private void Start()
    {
        Name = "卡洛";
        Hp_max = 12000;
        Hp = Hp_max;
        See_Num = 20;

        SeeOut = true;
        Seeing = false;
        Seeing_on = false;
        Skill1_on = false;
        Skill2_on = false;
        Skill3_on = false;
        toPlayer_Near_retrun = false;
        BeHit_InOut = false;
        Out_on = false;
        Dead = false;
        NpcSay_on = false;
        GetComponent<TrailRenderer>().enabled = false;

        Skill3_obj.gameObject.SetActive(false);

        On = false;

        // Bumps a shared counter so each NPC gets a distinct ID, which also becomes its GameObject
        // name.
        Game.Tag_npc_ID++;

        MyTag_npc_ID = Game.Tag_npc_ID;

        name = "Npc_" + MyTag_npc_ID;
        // With int arguments Random.Range returns 0 to 9, so the first random retarget comes after
        // 11 to 20 seconds.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }

    private void LateUpdate()
    {
        // Checked every frame, so the boss removes itself as soon as either condition stops
        // allowing it.
        if (FeederTask_00004.FeederTask_00004_Save != 1 || Game_Team.Apc_Kaluo_on == 1) Destroy(gameObject);

        if (Game.User_Num == 0 || Game_Team.Apc_ComeBack_Max > 0)
        {
            On = false;
            Npc_An.Play("Wait");
            Game.near_Npc_v3 = 100000000;
            Game.Tag_npc_v3 = Game.Null_V3;
            Game.Tag_npcTrack_ID = 0;
            Skill1_on = false;
            Skill2_on = false;
            Skill3_on = false;
            GetComponent<TrailRenderer>().enabled = false;
            Skill3_obj.gameObject.SetActive(false);
        }

        if (Game.User_Num == 1 && Game_Team.Apc_ComeBack_Max <= 0) On = true;

        // Far away, the distance is refreshed only once per second; if that refresh lands inside
        // the range, the block below also runs this same frame.
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0;
                toPlayer_V3 = Mathf.Sqrt(
                    (Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) +
                    (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
            }
        }

        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;
            toPlayer_V3 = Mathf.Sqrt(
                (Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) +
                (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

            if (!Dead && On)
            {
                // Each active NPC in range compares itself with the shared nearest distance. One
                // NPC whose distance is smaller claims the slot. One that is farther resets the
                // record to 100000000 once, forcing a fresh comparison. Example: A at 5 claims it,
                // then B at 8 finds 8 > 5, resets the record and sets its flag. On the next frame
                // A claims it again with 5.
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                {
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }

                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
                {
                    Game.near_Npc_v3 = 100000000;
                    toPlayer_Near_retrun = true;
                }

                // A landed hit slows movement to 0.1 for 0.25 seconds; otherwise the speed is 1.2.
                if (Behitting)
                {
                    Speed = 0.1f;
                    if ((Behitting_timer += Time.deltaTime) >= 0.25)
                    {
                        Behitting_timer = 0f;
                        Behitting = false;
                    }
                }

                if (!Behitting) Speed = 1.2f;

                // The melee skill lasts 0.5 seconds and cancels skill two while it runs.
                if (Skill1_on)
                {
                    Skill2_on = false;
                    if ((Skill1_timer += Time.deltaTime) >= 0.5)
                    {
                        Skill1_timer = 0f;
                        Skill1_on = false;
                    }
                }

                // Skill2_timer serves as both cooldown and duration. At Boss_power 1 the boss
                // waits 3 seconds with no skill active, then keeps skill two on for 5 seconds.
                if (!Skill1_on && !Skill2_on && !Skill3_on)
                {
                    if ((Skill2_timer += Time.deltaTime) >= 4f - Boss_power)
                    {
                        Skill2_timer = 0f;
                        Skill2_on = true;
                    }
                }

                if (Skill2_on)
                {
                    if ((Skill2_timer += Time.deltaTime) >= 6f - Boss_power)
                    {
                        Skill2_timer = 0f;
                        Skill2_on = false;
                    }
                }

                if (!Skill3_on && !Skill1_on)
                {
                    // Skill three recurs every 12 - 2 × Boss_power seconds: 10, 8.4 or 6.8. Its
                    // timer runs only while skills three and one are off, and starting it cancels
                    // skill two.
                    if ((Skill3_timer += Time.deltaTime) >= 12f - 2 * Boss_power)
                    {
                        Skill3_timer = 0f;
                        Skill3_on = true;
                        Skill2_on = false;
                    }
                }

                // && binds tighter than ||: awareness turns on when in See_Num range or recently
                // hit, but only when no lock is active.
                if (toPlayer_V3 <= See_Num && !Seeing_on || BeHit_InOut && !Seeing_on)
                {
                    Seeing = true;
                    Seeing_on = true;
                }

                // Awareness is dropped when out of range or when the player is dead, unless locked
                // or recently hit.
                if (toPlayer_V3 > See_Num || Game.Dead)
                {
                    if (!Seeing_on && !BeHit_InOut)
                    {
                        Seeing = false;
                        Seeing_on = true;
                    }
                }

                // A landed player hit keeps the boss aware for 5 seconds.
                if (BeHit_InOut)
                {
                    if ((BeHit_InOut_timer += Time.deltaTime) >= 5f)
                    {
                        BeHit_InOut_timer = 0f;
                        BeHit_InOut = false;
                    }
                }

                if (Seeing_on)
                {
                    if ((Seeing_timer += Time.deltaTime) >= 3f)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0f;
                    }
                }
            }

            // Caps HP after damage and heals, but only while the player is within Game.SeeOut.
            Hp = Mathf.Clamp(Hp, 0, Hp_max);
            // Turns flat defense d into a reduction fraction d / (Game_Def + d). For example, d =
            // 100 and Game_Def = 100 give 0.5, which halves non-flat damage.
            Def_all = Def_all_temp / (float) (Game.Game_Def + Def_all_temp);
        }

        // Integer division with Hp_max 12000 gives thresholds of 6000 and 4000, so Boss_power is 1
        // at 6000 HP or more, 1.8 from 4000 to 5999, and 2.6 below 4000.
        if (Hp >= Hp_max / 2) Boss_power = 1f;
        if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) Boss_power = 1.8f;
        if (Hp < Hp_max / 3) Boss_power = 2.6f;

        // Dead makes this run once. It ends boss mode, starts bullet time, points the camera here,
        // picks the closing dialogue by main task progress, releases the shared target and retags
        // the object.
        if (Hp <= 0 && !Dead)
        {
            Game.Boss_on = false;
            Game.BulletTime_on = true;
            MainCamera.Look_tag_on = true;
            MainCamera.Look_tag_timer = 0f;
            MainCamera.Tag_v3 = transform.position;
            UI_NpcSay.NpcSay_on = true;
            if (Game_Task.Task_Main_ID >= 33) UI_NpcSay.NpcSay_Num = 100011;
            if (Game_Task.Task_Main_ID < 33) UI_NpcSay.NpcSay_Num = 100014;
            Npc_An.Play("Wait");
            Game.ReTurnNpcV3(MyTag_npc_ID);
            tag = "Scene_bian";

            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            Dead = true;
        }

        if (Debuff_def_on)
        {
            Def_all_temp = (int) (50f * Boss_power);
            if ((Debuff_def_timer += Time.deltaTime) >= 5f)
            {
                Debuff_def_timer = 0f;
                Debuff_def_on = false;
            }
        }

        if (!Debuff_def_on) Def_all_temp = (int) (100f * Boss_power);

        if (Debuff_auto_on)
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3f)
            {
                Debuff_auto_timer = 0f;
                Debuff_auto_on = false;
            }
        }
    }

    private void FixedUpdate()
    {
        // Movement and attacks run only while alive, no dialogue is open, within SeeOut and
        // active.
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut && On)
        {
            // Out_on ensures boss mode is released and the shared target returned only once per
            // loss of awareness.
            if (!Seeing && toPlayer_V3 > 30f && !Out_on)
            {
                Game.Boss_on = false;
                Out_on = true;
                Game.ReTurnNpcV3(MyTag_npc_ID);
            }

            if (!Seeing && toPlayer_V3 <= 30f || Game.Dead)
            {
                if (!Out_on)
                {
                    Game.Boss_on = false;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }

            if (Seeing && !Game.Dead)
            {
                Out_on = false;

                // Chooses a target. If the chosen companion slot holds Game.Null_V3, the index
                // moves on (3 falls back to 0, the player). Tag_V3 keeps its old value for the
                // frame in which the index changes.
                switch (Tag_Apc_ID)
                {
                    case 1:
                        if (Game.Apc1_V3 != Game.Null_V3) Tag_V3 = Game.Apc1_V3;
                        if (Game.Apc1_V3 == Game.Null_V3) Tag_Apc_ID = 2;
                        break;
                    case 2:
                        if (Game.Apc2_V3 != Game.Null_V3) Tag_V3 = Game.Apc2_V3;
                        if (Game.Apc2_V3 == Game.Null_V3) Tag_Apc_ID = 3;
                        break;
                    case 3:
                        if (Game.Apc3_V3 != Game.Null_V3) Tag_V3 = Game.Apc3_V3;
                        if (Game.Apc3_V3 == Game.Null_V3) Tag_Apc_ID = 0;
                        break;
                    default:
                        Tag_V3 = Game.Player_V3;

                        break;
                }


                // Every 11 to 20 seconds a new target index from 0 to 3 is picked, since the upper
                // bound is exclusive.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }


                // The intro dialogue and camera focus play once per instance; nothing in this
                // class clears NpcSay_on.
                if (!NpcSay_on)
                {
                    NpcSay_on = true;
                    UI_NpcSay.NpcSay_on = true;
                    UI_NpcSay.NpcSay_Num = 100010;
                    MainCamera.Look_tag_on = true;
                    MainCamera.Look_tag_timer = 0f;
                    MainCamera.Tag_v3 = transform.position;
                }

                Game.Boss_on = true;

                // 57.29578 converts radians to degrees. Atan only covers -90 to 90, so subtracting
                // 90 when the target lies to the right, or adding 90 when it lies to the left,
                // yields the z rotation that makes transform.up face the target.
                Tank_rot_z_temp =
                    57.29578f *
                    Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0)
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                else
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;


                // The boss advances along its local up axis when no skill is active or the player
                // is beyond 10 units; the check uses the player distance even when a companion is
                // the target.
                if (!Skill1_on && !Skill2_on && !Skill3_on || toPlayer_V3 > 10f)
                {
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Npc_An.Play("Run");
                    GetComponent<TrailRenderer>().enabled = false;
                    Skill3_obj.gameObject.SetActive(false);
                }

                // Skill two fires one bullet every 0.15 seconds while the player is within 10
                // units.
                if (toPlayer_V3 <= 10f && Skill2_on)
                {
                    if ((Skill2_cd += Time.deltaTime) >= 0.15)
                    {
                        Instantiate(Bullet_obj, Hitdian_fire.transform.position, Hitdian_fire.transform.rotation);
                        Skill2_an.Play("fire");
                        Npc_An.Play("Hit2");
                        Skill2_cd = 0f;
                    }

                    GetComponent<TrailRenderer>().enabled = false;
                    Skill3_obj.gameObject.SetActive(false);
                }

                // Each second of skill three spawns an afterimage and launches the body at 12
                // along its facing; after 5 such dashes the skill ends and the counter resets.
                if (Skill3_on)
                {
                    GetComponent<TrailRenderer>().enabled = true;

                    if ((Skill3_cd += Time.deltaTime) >= 1f)
                    {
                        Skill3_cd = 0f;
                        Instantiate(Canying_obj, transform.position, transform.rotation);
                        GetComponent<Rigidbody2D>().velocity = transform.up * 12f;
                        Skill3_an.Play("fire");
                        Npc_An.Play("Hit3");
                        Skill3_hit++;
                        Skill3_obj.gameObject.SetActive(true);
                    }

                    if (Skill3_hit >= 5)
                    {
                        Skill3_on = false;
                        Skill3_hit = 0;
                        Skill3_obj.gameObject.SetActive(false);
                    }
                }

                // Turns toward the heading by at most 300 degrees per second.
                Tank_rot_z = Tank_rot_z_temp;
                transform.localEulerAngles = new Vector3(0, 0,
                    Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Hits are ignored while dead, while the player is beyond SeeOut, or while inactive.
        if (!Dead && !SeeOut && On)
        {
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" ||
                other.tag == "Player_Se_Hit")
            {
                // Random.Range(0, 101) yields 0 to 100, so 31 of 101 rolls, about 30.7%, miss.
                Miss_temp = Random.Range(0, 101);

                // Behit_num is edited and then instantiated, so each spawned number copies the
                // text and color set just before.
                if (Miss_temp <= 30)
                {
                    Behit_num.GetComponent<TextMesh>().text = "Miss";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }

                if (Miss_temp > 30)
                {
                    BeHit_InOut = true;

                    Behit_crit = Random.Range(0, 101);

                    // A roll at or under Game.Crit is critical. Normal damage is Atk × (1 -
                    // Def_all) + AtkDef; a critical hit multiplies both terms by 1.5. Example: Atk
                    // 200, Def_all 0.5 and AtkDef 10 give 110, or 165 on a critical. Damage is
                    // never below 1.
                    if (Behit_crit > Game.Crit)
                    {
                        Behit_atk =
                            Mathf.Clamp((int) (Game.Player_Atk * (1f - Def_all) + Game.Player_AtkDef), 1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    }

                    if (Behit_crit <= Game.Crit)
                    {
                        Behit_atk =
                            Mathf.Clamp((int) (Game.Player_Atk * 1.5 * (1f - Def_all) + Game.Player_AtkDef * 1.5),
                                1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                    }

                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Npc_An.Play("Behit");
                    Behitting = true;

                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }
            }

            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                Miss_temp = Random.Range(0, 101);

                if (Miss_temp <= 30)
                {
                    Behit_num.GetComponent<TextMesh>().text = "Miss";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }

                if (Miss_temp > 30)
                {
                    // Companion hits push the HP bar before subtracting, so the bar shows the HP
                    // from before the hit. They have no critical roll or flat bonus and do not
                    // extend awareness.
                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;

                    Behit_atk = Mathf.Clamp((int) (Game.Apc_Atk * (1f - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;

                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Npc_An.Play("Behit");
                    Behitting = true;
                }
            }

            if (other.tag == "Player_debuff_def")
            {
                // One roll in five, from 0 to 4, breaks armor for 5 seconds.
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Debuff_def_on = true;
                }
            }

            if (other.tag == "Npc_buff_hpup")
            {
                Hp = Hp + Game.Npc_buff_hpup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // While a Track_Tip collider overlaps this boss, Player.InSeeRot_on stays true; leaving
        // clears it.
        if (other.tag == "Track_Tip")
            Player.InSeeRot_on = false;
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (!Dead)
        {
            if (other.tag == "Track_Tip")
                Player.InSeeRot_on = true;

            // Touching the player starts the melee skill unless it is already running or the boss
            // is stunned. LateUpdate clears it after 0.5 seconds, so contact repeats it about
            // twice a second.
            if (other.tag == "Player" && !Skill1_on && !Behitting && On)
            {
                Skill1_on = true;
                Instantiate(Hit_obj, Hitdian_hit.transform.position, Hitdian_hit.transform.rotation);
                Npc_An.Play("Hit1");
                // Range(0, 2) gives 0 or 1, an even choice between the two effect animators.
                Skill1_temp = Random.Range(0, 2);
                if (Skill1_temp == 0)
                    Skill1_an_1.Play("fire");
                else
                    Skill1_an_2.Play("fire");
            }
        }
    }

    private void OnMouseDown()
    {
        if (!UI_fire.UI_open)
        {
            // A click locks this boss as the target only if the player's lock UI is on; otherwise
            // it shows a message explaining why the boss is inactive.
            if (Player.Lock_Tag_UI_on && !Dead && On)
                Game.Tag_npcTag_ID = MyTag_npc_ID;
            if (Game.User_Num == 0)
            {
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 100013;
            }

            if (Game_Team.Apc_ComeBack_Max > 0)
            {
                UI_NpcSay.NpcSay_on = true;
                UI_NpcSay.NpcSay_Num = 100021;
            }
        }
    }
}

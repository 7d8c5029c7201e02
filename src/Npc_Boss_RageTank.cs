/*
 * Runs one rage-tank boss. Start sets fixed stats and a unique tracking ID. LateUpdate refreshes
 * distances, sight, the health tier, defense and debuff timers, and runs the one-time death
 * rewards. FixedUpdate steers the hull and turret and steps a five-stage attack cycle. The trigger
 * callbacks turn hits, debuffs, heals and contacts into the flags and Hp that both loops read.
 * Behaviour mostly stops while the player is beyond Game.SeeOut, and the UI, camera, player and
 * item systems are driven only through their static fields.
 */
using UnityEngine;

/// <summary>
/// Every tunable number is set in Start or inline; the inspector only supplies the GameObject,
/// Animator and muzzle-array references.
/// </summary>
public class Npc_Boss_RageTank : MonoBehaviour
{
    private Vector3 Start_v3;//原始位置
    private Vector3 Start_Rotv3;//原始角度
    /// <summary>
    /// A random tilt drawn in Start in hundredths; divided by 100, it becomes the z value kept in
    /// Start_Rotv3.
    /// </summary>
    private float RotV3_z_temp;

    private float toStart_V3;//原始位置距离
    /// <summary>
    /// The leash radius, copied from Game.Boss_toStartMax every LateUpdate; the tank can only gain
    /// sight while it is inside this radius of its start.
    /// </summary>
    private float toStart_V3_max;//最远距离

    private bool Seeing;//是否已发现目标
    /// <summary>
    /// Together with Seeing_on this forms a 3-second lockout: once sight is gained or lost, Seeing
    /// is not re-evaluated until 3 s of Seeing_timer have passed.
    /// </summary>
    private float Seeing_timer;
    private bool Seeing_on;
    /// <summary>
    /// The sight radius (18 from Start). Its integer half and third, 9 and 6, set the orbit
    /// distance bands in FixedUpdate.
    /// </summary>
    private int See_Num;

    /// <summary>
    /// Starts at 1, so the first far-away LateUpdate refreshes the distances at once instead of
    /// after a second.
    /// </summary>
    private float timer = 1f;

    /// <summary>
    /// True while the player is beyond Game.SeeOut. It blocks all of FixedUpdate and
    /// OnTriggerEnter2D.
    /// </summary>
    private bool SeeOut = true;

    private float toPlayer_V3;//目标距离
    /// <summary>
    /// Ensures Game.near_Npc_v3 is reset only once after this tank stops being the closest, not on
    /// every frame.
    /// </summary>
    private bool toPlayer_Near_retrun;

    /// <summary>
    /// The distance to the current chase point Tag_V3, which can be an APC instead of the player.
    /// </summary>
    private float toTag_V3;

    private float Tank_rot_z;//坦克角度
    private float Tank_rot_z_temp;

    public GameObject Paotai_rot; //炮塔角度
    private float Paotai_rot_z;

    //移动速度
    private float Speed;

    //转向
    private bool Speed_RD;
    /// <summary>
    /// Either 0 or 1. It picks the + or − side of every heading offset and is flipped on trigger
    /// contact.
    /// </summary>
    private int Rot_temp;
    /// <summary>
    /// Stops Rot_temp flipping more than once per contact. Only an obstacle-tag trigger exit clears
    /// it.
    /// </summary>
    private bool Rot_temp_on;
    /// <summary>
    /// RD_on counts continuous obstacle contact in RD_on_timer. After RD_on_timer2 seconds (1 or 2)
    /// Speed_RD backs the tank up for 1 s, measured by RD_timer.
    /// </summary>
    private bool RD_on;
    private float RD_on_timer;
    private float RD_on_timer2;
    private float RD_timer;

    //动态特效
    public GameObject Effect_track;
    private float Track_timer;

    //血
    private string Name;
    private int Hp;
    private int Hp_max;
    /// <summary>
    /// The defense rating: 2000 × Boss_power, or 1000 × Boss_power under armor break. Def_all turns
    /// it into a 0–1 damage reduction.
    /// </summary>
    private int Def_all_temp;
    private float Def_all;

    //受击
    public Animator Behit_di;
    public Animator Behit_top;
    private int Behit_crit; //暴击
    private int Behit_atk;  //攻击力
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3; //预制体飘字位置
    /// <summary>
    /// Set for 5 seconds after any player or APC hit. It grants sight even when the player is out
    /// of range, and it blocks losing sight.
    /// </summary>
    private bool BeHit_InOut;
    private float BeHit_InOut_timer;

    //debuff
    private int Debuff_temp; //debuff判定
    /// <summary>
    /// Each debuff flag lasts a fixed time, counted in LateUpdate: move 5 s, auto 3 s, def 5 s.
    /// </summary>
    private bool Debuff_move_on;
    private float Debuff_move_timer;
    private bool Debuff_auto_on;
    private float Debuff_auto_timer;
    private bool Debuff_def_on;
    private float Debuff_def_timer;

    //死亡
    public GameObject Effect_dead;

    public GameObject Tank_di;
    public GameObject Tank_top;

    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top;

    private bool Dead;
    private float Dead_timer;

    private int Exp;
    private int Gold;

    //出界
    private bool Out_on;

    //技能1
    private int hitdian_temp;
    /// <summary>
    /// Exactly one of the five stage flags is true at a time. Start enables stage one, and every
    /// transition below writes all five.
    /// </summary>
    private bool State_skill1_on;
    /// <summary>
    /// A value of 0 fires Skill1_Bullet_1 every 0.1 s; a value of 1 fires Skill1_Bullet_2 every 0.4
    /// s. It is rerolled when stage five ends.
    /// </summary>
    private int Skill1_temp;

    public GameObject Skill1_Bullet_1;
    public GameObject Skill1_Bullet_2;
    private float Skill1_timer;
    private float Skill1_cd;
    /// <summary>
    /// Indices 0 to 2 are drawn from each array, so both arrays need at least three muzzle objects.
    /// </summary>
    public GameObject[] Skill1_hitdian1;
    public GameObject[] Skill1_hitdian2;
    public Animator Skill1_an1;
    public Animator Skill1_an2;

    //技能2
    private bool State_skill2_on;

    public GameObject Skill2_Bullet;
    private float Skill2_timer;
    private float Skill2_cd;
    public GameObject Skill2_hitdian1;
    public GameObject Skill2_hitdian2;
    public Animator Skill2_an1;
    public Animator Skill2_an2;

    //技能3
    private bool State_skill3_on;
    public GameObject Skill3_Bullet;
    private float Skill3_timer;
    private float Skill3_cd;
    /// <summary>
    /// The ring radius for stage three. It grows by 1 per volley and is reset to 0 when the stage
    /// ends.
    /// </summary>
    private int V3_csys_temp;
    private Vector3 V3_temp;
    /// <summary>
    /// The target position frozen when stage two ends. Stage three's rings center on where the
    /// target was at that moment, not where it moves afterwards.
    /// </summary>
    private Vector3 V3_tag_now;

    //技能4
    private bool State_skill4_on;
    private float Skill4_timer;

    //技能5
    private bool State_skill5_on;
    public GameObject Skill5_Bullet;
    private float Skill5_timer;
    private float Skill5_cd;

    /// <summary>
    /// The health-tier multiplier (1, 1.8 or 2.6). It scales the defense rating and shortens stage
    /// five.
    /// </summary>
    private float Boss_power;

    /// <summary>
    /// Lets the boss intro dialog fire only once per instance.
    /// </summary>
    private bool NpcSay_on;

    //小地图跟踪
    private int MyTag_npc_ID;
    /// <summary>
    /// A value of 0 chases the player. Values 1 to 3 chase an APC and fall through to the next ID
    /// when that APC's position equals Game.Null_V3.
    /// </summary>
    private int Tag_Apc_ID;
    private Vector3 Tag_V3;
    /// <summary>
    /// Counts up to 20 and then rerolls the chase target. It is seeded with 0–9, so the first
    /// reroll comes after 11 to 20 seconds.
    /// </summary>
    private float Tag_Apc_ID_ReTurn_Timer;

    void Start()
    {
        Name = "狂暴坦克";

        // With 16000 max Hp, the tier thresholds below become 8000 and 5333 by integer division.
        Hp_max = 16000;
        Hp = Hp_max;
        Exp = 15000;
        Gold = 1500;
        See_Num = 18;


        Start_v3 = transform.position;
        // Integer Random.Range excludes its max, so this gives −100 to 99, and the stored z gives
        // −1.00 to 0.99.
        RotV3_z_temp = Random.Range(-100, 100); ;
        Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);

        // The value is written as a raw quaternion component next to the prefab's x, y and w. It
        // is not an Euler angle.
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);

        // Sets how many whole seconds (1 or 2) of obstacle contact pass before the tank reverses.
        RD_on_timer2 = Random.Range(1, 3);
        Rot_temp = Random.Range(0, 2);

        State_skill1_on = true;

        SeeOut = true;
        Seeing = false;
        Seeing_on = false;
        toPlayer_Near_retrun = false;
        Speed_RD = false;
        Rot_temp_on = false;
        RD_on = false;

        BeHit_InOut = false;

        Out_on = false;

        Dead = false;

        NpcSay_on = false;

        State_skill2_on = false;
        State_skill3_on = false;
        State_skill4_on = false;
        State_skill5_on = false;

        // The shared counter is incremented and then read, which gives this instance an ID no
        // earlier instance took. The GameObject is renamed "Npc_<id>" to match.
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        gameObject.name = "Npc_" + MyTag_npc_ID;

        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }

    /// <summary>
    /// Only one of the far and near branches is entered from the start state. If the far branch
    /// refreshes toPlayer_V3 to within Game.SeeOut, the near branch also runs in the same frame.
    /// </summary>
    void LateUpdate()
    {
        // While the shared respawn timer is positive, any instance of this boss removes itself.
        // The death branch below sets that timer to 3600.
        if (Game.Boss_RageTank_Timer > 0)
        {
            Destroy(this.gameObject);
        }

        // In far mode, the distances are refreshed only once per second of accumulated time.
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;

            timer += Time.deltaTime;
            {
                if (timer >= 1f)
                {
                    timer = 0f;
                    toStart_V3_max = Game.Boss_toStartMax;

                    // This is a planar distance that ignores z. Only the player and start
                    // distances are refreshed here; toTag_V3 keeps its last value.
                    toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                    toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
                    Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50f);
                }
            }
        }

        // In near mode, everything is refreshed every frame. On the very first frame toPlayer_V3
        // is still 0, so this branch is the one that runs unless Game.SeeOut is negative.
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;
            toStart_V3_max = Game.Boss_toStartMax;

            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50f);

            if (!Dead)
            {
                //小地图跟踪
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                {
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                // Once the record is smaller than this tank's distance (another tank is closer, or
                // this one moved away), the record is reset to 1e8 so all tanks compete again. The
                // flag stops this tank from repeating the reset.
                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
                {
                    Game.near_Npc_v3 = 100000000f;
                    toPlayer_Near_retrun = true;
                }

                //遇到碰撞体变向
                if (RD_on)
                {
                    RD_on_timer += Time.deltaTime;
                    {
                        if (RD_on_timer >= RD_on_timer2)
                        {
                            RD_on_timer = 0;
                            Speed_RD = true;
                            RD_on = false;
                            RD_on_timer2 = Random.Range(1, 3);
                        }
                    }
                }

                if (!Speed_RD)
                {
                    Speed = 1f;
                }

                // The reverse drives at −0.5 for 1 accumulated second, then forward speed 1
                // resumes.
                if (Speed_RD)
                {
                    Speed = -0.5f;
                    RD_timer += Time.deltaTime;
                    {
                        if (RD_timer >= 1f)
                        {
                            RD_timer = 0f;
                            Speed_RD = false;
                        }
                    }
                }

                //发现目标变向
                if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)
                {
                    Seeing = true;
                    Seeing_on = true;
                }
                // Sight is lost only when the player is beyond 18 and the tank is past the leash,
                // or when Game.Dead is set. Between those conditions Seeing keeps its value, so a
                // chasing tank keeps chasing.
                if ((toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max) || Game.Dead)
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
                    {
                        if (BeHit_InOut_timer >= 5)
                        {
                            BeHit_InOut_timer = 0;
                            BeHit_InOut = false;
                        }
                    }
                }

                // While Game.InTown is set, the tank is pinned to its start pose on every near
                // frame.
                if (Game.InTown)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                }
                if (Seeing_on)
                {
                    Seeing_timer += Time.deltaTime;
                    {
                        if (Seeing_timer >= 3)
                        {
                            Seeing_on = false;
                            Seeing_timer = 0;
                        }
                    }
                }

                //活着的样子

                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

                // While the tank is alive, the wreck sprites are fully transparent and the hull is
                // opaque. The death branch swaps these alphas.
                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0);
                Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(0f, 0f, 0f, 0);

            }

            //血
            Hp = Mathf.Clamp(Hp, 0, Hp_max);
            // The reduction is D / (Game.Game_Def + D). For example, with Game_Def 2000 and D 2000
            // it is 0.5, and under armor break D 1000 gives 0.333. It uses the previous frame's D,
            // because the debuff block updates D later. The Hp clamp above runs only in near mode.
            Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);

        }


        // The tier comes from the current Hp against the integer thresholds 8000 and 5333. For
        // example, 9000 gives 1, 6000 gives 1.8, and 5000 or 0 gives 2.6.
        if (Hp >= Hp_max / 2)
        {
            Boss_power = 1f;
        }
        if (Hp < Hp_max / 2 && Hp >= Hp_max / 3)
        {
            Boss_power = 1.8f;
        }
        if (Hp < Hp_max / 3)
        {
            Boss_power = 2.6f;
        }

        //死亡
        if (Hp <= 0 && !Dead)
        {
            // This block runs once, because Dead is set at its end. It clears the boss flag and
            // starts the shared respawn timer.
            Game.Boss_on = false;
            Game.Boss_RageTank_Timer = 3600;
            UI_fire.Say_Defeat_on = true;

            Game.BulletTime_on = true;

            // This check runs before the first-kill flag is written. On a first kill without the
            // weapon it is false, and only the weapon below is granted. On a first kill with the
            // weapon already owned, and on every later kill, the upgrade item is granted.
            if (Game.Boss_RageTank_Kill == 1 || Player_Zhupao.Zhupao4_Have == 1)
            {
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_zhupaoNeed_name;
                Game_Items.Items_zhupaoNeed++;
            }
            // The first kill is persisted to PlayerPrefs, so later sessions also take the item
            // path above.
            if (Game.Boss_RageTank_Kill == 0)
            {
                PlayerPrefs.SetInt("Boss_RageTank_Kill", 1);
                Game.Boss_RageTank_Kill = 1;
                if (Player_Zhupao.Zhupao4_Have == 0)
                {
                    UI_3Jdk_Tip.on = true;
                    UI_3Jdk_Tip.Label_text = "获得 " + Player_Zhupao.Zhupao4_Name;
                    Player_Zhupao.Zhupao4_Have = 1;
                    PlayerPrefs.SetInt("Zhupao4_Have", 1);
                }
            }

            // Releases this tank's minimap tracking slot.
            Game.ReTurnNpcV3(MyTag_npc_ID);

            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);

            // Hides the live hull and shows the wreck. The delayed Destroy below keeps the wreck
            // visible for Game.Npc_DestroyTimer seconds.
            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

            ShakeCamera.Zhendong = true;

            Game.Gold += Gold;
            Player.Kill_Num++;
            Game.Kill_Boss_All++;
            PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);

            Game.Kill_Boss_RageTank++;
            Game.TaskKill_Boss_RageTank++;

            PlayerPrefs.SetInt("Kill_Boss_RageTank", Game.Kill_Boss_RageTank);
            PlayerPrefs.SetInt("TaskKill_Boss_RageTank", Game.TaskKill_Boss_RageTank);

            // The experience amount is handed over through Game.Player_ExpUp before Game.ExpUp()
            // runs.
            Game.Player_ExpUp = Exp;
            Game.ExpUp(); //exp
            // Retags the tank as "Scene", one of the tags this script's trigger handler treats as
            // an obstacle.
            gameObject.tag = "Scene";

            //飘字
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            // The referenced object itself is edited before Instantiate, so the spawned copy
            // carries this text and color.
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation); //预制体

            //掉落
            int random_ueads = Random.Range(0, 20);
            // Random.Range(0, 20) gives 0–19, and only 0–3 drop an item, each with a 1-in-20
            // chance. In total 4 deaths in 20 (20%) drop one item; the rest drop nothing.
            switch (random_ueads)
            {
                case 0:
                    Game_Items.Items_BurningCircuitBoard++;
                    Game_Items.GetItems(Game_Items.Items_BurningCircuitBoard_name);
                    break;
                case 1:
                    Game_Items.Items_Gasoline++;
                    Game_Items.GetItems(Game_Items.Items_Gasoline_name);
                    break;
                case 2:
                    Game_Items.Items_Scrap++;
                    Game_Items.GetItems(Game_Items.Items_Scrap_name);
                    break;
                case 3:
                    Game_Items.Items_Goods++;
                    Game_Items.GetItems(Game_Items.Items_Goods_name);
                    break;
            }
            // Pushes the final name and Hp to the boss health bar before the tank goes inert.
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            Dead = true;

            Destroy(this.gameObject, Game.Npc_DestroyTimer);
        }

        //debuff

        if (Debuff_def_on)
        {
            // Armor break halves the defense rating for 5 s. Both branches rescale the rating by
            // Boss_power every frame, so a tier change applies at once.
            Def_all_temp = (int)((1000 * Boss_power));
            Debuff_def_timer += Time.deltaTime;
            if (Debuff_def_timer >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on)
        {
            Def_all_temp = (int) ((2000 * Boss_power));
        }

        // The auto debuff freezes turret tracking in FixedUpdate for 3 s.
        if (Debuff_auto_on)
        {
            Debuff_auto_timer += Time.deltaTime;
            if (Debuff_auto_timer >= 3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }

        // The move debuff stops steered hull movement for 5 s. It does not cancel a dash velocity
        // that is already set.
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
    /// Runs at the physics rate, and only while the tank is alive, no dialog is open and the player
    /// is within Game.SeeOut. The stage timers at the end keep running without sight, but shots are
    /// fired only inside the Seeing block.
    /// </summary>
    void FixedUpdate()
    {
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
        {
            // When sight is lost and the player is beyond 30, the tank snaps straight back to its
            // start pose.
            if (!Seeing && toPlayer_V3 > 30)
            {
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);

                // Out_on makes the boss-flag clear and slot release happen once per disengagement.
                // Seeing resets Out_on below.
                if (!Out_on)
                {
                    Game.Boss_on = false;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }

            if ((!Seeing && toPlayer_V3 <= 30) || Game.Dead)
            {
                if (!Out_on)
                {
                    Game.Boss_on = false;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }

                // The tank drives home until it is inside a ±0.1 box around Start_v3 on both axes.
                // Inside the box it stops.
                if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
                {
                    // 57.29578 is degrees per radian. Atan of the slope, shifted by ∓90 depending
                    // on the side, gives the z angle that points local up toward Start_v3. For
                    // example, with the start due east the offset x is < 0 and the slope is 0, so
                    // the result is 0 − 90 = −90, and up at −90 is +x.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                    if (transform.position.x - Start_v3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90f;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90f;
                    }

                    // While reversing, the goal is offset by 30° to the Rot_temp side, so the tank
                    // backs out at an angle.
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
                        // The tank turns at most 60° per second toward the goal, then moves along
                        // local up. A negative Speed moves it backwards.
                        transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60f * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);

                        Track_timer += Time.deltaTime;
                        {
                            // At Speed 1 the interval is 0.2 − 0.042 = 0.158 s; at Speed −0.5 it
                            // is 0.221 s. The result is clamped to 0.01–3 s.
                            if (Track_timer >= Mathf.Clamp(0.2f - 0.021f * (Speed / 0.5f), 0.01f, 3f))
                            {
                                Track_timer = 0;
                                Instantiate(Effect_track, transform.position, transform.rotation);//遗留的轨道
                            }
                        }
                    }
                }
            }

            if (Seeing && !Game.Dead)
            {
                // Clearing Out_on lets the next disengagement release the slot again.
                Out_on = false;
                //找角色或无人机
                switch (Tag_Apc_ID)
                {
                    // An empty APC slot advances the ID on this step (1 → 2 → 3 → 0, the player).
                    // Tag_V3 keeps its old value until a later step finds a live target.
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
                Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
                {
                    if (Tag_Apc_ID_ReTurn_Timer >= 20)
                    {
                        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                        // The range is 0–3 inclusive, so the player is picked directly 1 time in
                        // 4, and more often after fall-through.
                        Tag_Apc_ID = Random.Range(0, 4);
                    }
                }

                // Fires once: it opens dialog 9 and points the camera at the tank. Setting
                // UI_NpcSay.NpcSay_on also halts this method until that flag is cleared.
                if (!NpcSay_on)
                {
                    NpcSay_on = true;
                    UI_NpcSay.NpcSay_on = true;
                    UI_NpcSay.NpcSay_Num = 9;
                    MainCamera.Look_tag_on = true;
                    MainCamera.Look_tag_timer = 0f;
                    MainCamera.Tag_v3 = transform.position;
                }

                Game.Boss_on = true;
                // Uses the same angle formula as the return path, but aims at Tag_V3.
                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90f;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90f;
                }

                if (!Speed_RD)
                {
                    // Outside stages two and three, the heading depends on toTag_V3 against the
                    // integer bands 9 and 6. Beyond 9 the tank heads straight in. Between 6 and 9
                    // it veers 60° to the Rot_temp side. At 6 or less it veers 100°, past
                    // perpendicular, so it circles or pulls away.
                    if (!State_skill2_on && !State_skill3_on)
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
                                    Tank_rot_z = Tank_rot_z_temp + 60f;
                                    break;
                                case 1:
                                    Tank_rot_z = Tank_rot_z_temp - 60f;
                                    break;
                            }
                        }
                        if (toTag_V3 <= See_Num / 3)
                        {
                            switch (Rot_temp)
                            {
                                case 0:
                                    Tank_rot_z = Tank_rot_z_temp + 100f;
                                    break;
                                case 1:
                                    Tank_rot_z = Tank_rot_z_temp - 100f;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                }
                // The reverse offset overrides the band choice above while Speed_RD is set.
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

                // Steering pauses under the move debuff and during stages four and five. Stage
                // four's dash comes from the velocity set when that stage starts.
                if (!Debuff_move_on && !State_skill4_on && !State_skill5_on)
                {
                    transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60f * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);

                    Track_timer += Time.deltaTime;
                    {
                        if (Track_timer >= Mathf.Clamp(0.2f - 0.021f * (Speed / 0.5f), 0.01f, 3f))
                        {
                            Track_timer = 0;
                            Instantiate(Effect_track, transform.position, transform.rotation);//遗留的轨道
                        }
                    }
                }

                Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0)
                {
                    Paotai_rot_z = Paotai_rot_z - 90f;
                }
                else
                {
                    Paotai_rot_z = Paotai_rot_z + 90f;
                }
                // The turret turns up to 80° per second, faster than the hull's 60°. Its rotation
                // is written in world space, independent of the hull.
                if (!Debuff_auto_on && !State_skill5_on)
                {
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 80f * Time.deltaTime));
                }

                //攻击

                //技能1
                if (State_skill1_on)
                {
                    // Skill1_cd is not reset when the stage ends, so leftover time carries into
                    // the next stage one. Each volley fires two bullets, one from each side.
                    if (Skill1_temp == 0)
                    {
                        Skill1_cd += Time.deltaTime;
                        {
                            if (Skill1_cd >= 0.1)
                            {
                                Skill1_an1.Play("fire");
                                Skill1_an2.Play("fire");

                                Skill1_cd = 0f;
                                // Each side fires from a random one of its first three muzzles,
                                // drawn separately per side.
                                hitdian_temp = Random.Range(0, 3);
                                Instantiate(Skill1_Bullet_1, Skill1_hitdian1[hitdian_temp].transform.position, Skill1_hitdian1[hitdian_temp].transform.rotation);
                                hitdian_temp = Random.Range(0, 3);
                                Instantiate(Skill1_Bullet_1, Skill1_hitdian2[hitdian_temp].transform.position, Skill1_hitdian2[hitdian_temp].transform.rotation);
                            }
                        }
                    }
                    if (Skill1_temp == 1)
                    {
                        Skill1_cd += Time.deltaTime;
                        {
                            if (Skill1_cd >= 0.4)
                            {
                                Skill1_an1.Play("fire");
                                Skill1_an2.Play("fire");

                                Skill1_cd = 0f;
                                hitdian_temp = Random.Range(0, 3);
                                Instantiate(Skill1_Bullet_2, Skill1_hitdian1[hitdian_temp].transform.position, Skill1_hitdian1[hitdian_temp].transform.rotation);
                                hitdian_temp = Random.Range(0, 3);
                                Instantiate(Skill1_Bullet_2, Skill1_hitdian2[hitdian_temp].transform.position, Skill1_hitdian2[hitdian_temp].transform.rotation);
                            }
                        }
                    }
                }

                //技能2
                if (State_skill2_on)
                {
                    // Fires two bullets every 2 s, about four volleys over the 8-second stage.
                    Skill2_cd += Time.deltaTime;
                    {
                        if (Skill2_cd >= 2f)
                        {
                            Skill2_an1.Play("fire");
                            Skill2_an2.Play("fire");

                            Skill2_cd = 0f;
                            Instantiate(Skill2_Bullet, Skill2_hitdian1.transform.position, Skill2_hitdian1.transform.rotation);
                            Instantiate(Skill2_Bullet, Skill2_hitdian2.transform.position, Skill2_hitdian2.transform.rotation);
                        }
                    }
                }

                //技能3
                if (State_skill3_on)
                {
                    // Every 0.4 s the radius grows by 1, and eight bullets spawn around V3_tag_now
                    // on the axes at distance n and on the diagonals at (±n, ±n). Starting from
                    // zero, the 1.5-second stage fires at 0.4, 0.8 and 1.2 s, giving radii 1, 2
                    // and 3.
                    Skill3_cd += Time.deltaTime;
                    {
                        if (Skill3_cd >= 0.4)
                        {
                            Skill3_cd = 0f;
                            V3_csys_temp++;

                            V3_temp = new Vector3(V3_tag_now.x + V3_csys_temp, V3_tag_now.y, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x - V3_csys_temp, V3_tag_now.y, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x, V3_tag_now.y + V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x, V3_tag_now.y - V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x + V3_csys_temp, V3_tag_now.y - V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x + V3_csys_temp, V3_tag_now.y + V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x - V3_csys_temp, V3_tag_now.y + V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                            V3_temp = new Vector3(V3_tag_now.x - V3_csys_temp, V3_tag_now.y - V3_csys_temp, transform.position.z);
                            Instantiate(Skill3_Bullet, V3_temp, transform.rotation);
                        }
                    }
                }

                //技能5
                if (State_skill5_on)
                {
                    // Stage five anchors the body with huge drag and all constraints frozen, and
                    // switches Skill5_Bullet on. All three are undone when the stage ends.
                    GetComponent<Rigidbody2D>().drag = 100000f;
                    GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
                    {
                        Skill5_Bullet.SetActive(true);
                    }
                }
            }

            // The stages run one 8 s → two 8 s → three 1.5 s → four 0.5 s → five 10/Boss_power s →
            // one, which is 28 s per cycle at tier 1. The checks run in sequence, so a newly
            // started stage also counts this step's deltaTime.
            if (State_skill1_on)
            {
                Skill1_timer += Time.deltaTime;
                {
                    if (Skill1_timer >= 8f)
                    {
                        Skill1_timer = 0f;

                        State_skill1_on = false;
                        State_skill2_on = true;
                        State_skill3_on = false;
                        State_skill4_on = false;
                        State_skill5_on = false;
                    }
                }
            }

            if (State_skill2_on)
            {
                Skill2_timer += Time.deltaTime;
                {
                    if (Skill2_timer >= 8f)
                    {
                        Skill2_timer = 0f;

                        State_skill1_on = false;
                        State_skill2_on = false;
                        State_skill3_on = true;
                        State_skill4_on = false;
                        State_skill5_on = false;

                        // Freezes the ring center for stage three at the target's current
                        // position.
                        V3_tag_now = Tag_V3;
                    }
                }
            }

            if (State_skill3_on)
            {
                Skill3_timer += Time.deltaTime;
                {
                    if (Skill3_timer >= 1.5f)
                    {
                        Skill3_timer = 0f;
                        V3_csys_temp = 0;

                        State_skill1_on = false;
                        State_skill2_on = false;
                        State_skill3_on = false;
                        State_skill4_on = true;
                        State_skill5_on = false;
                        // The dash is a single velocity of 10 along the hull's up axis, set once.
                        // With steering off for 0.5 s, the body's drag is the only thing that
                        // slows it.
                        GetComponent<Rigidbody2D>().velocity = transform.up * 10f;
                    }
                }
            }

            if (State_skill4_on)
            {
                Skill4_timer += Time.deltaTime;
                {
                    if (Skill4_timer >= 0.5f)
                    {
                        Skill4_timer = 0f;
                        State_skill1_on = false;
                        State_skill2_on = false;
                        State_skill3_on = false;
                        State_skill4_on = false;
                        State_skill5_on = true;

                        Behit_Get.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                        Behit_Get.GetComponent<TextMesh>().text = "系统过热";
                        Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

                    }
                }
            }

            if (State_skill5_on)
            {
                Skill5_timer += Time.deltaTime;
                {
                    // The overheat lasts 10 s at tier 1, about 5.56 s at 1.8 and about 3.85 s at
                    // 2.6.
                    if (Skill5_timer >= 10f/Boss_power)
                    {
                        Skill5_timer = 0f;
                        State_skill1_on = true;
                        State_skill2_on = false;
                        State_skill3_on = false;
                        State_skill4_on = false;
                        State_skill5_on = false;

                        // Restores drag 1 and free movement, which also sets the drag the next
                        // dash runs against.
                        GetComponent<Rigidbody2D>().drag = 1f;
                        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
                        Skill5_Bullet.SetActive(false);

                        // Heals Hp_max / 20 = 800. The near-mode clamp in LateUpdate caps Hp at
                        // 16000.
                        Hp = Hp + Hp_max / 20;

                        Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                        // The shown number is Hp_max / (30 / Boss_power) truncated: 533 at tier 1,
                        // 960 at 1.8 and 1386 at 2.6.
                        Behit_num.GetComponent<TextMesh>().text = "系统修复：" + (int)(Hp_max / (30f / Boss_power));
                        Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                        // Rerolls the stage-one firing mode for the next cycle.
                        Skill1_temp = Random.Range(0, 2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ignored while dead or far away. Each new overlap counts as one event, so a hit collider
    /// deals damage once per entry.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (!Dead && !SeeOut)
        {
            // Obstacle contact starts the RD_on timer that can trigger the timed reverse.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
            {
                RD_on = true;
            }

            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                BeHit_InOut = true;
                // The roll is 0–100 inclusive, and a crit happens when it is at most Game.Crit.
                // For example, Crit 10 wins on 11 of 101 rolls.
                Behit_crit = Random.Range(0, 101);
                //角色攻击
                if (Behit_crit > Game.Crit)
                {
                    // For example, with Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50, the hit
                    // deals 1000 × 0.5 + 50 = 550. The floor of 1 means every hit deals some
                    // damage.
                    Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * (1f - Def_all)) + Game.Player_AtkDef), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                }
                if (Behit_crit <= Game.Crit)
                {
                    // A crit scales both terms by 1.5. With the same numbers it deals 750 + 75 =
                    // 825.
                    Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * 1.5 * (1f - Def_all)) + Game.Player_AtkDef * 1.5), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                }

                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); //预制体
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                // Hp can be at or below 0 here. The clamp and the death handling wait for the next
                // LateUpdate.
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            }
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;
                // APC hits have no crit and no flat bonus term. For example, Apc_Atk 400 with
                // Def_all 0.5 deals 200.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1f - Def_all)), 1, 99999999);
                Hp = Hp - Behit_atk;

                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); //预制体
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            if (other.tag == "Player_debuff_def")
            {
                // Each debuff hit has a 1-in-5 chance (a roll of 0 from 0–4). A second success
                // while the debuff is active does not restart its timer.
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); //预制体
                    Debuff_def_on = true;
                }
            }
            if (other.tag == "Player_debuff_auto")
            {
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); //预制体
                    Debuff_auto_on = true;
                }
            }
            if (other.tag == "Player_debuff_move")
            {
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                    Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); //预制体
                    Debuff_move_on = true;
                }
            }

            if (other.tag == "Npc_buff_spup")
            {
                // Raises Hp by Game.Npc_buff_spup. The clamp in LateUpdate keeps it at or below
                // Hp_max.
                Hp = Hp + Game.Npc_buff_spup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Any trigger entry while the tank is alive and near flips the orbit side once. For
            // example, Rot_temp goes 0 → 1, and the second test then sees Rot_temp_on already set
            // and skips. Only an obstacle exit allows the next flip.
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
    /// Runs without the Dead and SeeOut guard, so leaving an obstacle always cancels a pending
    /// reverse.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = false;
            RD_on_timer = 0;
            Rot_temp_on = false;
        }
        // Clears the player flag that OnTriggerStay2D keeps setting while the Track_Tip overlap
        // lasts.
        if (other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
        // Sets the flag on every step of the overlap, but only while the tank is alive.
        if (!Dead && other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = true;
        }
    }

    /// <summary>
    /// Unity calls this when the tank's collider is clicked. It makes this tank the lock-on target
    /// only when the fire UI is closed and lock mode is on.
    /// </summary>
    void OnMouseDown()
    {
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

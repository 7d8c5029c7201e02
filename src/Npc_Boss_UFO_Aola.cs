/*
 * Runs one UFO boss that keeps switching between flying and landing. While it flies it is scaled
 * up, its collider is off and it cannot be hit; once landed it fights. LateUpdate does the
 * per-frame bookkeeping: distances, sizes, the sky and ground timers, aggro, the shared
 * nearest-enemy slot in Game, HP phases and defense, the teleport when it leaves, and the death
 * rewards. FixedUpdate reads those flags and either wanders to random points or chases a chosen
 * target (the player or one of three Apc positions), firing three timed skills from six muzzle
 * points. Trigger callbacks apply incoming damage, misses and heals and push the HP bar values to
 * UI_fire, and the boss talks to the rest of the game through static fields.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_Boss_UFO_Aola : MonoBehaviour
{
    /// <summary>
    /// True while airborne. Sky_timer counts both phases: 30 seconds on the ground (only while no
    /// skill is active), then 10 seconds in the sky.
    /// </summary>
    private bool Sky_on;
    private float Sky_timer;
    /// <summary>
    /// Once set, the next LateUpdate teleports the boss to a random point and cancels every skill.
    /// Leave_timer builds up to 180 seconds of idle ground time before that happens.
    /// </summary>
    private bool Leave_on;
    private float Leave_timer;
    /// <summary>
    /// Each frame LateUpdate destroys one of these two objects, chosen by whether
    /// Game.Boss_Ufo_Timer is above zero.
    /// </summary>
    public GameObject Scene_haveUFO;
    public GameObject Scene_noUFO;

    public GameObject Shadow_Obj;
    public GameObject UFO_di1;
    public GameObject UFO_di2;
    public Collider2D UFO_box;

    private Vector3 Start_v3;
    private Vector3 Start_Rotv3;
    private float RotV3_z_temp;
    /// <summary>
    /// Reset to 9999999 every frame, so a distance from the start point stays below it in any
    /// realistic arena.
    /// </summary>
    private float toStart_V3;
    private float toStart_V3_max;
    /// <summary>
    /// Seeing is the aggro state. Seeing_on is a 3-second lock that starts whenever Seeing is set,
    /// and Seeing cannot be set again until the lock expires.
    /// </summary>
    private bool Seeing;
    private float Seeing_timer;
    private bool Seeing_on;

    /// <summary>
    /// Aggro radius, set to 60 every frame. With integer division it also gives the 30 and 20
    /// distance bands used for strafing.
    /// </summary>
    private int See_Num;
    private float toPlayer_V3; 

    /// <summary>
    /// Makes sure the shared Game.near_Npc_v3 is reset only once after this boss stops being the
    /// nearest enemy, rather than on every frame.
    /// </summary>
    private bool toPlayer_Near_retrun;
    private float toTag_V3;

    private float Speed;
    private float Tank_rot_z;
    private float Tank_rot_z_temp;

    /// <summary>
    /// Strafe side picked when the Seeing_on lock expires: 0 adds a positive angle offset, 1 a
    /// negative one.
    /// </summary>
    private int Rot_temp;
    private string Name;
    private int Hp;
    private int Hp_max;
    private int Def_all_temp;
    /// <summary>
    /// Fraction of incoming damage that is blocked, Def_all_temp / (Game.Game_Def + Def_all_temp).
    /// </summary>
    private float Def_all;

    private float move_timer;
    private bool move_on;
    private Vector3 tag_v3;

    private bool Fly_on;
    private float Fly_timer;

    public GameObject Effect_dead;
    private bool BeHitting;
    private float BeHitting_timer;
    private int Behit_crit;
    private int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;

    /// <summary>
    /// Set by any damaging hit and cleared after 5 seconds. While it is set the boss gains aggro
    /// even when the player is beyond See_Num.
    /// </summary>
    private bool BeHit_InOut;
    private float BeHit_InOut_timer;
    /// <summary>
    /// Makes sure the leave sequence in FixedUpdate runs only once, until aggro clears it again.
    /// </summary>
    private bool Out_on;
    private bool Dead;
    private float Dead_timer;
    private int Exp;
    private int Gold;
    /// <summary>
    /// Phase multiplier: 1 at or above half HP, 1.8 down to a third, 2.6 below that. It scales
    /// defense and divides the skill cooldowns.
    /// </summary>
    private float Boss_power;
    //技能
    private bool NpcSay_on;

    private bool Skill_1_on;
    private float Skill_1_timer;
    public GameObject Bullet_1;

    private bool Skill_2_on;
    private float Skill_2_timer;
    private float Skill_2_cd;
    private float Skill_2_cd2;
    public GameObject Bullet_2;
    
    private bool Skill_3_on;
    private float Skill_3_timer;
    private float Skill_3_cd;
    public GameObject Skill_3_Hitbox;
    public GameObject Skill_3_Line;

    public GameObject Hitdian_obj;
    public GameObject Hitdian1;
    public GameObject Hitdian2;
    public GameObject Hitdian3;
    public GameObject Hitdian4;
    public GameObject Hitdian5;
    public GameObject Hitdian6;

    public GameObject Baoqi_obj;
    //AI
    private int MyTag_npc_ID;
    /// <summary>
    /// Chase target: 0 is the player, 1 to 3 are the Apc slots in Game.
    /// </summary>
    private int Tag_Apc_ID;
    private Vector3 Tag_V3;
    private float Tag_Apc_ID_ReTurn_Timer;

    /// <summary>
    /// Starts both Sky_on and Leave_on as true, so the first LateUpdate teleports the boss and it
    /// begins airborne. It also claims the next global NPC id and renames the object to match.
    /// </summary>
    private void Start()
    {
        Name = "巨大侦查者";
        Hp_max = 62000;
        Hp = Hp_max;
        Exp = 30000;
        Gold = 15000;

        Start_v3 = transform.position;

        // The integer overload gives -100..99, so the value written into the quaternion's z below
        // ranges from -1 to 0.99.
        RotV3_z_temp = Random.Range(-100, 100);
        Start_Rotv3 = new Vector3(transform.rotation.x,
            transform.rotation.y, RotV3_z_temp / 100);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y,
            Start_Rotv3.z, transform.rotation.w);
        Leave_on = true;
        Sky_on = true;
        Skill_3_Hitbox.SetActive(false);
        Skill_3_Line.SetActive(false);
        Seeing = false;
        Seeing_on = false;
        toPlayer_Near_retrun = false;
        BeHit_InOut = false;
        Out_on = false;
        Dead = false;

        NpcSay_on = false;
        Skill_1_on = false;
        Skill_2_on = false;
        Skill_3_on = false;
        // Ids come from a shared counter, so every spawned NPC gets a distinct MyTag_npc_ID, which
        // later identifies it to Game and UI targeting.
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        this.name = "Npc_" + MyTag_npc_ID;
        // Random 0..9 start offset, so several bosses do not all re-pick their chase target on the
        // same frame.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }

    void LateUpdate()
    {
        toStart_V3_max = 9999999;
        See_Num = 60;


        // Game.Boss_Ufo_Timer is set to 3600 on death, so after a kill the scene variant holding
        // the UFO is removed.
        if (Game.Boss_Ufo_Timer > 0)
        {
            Destroy(Scene_haveUFO.gameObject);
        }
        if (Game.Boss_Ufo_Timer <= 0)
        {
            Destroy(Scene_noUFO.gameObject);
        }

        // Planar (x, y) distances to the player, the chase target and the spawn point. FixedUpdate
        // reads these, so they lag one frame behind the physics step.
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) *
            (Game.Player_V3.x - transform.position.x) +
            (Game.Player_V3.y - transform.position.y) *
            (Game.Player_V3.y - transform.position.y));
        toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) *
            (Tag_V3.x - transform.position.x) +
            (Tag_V3.y - transform.position.y) *
            (Tag_V3.y - transform.position.y));

        toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) *
            (Start_v3.x - transform.position.x) +
            (Start_v3.y - transform.position.y) *
            (Start_v3.y - transform.position.y));

        Behit_num_v3 = new Vector3(transform.position.x,
            transform.position.y, -95);

        

        // Airborne: the boss and its parts grow toward 2.4 at 3 units per second, it moves at a
        // fixed speed of 5, and the collider is turned off so nothing can touch it.
        if (Sky_on)
        {
            transform.localScale = new Vector3(
                    Mathf.MoveTowards(transform.localScale.x, 2.4f, Time.deltaTime * 3),
                    Mathf.MoveTowards(transform.localScale.y, 2.4f, Time.deltaTime * 3), 1);
            UFO_di1.transform.localScale = new Vector3(
                    Mathf.MoveTowards(UFO_di1.transform.localScale.x, 2.4f, Time.deltaTime * 3),
                    Mathf.MoveTowards(UFO_di1.transform.localScale.y, 2.4f, Time.deltaTime * 3), 1);
            UFO_di2.transform.localScale = new Vector3(
                    Mathf.MoveTowards(UFO_di2.transform.localScale.x, 2.4f, Time.deltaTime * 3),
                    Mathf.MoveTowards(UFO_di2.transform.localScale.y, 2.4f, Time.deltaTime * 3), 1);
            Shadow_Obj.transform.localScale = new Vector3(
                    Mathf.MoveTowards(Shadow_Obj.transform.localScale.x, 2.4f, Time.deltaTime * 3),
                    Mathf.MoveTowards(Shadow_Obj.transform.localScale.y, 2.4f, Time.deltaTime * 3), 1);

            Speed = 5;

            UFO_box.enabled = false;
        }
        if (!Sky_on)
        {
            transform.localScale = new Vector3(
                    Mathf.MoveTowards(transform.localScale.x, 1.5f, Time.deltaTime * 3),
                    Mathf.MoveTowards(transform.localScale.y, 1.5f, Time.deltaTime * 3), 1);
            UFO_di1.transform.localScale = new Vector3(
                    Mathf.MoveTowards(UFO_di1.transform.localScale.x, 1.5f, Time.deltaTime * 3),
                    Mathf.MoveTowards(UFO_di1.transform.localScale.y, 1.5f, Time.deltaTime * 3), 1);
            UFO_di2.transform.localScale = new Vector3(
                    Mathf.MoveTowards(UFO_di2.transform.localScale.x, 1.5f, Time.deltaTime * 3),
                    Mathf.MoveTowards(UFO_di2.transform.localScale.y, 1.5f, Time.deltaTime * 3), 1);
            Shadow_Obj.transform.localScale = new Vector3(
                    Mathf.MoveTowards(Shadow_Obj.transform.localScale.x, 1.5f, Time.deltaTime * 3),
                    Mathf.MoveTowards(Shadow_Obj.transform.localScale.y, 1.5f, Time.deltaTime * 3), 1);

            // Landed speed follows the player: a player speed of 4 gives 3.2, and a player speed
            // of 10 is capped at 5.
            Speed = Mathf.Clamp(Game.Player_MoveSpeed * 0.8f, 1.5f, 5);

            UFO_box.enabled = true;
        }

        // The shadow and the two parts track the boss in x and y but keep their own z, which keeps
        // their draw order.
        UFO_di1.transform.position = new Vector3(transform.position.x,
            transform.position.y, UFO_di1.transform.position.z);
        UFO_di2.transform.position = new Vector3(transform.position.x,
            transform.position.y, UFO_di2.transform.position.z);
        Shadow_Obj.transform.position = new Vector3(transform.position.x,
            transform.position.y, Shadow_Obj.transform.position.z);

        // Leaving means teleporting to an integer point in -90..89 on each axis and spawning the
        // burst effect there. All skills and their cooldowns restart, and the shared nearest-enemy
        // distance is cleared so other NPCs can claim it.
        if (Leave_on)
        {
            Game.near_Npc_v3 = 100000000;
            toPlayer_Near_retrun = true;

            transform.position = new Vector3(Random.Range(-90, 90), Random.Range(-90, 90), 0);
            Instantiate(Baoqi_obj, transform.position, transform.rotation);

            Leave_on = false;

            Skill_1_on = false;
            Skill_1_timer = 0;

            Skill_2_on = false;
            Skill_2_timer = 0;

            Skill_3_on = false;
            Skill_3_timer = 0;
            Skill_3_Hitbox.SetActive(false);
            Skill_3_Line.SetActive(false);
        }
        Hitdian_obj.transform.Rotate(Vector3.forward * 60 * Time.deltaTime, Space.Self);
        if (!Dead)
        {
            // Game.near_Npc_v3 is shared by all NPCs. Each frame, whichever one is closest to the
            // player while landed and not leaving writes its position and id as the track target.
            if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on && !Sky_on)
            {
                Game.near_Npc_v3 = toPlayer_V3;
                Game.Tag_npc_v3 = transform.position;
                Game.Tag_npcTrack_ID = MyTag_npc_ID;
                toPlayer_Near_retrun = false;
            }
            // If this boss becomes farther than the current best, or takes off, it resets the
            // shared value to a huge number once, so every NPC competes again on the next frame.
            if ((toPlayer_V3 > Game.near_Npc_v3 || Sky_on) && !toPlayer_Near_retrun)
            {
                Game.near_Npc_v3 = 100000000;
                toPlayer_Near_retrun = true;
            }
            // Aggro starts within 60 units of the player or within 5 seconds of being hit, but
            // only when the Seeing_on lock is free. The start-distance test always passes against
            // 9999999.
            if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on ||
                BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)
            {
                Seeing = true;
                Seeing_on = true;
            }
            // Dropping aggro also needs a start distance above 9999999, so in practice this branch
            // only fires when Game.Dead is true. It is skipped while the lock is active or the
            // boss was recently hit.
            if (toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max || Game.Dead)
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
            //城镇里不动
            if (Game.InTown)
            {
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y,
                    Start_Rotv3.z, transform.rotation.w);
            }

            if (Seeing_on)
            {
                Seeing_timer += Time.deltaTime;
                if (Seeing_timer >= 3)
                {
                    Seeing_on = false;
                    Seeing_timer = 0;
                    Rot_temp = Random.Range(0, 2);               //0左1右
                }

            }
        }

        // Clamping here also limits any over-heal from Npc_buff_spup that OnTriggerEnter2D added
        // during the frame.
        Hp = Mathf.Clamp(Hp, 0, Hp_max);
        // Def_all_temp is only assigned further down, so this uses last frame's phase. On the
        // first frame it is 0 and gives no defense. Example: with power 1 and Game.Game_Def 1800,
        // 1800/3600 blocks 0.5.
        Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
        // Hp_max / 2 is 31000 and Hp_max / 3 is 20666 under integer division, which makes three
        // phases.
        if (Hp >= Hp_max / 2) { Boss_power = 1; }
        if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) { Boss_power = 1.8f; }
        if (Hp < Hp_max / 3) { Boss_power = 2.6f; }
        if (BeHitting)
        {
            BeHitting_timer += Time.deltaTime;
            if (BeHitting_timer >= 0.2)
            {
                BeHitting_timer = 0;
                BeHitting = false;
            }
        }
        // Landing time only counts while no skill is active, so a fight in progress delays
        // take-off.
        if (!Sky_on)
        {
            if (!Skill_1_on && !Skill_2_on && !Skill_3_on)
            {
                Sky_timer += Time.deltaTime;
                if (Sky_timer >= 30)
                {
                    Sky_timer = 0;
                    Sky_on = true;
                }
            }

        }
        if (Sky_on)
        {
            Sky_timer += Time.deltaTime;
            if (Sky_timer >= 10)
            {
                Sky_timer = 0;
                Sky_on = false;
            }
        }
        // After 180 seconds of idle ground time the boss shakes the camera, bursts and flags
        // Leave_on, and the next frame teleports it. Every Miss hit adds one second to this count.
        if (!Leave_on)
        {
            if (!Sky_on && !Skill_1_on && !Skill_2_on && !Skill_3_on)
            {
                Leave_timer += Time.deltaTime;
                if (Leave_timer >= 180)
                {
                    Leave_timer = 0;
                    //画面震动
                    ShakeCamera.Zhendong = true;
                    //爆七
                    Instantiate(Baoqi_obj, transform.position, transform.rotation);
                    Leave_on = true;
                }
            }
        }

        // Death handling runs once, guarded by Dead. Destroy only takes effect at the end of the
        // frame, so the rest of LateUpdate still runs after this block.
        if (Hp <= 0 && !Dead)
        {
            Game.Boss_on = false;
            Game.Boss_Ufo_Timer = 3600;
            UI_fire.Say_Defeat_on = true;
            //子弹时间
            Game.BulletTime_on = true;
            // This check comes before the first-kill block sets Boss_Ufo_Kill to 1. So the first
            // kill gives this item only if Cpu4 is already owned, and every later kill gives it.
            if (Game.Boss_Ufo_Kill == 1 || Player_Cpu.Cpu4_Have == 1)
            {
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_cpuNeed_name;
                Game_Items.Items_cpuNeed++;
            }
            // On the first kill the kill flag and the Cpu4 unlock are saved with PlayerPrefs, so
            // they persist across sessions.
            if (Game.Boss_Ufo_Kill == 0)
            {
                PlayerPrefs.SetInt("Boss_Ufo_Kill", 1);
                Game.Boss_Ufo_Kill = 1;
                if (Player_Cpu.Cpu4_Have == 0)
                {
                    UI_3Jdk_Tip.on = true;
                    UI_3Jdk_Tip.Label_text = "获得 " + Player_Cpu.Cpu4_Name;
                    Player_Cpu.Cpu4_Have = 1;
                    PlayerPrefs.SetInt("Cpu4_Have", 1);
                }
            }
            Game.ReTurnNpcV3(MyTag_npc_ID);
            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
            //镜头震动
            ShakeCamera.Zhendong = true;
            //加钱
            Game.Gold = Game.Gold + Gold;
            Player.Kill_Num++;
            Game.Kill_Boss_All++;
            PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);
            Game.Kill_Boss_Ufo++;
            Game.TaskKill_Boss_Ufo++;
            PlayerPrefs.SetInt("Kill_Boss_Ufo", Game.Kill_Boss_Ufo);
            PlayerPrefs.SetInt("TaskKill_Boss_Ufo", Game.TaskKill_Boss_Ufo);
            //增加经验
            Game.Player_ExpUp = Exp;
            Game.ExpUp();
            tag = "Scene";
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
            // Only 4 of the 20 rolled values drop something, so each of these four items has a 5%
            // chance and nothing drops 80% of the time.
            switch (Random.Range(0, 20))
            {
                case 0:
                    Game_Items.Items_UnknownMetal++;
                    Game_Items.GetItems(Game_Items.Items_UnknownMetal_name);
                    break;
                case 1:
                    Game_Items.Items_Iron++;
                    Game_Items.GetItems(Game_Items.Items_Iron_name);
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
            // Sends the final (zero) HP to the on-screen enemy bar before the object goes away.
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            Dead = true;
            Destroy(gameObject);
        }

        // This feeds the defense formula on the next frame: 1800, 3240 or 4680 depending on the
        // phase.
        Def_all_temp = (int)(1800 * Boss_power);
        // A wander target picked in FixedUpdate is kept for 10 seconds before a new one can be
        // chosen.
        if (move_on)
        {
            move_timer += Time.deltaTime;
            if (move_timer >= 10)
            {
                move_timer = 0;
                move_on = false;
            }
        }
        // Once 20 seconds have built up, Fly_on doubles the wander speed from 5 to 10.
        if (!Fly_on)
        {
            Fly_timer += Time.deltaTime;
            if (Fly_timer >= 20)
            {
                Fly_timer = 0;
                Fly_on = true;
            }
        }
    }

    /// <summary>
    /// Movement and attacks stop entirely while dialogue is showing or after death. Unity's
    /// Time.deltaTime returns the fixed step inside FixedUpdate, so every timer here advances once
    /// per physics tick.
    /// </summary>
    void FixedUpdate()
    {
        if (!Dead && !UI_NpcSay.NpcSay_on)
        {
            // Without aggro and more than 100 units from the player, the boss wanders to random
            // points. Between 60 and 100 units without aggro, neither wander branch runs.
            if (!Seeing && toPlayer_V3 > 100)
            {
                if (!move_on) { move_on = true; tag_v3 = new Vector3(Random.Range(-90, 90), Random.Range(-90, 90), 0); }

                // The 0.1 tolerance also stops the atan division when the boss sits exactly on the
                // target.
                if (transform.position.x > tag_v3.x + 0.1 || transform.position.y > tag_v3.y + 0.1
                    || transform.position.x < tag_v3.x - 0.1 || transform.position.y < tag_v3.y - 0.1)
                {
                    // Heading in degrees (57.29578 per radian), shifted by ±90 so the sprite's up
                    // axis faces the target. Target straight to the right: atan(0)=0 and dx<0, so
                    // the result is -90, which turns up toward +x. When dx is 0, Atan(±infinity)
                    // gives ±90, and the else branch yields 180 or 0 as needed.
                    Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - tag_v3.y) / (transform.position.x - tag_v3.x));

                    if (transform.position.x - tag_v3.x < 0)
                    {
                        Tank_rot_z = Tank_rot_z - 90;
                    }
                    else
                    {
                        Tank_rot_z = Tank_rot_z + 90;
                    }
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                        Tank_rot_z, 300 * Time.deltaTime));

                    if (!Fly_on)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * 5);
                    }
                    if (Fly_on)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * 10);
                    }
                }
                // The first frame without aggro starts the leave sequence. It releases the boss
                // flag and the tracked id, and LateUpdate teleports the boss on the next frame.
                if (!Out_on)
                {
                    Game.Boss_on = false;
                    Leave_on = true;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // Same wander-and-leave behaviour, but for a boss near the player without aggro, or
            // when the player is dead.
            if (!Seeing && toPlayer_V3 <= See_Num || Game.Dead)
            {
                if (!move_on) { move_on = true; tag_v3 = new Vector3(Random.Range(-90, 90), Random.Range(-90, 90), 0); }

                if (transform.position.x > tag_v3.x + 0.1 || transform.position.y > tag_v3.y + 0.1
                    || transform.position.x < tag_v3.x - 0.1 || transform.position.y < tag_v3.y - 0.1)
                {
                    Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - tag_v3.y) / (transform.position.x - tag_v3.x));

                    if (transform.position.x - tag_v3.x < 0)
                    {
                        Tank_rot_z = Tank_rot_z - 90;
                    }
                    else
                    {
                        Tank_rot_z = Tank_rot_z + 90;
                    }
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                        Tank_rot_z, 300 * Time.deltaTime));
                    if (!Fly_on)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * 5);
                    }
                    if (Fly_on)
                    {
                        transform.Translate(Vector3.up * Time.deltaTime * 10);
                    }
                }
                if (!Out_on)
                {
                    Game.Boss_on = false;
                    Leave_on = true;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // Chasing. Clearing Out_on lets the leave sequence run again the next time aggro is
            // lost.
            if (Seeing && !Game.Dead)
            {
                Out_on = false;

                // An Apc slot equal to Game.Null_V3 moves the choice down the chain 1→2→3→player,
                // one step per tick. The previous Tag_V3 is kept until a valid position is found.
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
                // Every 20 seconds (counted from the random start offset) a new target is rolled
                // from 0..3, so the player is chosen a quarter of the time.
                Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
                if (Tag_Apc_ID_ReTurn_Timer >= 20)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }

                // Only the first sighting per instance opens dialogue 8, drops the boss out of the
                // sky and points the camera at it. NpcSay_on is never cleared afterwards.
                if (!this.NpcSay_on)
                {
                    NpcSay_on = true;
                    UI_NpcSay.NpcSay_on = true;
                    UI_NpcSay.NpcSay_Num = 8;

                    Sky_on = false;

                    MainCamera.Look_tag_on = true;
                    MainCamera.Look_tag_timer = 0;
                    MainCamera.Tag_v3 = transform.position;
                }

                Game.Boss_on = true;
                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));

                if (transform.position.x - Tag_V3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }

                // Distance bands from See_Num 60: beyond 30 the boss heads straight at the target,
                // from 30 down to 20 it veers 30 degrees to the Rot_temp side, and at 20 or less
                // it veers 60 degrees, circling rather than ramming.
                if (toTag_V3 > See_Num) { Tank_rot_z = Tank_rot_z_temp; }
                if (toTag_V3 > See_Num / 2) { Tank_rot_z = Tank_rot_z_temp; }
                if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3)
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
                if (toTag_V3 <= See_Num / 3)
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

                // Chasing turns at 100 degrees per second, slower than the 300 used for wandering,
                // and moves at the Speed set in LateUpdate.
                transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                    Tank_rot_z, 100 * Time.deltaTime));
                transform.Translate(Vector3.up * Time.deltaTime * Speed);
                //开启射击
                if (!Sky_on && !Leave_on)
                {
                    if (toTag_V3 <= 20)
                    {
                        //技能1
                        if (Skill_1_on)
                        {
                            // The target id is written onto the prefab before spawning, so each of
                            // the six clones is created with it.
                            Bullet_1.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;

                            Instantiate(Bullet_1, Hitdian1.transform.position, Hitdian1.transform.rotation);
                            Instantiate(Bullet_1, Hitdian2.transform.position, Hitdian2.transform.rotation);
                            Instantiate(Bullet_1, Hitdian3.transform.position, Hitdian3.transform.rotation);
                            Instantiate(Bullet_1, Hitdian4.transform.position, Hitdian4.transform.rotation);
                            Instantiate(Bullet_1, Hitdian5.transform.position, Hitdian5.transform.rotation);
                            Instantiate(Bullet_1, Hitdian6.transform.position, Hitdian6.transform.rotation);

                            Skill_1_on = false;
                        }
                        //技能2
                        if (Skill_2_on)
                        {
                            // Skill 2 fires a six-shot volley every 0.15 seconds for 6 seconds,
                            // which works out to about 40 volleys.
                            Skill_2_cd += Time.deltaTime;
                            if (Skill_2_cd >= 0.15)
                            {
                                Skill_2_cd = 0;

                                Instantiate(Bullet_2, Hitdian1.transform.position, Hitdian1.transform.rotation);
                                Instantiate(Bullet_2, Hitdian2.transform.position, Hitdian2.transform.rotation);
                                Instantiate(Bullet_2, Hitdian3.transform.position, Hitdian3.transform.rotation);
                                Instantiate(Bullet_2, Hitdian4.transform.position, Hitdian4.transform.rotation);
                                Instantiate(Bullet_2, Hitdian5.transform.position, Hitdian5.transform.rotation);
                                Instantiate(Bullet_2, Hitdian6.transform.position, Hitdian6.transform.rotation);
                            }
                            Skill_2_cd2 += Time.deltaTime;
                            if (Skill_2_cd2 >= 6)
                            {
                                Skill_2_cd2 = 0;
                                Skill_2_on = false;
                            }
                        }
                        //技能3
                        if (Skill_3_on)
                        {
                            // Skill 3 keeps its hitbox and line visible for 8 seconds.
                            Skill_3_Hitbox.SetActive(true);
                            Skill_3_Line.SetActive(true);
                            Skill_3_cd += Time.deltaTime;
                            if (Skill_3_cd >= 8)
                            {
                                Skill_3_cd = 0;
                                Skill_3_Hitbox.SetActive(false);
                                Skill_3_Line.SetActive(false);
                                Skill_3_on = false;
                            }

                        }
                        //CD
                        if (!Skill_1_on)
                        {
                            Skill_1_timer += Time.deltaTime;
                            if (Skill_1_timer >= 15 / Boss_power)
                            {
                                Skill_1_timer = 0;
                                Skill_1_on = true;
                            }
                        }

                        if (!Skill_2_on)
                        {
                            Skill_2_timer += Time.deltaTime;
                            if (Skill_2_timer >= 20 / Boss_power)
                            {
                                Skill_2_timer = 0;
                                Skill_2_on = true;
                            }
                        }

                        if (!Skill_3_on)
                        {
                            Skill_3_timer += Time.deltaTime;
                            if (Skill_3_timer >= 10/ Boss_power)
                            {
                                Skill_3_timer = 0;
                                Skill_3_on = true;
                                // Starting skill 3 also resets the static state of
                                // Npc_Boss_UFO_Aola_Skill3 so its line animation restarts.
                                Npc_Boss_UFO_Aola_Skill3.Retrun = true;
                                Npc_Boss_UFO_Aola_Skill3.line_timer = 0;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Incoming projectiles. Damaging hits only count while landed, and each damaging hit extends
    /// aggro through BeHit_InOut.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)         //舰船碰撞
    {
        if (!Dead)
        {
            //碰Player子弹
            if (other.tag == "Player_Sky_Hit" && !Sky_on)
            {
                BeHit_InOut = true;
                //掉血
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Example: Atk 1000, Def_all 0.5 and AtkDef 100 give 1000*0.5+100 = 600, and
                    // 900 on a crit. The clamp keeps every hit at 1 or more.
                    Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    //伤害数字
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                }
                if (Behit_crit <= Game.Crit)
                {
                    Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    //伤害数字
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                }

                // The text is set on the prefab itself, so the spawned number shows this hit's
                // value.
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                //被击中
                BeHitting = true;
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            if (other.tag == "Apc_Sky_Hit" && !Sky_on)
            {
                BeHit_InOut = true;
                //掉血
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                Hp = Hp - Behit_atk;
                //伤害数字
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                //被击中
                BeHitting = true;
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
            // These weapon types never damage the boss. Each one shows Miss and brings the next
            // teleport-away one second closer.
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                if (!Sky_on)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    Behit_num.GetComponent<TextMesh>().text = "Miss";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                    Leave_timer = Leave_timer + 1;
                }
            }
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                if (!Sky_on)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    Behit_num.GetComponent<TextMesh>().text = "Miss";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                    Leave_timer = Leave_timer + 1;
                }
            }
            //碰Npc
            if (other.tag == "Npc_buff_spup")
            {
                Hp = Hp + Game.Npc_buff_spup;
                //伤害数字
                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }
        }
    }
    /// <summary>
    /// Leaving the Track_Tip area clears the player's flag even after death, whereas
    /// OnTriggerStay2D only sets it while alive.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }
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
    /// Clicking the boss makes it the locked target, but only when no UI panel is open and lock
    /// mode is on.
    /// </summary>
    void OnMouseDown()                                                              //点击npc
    {
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

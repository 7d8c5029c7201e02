/*
 * Runs one enemy robot in two roles picked by Num: with Num 0 the object is the robot body, and
 * with Num 1 it is an alarm zone that sets `on` on the body referenced by All once a Player or Apc
 * has stayed inside for 0.3 seconds. For the body, LateUpdate measures distances, runs the
 * reverse, sight, hit and debuff timers, and pays out rewards on death. FixedUpdate then uses
 * those distances and flags either to drive home or to chase a target and shoot. OnTriggerEnter2D
 * applies damage, heals and debuffs based on the other collider's tag. State is shared through
 * statics on Game, Player and UI_fire.
 */
using UnityEngine;

public class Npc_AlarmRobot : MonoBehaviour
{
    /// <summary>
    /// Alert flag: while true, FixedUpdate chases and shoots. Hits and a Num 1 zone set it.
    /// LateUpdate clears it only when the player is out of range and neither the sight window nor
    /// the hit window is running.
    /// </summary>
    public bool on = false;
    /// <summary>
    /// Used by a Num 1 zone as the time a Player or Apc has stayed inside. It is reset when the
    /// body drops its alert.
    /// </summary>
    private float on_timer;
    /// <summary>
    /// Makes Tip_obj spawn once per alert; it is cleared together with `on`.
    /// </summary>
    private bool Tip_on = false;
    public GameObject Tip_obj;

    /// <summary>
    /// Starts at 1 so the first once-per-second distance refresh in the far branch runs at once.
    /// </summary>
    private float timer = 1.0f;

    /// <summary>
    /// True while the player is farther than Game.SeeOut; FixedUpdate does nothing in that state.
    /// </summary>
    private bool SeeOut = true;

    public int Num = 0;

    public GameObject All;

    /// <summary>
    /// Home position. Idle movement, town snapping and the leash distance all refer back to it.
    /// </summary>
    private Vector3 Start_v3;
    /// <summary>
    /// Holds raw quaternion components, not Euler angles; z is a random value from -1.00 to 0.99.
    /// </summary>
    private Vector3 Start_Rotv3;
    private float RotV3_z_temp;

    private float toStart_V3;
    private float toStart_V3_max;
    private float Seeing_timer;
    private bool Seeing_on = false;

    /// <summary>
    /// Sight and attack range. Because it is an int, See_Num / 2 and See_Num / 3 are integer
    /// divisions; for 6 they give the bands 3 and 2.
    /// </summary>
    private int See_Num = 6;
    private bool Firing = false;
    private float toPlayer_V3;
    /// <summary>
    /// Makes sure the shared Game.near_Npc_v3 is reset only once after this robot stops being the
    /// nearest.
    /// </summary>
    private bool toPlayer_Near_retrun = false;
    private float toTag_V3;
    private float Tank_rot_z;
    private float Tank_rot_z_temp;
    public GameObject Paotai_rot;
    private float Paotai_rot_z;
    /// <summary>
    /// Forward speed along local up: 0.3 normally, -0.2 while backing away from an obstacle.
    /// </summary>
    private float Speed;
    private bool Speed_RD = false;
    /// <summary>
    /// Either 0 or 1; chooses whether the angle offsets below turn left or right. It flips on each
    /// new contact.
    /// </summary>
    private int Rot_temp;
    private bool Rot_temp_on = false;
    /// <summary>
    /// RD_on counts contact time toward a reverse; RD_on_timer2 is the contact time needed (1 or 2
    /// s); RD_timer limits the reverse to 1 s.
    /// </summary>
    private bool RD_on = false;
    private float RD_on_timer;
    private float RD_on_timer2;
    private float RD_timer;
    public Animator fire1_an;
    public Animator fire2_an;
    /// <summary>
    /// Muzzle points are picked with Random.Range(0, 3), so each array needs at least three
    /// entries.
    /// </summary>
    public GameObject[] Hitdian_1;
    public GameObject[] Hitdian_2;
    private int temp;
    public GameObject Bullet;
    /// <summary>
    /// Gun cooldown accumulators. Hit_cd2 starts at 0.1 against a 0.45 limit, so its first shot
    /// comes after 0.35 s while gun one waits 0.4 s, which keeps the guns out of step.
    /// </summary>
    private float Hit_cd1;
    private float Hit_cd2;

    private string Name;

    private int Hp;
    private int Hp_max;

    /// <summary>
    /// Raw defence: 200 normally, 100 while armour-break is active. Def_all turns it into a
    /// damage-reduction fraction.
    /// </summary>
    private int Def_all_temp;
    private float Def_all;

    public Animator An_di;

    public GameObject An_top;


    private int Behit_crit;
    private int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    private Vector3 Behit_num_v3;

    /// <summary>
    /// Open for 5 s after any hit. While open it starts the sight window and keeps the alert from
    /// being dropped.
    /// </summary>
    private bool BeHit_InOut = false;
    private float BeHit_InOut_timer;


    /// <summary>
    /// Debuff flags and their timers: move lasts 5 s and freezes driving, auto lasts 3 s and
    /// freezes the turret, def lasts 5 s and lowers defence.
    /// </summary>
    private bool Debuff_move_on = false;
    private float Debuff_move_timer;

    private bool Debuff_auto_on = false;
    private float Debuff_auto_timer;

    private bool Debuff_def_on = false;
    private float Debuff_def_timer;


    public GameObject Effect_dead;
    /// <summary>
    /// True once the robot has gone idle and removed itself from Game's target tracking through
    /// ReTurnNpcV3. While true it cannot claim the nearest slot. It is cleared again when the alert
    /// starts.
    /// </summary>
    private bool Out_on = false;
    private bool Dead = false;
    private float Dead_timer;
    private int Exp;
    private int Gold;


    /// <summary>
    /// Unique ID taken from the shared Game.Tag_npc_ID counter. It is also used in the object name
    /// and in the tracking calls on Game.
    /// </summary>
    private int MyTag_npc_ID;


    //追赶目标设置
    private int Tag_Apc_ID;
    private Vector3 Tag_V3;
    /// <summary>
    /// Starts at a random 0 to 9 and retargets at 20, so robots spawned together retarget at
    /// different times.
    /// </summary>
    private float Tag_Apc_ID_ReTurn_Timer;



    /// <summary>
    /// Only the body (Num 0) is set up here; a Num 1 zone keeps its defaults.
    /// </summary>
    void Start()
    {
        if (Num == 0)
        {
            Name = "NR警示机械";

            Hp_max = 8000;
            Hp = Hp_max;
            Exp = 200;
            Gold = 120;
            Hit_cd2 = 0.1f;
            See_Num = 6;

            Start_v3 = transform.position;
            // The int overload of Random.Range excludes the maximum, so this gives -100 to 99.
            RotV3_z_temp = Random.Range(-100, 100);
            Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
            // Writes the random value straight into the quaternion's z component, keeping the
            // current x, y and w.
            transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);

            // Int range, so the contact time needed before reversing is 1 or 2 seconds.
            RD_on_timer2 = Random.Range(1, 3);
            Rot_temp = Random.Range(0, 2);

            SeeOut = true;
            Seeing_on = false;
            Firing = false;
            toPlayer_Near_retrun = false;
            Speed_RD = false;
            Rot_temp_on = false;
            RD_on = false;
            BeHit_InOut = false;
            Out_on = false;
            Dead = false;

            // Increments the shared counter before reading it, so each robot gets the next ID and
            // is renamed "Npc_" plus that ID.
            Game.Tag_npc_ID += 1;
            MyTag_npc_ID = Game.Tag_npc_ID;
            this.gameObject.name = "Npc_" + MyTag_npc_ID;

            Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
        }
    }

    /// <summary>
    /// Runs each frame before FixedUpdate reads its results: distances, shared nearest-target data,
    /// timers and death. The near and far branches are exclusive for the value toPlayer_V3 has on
    /// entry.
    /// </summary>
    void LateUpdate()
    {
        if (Num == 0)
        {
            // Spawns the alert tip once when the alert begins.
            if (on == true && Tip_on == false)
            {
                Tip_on = true;
                Instantiate(Tip_obj, transform.position, Quaternion.identity);
            }

            // Far branch: the player distance is only refreshed once a second, so a returning
            // player may be noticed up to a second late.
            if (toPlayer_V3 > Game.SeeOut)
            {
                SeeOut = true;
                timer += Time.deltaTime;
                if (timer >= 1.0f)
                {
                    timer = 0f;
                    toStart_V3_max = Game.Npc_toStartMax;
                    // Distance in the XY plane only; z is ignored.
                    toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                    toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

                    Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
                }
            }

            // Near branch: every distance is recomputed each frame.
            if (toPlayer_V3 <= Game.SeeOut)
            {
                SeeOut = false;

                toStart_V3_max = 10000;

                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                // Tag_V3 comes from the previous FixedUpdate, so this distance trails the chosen
                // target by one step.
                toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);


                if (Dead == false)
                {

                    // Robots compete for the nearest slot. A living, non-idle robot at least as
                    // close as Game.near_Npc_v3 takes it and publishes its position and ID. A
                    // farther robot resets the shared value to 100000000 once, so the next robot
                    // to update can claim it again.
                    if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false)
                    {
                        Game.near_Npc_v3 = toPlayer_V3;
                        Game.Tag_npc_v3 = transform.position;
                        Game.Tag_npcTrack_ID = MyTag_npc_ID;
                        toPlayer_Near_retrun = false;
                    }
                    if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false)
                    {
                        Game.near_Npc_v3 = 100000000;
                        toPlayer_Near_retrun = true;
                    }


                    // After RD_on_timer2 seconds of obstacle contact the robot reverses at -0.2
                    // for one second, then picks a new contact time of 1 or 2 s.
                    if (RD_on == true)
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
                    if (Speed_RD == false)
                    {
                        Speed = 0.3f;
                    }
                    if (Speed_RD == true)
                    {
                        Speed = -0.2f;
                        RD_timer += Time.deltaTime;
                        if (RD_timer >= 1)
                        {
                            RD_timer = 0;
                            Speed_RD = false;
                        }
                    }


                    // The sight window opens when the player is within See_Num or the robot was
                    // just hit. It does not set `on` itself; it only holds the alert for 3 s.
                    if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false) || (BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false))
                    {
                        Seeing_on = true;
                    }

                    // The alert drops only when no sight window and no hit window is running.
                    // Setting Seeing_on here starts a 3 s window, so this reset is not repeated
                    // before that window ends.
                    if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true)
                    {
                        if (Seeing_on == false && BeHit_InOut == false)
                        {
                            on_timer = 0;
                            on = false;
                            Tip_on = false;
                            Seeing_on = true;

                        }
                    }

                    if (BeHit_InOut == true)
                    {
                        BeHit_InOut_timer += Time.deltaTime;
                        if (BeHit_InOut_timer >= 5)
                        {
                            BeHit_InOut_timer = 0;
                            BeHit_InOut = false;
                        }
                    }

                    // While the player is in town the robot is pinned to its home position and
                    // rotation every frame.
                    if (Game.InTown == true)
                    {
                        transform.position = Start_v3;
                        transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                    }

                    if (Seeing_on == true)
                    {
                        Seeing_timer += Time.deltaTime;
                        if (Seeing_timer >= 3)
                        {
                            Seeing_on = false;
                            Seeing_timer = 0;
                        }
                    }
                }

                // Keeps heals from Npc_buff_spup below Hp_max and stops damage at 0, which still
                // meets the death check below. This only runs in the near branch.
                Hp = Mathf.Clamp(Hp, 0, Hp_max);
                // Float division: with a Game.Game_Def of 200, raw defence 200 gives 200/400 =
                // 0.5, while 100 under armour-break gives 100/300 ≈ 0.33. Def_all_temp is set
                // further down, so a debuff change shows here one frame later.
                Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
            }

            // Death is handled once; Dead then blocks movement, hits and selection until the
            // delayed Destroy.
            if (Hp <= 0 && Dead == false)
            {
                // Takes the robot out of Game's target tracking before the rewards are paid.
                Game.ReTurnNpcV3(MyTag_npc_ID);
                Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
                ShakeCamera.Zhendong = true;
                Game.Gold += Gold;
                Player.Kill_Num += 1;

                Game.Kill_AlarmRobot += 1;
                Game.TaskKill_AlarmRobot += 1;
                // Kill counts are saved to PlayerPrefs straight away.
                PlayerPrefs.SetInt("Kill_AlarmRobot", Game.Kill_AlarmRobot);
                PlayerPrefs.SetInt("TaskKill_AlarmRobot", Game.TaskKill_AlarmRobot);

                // Exp is placed in Game.Player_ExpUp before Game.ExpUp() is called.
                Game.Player_ExpUp = Exp;
                Game.ExpUp();

                this.gameObject.tag = "Scene_bian";

                // Edits the TextMesh on the referenced object and then instantiates it, so the
                // spawned popup carries this text and colour.
                Behit_Get.GetComponent<TextMesh>().color = new Color(1.0f, 1.0f, 1.0f);
                Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
                Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

                // Int range 0 to 19, so the item drops on 1 roll in 20.
                int de = Random.Range(0, 20);
                if (de == 0)
                {
                    //Items_掉落
                    Game_Items.Items_WornTyre += 1;
                    Game_Items.GetItems(Game_Items.Items_WornTyre_name);
                }

                Paotai_rot.SetActive(false);
                An_di.Play("Dead");


                // Pushes the final HP to the target bar in UI_fire.
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                Dead = true;
                Destroy(gameObject, Game.Npc_DestroyTimer);
            }


            // Armour-break lasts 5 s. Hitting again while it is active does not reset
            // Debuff_def_timer, so the effect is not extended; the same holds for the other two
            // debuffs.
            if (Debuff_def_on == true)
            {
                Def_all_temp = 100;
                Debuff_def_timer += Time.deltaTime;
                if (Debuff_def_timer >= 5)
                {
                    Debuff_def_timer = 0;
                    Debuff_def_on = false;
                }
            }
            if (Debuff_def_on == false)
            {
                Def_all_temp = 200;
            }



            if (Debuff_auto_on == true)
            {
                Debuff_auto_timer += Time.deltaTime;
                if (Debuff_auto_timer >= 3)
                {
                    Debuff_auto_timer = 0;
                    Debuff_auto_on = false;
                }
            }



            if (Debuff_move_on == true)
            {
                Debuff_move_timer += Time.deltaTime;
                if (Debuff_move_timer >= 5)
                {
                    Debuff_move_timer = 0;
                    Debuff_move_on = false;
                }
            }
        }
    }

    /// <summary>
    /// Moves the body on the physics step. Nothing happens while it is dead, while UI_NpcSay is
    /// open or while the player is far.
    /// </summary>
    void FixedUpdate()
    {
        if (Num == 0)
        {
            if (Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false)
            {
                // Idle with the player beyond 30 units: snap home at once and leave target
                // tracking once.
                if (on == false && toPlayer_V3 > 30)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                    if (Out_on == false)
                    {
                        Out_on = true;
                        Game.ReTurnNpcV3(MyTag_npc_ID);
                        An_di.Play("Wait_di");
                    }
                }

                // && binds tighter than ||, so this reads (idle and player within 30) or
                // Game.Dead. When the player is dead even an alerted robot drives home.
                if (on == false && toPlayer_V3 <= 30 || Game.Dead == true)
                {
                    if (Out_on == false)
                    {
                        Out_on = true;
                        Game.ReTurnNpcV3(MyTag_npc_ID);
                    }

                    // Drives only while more than 0.1 units from home on either axis.
                    if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
                    {
                        // 57.29578 is 180/π. Atan gives -90 to 90 degrees, and the ±90 turns that
                        // into the Z angle that points local up toward home. For example, with
                        // home 5 units to the right, atan(0) = 0 minus 90 gives -90, which points
                        // up along +x.
                        Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                        if (transform.position.x - Start_v3.x < 0)
                        {
                            Tank_rot_z_temp -= 90;
                        }
                        else
                        {
                            Tank_rot_z_temp += 90;
                        }

                        // While reversing, the heading is offset by 30 degrees to the side picked
                        // by Rot_temp.
                        if (Speed_RD == false)
                        {
                            Tank_rot_z = Tank_rot_z_temp;
                        }
                        if (Speed_RD == true)
                        {
                            switch (Rot_temp)
                            {
                                case (0):
                                    Tank_rot_z = Tank_rot_z_temp + 30;
                                    break;
                                case (1):
                                    Tank_rot_z = Tank_rot_z_temp - 30;
                                    break;
                            }
                        }

                        // The move debuff freezes both turning (at most 300 degrees per second)
                        // and translation.
                        if (Debuff_move_on == false)
                        {
                            transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
                            transform.Translate(Vector3.up * Time.deltaTime * Speed);

                            An_di.Play("Move_di");
                        }
                    }
                }

                // An idle turret sweeps at 40 degrees per second unless parts damage is active.
                if (on == false && Debuff_auto_on == false)
                {
                    Paotai_rot.transform.Rotate(Vector3.forward * 40 * Time.deltaTime, Space.World);
                }

                // Alerted: pick a target, steer in distance bands, aim the turret and fire the two
                // guns.
                if (on == true && Game.Dead == false)
                {
                    Out_on = false;

                    // When a slot is empty, Tag_Apc_ID moves on but Tag_V3 keeps its old value
                    // until the next step reads the new slot.
                    switch (Tag_Apc_ID)
                    {
                        case (1):
                            if (Game.Apc1_V3 != Game.Null_V3)
                            {
                                Tag_V3 = Game.Apc1_V3;
                            }
                            if (Game.Apc1_V3 == Game.Null_V3)
                            {
                                Tag_Apc_ID = 2;
                            }
                            break;
                        case (2):
                            if (Game.Apc2_V3 != Game.Null_V3)
                            {
                                Tag_V3 = Game.Apc2_V3;
                            }
                            if (Game.Apc2_V3 == Game.Null_V3)
                            {
                                Tag_Apc_ID = 3;
                            }
                            break;
                        case (3):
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
                    // Every 20 s after the random start, a new target 0 to 3 is drawn, with 0
                    // meaning the player.
                    if (Tag_Apc_ID_ReTurn_Timer >= 20)
                    {
                        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                        Tag_Apc_ID = Random.Range(0, 4);
                    }


                    // Same heading formula as the homing code, now aimed at Tag_V3.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Tank_rot_z_temp -= 90;
                    }
                    else
                    {
                        Tank_rot_z_temp += 90;
                    }

                    // Bands for a See_Num of 6. Beyond 6: head straight in and stop firing. Beyond
                    // 3: head straight in, and Firing keeps its last value. From 3 down to just
                    // above 2: veer 60 degrees and fire. At 2 or less: veer 90 degrees to circle
                    // and fire.
                    if (Speed_RD == false)
                    {
                        if (toTag_V3 > See_Num)
                        {
                            Firing = false;
                        }


                        if (toTag_V3 > See_Num / 2)
                        {
                            Tank_rot_z = Tank_rot_z_temp;
                        }
                        if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3)
                        {
                            switch (Rot_temp)
                            {
                                case (0):
                                    Tank_rot_z = Tank_rot_z_temp + 60;
                                    break;
                                case (1):
                                    Tank_rot_z = Tank_rot_z_temp - 60;
                                    break;
                            }
                            Firing = true;
                        }
                        if (toTag_V3 <= See_Num / 3)
                        {
                            switch (Rot_temp)
                            {
                                case (0):
                                    Tank_rot_z = Tank_rot_z_temp + 90;
                                    break;
                                case (1):
                                    Tank_rot_z = Tank_rot_z_temp - 90;
                                    break;
                            }
                            Firing = true;
                        }
                    }
                    // While reversing, the robot veers 30 degrees and holds fire.
                    if (Speed_RD == true)
                    {
                        switch (Rot_temp)
                        {
                            case (0):
                                Tank_rot_z = Tank_rot_z_temp + 30;
                                break;
                            case (1):
                                Tank_rot_z = Tank_rot_z_temp - 30;
                                break;
                        }
                        Firing = false;
                    }


                    if (Debuff_move_on == false)
                    {
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);

                        An_di.Play("Move_di");
                    }


                    // The turret aims independently of the hull at up to 500 degrees per second,
                    // in world rotation.
                    Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Paotai_rot_z -= 90;
                    }
                    else
                    {
                        Paotai_rot_z += 90;
                    }

                    if (Debuff_auto_on == false)
                    {
                        Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 500 * Time.deltaTime));
                    }

                    // The cooldowns grow all through the alert, even when not firing, so a gun can
                    // shoot on the first step that Firing turns true. Each shot uses one of three
                    // muzzle points chosen at random.
                    Hit_cd1 += Time.deltaTime;
                    if (Hit_cd1 >= 0.4 && Firing == true)
                    {
                        temp = Random.Range(0, 3);
                        Instantiate(Bullet, Hitdian_1[temp].transform.position, Hitdian_1[temp].transform.rotation);
                        fire1_an.Play("fire");
                        Hit_cd1 = 0;
                    }

                    Hit_cd2 += Time.deltaTime;
                    if (Hit_cd2 >= 0.45 && Firing == true)
                    {
                        temp = Random.Range(0, 3);
                        Instantiate(Bullet, Hitdian_2[temp].transform.position, Hitdian_2[temp].transform.rotation);
                        fire2_an.Play("fire");
                        Hit_cd2 = 0;
                    }
                }
            }
        }
    }



    /// <summary>
    /// Obstacle contacts arm the reverse timer; hit tags deal damage and start the alert; debuff
    /// and buff tags set flags or heal.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (Num == 0)
        {
            if (Dead == false)
            {
                if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
                {
                    RD_on = true;
                }

                if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
                {
                    BeHit_InOut = true;
                    on = true;


                    // Int roll from 0 to 100; a roll at or below Game.Crit is a critical, so a
                    // Crit of 20 wins on 21 of 101 values.
                    Behit_crit = Random.Range(0, 101);
                    if (Behit_crit > Game.Crit)
                    {
                        // With Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50, a normal hit
                        // does 500 + 50 = 550 and a critical does 750 + 75 = 825. Damage is never
                        // below 1.
                        Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 1.0f, 1.0f);
                    }
                    if (Behit_crit <= Game.Crit)
                    {
                        Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0.8f, 0.3f);
                    }

                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);


                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }

                // Apc hits cannot be critical and add no flat bonus.
                if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
                {
                    BeHit_InOut = true;
                    on = true;
                    Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 1.0f, 1.0f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }


                if (other.tag == "Player_debuff_def")
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0.0f, 0.0f);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Debuff_def_on = true;
                }
                if (other.tag == "Player_debuff_auto")
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0.0f, 0.0f);
                    Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Debuff_auto_on = true;
                }
                if (other.tag == "Player_debuff_move")
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0.0f, 0.0f);
                    Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                    Debuff_move_on = true;
                }
                // The heal can go above Hp_max until LateUpdate's clamp in the near branch.
                if (other.tag == "Npc_buff_spup")
                {
                    Hp += Game.Npc_buff_spup;

                    Behit_num.GetComponent<TextMesh>().color = new Color(0.0f, 1.0f, 0.0f);
                    Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);


                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }



                // Toggles Rot_temp once per contact. Rot_temp_on stops the second if from undoing
                // the first; it is cleared only when an obstacle contact ends.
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
            }
        }
    }
    /// <summary>
    /// For the body, this ends a pending reverse when an obstacle is left. For a Num 1 zone, it
    /// resets the stay timer when a Player or Apc leaves.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (Num == 0)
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

        if (Num == 1)
        {
            if (other.tag == "Player" || other.tag == "Apc")
            {
                on_timer = 0;
            }
        }
    }
    /// <summary>
    /// For a Num 1 zone, 0.3 s of continuous stay alerts the body in All. The timer is shared by
    /// every Player or Apc collider inside.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
        if (Num == 0)
        {
            if (Dead == false)
            {
                if (other.tag == "Track_Tip")
                {
                    Player.InSeeRot_on = true;
                }
            }
        }

        if (Num == 1)
        {
            if (other.tag == "Player" || other.tag == "Apc")
            {
                on_timer += Time.deltaTime;
                if (on_timer >= 0.3f)
                {
                    on_timer = 0;
                    All.GetComponent<Npc_AlarmRobot>().on = true;
                }
            }
        }
    }


    /// <summary>
    /// While the lock UI is active, clicking a living robot makes it Game's selected target by ID.
    /// </summary>
    private void OnMouseDown()
    {
        if (UI_fire.UI_open == false)
        {
            if (Num == 0)
            {
                if (Player.Lock_Tag_UI_on)
                {
                    if (Dead == false)
                    {
                        Game.Tag_npcTag_ID = MyTag_npc_ID;
                    }
                }
            }
        }
    }
}

/*
 * Drives one enemy heavy tank in a 2D Unity scene: it idles at its spawn point, chases and circles
 * a target once it notices the player or is shot, fires on a cooldown with limited ammo, and goes
 * back home when it loses interest. LateUpdate measures distances, decides whether the tank is
 * "seeing", runs timers and handles death. FixedUpdate reads those flags to steer the hull and
 * turret and to shoot. The trigger callbacks apply damage, debuffs, heals and collision reversing.
 * Much of its state is shared with other tanks and the UI through static fields on Game, Player,
 * UI_fire and Game_Items.
 */
using UnityEngine;

public class Npc_tank_1 : MonoBehaviour
{
    /// <summary>
    /// Shots left in the current clip. Start sets it to 5..11 because the int overload of
    /// Random.Range excludes the upper bound.
    /// </summary>
    int Bullet_temp;
    /// <summary>
    /// Number of fire attempts made with an empty clip. At 3 the clip is refilled.
    /// </summary>
    int Bullet_Re;

    Vector3 Start_v3;
    Vector3 Start_Rotv3;

    float RotV3_z_temp;

    /// <summary>
    /// Leash distance from the spawn point. Once it reaches toStart_V3_max (copied from
    /// Game.Npc_toStartMax), the tank stops noticing the player.
    /// </summary>
    float toStart_V3;
    float toStart_V3_max;

    /// <summary>
    /// Seeing is the current chase decision. Seeing_on locks that decision for 3 seconds so it is
    /// not re-evaluated every frame.
    /// </summary>
    bool Seeing;
    float Seeing_timer;
    bool Seeing_on;
    /// <summary>
    /// Noticing range, also used to derive the chase bands in FixedUpdate.
    /// </summary>
    int See_Num;

    bool Firing;

    float toPlayer_V3;
    /// <summary>
    /// Makes sure the shared nearest-enemy distance is reset only once each time this tank falls
    /// out of first place.
    /// </summary>
    bool toPlayer_Near_retrun;

    float toTag_V3;

    float Tank_rot_z;
    float Tank_rot_z_temp;
    public GameObject Paotai_rot;
    float Paotai_rot_z;

    float Speed;
    bool Speed_RD;
    /// <summary>
    /// Rot_temp (0 or 1) picks the side for every heading offset. Rot_temp_on stops it from
    /// flipping more than once while the tank stays in contact with something.
    /// </summary>
    int Rot_temp;
    bool Rot_temp_on;
    /// <summary>
    /// Reverse manoeuvre: RD_on starts when the tank touches an obstacle, RD_on_timer counts how
    /// long the contact lasts, RD_on_timer2 is the 1 or 2 second threshold, and RD_timer times the
    /// 1 second of reversing.
    /// </summary>
    bool RD_on;
    float RD_on_timer;
    float RD_on_timer2;
    float RD_timer;

    public GameObject Effect_track;
    float Track_timer;

    public Animator fire1_an;
    public GameObject Hitdian;

    public GameObject Bullet;
    float Hit_cd;

    string Name;
    int Hp;
    int Hp_max;
    int Def_all_temp;
    float Def_all;

    public Animator Behit_di;
    public Animator Behit_top;
    int Behit_crit;
    int Behit_atk;
    public GameObject Behit_num;
    Vector3 Behit_num_v3;
    /// <summary>
    /// True for 5 seconds after any hit. During that time the tank chases even if the player is
    /// beyond See_Num.
    /// </summary>
    bool BeHit_InOut;
    float BeHit_InOut_timer;

    #region Debuff
    bool Debuff_move_on;
    float Debuff_move_timer;

    bool Debuff_auto_on;
    float Debuff_auto_timer;

    bool Debuff_def_on;
    float Debuff_def_timer;
    #endregion Debuff

    public GameObject Effect_dead;
    public GameObject Behit_Get;
    public GameObject Tank_di;
    public GameObject Tank_top;
    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top;

    bool Out_on;
    bool Dead;
    float Dead_timer;
    int Exp;
    int Gold;

    /// <summary>
    /// Starts at 1, so the first far-away LateUpdate measures distances at once instead of waiting
    /// a second.
    /// </summary>
    float timer = 1;
    bool SeeOut = true;

    /// <summary>
    /// MyTag_npc_ID is this tank's unique number, taken from a shared counter. Tag_Apc_ID picks the
    /// chase target (1 to 3 for an APC, anything else for the player). Tag_V3 is the position of
    /// that target.
    /// </summary>
    int MyTag_npc_ID;
    int Tag_Apc_ID;
    Vector3 Tag_V3;
    float Tag_Apc_ID_ReTurn_Timer;

    private void Start()
    {
        Name = "重甲坦克";
        Hp_max = 6000;
        Hp = Hp_max;

        Exp = 1200;
        Gold = 250;

        See_Num = 20;

        // The spawn pose is kept so the tank can be snapped or driven back to it later.
        Start_v3 = transform.position;
        // Gives an int from -100 to 99. Divided by 100 this becomes -1.00 to 0.99, and it is
        // written straight into the rotation quaternion's z component to vary the spawn facing.
        RotV3_z_temp = Random.Range(-100, 100);
        Start_Rotv3 = new Vector3(transform.rotation.x,
            transform.rotation.y,
            RotV3_z_temp / 100);
        transform.rotation = new Quaternion(transform.rotation.x,
            transform.rotation.y,
            Start_Rotv3.z,
            transform.rotation.w);

        // Contact time (1 or 2 seconds) needed before the tank backs up.
        RD_on_timer2 = Random.Range(1, 3);
        Rot_temp = Random.Range(0, 2);
        Bullet_temp = Random.Range(5, 12);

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

        // Increments the shared counter first so each tank gets the next number. The GameObject is
        // renamed to match, e.g. the 7th tank spawned becomes "Npc_7".
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        name = "Npc_" + MyTag_npc_ID;
        // Random head start, so tanks do not all switch targets at the same moment.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
    }

    private void LateUpdate()
    {
        // Far from the player, distances are only refreshed once a second. If that refresh brings
        // toPlayer_V3 within Game.SeeOut, the block below also runs in the same frame.
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;
            if ((timer += Time.deltaTime) >= 1)
            {
                timer = 0;
                toStart_V3_max = Game.Npc_toStartMax;
                // Distances are 2D (x and y only), so depth does not count.
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x)
                    * (Game.Player_V3.x - transform.position.x)
                    + (Game.Player_V3.y - transform.position.y)
                    * (Game.Player_V3.y - transform.position.y));

                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x)
                    * (Start_v3.x - transform.position.x)
                    + (Start_v3.y - transform.position.y)
                    * (Start_v3.y - transform.position.y));

                // Damage and reward text spawns at z = -50 so that it draws in front of the
                // sprites.
                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
            }
        }
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;
            toStart_V3_max = Game.Npc_toStartMax;
            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x)
                    * (Game.Player_V3.x - transform.position.x)
                    + (Game.Player_V3.y - transform.position.y)
                    * (Game.Player_V3.y - transform.position.y));

            // Tag_V3 is still the target chosen in the previous FixedUpdate, so this distance lags
            // by one physics step.
            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x)
                    * (Tag_V3.x - transform.position.x)
                    + (Tag_V3.y - transform.position.y)
                    * (Tag_V3.y - transform.position.y));

            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x)
                * (Start_v3.x - transform.position.x)
                + (Start_v3.y - transform.position.y)
                * (Start_v3.y - transform.position.y));

            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

            if (!Dead)
            {
                // Each tank competes for Game.near_Npc_v3. A tank closer than the stored value
                // claims the slot and publishes its position and ID, and a tank that is heading
                // home (Out_on) does not claim it.
                if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                {
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                // A tank that loses first place resets the shared value to a huge number once. On
                // the next frames every tank in range then bids again, so the slot follows
                // whichever tank is actually nearest.
                if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
                {
                    Game.near_Npc_v3 = 100000000;
                    toPlayer_Near_retrun = true;
                }

                if (RD_on)
                {
                    // Reversing only starts if the contact lasts RD_on_timer2 seconds.
                    // OnTriggerExit2D clears RD_on and the timer, which cancels a pending reverse.
                    if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2)
                    {
                        RD_on_timer = 0;
                        Speed_RD = true;
                        RD_on = false;
                        RD_on_timer2 = Random.Range(1, 3);
                    }
                }
                if (!Speed_RD) Speed = 0.8f;
                if (Speed_RD)
                {
                    // A negative speed makes transform.Translate along up move the tank backwards
                    // for 1 second.
                    Speed = -0.4f;
                    if ((RD_timer += Time.deltaTime) >= 1)
                    {
                        RD_timer = 0;
                        Speed_RD = false;
                    }
                }

                // The tank starts seeing if the player is within See_Num, or if it was hit
                // recently, and in both cases only while it is inside its leash. A result is only
                // taken while the 3 second lock is off.
                if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) ||
                    (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on))
                {
                    Seeing = true;
                    Seeing_on = true;
                }
                // Being hit recently blocks giving up. If neither condition holds (hit but beyond
                // the leash), nothing is decided and the lock stays off, so the check repeats next
                // frame.
                if ((toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead) && !Seeing_on && !BeHit_InOut)
                {
                    Seeing = false;
                    Seeing_on = true;
                }

                if (BeHit_InOut)
                {
                    if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
                    {
                        BeHit_InOut_timer = 0;
                        BeHit_InOut = false;
                    }
                }

                // In town, the tank is pinned to its spawn pose every frame.
                if (Game.InTown)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                }

                if (Seeing_on) if ((Seeing_timer += Time.deltaTime) >= 3) { Seeing_on = false; Seeing_timer = 0; }

                // Alive tanks keep the normal sprites opaque and the wreck sprites transparent.
                // The death block reverses this.
                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            }

            // Heals from buffs can push Hp over Hp_max, and this clamp brings it back. It only
            // runs while the player is within Game.SeeOut.
            Hp = Mathf.Clamp(Hp, 0, Hp_max);

            // Armour turns into a damage reduction fraction. For example, if Game.Game_Def were
            // 450, the normal 450 gives 450/900 = 0.5, and the debuffed 225 gives 225/675 ≈ 0.33.
            Def_all = (float)Def_all_temp / ((float)Game.Game_Def + Def_all_temp);
        }

        // Runs once, because Dead is set at the end. It checks Hp every frame regardless of
        // distance.
        if (Hp <= 0 && !Dead) //死亡
        {

            Game.ReTurnNpcV3(MyTag_npc_ID);
            Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);

            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);

            ShakeCamera.Zhendong = true;

            Game.Gold += Gold;

            Player.Kill_Num++;

            // Kill counters are saved right away with PlayerPrefs, so they persist across
            // sessions.
            Game.Kill_tank_1++;
            Game.TaskKill_tank_1++;
            PlayerPrefs.SetInt("Kill_tank_1", Game.Kill_tank_1);
            PlayerPrefs.SetInt("TaskKill_tank_1", Game.TaskKill_tank_1);

            Game.Player_ExpUp = Exp;
            Game.ExpUp();

            // Retagging the wreck as "Scene" makes other tanks' OnTriggerEnter2D treat it as an
            // obstacle and start their reverse timer when they touch it.
            tag = "Scene";

            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            // Random.Range(0, 40) gives 0..39, so each item has a 1 in 40 chance and there is a 3
            // in 40 chance of any drop.
            switch (Random.Range(0, 40))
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

            // Sends the final Hp (0 after the clamp, or possibly negative) to the enemy health
            // bar.
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;

            Dead = true;

            // The object remains as a wreck until Game.Npc_DestroyTimer seconds have passed.
            Destroy(gameObject, Game.Npc_DestroyTimer);
        }

        if (Debuff_def_on) //debuff 破甲
        {
            // Armour is set every frame from the debuff state: 225 while armour is broken and 450
            // otherwise. Each new debuff hit only sets the flag, so the 5 second timer is not
            // restarted.
            Def_all_temp = 225;
            if ((Debuff_def_timer += Time.deltaTime) >= 5f)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (!Debuff_def_on) Def_all_temp = 450;

        // While this flag is set, FixedUpdate does not turn the turret.
        if (Debuff_auto_on) //debuff 自动炮损坏
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3f)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }

        // While this flag is set, FixedUpdate neither turns nor moves the hull, and it leaves no
        // tracks.
        if (Debuff_move_on) //debuff 引擎损坏
        {

            if ((Debuff_move_timer += Time.deltaTime) >= 5f)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }

    }

    private void FixedUpdate()
    {
        // Steering only happens while the tank is alive, no NPC dialogue is open, and the player
        // is within Game.SeeOut.
        if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
        {
            #region 看不见
            // When it is not seeing and the player is more than 30 units away, the tank teleports
            // home, and its slot is released once through Game.ReTurnNpcV3.
            if (!Seeing && toPlayer_V3 > 30)
            {
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // When it is not seeing but the player is within 30 units, or the player is dead, the
            // tank drives home visibly.
            if ((!Seeing && toPlayer_V3 <= 30) || Game.Dead)//怪物看不见
            {
                if (!Out_on)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
                // The tank counts as home when it is inside a 0.2 by 0.2 box around the spawn
                // point, which stops it jittering around the exact point.
                if (transform.position.x > Start_v3.x + 0.1f ||
                    transform.position.y > Start_v3.y + 0.1f ||
                    transform.position.x < Start_v3.x - 0.1f ||
                    transform.position.y < Start_v3.y - 0.1f)//返航
                {
                    // 57.29578 converts radians to degrees. The ±90 turns the angle of the line
                    // into a z rotation that points the sprite's up axis at the goal. Example: a
                    // goal straight to the right gives atan(0) = 0, the x difference is negative,
                    // so the result is -90, which turns up toward +x.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                    if (transform.position.x - Start_v3.x < 0) Tank_rot_z_temp -= 90;
                    else Tank_rot_z_temp += 90;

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

                    if (!Debuff_move_on)//debuff 引擎损坏
                    {
                        // The hull turns at most 100 degrees per second, then moves along its own
                        // up axis. Turning and moving always happen together in the same step.
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        // A track mark is left every 0.3 seconds of movement.
                        if ((Track_timer += Time.deltaTime) >= 0.3f)
                        {
                            Track_timer = 0;
                            Instantiate(Effect_track, transform.position, transform.rotation);
                        }
                    }

                }
            }
            #endregion

            #region 看见
            if (Seeing && !Game.Dead)
            {
                // Clearing Out_on lets the tank release its slot again the next time it gives up.
                Out_on = false;

                // Target fallback chain: if the chosen APC's position equals Game.Null_V3, the
                // choice moves to the next APC, and after APC 3 it moves to the player (0). The
                // switch happens one step later, so Tag_V3 keeps its old value for that step.
                switch (Tag_Apc_ID)//优先级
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

                // The timer restarts at 0..9, so a new random target (0 to 3) is picked every 11
                // to 20 seconds while seeing.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }

                Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0) Tank_rot_z_temp -= 90;
                else Tank_rot_z_temp += 90;

                if (!Speed_RD)//正常行动
                {
                    // The bands use integer division: with See_Num 20 they are beyond 10 (head
                    // straight at the target), 6 to 10 (a 60 degree offset and firing allowed),
                    // and 6 or less (a 90 degree offset, circling broadside).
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

                // While reversing, the tank holds a 30 degree offset and cannot fire. This
                // overrides the bands above.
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

                if (!Debuff_move_on)//debuff 引擎损坏
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    if ((Track_timer += Time.deltaTime) >= 0.3f)
                    {
                        Track_timer = 0;
                        Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }

                // The turret aims at the same target as the hull, with the same angle conversion,
                // but turns at up to 300 degrees per second.
                Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                if (transform.position.x - Tag_V3.x < 0) Paotai_rot_z -= 90;
                else Paotai_rot_z += 90;

                if (!Debuff_auto_on)//debuff 自动炮损坏
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0,
                    Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z,
                    Paotai_rot_z,
                    300 * Time.deltaTime));

                #region 开火
                // Hit_cd is increased before Firing is checked, so it keeps counting while firing
                // is not allowed. A shot then goes off as soon as the tank is within range after
                // at least 5 seconds.
                if ((Hit_cd += Time.deltaTime) >= 5.0 && Firing)
                {
                    // Reload rule: three empty attempts, each showing a tip 5 seconds apart, and
                    // on the fourth attempt the clip is refilled to 3..9 and fires in the same
                    // step.
                    if (Bullet_Re >= 3) { Bullet_Re = 0; Bullet_temp = Random.Range(3, 10); }

                    if (Bullet_temp <= 0) { UI_fire.Little_Tip(transform.position, "缺少弹药"); Bullet_Re++; }


                    if (Bullet_temp > 0)
                    {
                        Bullet_temp -= 1;
                        Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
                        fire1_an.Play("fire");
                    }

                    // Every attempt, with or without ammo, resets the cooldown and clears Firing,
                    // so the next shot needs the chase bands to set Firing again.
                    Hit_cd = 0;
                    Firing = false;
                }
                #endregion
            }
            #endregion
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (!Dead)
        {
            // Touching terrain, another tank, the player or an APC arms the delayed reverse
            // manoeuvre.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") RD_on = true;

            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // Any hit makes the tank pursue for 5 seconds even from out of range.
                BeHit_InOut = true;
                // Random.Range(0, 101) gives 0..100, and a roll of Game.Crit or lower is a crit.
                // For example, a Crit of 20 gives 21 chances out of 101.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Example: Player_Atk 1000, Def_all 0.5 and Player_AtkDef 100 give 1000 × 0.5
                    // + 100 = 600. A crit multiplies both parts by 1.5, giving 900. Damage is at
                    // least 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
                    Hp -= Behit_atk;
                    // The color and text are written on the prefab before Instantiate, so the
                    // spawned copy shows this hit's number.
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                }
                if (Behit_crit <= Game.Crit)
                {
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
                // APC hits ignore crits and the flat bonus, and are only reduced by armour.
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

            // The debuffs only set flags and show a red label. Their durations and effects are
            // handled in LateUpdate and FixedUpdate.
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

            if (other.tag == "Npc_buff_spup")
            {
                // The heal is not capped here. LateUpdate clamps it to Hp_max later.
                Hp = Hp + Game.Npc_buff_spup;

                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");

                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // The side flips on any trigger entry while alive. Because the first line sets
            // Rot_temp_on, the second line cannot flip it straight back.
            if (!Rot_temp_on && Rot_temp == 0) { Rot_temp_on = true; Rot_temp = 1; }
            if (!Rot_temp_on && Rot_temp == 1) { Rot_temp_on = true; Rot_temp = 0; }
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        // Leaving an obstacle cancels a pending reverse and allows the side to flip again on the
        // next contact.
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = false;
            RD_on_timer = 0;
            Rot_temp_on = false;
        }
        // Player.InSeeRot_on is set while any live tank overlaps a "Track_Tip" collider and
        // cleared when one leaves it.
        if (other.tag == "Track_Tip") Player.InSeeRot_on = false;
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        if (!Dead && other.tag == "Track_Tip") Player.InSeeRot_on = true;
    }

    private void OnMouseDown()
    {
        // Clicking the tank makes it the player's locked target, but only when no UI panel is open
        // and lock mode is on.
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

/*
 * Drives one enemy vehicle that guards its spawn point. Each frame, LateUpdate measures distances
 * to the player, the current target and the start point, decides whether the vehicle has noticed
 * the player, maintains the shared nearest-enemy record in Game, and runs hit points, death,
 * revival and debuff timers. FixedUpdate then acts on that state: it either snaps or drives back
 * to the start point, or chases a target (an Apc position or the player), steering by distance
 * band and firing from the turret. Trigger callbacks feed the state through obstacle contacts,
 * damage, debuff and heal tags, while Npc_Boss_DeathTruck's static flags link it to the boss's
 * aggro and death.
 */
using UnityEngine;

public class Npc_forklift1 : MonoBehaviour
{
    /// <summary>
    /// Spawn position; it is the anchor for the leash distance, for the snap-back when out of
    /// sight, and for the drive-home path.
    /// </summary>
    Vector3 Start_v3;
    Vector3 Start_Rotv3;
  
    float RotV3_z_temp;
    float toStart_V3;
    float toStart_V3_max;
    /// <summary>
    /// True while the vehicle is engaging; FixedUpdate only chases and fires when this is set.
    /// </summary>
    bool Seeing;
    float Seeing_timer;
    /// <summary>
    /// Lock that keeps Seeing from being re-decided until three seconds after each change;
    /// LateUpdate clears it when Seeing_timer reaches 3.
    /// </summary>
    bool Seeing_on;
    int See_Num;
    bool Firing;

    float toPlayer_V3;
    /// <summary>
    /// Makes the reset of Game.near_Npc_v3 happen only once after this vehicle stops being the
    /// nearest one.
    /// </summary>
    bool toPlayer_Near_retrun;
    float toTag_V3;

    float Tank_rot_z;
    float Tank_rot_z_temp;
    public GameObject Paotai_rot;
    float Paotai_rot_z;

    float Speed;
    float timer = 1f;
    bool Speed_RD;
    /// <summary>
    /// Side of the offset steering, 0 for plus and 1 for minus degrees; flipped on trigger
    /// contacts.
    /// </summary>
    int Rot_temp;
    bool Rot_temp_on;
    /// <summary>
    /// Set while touching an obstacle; after RD_on_timer2 seconds of contact it triggers the
    /// one-second reverse.
    /// </summary>
    bool RD_on;
    float RD_on_timer;
    float RD_on_timer2;
    float RD_timer;

    public GameObject Effect_track;
    float Track_timer;
    public Animator fire_an;
    public GameObject Hitdian;
    public GameObject Bullet;
    float Hit_cd1;
    float Hit_cd2;

    string Name;
    int Hp;
    int Hp_max;
    int Def_all_temp;
    /// <summary>
    /// Damage reduction fraction derived each frame from Def_all_temp and Game.Game_Def; always
    /// between 0 and 1 while both are positive.
    /// </summary>
    float Def_all;
    public Animator Behit_di;
    public Animator Behit_top;
    int Behit_crit;
    int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;


    Vector3 Behit_num_v3;
    /// <summary>
    /// Aggro flag; it is overwritten each frame from the boss's static copy, so a hit on any
    /// vehicle alerts all of them.
    /// </summary>
    bool BeHit_InOut;
    float BeHit_InOut_timer;

    bool Debuff_move_on;
    float Debuff_move_timer;

    bool Debuff_auto_on;
    float Debuff_auto_timer;

    bool Debuff_def_on;
    float Debuff_def_timer;
    public GameObject Effect_dead;

    public GameObject Tank_di;
    public GameObject Tank_top;
    
    public GameObject Tank_dead_di;
    public GameObject Tank_dead_top;

    bool Out_on;
    bool Dead;
    float Dead_timer;
    float UnDead_timer;
    /// <summary>
    /// Makes the boss-death teardown run only once.
    /// </summary>
    bool UnDead_on;

    int MyTag_npc_ID;
    /// <summary>
    /// Chooses the chase target: 1 to 3 pick the matching Apc position, and any other value picks
    /// the player.
    /// </summary>
    int Tag_Apc_ID;
    Vector3 Tag_V3;
    float Tag_Apc_ID_ReTurn_Timer;

    /// <summary>
    /// Sets stats, stores the spawn pose, randomises the initial timers and steering side, and
    /// claims a unique id from the shared Game counter.
    /// </summary>
    void Start()
    {
        Name = "回路战车";
        Hp_max = 3000;
        Hp = Hp_max;
        See_Num = 16;

        Start_v3 = transform.position;
        // Integer Random.Range, so -100..99; divided by 100 it gives a z value from -1.0 to 0.99.
        RotV3_z_temp = Random.Range(-100,100);
        // The z value is written directly into the quaternion's z component, not as an Euler
        // angle, and the same value is reused on every reset to the start pose.
        Start_Rotv3 = new Vector3(transform.rotation.x,transform.rotation.y,RotV3_z_temp/100);
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z , transform.rotation.w);

        // Integer overload, so the reverse delay is 1 or 2 seconds.
        RD_on_timer2 = Random.Range(1,3);
        Rot_temp = Random.Range(0,2);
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
        UnDead_on = false;

        // The id increments a shared counter before being read, so each instance gets the next
        // number; it also names the GameObject so it can be matched by name.
        Game.Tag_npc_ID ++;
        MyTag_npc_ID= Game.Tag_npc_ID;
        gameObject.name = "Npc_" + MyTag_npc_ID;

        // A random start of 0..9 seconds staggers target re-picks, so the first one comes after 11
        // to 20 seconds.
        Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);
    }

    /// <summary>
    /// Runs bookkeeping before the next FixedUpdate uses it; distance, aggro and death state must
    /// be settled here.
    /// </summary>
    void LateUpdate()
    {
        // Copied from the boss every frame, so the local five-second timer below only decays what
        // the boss flag still holds.
        BeHit_InOut = Npc_Boss_DeathTruck.BeHit_InOut;
        // Any running boss timer removes this vehicle at once.
        if (Game.Boss_DeathTruck_Timer > 0)
        {
            Destroy(gameObject);
        }

        // Far vehicles (beyond Game.SeeOut) refresh their distances only once a second to save
        // work; toPlayer_V3 starts at 0, so the first frame always takes the full branch below.
        if (toPlayer_V3 > Game.SeeOut)
        {
            if ((timer += Time.deltaTime) >= 1)
            {
                timer = 0;
                toStart_V3_max = Game.Boss_toStartMax;
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)
                    + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)
                    + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
            }

        }
        if (toPlayer_V3 <= Game.SeeOut)
        {
            toStart_V3_max = Game.Boss_toStartMax;
            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)
            + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));

            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) +
                                 (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));

            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)
            + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

            Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
            if (Dead == false) 
            {
                // Competes for the shared nearest-enemy slot: whoever is closest to the player
                // writes its distance, position and id, as long as it is not returning home.
                if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false)
                {
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                // Once this vehicle is farther than the recorded minimum, the minimum is reset
                // once to a huge value so all vehicles can compete again next frame.
                if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false)
                {
                    Game.near_Npc_v3 = 99999999;
                    toPlayer_Near_retrun = true;
                }

                // Contact must last RD_on_timer2 seconds before reversing; OnTriggerExit2D clears
                // RD_on and the timer if contact ends first.
                if (RD_on == true)
                {
                    if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2)
                    {
                        RD_on_timer = 0;
                        Speed_RD = true;
                        RD_on = false;
                        RD_on_timer2 = Random.Range(1,3);
                    }
                }
                if (Speed_RD == false)
                {
                    Speed = 1.5f;
                }

                // Reverse phase: drives backwards at speed 1 for one second, then returns to the
                // forward speed of 1.5.
                if (Speed_RD == true)
                {
                    Speed = -1;
                    if ((RD_timer += Time.deltaTime) >= 1)
                    {
                        RD_timer = 0;
                        Speed_RD = false;
                    }
                }

                // Engages when the player is within See_Num (16) or the vehicle was hit, provided
                // it is still inside the leash radius and the lock is free.
                if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false) || (BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false))
                {
                    Seeing = true;
                    Seeing_on = true;
                }

                // Disengages when out of sight range, beyond the leash or when the player is dead,
                // but not while the aggro flag is set.
                if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true)
                {
                    if (Seeing_on == false && BeHit_InOut == false)
                    {
                        Seeing = false;
                        Seeing_on = true;
                    }
                }

                if (BeHit_InOut == true)
                {
                    if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
                    {
                        BeHit_InOut_timer = 0;
                        BeHit_InOut = false;
                    }
                }

                if (Game.InTown == true)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                }

                // Releases the three-second lock that blocks re-deciding Seeing.
                if (Seeing_on == true)
                {
                    if ((Seeing_timer += Time.deltaTime) >= 3)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0;
                    }
                }

                Tank_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
                Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
                Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            }
        }

        // Clamps after all damage and heals, so overheal is capped at Hp_max and hits never leave
        // Hp below 0.
        Hp = Mathf.Clamp(Hp, 0, Hp_max);
        // Example: Def_all_temp 300 with Game.Game_Def 300 gives 300/600 = 0.5, halving incoming
        // damage; under the defence debuff, 150/(300+150) is about 0.33.
        Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);

        // Death of a normal vehicle: frees its target slot and shows floating text at the cached
        // Behit_num_v3 position.
        if (Hp <= 0 && Dead == false)
        {
            Game.ReTurnNpcV3(MyTag_npc_ID);
            Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
            Behit_Get.GetComponent<TextMesh>().text = "回路损坏！";
            var ClonePrefab = (GameObject)Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            Dead = true;
        }

        // While the boss lives, a dead vehicle revives with full Hp after 10 seconds.
        if (Npc_Boss_DeathTruck.Dead == false && Dead == true)
        {
            if ((UnDead_timer += Time.deltaTime) >= 10)
            {
                UnDead_timer = 0;
                Dead = false;
                Hp = Hp_max;
            }
        }

        // Boss death: swaps to the wreck sprites, retags as "Scene" so hit tags no longer treat it
        // as an enemy, pushes the final state to UI_fire and schedules removal.
        if (Npc_Boss_DeathTruck.Dead == true && UnDead_on == false)
        {
            GameObject dead = (GameObject)Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);

            Tank_di.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_top.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
            Game.ReTurnNpcV3(MyTag_npc_ID);
            gameObject.tag = "Scene";
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            Dead = true;
            UnDead_on = true;
            Hp = 0;
            // Dead is set above, so FixedUpdate stops moving it until destruction.
            Destroy(gameObject, Game.Npc_DestroyTimer);
        }

        // Defence drops from 300 to 150 for five seconds; the value is reset every frame, so the
        // debuff only lasts while the flag holds.
        if (Debuff_def_on == true) 
        {
            Def_all_temp = 150;
            if ((Debuff_def_timer += Time.deltaTime) >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        if (Debuff_def_on == false)
        {
            Def_all_temp = 300;
        }
        if (Debuff_auto_on == true)
        {
            if ((Debuff_auto_timer += Time.deltaTime) >= 3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }
        if (Debuff_move_on == true)
        {
            if ((Debuff_move_timer += Time.deltaTime) >= 5)
            {
                Debuff_move_timer = 0;
                Debuff_move_on = false;
            }
        }
    }

    /// <summary>
    /// Movement and firing run on the physics tick; nothing moves while Dead.
    /// </summary>
    void FixedUpdate()
    {
        if (Dead == false)
        {

            // Out of sight and more than 30 units away, it teleports home and releases its target
            // slot once via Out_on.
            if (Seeing == false && toPlayer_V3 > 30)
            {
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                if (Out_on == false)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }

            }

            // Within 30 units but disengaged, or once the player is dead, it drives back home
            // instead of teleporting.
            if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true)
            {
                if (Out_on == false)
                {
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
                // A 0.1-unit tolerance box around the spawn ends the drive home, so the vehicle
                // does not jitter on the point.
                if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
                {
                    // Converts the offset to an angle in degrees; the ±90 turns an x-axis angle
                    // into a heading for local up. Example: at (5,0) with spawn (0,0), atan gives
                    // 0 and dx>0 gives +90, so up points toward -x, back to the spawn.
                    Tank_rot_z_temp = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));

                    if (transform.position.x - Start_v3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    if (Speed_RD == false)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }

                    if (Speed_RD == true)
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

                    if (Debuff_move_on == false)
                    {
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        if ((Track_timer += Time.deltaTime) >= 0.17)
                        {
                            Track_timer = 0;
                            GameObject track = (GameObject)Instantiate(Effect_track, transform.position, transform.rotation);
                        }
                    }

                }
            }

            if (Seeing == true && Game.Dead == false)
            {
                Out_on = false;
                // Falls through the Apc slots: an empty slot (Game.Null_V3) advances to the next
                // id, and after slot 3 it switches to 0, the player.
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

                // Every 11 to 20 seconds it picks a random target id from 0..3 (integer range).
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
                {
                    Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                    Tag_Apc_ID = Random.Range(0, 4);
                }

                Tank_rot_z_temp = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));

                if (transform.position.x - Tag_V3.x < 0)
                {
                    Tank_rot_z_temp = Tank_rot_z_temp - 90;
                }
                else
                {
                    Tank_rot_z_temp = Tank_rot_z_temp + 90;
                }

                if (Speed_RD == false)
                {
                    if (toTag_V3 > See_Num)
                    {
                        Firing = false;
                    }
                    // With See_Num 16, integer division gives bands at 8 and 5: beyond 8 it heads
                    // straight at the target; from 5 to 8 it veers 60 degrees; at 5 or closer it
                    // circles at 90 degrees. It fires only in the two inner bands, and between 8
                    // and 16 Firing keeps its previous value.
                    if (toTag_V3 > See_Num / 2)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    else if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3)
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
                    else if (toTag_V3 <= See_Num / 3)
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

                // While reversing it angles 30 degrees off and holds fire.
                if (Speed_RD == true)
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

                if (Debuff_move_on == false)
                {
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);

                    if ((Track_timer += Time.deltaTime) >= 0.17)
                    {
                        Track_timer = 0;
                        GameObject track = (GameObject)Instantiate(Effect_track, transform.position, transform.rotation);
                    }
                }

                // The turret uses the same angle formula but turns separately, at 60 degrees per
                // second, so it can aim while the hull circles.
                Paotai_rot_z = (180 / Mathf.PI) * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));

                if (transform.position.x - Tag_V3.x < 0)
                {
                    Paotai_rot_z = Paotai_rot_z - 90;
                }
                else
                {
                    Paotai_rot_z = Paotai_rot_z + 90;
                }

                // The auto debuff freezes turret rotation for three seconds.
                if (Debuff_auto_on == false)
                {
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
                }

                // The cooldown counts even while not firing, so the first shot comes at once when
                // Firing turns on; after that, shots come at most every 0.2 seconds.
                if ((Hit_cd1 += Time.deltaTime) >= 0.2 && Firing == true)
                {
                    var ClonePrefab = (GameObject)Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
                    fire_an.Play("fire");
                    Hit_cd1 = 0;
                }
            }
        }
    }

    /// <summary>
    /// Only a living vehicle reacts: obstacle contacts arm the reverse, hit tags deal damage, and
    /// debuff or heal tags apply their effects.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (Dead == false)
        {
            // Bumping scenery, other vehicles, the player or an Apc arms the reverse timer handled
            // in LateUpdate.
            if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
            {
                RD_on = true;
            }
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                BeHit_InOut = true;
                Npc_Boss_DeathTruck.BeHit_InOut = true;
                Behit_crit = Random.Range(0,101);
                // Behit_crit is 0..100, so it is a crit when it is at or below Game.Crit. Example:
                // Player_Atk 200, Player_AtkDef 20, Def_all 0.5 gives 200*0.5+20 = 120 normally.
                if (Behit_crit > Game.Crit)
                {
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk *(1-Def_all) + Game.Player_AtkDef), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
                }
                if (Behit_crit <= Game.Crit)
                {
                    // The crit multiplies both parts by 1.5: 200*1.5*0.5 + 20*1.5 = 180. The clamp
                    // keeps every hit at least 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5*(1-Def_all) + Game.Player_AtkDef*1.5), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                }

                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Apc hits use only Game.Apc_Atk reduced by defence, with no crit roll.
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                BeHit_InOut = true;
                Npc_Boss_DeathTruck.BeHit_InOut = true;
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)), 1, 99999999);
                Hp = Hp - Behit_atk;
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("Behit_top");
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Starts the five-second defence debuff; repeated hits only set the flag again and do
            // not reset the running timer.
            if (other.tag == "Player_debuff_def")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "破甲" ;
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_def_on = true;

            }
            if (other.tag == "Player_debuff_auto")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_auto_on = true;
            }
            if (other.tag == "Player_debuff_move")
            {
                Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
                Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Debuff_move_on = true;
            }
            
            // Heals by Game.Npc_buff_spup; LateUpdate clamps the result to Hp_max.
            if (other.tag == "Npc_buff_spup")
            {
                Hp = Hp + Game.Npc_buff_spup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                var ClonePrefab = (GameObject)Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                Behit_di.Play("Behit_di");
                Behit_top.Play("BeHit_top");
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            }

            // Flips the steering side once per contact: the first block sets Rot_temp_on, so the
            // second cannot flip it back in the same call; OnTriggerExit2D re-arms it.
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

    /// <summary>
    /// Leaving an obstacle cancels a pending reverse and re-arms the steering flip.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
        {
            RD_on = false;
            RD_on_timer = 0;
            Rot_temp_on = false;
        }

        // Clears the player's flag when this vehicle leaves the Track_Tip area.
        if (other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }

    /// <summary>
    /// Sets the player's flag every physics step while a living vehicle overlaps the Track_Tip
    /// area.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (Dead == false)
        {
            if (other.tag == "Track_Tip")
            {
                Player.InSeeRot_on = true;
            }
        }
    }

    /// <summary>
    /// Clicking a living vehicle while no fire UI is open and target locking is enabled records it
    /// as the player's chosen target.
    /// </summary>
    void OnMouseDown()
    {
        if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Dead == false)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

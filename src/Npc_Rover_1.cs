/*
 * Runs one enemy vehicle in a 2D scene. It records its spawn pose, tracks its distance to the
 * player, decides whether to chase, and then either drives back home or steers toward a chosen
 * target while its turret turns and fires bullets. LateUpdate keeps the distances, the sight
 * latch, the hit, fire and debuff timers, and the death handling. FixedUpdate reads those flags to
 * move, and the trigger callbacks apply damage, debuffs and heals that LateUpdate later turns into
 * death and rewards. State is shared through static fields on Game, Player, UI_fire, UI_NpcSay and
 * Game_Items, such as the nearest-enemy record, the player position and the HP bar the UI shows.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_Rover_1 : MonoBehaviour {

        /// <summary>
        /// Spawn position captured in Start. It is the home point the enemy returns to and the
        /// centre of its leash distance.
        /// </summary>
        private Vector3 Start_v3;
        private Vector3 Start_Rotv3;
        private float RotV3_z_temp;
        /// <summary>
        /// Planar (x, y) distance from Start_v3. Once it exceeds toStart_V3_max, the enemy stops
        /// chasing.
        /// </summary>
        private float toStart_V3;
        private float toStart_V3_max;
        /// <summary>
        /// True means chase and attack in FixedUpdate; false means return home. Seeing_on latches
        /// each decision for 3 seconds so it cannot flip every frame.
        /// </summary>
        private bool Seeing;
        private float Seeing_timer;
        private bool Seeing_on;
        private int See_Num;
        /// <summary>
        /// Holds 0 until first computed, so the first LateUpdate compares 0 against Game.SeeOut.
        /// </summary>
        private float toPlayer_V3;
        /// <summary>
        /// Makes this enemy reset the shared nearest distance only once each time it drops out of
        /// being nearest.
        /// </summary>
        private bool toPlayer_Near_retrun;
        private float Tank_rot_z;
        public GameObject Paotai_rot;
        private float Paotai_rot_z;
        private float Speed;
        public Animator fire_an;
        private bool Firing;
        private float Firing_timer;
        public GameObject Hit_obj;
        public GameObject Hitdian_hit;
        public GameObject Hitdian;
        public GameObject Bullet;
        /// <summary>
        /// Accumulates FixedUpdate time; a bullet spawns each time it reaches 0.3 seconds.
        /// </summary>
        private float Hit_cd;

		private string Name;
		private int Hp;
		private int Hp_max;
        /// <summary>
        /// Raw defence: 480 normally and 240 while the armour debuff is on. Def_all turns it into a
        /// damage-reduction fraction.
        /// </summary>
        private int Def_all_temp;
        private float Def_all;
		/// <summary>
		/// Flag lasting 0.2 seconds after a hit or heal. It stops driving forward and blocks
		/// contact attacks.
		/// </summary>
		private bool BeHitting;
		private float BeHitting_timer;
		public Animator Npc_an;
        public Animator Behit_top;
		private int Behit_crit;
		private int Behit_atk;
		public GameObject Behit_num;
		public GameObject Behit_Get;
		private Vector3 Behit_num_v3;
		/// <summary>
		/// Set by any damage hit so the enemy starts chasing even outside sight range. It clears
		/// after 5 seconds.
		/// </summary>
		private bool BeHit_InOut;
		private float BeHit_InOut_timer;
        private bool Debuff_auto_on;
        private float Debuff_auto_timer;
        private bool Debuff_def_on;
        private float Debuff_def_timer;
        /// <summary>
        /// True once this enemy has released its nearest-target slot through Game.ReTurnNpcV3. It
        /// stays true until chasing resumes, which keeps the enemy from claiming the nearest slot
        /// meanwhile.
        /// </summary>
        private bool Out_on;
        private bool Dead;
        private float Dead_timer;
        private int Exp;
        private int Gold;

        /// <summary>
        /// Starts at 1 so the first far-range frame refreshes the distances immediately instead of
        /// waiting a second.
        /// </summary>
        private float timer = 1;
        /// <summary>
        /// True while the player is beyond Game.SeeOut; FixedUpdate does no movement then.
        /// </summary>
        private bool SeeOut=true;

        private int MyTag_npc_ID;
        /// <summary>
        /// Target choice: 1 to 3 pick Game.Apc1_V3 to Game.Apc3_V3, and any other value picks the
        /// player.
        /// </summary>
        private int Tag_Apc_ID;
        private Vector3 Tag_V3;
        /// <summary>
        /// Starts at a random 0 to 9 so enemies re-pick targets at different moments rather than
        /// together.
        /// </summary>
        private float Tag_Apc_ID_ReTurn_Timer;

        void Start()
        {
            //参数初始化
            {
				Name = "白银漫游者";
				Hp_max = 3000;
				Hp = Hp_max;
				Exp = 660;
				Gold=50;

                See_Num = 16;

                Start_v3 = transform.position;
                // The int overload of Random.Range gives -100 to 99. Divided by 100 this is -1.00
                // to 0.99, and it is written straight into the quaternion's z component, not as an
                // angle in degrees.
                RotV3_z_temp = Random.Range(-100, 100);
                Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
                transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
                SeeOut = true;
                Seeing = false;
                Seeing_on = false;
                Firing = false;
                toPlayer_Near_retrun = false;
                BeHit_InOut = false;
                Out_on = false;
                Dead = false;
                // Incrementing the shared counter before copying it gives each instance a distinct
                // id. The GameObject name carries that id.
                Game.Tag_npc_ID = Game.Tag_npc_ID + 1;
                MyTag_npc_ID = Game.Tag_npc_ID;
                gameObject.name = "Npc_" + MyTag_npc_ID;
                // Integer range, so 0 to 9.
                Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
            }
        }

        /// <summary>
        /// Two speeds of update: while far from the player, distances refresh only once per second;
        /// within range they refresh every frame along with the sight and chase logic.
        /// </summary>
        void LateUpdate()
        {
            // toPlayer_V3 changes here only on each one-second refresh, so the enemy stays in far
            // mode until a refresh finds the player within range.
            if (toPlayer_V3 > Game.SeeOut)
            {
                SeeOut = true;
                timer += Time.deltaTime;
                if (timer >= 1)
                {
                    timer = 0;
                    toStart_V3_max = Game.Npc_toStartMax;
                    // Only x and y count. With the player at (3, 4) and the enemy at (0, 0), the
                    // distance is 5.
                    toPlayer_V3 = Mathf.Sqrt(((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)) + ((Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)));
                    toStart_V3 = Mathf.Sqrt(((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)) + ((Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)));
                    // Damage and reward popups spawn at the enemy's x and y with z fixed at -50.
                    Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
                }

            }

            // This check follows the far branch in the same frame, so a refresh that brings the
            // player within range takes effect at once.
            if (toPlayer_V3 <= Game.SeeOut)
            {
                SeeOut = false;
                toStart_V3_max = Game.Npc_toStartMax;
                toPlayer_V3 = Mathf.Sqrt(((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)) + ((Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)));
                toStart_V3 = Mathf.Sqrt(((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)) + ((Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)));
                Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

                if (!Dead)
                {
                    //离玩家最近判定
                    if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
                    {
                        Game.near_Npc_v3 = toPlayer_V3;
                        Game.Tag_npc_v3 = transform.position;
                        Game.Tag_npcTrack_ID = MyTag_npc_ID;
                        toPlayer_Near_retrun = false;
                    }
                    // When this enemy is farther than the record, it resets the record to a large
                    // value once. For example, if it held 5 and moves to 7, the record becomes
                    // 100000000, and the next enemy checked at distance 6 claims it.
                    if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false)
                    {
                        Game.near_Npc_v3 = 100000000f;
                        toPlayer_Near_retrun = true;
                    }

                    Speed = 0.4f;

                    // Starts a chase when the player is within 16 or a hit landed in the last 5
                    // seconds, provided the enemy is inside its leash and the latch is open.
                    if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false) || (BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false))
                    {
                        Seeing = true;
                        Seeing_on = true;
                    }

                    // Stops chasing when the player is out of sight, the leash is exceeded or the
                    // player is dead. A recent hit or a held latch prevents this.
                    if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead)
                    {
                        if (Seeing_on == false && BeHit_InOut == false)
                        {
                            Seeing = false;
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

                    // In town the enemy is snapped back to its spawn pose every frame.
                    if (Game.InTown == true)
                    {
                        transform.position = Start_v3;
                        transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                    }

                    //回到复位计时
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

                // Bounds HP to 0 to Hp_max, which also trims heals that overshoot the maximum, but
                // only while this near branch runs.
                Hp = Mathf.Clamp(Hp, 0, Hp_max);

                // Example: raw defence 480 with Game.Game_Def 480 gives 0.5 reduction; the
                // debuffed 240 gives 240 / 720, about 0.333. Def_all_temp is set further down, so
                // a change takes effect next frame.
                Def_all = ((float)Def_all_temp) / ((float)Game.Game_Def + (float)Def_all_temp);
            }

            //受伤计时
            if (BeHitting)
            {
                BeHitting_timer += Time.deltaTime;
                if (BeHitting_timer >= 0.2)
                {
                    BeHitting_timer = 0;
                    BeHitting = false;
                }
            }

            //开火计时，计时结束才会再次开火
            if (Firing)
            {
                // Lockout for the contact attack in OnTriggerStay2D; another Hit_obj may spawn
                // once 0.2 seconds have passed.
                Firing_timer += Time.deltaTime;
                if (Firing_timer >= 0.2)
                {
                    Firing_timer = 0;
                    Firing = false;
                }
            }

            //判断Hp<=0允许进入击破判定模式
            if (Hp <= 0 && Dead == false)
            {
                // Runs once, because Dead is set at the end of this block. It releases the track
                // slot and then grants gold, kill counts and experience.
                Game.ReTurnNpcV3(MyTag_npc_ID);
                Game.Gold = Game.Gold + Gold;
                Player.Kill_Num = Player.Kill_Num + 1;
				Game.Kill_Rover_1=Game.Kill_Rover_1+1;
                Game.TaskKill_Rover_1 = Game.TaskKill_Rover_1 + 1;
                // The kill counters are written to PlayerPrefs so they persist between sessions.
                PlayerPrefs.SetInt("Kill_Rover_1", Game.Kill_Rover_1);
                PlayerPrefs.SetInt("TaskKill_Rover_1", Game.TaskKill_Rover_1);
                // Game.ExpUp reads Player_ExpUp, so it is set just before the call.
                Game.Player_ExpUp = Exp;
                Game.ExpUp();
                gameObject.tag = "Scene";
                Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
                Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
                // Random.Range(0, 100) gives 0 to 99. Each of the three cases has a 1 in 100
                // chance, and the other 97 values drop nothing.
                switch (Random.Range(0, 100))
                {
                    case 0:
                        Game_Items.Items_TurtleMeat = Game_Items.Items_TurtleMeat + 1;
                        Game_Items.GetItems(Game_Items.Items_TurtleMeat_name);
                        break;
                    case 1:
                        Game_Items.Items_TurtleShell = Game_Items.Items_TurtleShell + 1;
                        Game_Items.GetItems(Game_Items.Items_TurtleShell_name);
                        break;
                    case 2:
                        Game_Items.Items_Pebble = Game_Items.Items_Pebble + 1;
                        Game_Items.GetItems(Game_Items.Items_Pebble_name);
                        break;
                }

                // Pushes the final HP to the shared enemy HP bar.
                UI_fire.Npc_Hp_on_retrun=true;
                UI_fire.Npc_Name=Name;
                UI_fire.Npc_Hp_bar_Hp = Hp;
                UI_fire.Npc_Hp_bar_HpMax = Hp_max;

                Dead = true;
                Npc_an.Play("Dead");
                Behit_top.Play("Dead_top");
                // Destruction is delayed by Game.Npc_DestroyTimer seconds so the death animations
                // can play.
                Destroy(gameObject, Game.Npc_DestroyTimer);
            }

            //Debuff判定
            if (Debuff_def_on == true)
            {
                // The armour debuff halves raw defence and lasts 5 seconds from when the flag was
                // set.
                Def_all_temp = 240;
                Debuff_def_timer += Time.deltaTime;
                if (Debuff_def_timer >= 5)
                {
                    Debuff_def_timer = 0;
                    Debuff_def_on = false;
                }
            }

            // Sees the flag cleared just above, so raw defence returns to 480 in the same frame
            // the debuff ends.
            if (Debuff_def_on == false)
            {
                Def_all_temp = 480;
            }

            // While this debuff lasts (3 seconds), the turret stops turning toward its target.
            if (Debuff_auto_on == true)
            {
                Debuff_auto_timer += Time.deltaTime;
                if (Debuff_auto_timer >= 3)
                {
                    Debuff_auto_timer = 0;
                    Debuff_auto_on = false;
                }
            }

        }

        /// <summary>
        /// Movement runs only while alive, with no dialog open (UI_NpcSay.NpcSay_on) and the player
        /// within Game.SeeOut.
        /// </summary>
        void FixedUpdate()
        {
            if (Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false)
            {
                // Not chasing and more than 30 away: the enemy teleports home and releases its
                // track slot once.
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

                // && binds tighter than ||, so this reads (not chasing and within 30) or player
                // dead. A dead player therefore sends the enemy home even if Seeing is true.
                if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead)
                {
                    if (Out_on == false)
                    {
                        Out_on = true;
                        Game.ReTurnNpcV3(MyTag_npc_ID);
                    }

                    // Within a 0.1 box around home the enemy idles.
                    if (transform.position.x <= Start_v3.x + 0.1 && transform.position.y <= Start_v3.y + 0.1 && transform.position.x >= Start_v3.x - 0.1 && transform.position.y >= Start_v3.y - 0.1)
                    {
                        Npc_an.Play("Wait");
                    }

                    if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
                    {

                        // Atan gives the angle of the home-to-enemy vector in -90 to 90. Adding or
                        // subtracting 90 turns that into a z rotation whose local up points at
                        // home. Example: enemy at (2, 0), home at (0, 0) gives atan 0, and dx > 0
                        // adds 90; a 90 degree z rotation turns up toward -x, which is toward
                        // home.
                        Tank_rot_z = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                        if (transform.position.x - Start_v3.x < 0)
                        {
                            Tank_rot_z = Tank_rot_z - 90;
                        }
                        else
                        {
                            Tank_rot_z = Tank_rot_z + 90;
                        }
                        // Turns at most 30 degrees per second toward that heading; the Translate
                        // below then moves along local up at Speed units per second.
                        transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));

                        if (BeHitting == false)
                        {
                            Npc_an.Play("Run");
                            transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        }
                    }
                }
                if (Seeing == true && Game.Dead == false)
                {
                    Out_on = false;
                    // If the chosen APC slot equals Game.Null_V3, the id advances 1 to 2 to 3 to
                    // 0, and 0 means the player. During that step Tag_V3 keeps its previous value.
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

                    Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
                    // After reaching 20 seconds the timer restarts at a random 0 to 9, and a new
                    // target id is drawn from 0 to 3.
                    if (Tag_Apc_ID_ReTurn_Timer >= 20)
                    {
                        Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
                        Tag_Apc_ID = Random.Range(0, 4);
                    }

                    Tank_rot_z = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Tank_rot_z = Tank_rot_z - 90;
                    }
                    else
                    {
                        Tank_rot_z = Tank_rot_z + 90;
                    }
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));
                    
                    if (BeHitting == false)
                    {
                        Npc_an.Play("Run");
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    }

                    // The turret uses the same heading math toward the target but sets a world
                    // rotation and turns up to 150 degrees per second.
                    Paotai_rot_z = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Paotai_rot_z = Paotai_rot_z - 90;
                    }
                    else
                    {
                        Paotai_rot_z = Paotai_rot_z + 90;
                    }
                    if (Debuff_auto_on == false)
                    {
                        Paotai_rot.transform.rotation = Quaternion.Euler(0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 150 * Time.deltaTime));
                    }
                    //判断开火
                    Hit_cd = Hit_cd + Time.deltaTime;
                    // One bullet every 0.3 seconds from the Hitdian point while chasing, whichever
                    // way the turret faces.
                    if (Hit_cd >= 0.3)
                    {
                        Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
                        fire_an.Play("fire");
                        Hit_cd = 0;
                    }
                }
            }
        }

        void OnTriggerEnter2D(Collider2D other)
        {
            if (Dead == false)
            {
                if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
                {
                    BeHit_InOut = true;
                    // Integer range 0 to 100. A crit happens when the roll is at most Game.Crit,
                    // so Crit 20 covers 21 of the 101 values.
                    Behit_crit = Random.Range(0, 101);
                    if (Behit_crit <= Game.Crit)
                    {
                        // Crit damage: with Player_Atk 100, Def_all 0.5 and Player_AtkDef 10, the
                        // result is 150 × 0.5 + 15 = 90. The clamp keeps every hit at least 1.
                        Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * 1.5f) * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
                    }
                    // Non-crit damage uses the same formula without the 1.5 multipliers.
                    if (Behit_crit > Game.Crit)
                    {
                        Behit_atk = Mathf.Clamp((int)((Game.Player_Atk) * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
                        Hp = Hp - Behit_atk;
                        Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    }
                    // The text is set on Behit_num before Instantiate, so the spawned copy shows
                    // this hit's number.
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Npc_an.Play("BeHit");
                    BeHitting = true;
                    Behit_top.Play("BeHit_top");

                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }

                // APC hits have no crit roll and no flat bonus; only the defence reduction
                // applies.
                if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
                {
                    BeHit_InOut = true;

                    Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Npc_an.Play("BeHit");
                    Behit_top.Play("BeHit_top");
                    BeHitting = true;

                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }

                // Only sets the flag; LateUpdate applies the lower defence and runs the 5 second
                // timer.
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

                // A heal can push HP above Hp_max until LateUpdate's near-range clamp trims it.
                if (other.tag == "Npc_buff_hpup")
                {
                    Hp = Hp + Game.Npc_buff_hpup;
                    Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
                    Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Npc_an.Play("BeHit");
                    Behit_top.Play("BeHit_top");
                    BeHitting = true;

                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }
            }
        }

        /// <summary>
        /// Together with the matching branch in OnTriggerStay2D, this keeps Player.InSeeRot_on true
        /// only while a Track_Tip collider overlaps this enemy.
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
            if (Dead == false)
            {
                if (other.tag == "Player" || other.tag == "Apc")
                {
                    // Contact attack: while touching the player or an APC, a Hit_obj spawns at
                    // most once per 0.2 second Firing lockout, and never during the hit flash.
                    if (Firing == false && BeHitting == false && Game.Dead == false)
                    {
                        Firing = true;
                        Instantiate(Hit_obj, Hitdian_hit.transform.position, Hitdian_hit.transform.rotation);
                    }
                }
                if (other.tag == "Track_Tip")
                {
                    Player.InSeeRot_on = true;
                }
            }
        }

        void OnMouseDown()
        {
            // Clicking the enemy makes it the locked target only when the fire UI is closed and
            // target locking is enabled.
            if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Dead == false)
            {
                Game.Tag_npcTag_ID = MyTag_npc_ID;
            }
        }
}

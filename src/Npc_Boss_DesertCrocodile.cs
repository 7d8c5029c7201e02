/*
 * Runs one boss enemy. LateUpdate measures its distance to the player, its spawn point and its
 * current target, decides whether it is engaged (Seeing), ages its timers, sets a power multiplier
 * from remaining HP and pays out rewards on death. FixedUpdate reads those values to walk or
 * teleport the boss home when it is disengaged, or to chase the target while turning Paotai_rot,
 * firing Bullet_zhupao and switching into a timed sneak skill. OnTriggerEnter2D applies damage,
 * debuffs and heals. State is shared through static fields of Game, UI_fire, UI_NpcSay, MainCamera
 * and Player, and through Skill_on_return, which the skill tip component sets.
 */
using UnityEngine;
using System;

public class Npc_Boss_DesertCrocodile : MonoBehaviour {
    /// <summary>
    /// Starts at 1 so that the first frame with the player out of range refreshes the distances at
    /// once instead of a second later.
    /// </summary>
    float timer = 1f;
    //home_v3
    Vector3 Start_v3;
    /// <summary>
    /// Stores raw quaternion x and y components plus a random z, not Euler angles; it is written
    /// back into the quaternion whenever the boss is reset home.
    /// </summary>
    Vector3 Start_Rotv3;
    /// <summary>
    /// Random.Range with ints excludes the maximum, so this is -100..99; Start divides it by 100,
    /// giving a quaternion z from -1 to 0.99.
    /// </summary>
    float RotV3_z_temp;
    float toStart_V3;
    /// <summary>
    /// The leash radius, copied from Game.Boss_toStartMax on each refresh; the boss only engages
    /// while it is closer to its spawn point than this.
    /// </summary>
    float toStart_V3_max;
    /// <summary>
    /// True while the player is beyond Game.SeeOut; hits are ignored and FixedUpdate does nothing
    /// while it is set.
    /// </summary>
    bool SeeOut = true;
    /// <summary>
    /// The engaged state that FixedUpdate branches on.
    /// </summary>
    bool Seeing ;
    float Seeing_timer ;
    /// <summary>
    /// A lock: once Seeing has been set or cleared, this stays true for 3 seconds and blocks any
    /// further change.
    /// </summary>
    bool Seeing_on;
    /// <summary>
    /// The engage radius; its half and third (10 and 6 under integer division) also pick the
    /// strafing offsets.
    /// </summary>
    int See_Num = 20;
    float toPlayer_V3 ;
    /// <summary>
    /// Makes sure Game.near_Npc_v3 is reset only once after the player moves farther away than the
    /// recorded nearest distance.
    /// </summary>
    bool toPlayer_Near_retrun ;
    float toTag_V3;
    float Tank_rot_z ;
    float Tank_rot_z_temp;
    /// <summary>
    /// Either 0 or 1; picks which side the strafing offset is added on.
    /// </summary>
    int Rot_temp;
    /// <summary>
    /// Once set, Rot_temp is never flipped again, because nothing in this class clears it.
    /// </summary>
    bool Rot_temp_on;
    public GameObject Paotai_rot;
    float Paotai_rot_z;
    float Speed;
    bool Firing;
    float Firing_timer;
    public Animator fire_an_zhupao;
    public GameObject Bullet_zhupao;
    public GameObject Hitdian_zhupao;
    /// <summary>
    /// Static, so every instance shares it; the skill tip component sets it while touching "Scene"
    /// colliders, and no dilei is spawned while it is true.
    /// </summary>
    public static bool Skill_on_return = false;
    /// <summary>
    /// Accumulates time toward the next main-gun shot, which fires every 5 / Boss_power seconds: 5,
    /// about 2.78, or about 1.92.
    /// </summary>
    float Hit_cd_zhupao;
    string Name;
    int Hp;
    int Hp_max;
    /// <summary>
    /// Raw defense: 1250 * Boss_power normally, or 625 * Boss_power while the defense debuff is
    /// active.
    /// </summary>
    int Def_all_temp;
    /// <summary>
    /// A reduction ratio, Def_all_temp / (Game.Game_Def + Def_all_temp); for example 1250 against a
    /// Game_Def of 1250 gives 0.5, which halves non-flat damage.
    /// </summary>
    float Def_all;
    public GameObject Effect_dead ;
    bool BeHitting;
    float BeHitting_timer;
    public Animator Npc_an;
    public Animator Behit_top;
    int Behit_crit;
    int Behit_atk;
    public GameObject Behit_num;
    public GameObject Behit_Get;
    Vector3 Behit_num_v3;
    /// <summary>
    /// Set by every player or Apc hit; for 5 seconds it lets the boss engage regardless of distance
    /// and keeps it from disengaging.
    /// </summary>
    bool BeHit_InOut;
    float BeHit_InOut_timer;
    //debuff
    int Debuff_temp;
    bool Debuff_auto_on;
    float Debuff_auto_timer;
    bool Debuff_def_on;
    float Debuff_def_timer;
    /// <summary>
    /// True once the boss has disengaged and released its tracking slot; it stops the boss from
    /// claiming Game.near_Npc_v3 again until it re-engages.
    /// </summary>
    bool Out_on ;
    bool Dead;
    float Dead_timer;
    int Exp;
    int Gold;
    /// <summary>
    /// 1, 1.8 or 2.6 depending on HP; it scales defense, fire rate, skill frequency, skill speed
    /// and the dilei rate.
    /// </summary>
    float Boss_power;
    /// <summary>
    /// Ensures the boss's dialogue and camera focus fire only once per instance.
    /// </summary>
    bool NpcSay_on = false;
    bool Skill_on;
    float Skill_timer;
    public GameObject dilei;
    float dilei_CD;
    /// <summary>
    /// All four colliders are always switched together: they are disabled during the sneak skill
    /// and re-enabled afterwards or when the boss goes home.
    /// </summary>
    public CircleCollider2D CC1;
    public CircleCollider2D CC2;
    public CircleCollider2D CC3;
    public CircleCollider2D CC4;
    /// <summary>
    /// A unique id taken from the global counter Game.Tag_npc_ID; it is used for targeting and for
    /// releasing the tracking slot.
    /// </summary>
    int MyTag_npc_ID;
    /// <summary>
    /// 0 (or any value outside 1..3) chases the player; 1 to 3 chase the matching Game.Apc
    /// position.
    /// </summary>
    int Tag_Apc_ID;
    Vector3 Tag_V3;
    /// <summary>
    /// Starts at a random 0..9 and triggers a retarget at 20, so the first retarget comes after 11
    /// to 20 seconds, and so does each later one.
    /// </summary>
    float Tag_Apc_ID_ReTurn_Timer;


    // Use this for initialization
    void Start () {
        Name = "沙漠巨鳄";
        // Integer thresholds derived from this: Hp_max / 2 = 9500 and Hp_max / 3 = 6333.
        Hp_max = 19000;
        Hp = Hp_max;
        Exp = 15000;
        Gold = 1500;
        See_Num = 20;
        Start_v3 = transform.position;
        RotV3_z_temp = UnityEngine.Random.Range(-100,100);
        Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
        // Writes the random z straight into the quaternion's z component, keeping the current x, y
        // and w.
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
        CC1.enabled = true;
        CC2.enabled = true;
        CC3.enabled = true;
        CC4.enabled = true;
        SeeOut = true;
        Seeing = false;
        Seeing_on = false;
        Firing = false;
        toPlayer_Near_retrun = false;
        Rot_temp_on = false;
        BeHit_InOut = false;
        Out_on = false;
        Dead = false;
        NpcSay_on = false;
        Skill_on = false;
        // This flag is static, so each new boss clears it for every instance.
        Npc_Boss_DesertCrocodile.Skill_on_return = false;
        // The global counter is incremented before it is copied, so each instance gets a distinct
        // id, and the GameObject is renamed to match it.
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        name = "Npc_" + MyTag_npc_ID;
        // The random start staggers the timing of target changes.
        Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0, 10);
    }
	
	// Update is called once per frame
	void LateUpdate () {
        // Once the shared respawn timer is positive (the death code sets it to 3600), every
        // instance destroys itself; Destroy takes effect at the end of the frame, so the rest of
        // this method still runs.
        if (Game.Boss_DesertCrocodile_Timer > 0)
        {
            Destroy(this.gameObject);
        }
        // Far branch: distances are refreshed only once per second, and toTag_V3 is not updated
        // here.
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;
            if (( timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;
                toStart_V3_max = Game.Boss_toStartMax;
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
                toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
                Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50);
            }
            
        }
        // Near branch, checked after the far branch may have just refreshed toPlayer_V3, so both
        // branches can run in the same frame.
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;
            toStart_V3_max = Game.Boss_toStartMax;
            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
            toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
            toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
            Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50);
            if (Dead==false)
            {
                // NPCs compete for the nearest-to-player slot: whichever is closer than the
                // current Game.near_Npc_v3 records its position and id.
                if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false)
                {
                    Game.near_Npc_v3 = toPlayer_V3;
                    Game.Tag_npc_v3 = this.transform.position;
                    Game.Tag_npcTrack_ID = MyTag_npc_ID;
                    toPlayer_Near_retrun = false;
                }
                // When the player has moved away, the shared minimum is reset to a huge value
                // once, so that every NPC can compete again on later frames.
                if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false)
                {
                    Game.near_Npc_v3 = 100000000;
                    toPlayer_Near_retrun = true;
                }
                Speed = 1;
                // Engages when the player is within See_Num, or it was hit within the last 5
                // seconds, provided it is still inside the leash and the 3-second lock is not
                // active.
                if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false) || (BeHit_InOut==true && toStart_V3 < toStart_V3_max && Seeing_on == false))
                {
                    Seeing = true;
                    Seeing_on = true;
                }
                // Disengaging needs both the player beyond See_Num and the boss beyond the leash,
                // or the player dead; a recent hit blocks it.
                if ((toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max) || Game.Dead == true)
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
                // While Game.InTown is set, the boss is snapped back to its spawn position and
                // rotation every frame.
                if (Game.InTown)
                {
                    transform.position = Start_v3;
                    transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                }
                // Releases the lock 3 seconds after it was set, whichever way Seeing was switched.
                if (Seeing_on == true)
                {
                    if ((Seeing_timer += Time.deltaTime) >= 3)
                    {
                        Seeing_on = false;
                        Seeing_timer = 0;
                    }
                }
            }
            
            // The clamp cuts heals above Hp_max and negative HP after hits; it runs only in the
            // near branch.
            Hp = Mathf.Clamp(Hp, 0, Hp_max);
            // Uses the Def_all_temp written at the end of the previous frame, because the debuff
            // code below runs later in this method.
            Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
        }
        // Example: Hp 9000 is below 9500, so the power is 1.8; Hp 6000 is below 6333, so the power
        // is 2.6.
        if (Hp >= (Hp_max / 2))
        {
            Boss_power = 1f;
        }
        if (Hp < (Hp_max / 2) && Hp >= (Hp_max / 3))
        {
            Boss_power = 1.8f;
        }
        if (Hp < (Hp_max / 3))
        {
            Boss_power = 2.6f;
        }
        // The BeHit animation is protected for 0.2 seconds, because FixedUpdate plays Run only
        // while BeHitting is false.
        if(BeHitting == true) {
            if ((BeHitting_timer += Time.deltaTime) >= 0.2)
            {
                BeHitting_timer = 0;
                BeHitting = false;
            }
        }
        if (Firing == true)
        {
            if ((Firing_timer += Time.deltaTime) >= 0.2)
            {
                Firing_timer = 0;
                Firing = false;
            }
        }
        // The Dead guard makes the reward block run only once.
        if (Hp <= 0 && Dead == false)
        {
            Game.Boss_on = false;
            Game.Boss_DesertCrocodile_Timer = 3600;
            UI_fire.Say_Defeat_on = true;
            Game.BulletTime_on = true;
            // This check runs before the kill flag is saved, so on a first kill without Power3
            // only the branch below grants a reward, which is Power3; any later kill, or a kill
            // while Power3 is already owned, adds one Items_powerNeed.
            if (Game.Boss_DesertCrocodile_Kill == 1 || Player_Power.Power3_Have == 1)
            {
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_powerNeed_name;
                Game_Items.Items_powerNeed += 1;
            }
            if (Game.Boss_DesertCrocodile_Kill == 0)
            {
                // Persisted, so the first-kill reward is granted once across sessions.
                PlayerPrefs.SetInt("Boss_DesertCrocodile_Kill", 1);
                Game.Boss_DesertCrocodile_Kill = 1;
                if (Player_Power.Power3_Have == 0)
                {
                    UI_3Jdk_Tip.on = true;
                    UI_3Jdk_Tip.Label_text = "获得 " + Player_Power.Power3_Name;
                    Player_Power.Power3_Have = 1;
                    PlayerPrefs.SetInt("Power3_Have", 1);
                }
            }
            // Releases this NPC's tracking slot in Game.
            Game.ReTurnNpcV3(MyTag_npc_ID);
            Instantiate(Effect_dead, this.transform.position, Effect_dead.transform.rotation);
            Game.Gold += Gold;
            Player.Kill_Num += 1;
            Game.Kill_Boss_All += 1;
            PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);
            Game.Kill_Boss_DesertCrocodile += 1;
            Game.TaskKill_Boss_DesertCrocodile += 1;
            PlayerPrefs.SetInt("Kill_Boss_DesertCrocodile", Game.Kill_Boss_DesertCrocodile);
            PlayerPrefs.SetInt("TaskKill_Boss_DesertCrocodile", Game.TaskKill_Boss_DesertCrocodile);
            
            Game.Player_ExpUp = Exp;
            Game.ExpUp();
            
            /////add item
            this.gameObject.tag = "Scene";
            Behit_Get.GetComponent<TextMesh>().color = new Color(1.0f, 1.0f, 1.0f);
            Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
            Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

            // A value from 0 to 19: each of the four items below has a 1 in 20 chance, and 16 out
            // of 20 kills drop nothing.
            int rand = UnityEngine.Random.Range(0, 20);
            if(rand == 0)
            {
                Game_Items.Items_ShinyAlligatorSkin += 1;
                Game_Items.GetItems(Game_Items.Items_ShinyAlligatorSkin_name);
            }
            if (rand == 1)
            {
                Game_Items.Items_Camouflage += 1;
                Game_Items.GetItems(Game_Items.Items_Camouflage_name);
            }
            if (rand == 2)
            {
                Game_Items.Items_SpecialSkill_7 += 1;
                Game_Items.GetItems(Game_Items.Items_SpecialSkill_7_name);
            }
            if (rand == 3)
            {
                Game_Items.Items_Goods += 1;
                Game_Items.GetItems(Game_Items.Items_Goods_name);
            }
            // Pushes the final HP to the UI target bar.
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
            UI_fire.Npc_Hp_bar_Hp = Hp;
            UI_fire.Npc_Hp_bar_HpMax = Hp_max;
            Dead = true;
            Npc_an.Play("Dead");
            Behit_top.Play("Dead_top");
            Destroy(this.gameObject, Game.Npc_DestroyTimer);
        }
        //debuff
        if(Debuff_def_on == true)
        {
            Def_all_temp = (int)(625 * Boss_power);
            if ((Debuff_def_timer += Time.deltaTime) >= 5)
            {
                Debuff_def_timer = 0;
                Debuff_def_on = false;
            }
        }
        // Checked after the timer block, so on the frame the debuff expires the full defense is
        // restored at once.
        if(Debuff_def_on == false)
        {
            Def_all_temp = (int)(1250 * Boss_power);
        }
        // For 3 seconds FixedUpdate stops turning Paotai_rot.
        if(Debuff_auto_on == true)
        {
            if((Debuff_auto_timer += Time.deltaTime)>=3)
            {
                Debuff_auto_timer = 0;
                Debuff_auto_on = false;
            }
        }
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        // Every contact is ignored while the boss is dead or the player is out of range.
        if (Dead == false && SeeOut == false)
        {
            /// player hit
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // Immune to hits while the sneak skill runs, when its colliders are also disabled.
                if (Skill_on == false) { 
                    BeHit_InOut = true;
                    //伤害计算
                    Behit_crit = UnityEngine.Random.Range(0, 101);
                    if (Behit_crit > Game.Crit)
                    {
                        // Damage is Atk * (1 - Def_all) + AtkDef, at least 1; for example 1000 *
                        // 0.5 + 100 = 600, and the crit formula below gives 1500 * 0.5 + 150 =
                        // 900.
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
                    Npc_an.Play("BeHit");
                    Behit_top.Play("BeHit_top");
                    BeHitting = true;
                    UI_fire.Npc_Hp_on_retrun = true;
                    UI_fire.Npc_Name = Name;
                    UI_fire.Npc_Hp_bar_Hp = Hp;
                    UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }
        }
            /// apc hit
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                if (Skill_on == false) { 
                    BeHit_InOut = true;
                    //伤害计算
                    Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                    Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 1.0f, 1.0f);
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
            }
            //debuff
            if(other.tag == "Player_debuff_def")
            {
                //随机
                Debuff_temp = UnityEngine.Random.Range(0, 5);
                if(Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0f, 0f);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_def_on = true;
                }
            }
            if (other.tag == "Player_debuff_auto")
            {
                //随机
                Debuff_temp = UnityEngine.Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1.0f, 0f, 0f);
                    Behit_num.GetComponent<TextMesh>().text = "零件损坏";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_auto_on = true;
                }
            }
            //buff
            if(other.tag == "Npc_buff_hpup")
            {
                Hp = Hp + Game.Npc_buff_hpup;
                Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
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
    void OnTriggerExit2D(Collider2D other)
    {
        // Clearing does not check Dead, so leaving the trigger always resets the flag.
        if(other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (Dead == false)
        {
            // Keeps Player.InSeeRot_on set on every physics step while a Track_Tip overlaps the
            // living boss.
            if (other.tag == "Track_Tip")
            {
                Player.InSeeRot_on = true;
            }
        }
        
    }
    void FixedUpdate()
    {
        // No movement while dead, while a dialogue is open, or while the player is out of range.
        if(Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false)
        {
            /// home
            if (Seeing == false && toPlayer_V3 > 30)
            {
                Behit_top.Play("Wait_top");
                
                CC1.enabled = true;
                CC2.enabled = true;
                CC3.enabled = true;
                CC4.enabled = true;
                transform.position = Start_v3;
                transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
                if (Out_on == false)
                {
                    Game.Boss_on = false;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
            }
            // && binds tighter than ||, so this means (not engaged and player within 30) or the
            // player is dead.
            if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true)
            {
                Behit_top.Play("Wait_top");
                CC1.enabled = true;
                CC2.enabled = true;
                CC3.enabled = true;
                CC4.enabled = true;
                if (Out_on == false)
                {
                    Game.Boss_on = false;
                    Out_on = true;
                    Game.ReTurnNpcV3(MyTag_npc_ID);
                }
                // Within a 0.1 box around home the boss idles.
                if ((transform.position.x <= Start_v3.x + 0.1) && (transform.position.y <= Start_v3.y + 0.1) && (transform.position.x >= Start_v3.x - 0.1) && (transform.position.y >= Start_v3.y - 0.1))
                {
                    Npc_an.Play("Wait");
                }
                else
                {
                    if ((transform.position.x > Start_v3.x + 0.1) || (transform.position.y > Start_v3.y + 0.1) || (transform.position.x < Start_v3.x - 0.1) || (transform.position.y < Start_v3.y - 0.1))
                    {
                        // Atan yields -90..90 degrees; adding or subtracting 90 points the local
                        // up axis from the boss toward home. Example: home directly to the left
                        // gives atan 0 + 90 = 90, which turns up into (-1, 0).
                        Tank_rot_z_temp = 57.29578F * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
                        if (transform.position.x - Start_v3.x < 0)
                        {
                            Tank_rot_z_temp = Tank_rot_z_temp - 90;
                        }
                        else
                        {
                            Tank_rot_z_temp = Tank_rot_z_temp + 90;
                        }
                        Tank_rot_z = Tank_rot_z_temp;
                        // Turns at most 60 degrees per second and then moves along its current
                        // facing, so the path curves toward home.
                        transform.localEulerAngles = new Vector3(0,
                                                                 0,
                                                                 Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                                                                 Tank_rot_z,
                                                                 60 * Time.deltaTime));
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);
                        if (BeHitting == false)
                        {
                            Npc_an.Play("Run");
                        }
                    }
                }
            }
            if (Seeing == true && Game.Dead == false)
            {
                Out_on = false;
                // An Apc that has no position (Game.Null_V3) passes the choice on to the next id,
                // and 3 falls back to 0, the player; on that step Tag_V3 keeps its previous value.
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
                
                // A random 0..3 can pick either the player or any Apc.
                if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f)
                {
                    Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0, 10);
                    Tag_Apc_ID = UnityEngine.Random.Range(0, 4);
                }
                // Fires once per instance; UI_NpcSay.NpcSay_on then pauses this method until other
                // code clears it.
                if (NpcSay_on == false)
                {
                    NpcSay_on = true;
                    UI_NpcSay.NpcSay_on = true;
                    UI_NpcSay.NpcSay_Num = 1;
                    MainCamera.Look_tag_on = true;
                    MainCamera.Look_tag_timer = 0f;
                    MainCamera.Tag_v3 = this.transform.position;
                }
                Game.Boss_on = true;
                //移动
                if (Skill_on == false)
                {
                    // The same heading formula as the homing code, aimed at Tag_V3.
                    Tank_rot_z_temp = 57.29578F * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    // With See_Num 20: beyond 10 the boss heads straight at the target, from 6 to
                    // 10 it veers 60 degrees, and at 6 or less it veers 90 degrees, which makes it
                    // circle.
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
                                Tank_rot_z = Tank_rot_z_temp + 90f;
                                break;
                            case 1:
                                Tank_rot_z = Tank_rot_z_temp - 90f;
                                break;
                        }
                    }
                    // Turns at up to 180 degrees per second while chasing.
                    transform.localEulerAngles = new Vector3(0,
                                                                 0,
                                                                 Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                                                                  Tank_rot_z,
                                                                  180 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    
                    if (BeHitting == false)
                    {
                        Npc_an.Play("Run");
                    }
                    // The turret aims directly at the target, independent of the body's strafing
                    // offset.
                    Paotai_rot_z = 57.29578F * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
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
                        Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
                    }
                    if ((Hit_cd_zhupao += Time.deltaTime) >= 5/ Boss_power)
                    {
                        Instantiate(Bullet_zhupao, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
                        fire_an_zhupao.Play("fire");
                        Hit_cd_zhupao = 0;
                    }
                    // The skill starts every 12 / Boss_power seconds (12, about 6.67 or about
                    // 4.6); Skill_timer is reset here and then reused to time the skill.
                    if ((Skill_timer += Time.deltaTime) >= 12/Boss_power)
                    {
                        Skill_timer = 0;
                        Skill_on = true;
                    }
                }
                // Tested after the block above, so the skill begins in the same step in which it
                // is triggered.
                if (Skill_on == true)
                {
                    Npc_an.Play("Sneak");
                    Behit_top.Play("Dead_top");
                    CC1.enabled = false;
                    CC2.enabled = false;
                    CC3.enabled = false;
                    CC4.enabled = false;
                    Tank_rot_z_temp = 57.29578F * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
                    if (transform.position.x - Tag_V3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    // Offsets here are chosen by distance to the player, while the heading aims at
                    // Tag_V3.
                    if (toPlayer_V3 > See_Num / 2)
                    {
                        Tank_rot_z = Tank_rot_z_temp;
                    }
                    if (toPlayer_V3 <= See_Num / 2 && toPlayer_V3 > See_Num / 3)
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
                    if (toPlayer_V3 <= See_Num / 3)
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
                    transform.localEulerAngles = new Vector3(0,
                                                                 0,
                                                                 Mathf.MoveTowardsAngle(transform.eulerAngles.z,
                                                                  Tank_rot_z,
                                                                  80 * Time.deltaTime));
                    // Moves at Speed * Boss_power + 1: 2, 2.8 or 3.6.
                    transform.Translate(Vector3.up * Time.deltaTime * (Speed*Boss_power+1));
                    // A dilei is dropped every 3 / Boss_power seconds unless the skill tip
                    // currently reports a Scene contact.
                    if ((dilei_CD += Time.deltaTime) >= 3/Boss_power && Skill_on_return == false)
                    {
                        Instantiate(dilei, this.transform.position, transform.rotation);
                        dilei_CD = 0;
                    }
                    // The skill lasts a fixed 8 seconds regardless of power.
                    if ((Skill_timer += Time.deltaTime) >= 8)
                    {
                        Skill_timer = 0;
                        Skill_on = false;
                        Npc_an.Play("Wait");
                        Behit_top.Play("Wait_top");
                        CC1.enabled = true;
                        CC2.enabled = true;
                        CC3.enabled = true;
                        CC4.enabled = true;
                        // The first block sets Rot_temp_on, so the second cannot undo it on the
                        // same step.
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
        }
    }
    void OnMouseDown()
    {
        // Only a living, non-sneaking boss can be picked as the player's target while the UI is
        // closed and lock-on mode is active.
        if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Skill_on == false && Dead == false)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
}

/*
 * Drives one of two twin shark bosses, picked by Num. Start sets stats and loads each twin's saved
 * death flag. LateUpdate measures distances, handles aggro, death rewards, the low-health speed
 * multiplier and defense. FixedUpdate moves the boss: it walks home when idle, or chases a target
 * while alternating a charge phase and a laser sweep. The trigger callbacks apply damage, debuffs
 * and heals, and switch on the pass-through state that LateUpdate switches off again. The static
 * GeminiShark_Max is shared by both instances, so the pair only counts as defeated once both have
 * died.
 */
using UnityEngine;

public class Npc_Boss_GeminiShark : MonoBehaviour {
	
	public int Num;
	
	private int GeminiShark_1_DeadSave;
	
	private int GeminiShark_2_DeadSave;
	
	
	
	private Vector3 Start_v3;
	
	private Vector3 Start_Rotv3;
	
	private float RotV3_z_temp;
	
	
	
	private float toStart_V3;

	private float toStart_V3_max;



	private bool Seeing;
	
	private float Seeing_timer;
	
	private bool Seeing_on;
	
	private int See_Num;
	
	private float toPlayer_V3;
	
	private bool toPlayer_Near_retrun;
	
	private float toTag_V3;
	
	private float Tank_rot_z;

	private float Tank_rot_z_temp;

	private float Rot_Speed;

	private float Speed;
	


	private string Name;
	
	private int Hp;

	private int Hp_max;

	private int Def_all_temp;

	private float Def_all;



	public GameObject Effect_dead;
	
	public Animator Npc_an;
	
	private int Behit_crit;
	
	private int Behit_atk;
	
	public GameObject Behit_num;

	public GameObject Behit_Get;


	
	private Vector3 Behit_num_v3;
	
	/// <summary>
	/// Static, so one value is shared by every instance of this class. A hit on either twin puts
	/// both into the recently-hit state, and each Start resets it for all of them.
	/// </summary>
	public static bool BeHit_InOut = false;
	
	private float BeHit_InOut_timer;



	private int Debuff_temp;

	private bool Debuff_def_on;
	
	private float Debuff_def_timer;



	/// <summary>
	/// Twin deaths counted so far, shared by both instances and kept in PlayerPrefs. LateUpdate
	/// resets it to 0 when the second twin dies.
	/// </summary>
	public static int GeminiShark_Max = 0;



	private bool Out_on;

	private bool Dead;
	
	private float Dead_timer;
	
	private int Exp;
	
	private int Gold;
	


	private float Boss_power;

	

	//---------------------
	
	private bool NpcSay_on;


	
	private bool Skill1_on;
	
	private float Skill1_timer;
	
	private bool Skill2_on;
	
	private float Skill2_timer;
	
	private bool Sneak_on;
	
	private float Sneak_CD;
	
	private bool TurnAround_on;


	
	public GameObject Skill1_Hit_obj;

	public GameObject Sneak_on_effect;



	public GameObject HitDian;
	
	public GameObject Skill2_laser;
	
	public GameObject Skill2_laser_fire;
	
	public GameObject Skill2_bullet_obj1;

	public GameObject Skill2_bullet_obj2;
	
	private bool Skill1_Can;
	
	private float Skill1_CD;
	
	private float Skill2_Rot;
	
	private float Skill2_Rot_Max;
	
	private int Skill2_temp;
	
	private float Skill2_CD_1;
	
	private float Skill2_CD_2;

	

	public Collider2D CC1;

	public Collider2D CC2;
	


	private int MyTag_npc_ID;
	
	private int Tag_Apc_ID;
	
	private Vector3 Tag_V3;
	
	private float Tag_Apc_ID_ReTurn_Timer;



	private float timer = 1f;

	/// <summary>
	/// True while the player is beyond Game.SeeOut. In that state FixedUpdate and the hit handling
	/// in OnTriggerEnter2D do nothing, and LateUpdate refreshes distances only once per second.
	/// </summary>
	private bool SeeOut = true;



    // Use this for initialization
    void Start()
    {

        // Num 0 is the brown twin and any other value is the blue one. The blue twin's skill
        // timers start negative, so its first charge comes 4 s later and its first sweep 8 s
        // later, and the two twins do not act in step.
		// 设定常规数值
		if (Num == 0)
		{
			this.Name = "双子鲨-棕";
			this.See_Num = 22;
			this.Skill1_timer = 0f;
			this.Skill2_timer = 0f;
			this.GeminiShark_1_DeadSave = PlayerPrefs.GetInt("GeminiShark_1_DeadSave", 0);
		}
		else
		{
			this.Name = "双子鲨-蓝";
			this.Skill1_timer = -4f;
			this.Skill2_timer = -8f;
			this.See_Num = 20;
			this.GeminiShark_2_DeadSave = PlayerPrefs.GetInt("GeminiShark_2_DeadSave", 0);
		}
		
		Hp_max = 26000;
		
		Hp = Hp_max;
		
		Exp = 25000;
		
		Gold = 3200;
		
		
		Start_v3 = transform.position;
		
		// The integer Range excludes its upper bound, so this gives -100..99, stored after /100 as
		// -1.00..0.99 in the raw quaternion z component; the existing x, y and w are kept.
		RotV3_z_temp = UnityEngine.Random.Range(-100, 100);
		
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp/100);
		
		transform.rotation = 
			new Quaternion(transform.rotation.x, transform.rotation.y, 
			               Start_Rotv3.z, transform.rotation.w);
		
		
		SeeOut = true;
		
		Seeing = false;

		Seeing_on = false;

		toPlayer_Near_retrun = false;
		
		BeHit_InOut = false;
		
		Out_on = false;
		
		Dead = false;



        GeminiShark_Max = PlayerPrefs.GetInt("GeminiShark_Max", 0);

		
		
		//----------------
		
		NpcSay_on = false;


		
		Skill1_on = false;
		
		Skill2_on = false;
		
		Sneak_on = false;
		
		
		
		// Each spawned NPC bumps the global counter, so this instance gets its own ID, used for
		// the object's name and for target tracking.
		Game.Tag_npc_ID ++;
		
		MyTag_npc_ID = Game.Tag_npc_ID;
		
		name = "Npc_" + MyTag_npc_ID;
		
		// A random start of 0–9 s means the first random target switch in FixedUpdate comes after
		// 11–20 s, not at the same moment for every NPC.
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0, 10);
		

    }

    // Update is called once per frame
    void LateUpdate()
    {
		// Removes this twin when the shared boss cooldown is running or when its own death was
		// saved. A reload after only one twin has died therefore brings back only the other one.
		if (Num == 0)
		{
			if (Game.Boss_GeminiShark_Timer > 0f || this.GeminiShark_1_DeadSave == 1)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
		else
		{
			if (Game.Boss_GeminiShark_Timer > 0f || this.GeminiShark_2_DeadSave == 1)
			{
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}



		// Far-away throttle: distances are refreshed once a second, so the boss notices the player
		// re-entering range up to a second late.
		if (toPlayer_V3 > Game.SeeOut)
		{
			SeeOut = true;
			
			if ((timer += Time.deltaTime) >= 1)
			{
				timer = 0;
				
				toStart_V3_max = Game.Boss_toStartMax;
				
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + 
				                         (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				
				toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + 
				                        (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
				
				Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
			}
		}
		
		
		
		// Can also run in the same frame as the block above if the refreshed distance has just
		// dropped within range.
		if (toPlayer_V3 <= Game.SeeOut)
		{
			SeeOut = false;
			
			toStart_V3_max = Game.Boss_toStartMax;
			
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + 
			                         (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			
			toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + 
			                      (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			
			toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + 
			                        (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			
			Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
			
			
			
			if (!Dead)
			{				
				// Nearest-NPC election through shared Game fields: any NPC closer than the
				// recorded nearest takes the slot.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					
					Game.Tag_npc_v3 = transform.position;
					
					Game.Tag_npcTrack_ID = MyTag_npc_ID;

					toPlayer_Near_retrun = false;
				}
				
				// Once this boss is farther than the recorded nearest, it resets the record to a
				// huge value, only once, so other NPCs can claim it.
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000;
					
					toPlayer_Near_retrun = true;
				}
				
				
				
				
				Speed = 1f;





				// Aggro starts when the player is within See_Num or the boss was hit, and the boss
				// is still inside its leash distance from home. Seeing_on then blocks any further
				// aggro change for 3 s.
				if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) || 
				    (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on))
				{					
					Seeing = true;
					
					Seeing_on = true;
					
					BeHit_InOut = true;
					
				}

				// Aggro drops only when the player is out of sight and the boss is past its leash,
				// or the player is dead, and only if no lockout is running and no recent hit is
				// pending.
				if ((toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max) ||
				    Game.Dead)
				{
					if (!Seeing_on && !BeHit_InOut)
					{
						Seeing = false;

						Seeing_on = true;
					}		
				}



				if (BeHit_InOut)
				{
					// The timer is not restarted by later hits, so the hit state ends 5 s after it
					// first turned on, however many hits follow.
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
					{
						BeHit_InOut_timer = 0;
						
						BeHit_InOut = false;
					}
				}
				
				
				if (Game.InTown)
				{
					transform.position = Start_v3;
					
					transform.rotation = 
						new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				

				

				
				if (Seeing_on)
				{
					if ((Seeing_timer += Time.deltaTime) >= 3)
					{
						Seeing_on = false;
						
						Seeing_timer = 0;
					}
				}
			}
			
			
			//----------------
			
			Hp = Mathf.Clamp(Hp, 0, Hp_max);

			// Damage reduction d/(Game_Def+d); with d=1000 and Game_Def=1000 this gives 0.5, so
			// hits deal half their attack. It is only recomputed while the player is within range.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}
		
		
		
		
		
		// Runs once, because Dead is set at the end of this block. The laser is shut down first so
		// it does not stay on during the death animation.
		if (Hp <= 0 && !Dead)
		{
			Skill2_on = false;
			
			
			//关炮
			Skill2_laser_fire.gameObject.SetActive(false);
			
			Skill2_laser.gameObject.SetActive(false);
			
			
			GeminiShark_Max++;
            PlayerPrefs.SetInt("GeminiShark_Max", GeminiShark_Max);

			

			Game.BulletTime_on = true;





            // First twin down: grants one item and saves this twin's death flag, so the LateUpdate
            // check will remove it after a reload.
            if (GeminiShark_Max == 1)
            {
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_seNeed_name;
                Game_Items.Items_seNeed++;

				if (Num == 0)
				{
					this.GeminiShark_1_DeadSave = 1;
					PlayerPrefs.SetInt("GeminiShark_1_DeadSave", this.GeminiShark_1_DeadSave);
				}
				else
				{
					this.GeminiShark_2_DeadSave = 1;
					PlayerPrefs.SetInt("GeminiShark_2_DeadSave", this.GeminiShark_2_DeadSave);
				}
            }



            // Second twin down: clears both flags and the counter, and starts the 3600 cooldown
            // that LateUpdate uses to keep both twins removed.
            if (GeminiShark_Max == 2)
            {
				this.GeminiShark_1_DeadSave = 0;
				this.GeminiShark_2_DeadSave = 0;
				PlayerPrefs.SetInt("GeminiShark_1_DeadSave", this.GeminiShark_1_DeadSave);
				PlayerPrefs.SetInt("GeminiShark_2_DeadSave", this.GeminiShark_2_DeadSave);

                GeminiShark_Max = 0;
                PlayerPrefs.SetInt("GeminiShark_Max", GeminiShark_Max);

                Game.Boss_on = false;

                Game.Boss_GeminiShark_Timer = 3600;



                UI_fire.Say_Defeat_on = true;



                // This check runs before the first-kill flag is set below. A first-ever kill
                // without Se5 therefore grants Se5 and not the item; later kills grant the item.
                if (Game.Boss_GeminiShark_Kill == 1 || Player_SE.Se5_Have == 1)
                {
                    UI_3Jdk_Tip.on = true;
                    UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_seNeed_name;
                    Game_Items.Items_seNeed++;
                }

                if (Game.Boss_GeminiShark_Kill == 0)
                {
                    PlayerPrefs.SetInt("Boss_GeminiShark_Kill", 1);
                    Game.Boss_GeminiShark_Kill = 1;

					if (Player_SE.Se5_Have == 0)
					{
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Player_SE.Se5_Name;
						Player_SE.Se5_Have = 1;
						PlayerPrefs.SetInt("Se5_Have", 1);
					}
                }
            }






			Game.Kill_Boss_All++;
			PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);
			
			
			Game.Kill_Boss_GeminiShark ++;
			
			Game.TaskKill_Boss_GeminiShark ++;
			
			PlayerPrefs.SetInt("Kill_Boss_GeminiShark", Game.Kill_Boss_GeminiShark);
			PlayerPrefs.SetInt("TaskKill_Boss_GeminiShark", Game.TaskKill_Boss_GeminiShark);


			
			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			
			Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
			
			
			
			Game.Gold += Gold;
			
			Player.Kill_Num ++;
			
			Game.Player_ExpUp = Exp;
			
			Game.ExpUp();
			
			
			
			
			tag = "Scene";
			
			
			//基础显示
			
			Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
			
			Behit_Get.GetComponent<TextMesh>().text = 
				"EXP " + Exp + " Gold " + Gold;
			
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			
			
			
			// Range(0,20) gives 0..19. Only 0–3 drop something, so there is a 20% chance of one
			// item, 5% for each kind.
			switch (UnityEngine.Random.Range(0,20))
			{
			case 0:
				Game_Items.Items_SuperalloyTeeth ++;
				Game_Items.GetItems(Game_Items.Items_SuperalloyTeeth_name);
				break;
			case 1:
				Game_Items.Items_Iron ++;
				Game_Items.GetItems(Game_Items.Items_Iron_name);
				break;
			case 2:
				Game_Items.Items_Scrap ++;
				Game_Items.GetItems(Game_Items.Items_Scrap_name);
				break;
			case 3:
				Game_Items.Items_Goods ++;
				Game_Items.GetItems(Game_Items.Items_Goods_name);
				break;
			}
			
			
			
			//显示血条
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			
			
			
			Dead = true;
			
			Npc_an.Play("Dead");
			
			Destroy(gameObject, Game.Npc_DestroyTimer);
		}
		

		// Integer thresholds with Hp_max 26000: 13000 and 8666. Hp 10000 gives 1.8, and Hp 8000
		// gives 2.6, which scales movement speed and defense.
		switch (Hp)
		{
		case int n when n >= Hp_max / 2:
			Boss_power = 1.0f;
			break;
		case int n when (n < Hp_max / 2) && n >= Hp_max / 3:
			Boss_power = 1.8f;
			break;
		case  int n when n < Hp_max / 3:
			Boss_power = 2.6f;
			break;
		}
		
		
		
		// Solid and tagged Npc while not passing through. The block after this runs later and wins
		// when the player is dead, so the boss then stays a trigger.
		if (Sneak_on == false)
		{
			base.tag = "Npc";
			this.CC1.isTrigger = false;
			this.CC2.isTrigger = false;
		}
		
		if (Sneak_on || Game.Dead)
		{
			base.tag = "Untagged";
			this.CC1.isTrigger = true;
			this.CC2.isTrigger = true;
		}



		if (Debuff_def_on)
		{
			// Armor break halves the defense base for 5 s. At power 2.6 this is 1300 in place of
			// 2600.
			Def_all_temp = (int)(500 * Boss_power);

			if ((Debuff_def_timer += Time.deltaTime) >= 5)
			{
				Debuff_def_timer = 0;

				Debuff_def_on = false;
			}
		}

		if (!Debuff_def_on)
		{
			Def_all_temp = (int)(1000 * Boss_power);
		}
	}
    
	private void FixedUpdate()
    {


		// All movement pauses while the boss is dead, a dialog is open, or the player is out of
		// range.
		if (Dead == false && !UI_NpcSay.NpcSay_on && !SeeOut)
		{
			// Idle with the player beyond 30 units: teleports home, and releases the boss flag and
			// its tracking slot only once, guarded by Out_on.
			if (!Seeing && toPlayer_V3 > 30)
			{
				//关炮
				Skill2_laser_fire.gameObject.SetActive(false);
				
				Skill2_laser.gameObject.SetActive(false);
				
				transform.position = Start_v3;
				
				transform.rotation = 
					new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				
				
				if (Out_on == false)
				{
					Game.Boss_on = false;
					
					Out_on = true;
					
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			
			// Because of operator precedence, this is (not seeing and within 30) or player dead.
			// The boss walks home at Speed and stops within 0.1 on both axes.
			if (!Seeing && toPlayer_V3 <= 30 || Game.Dead)
			{
				//关炮
				Skill2_laser_fire.gameObject.SetActive(false);
				
				Skill2_laser.gameObject.SetActive(false);
				
				if (Out_on == false)
				{
					Game.Boss_on = false;
					
					Out_on = true;
					
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				
				
				if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || 
				    transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)
				{
					
					// Converts radians to degrees. Atan only gives -90..90, so the ±90 by side
					// turns the result into a Z angle whose local up points at the home position;
					// home directly to the right gives -90.
					Tank_rot_z_temp = 57.29578f * 
						Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					
					
					if (transform.position.x - Start_v3.x < 0)
					{
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					}
					else
					{
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					}
					
					Tank_rot_z = Tank_rot_z_temp;
					
					transform.localEulerAngles = 
						new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
					
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
				}
				
			}
			
			
			
			
			if (Seeing && !Game.Dead)
			{
				Out_on = false;
				
				// IDs 1–3 follow an Apc position. When that Apc reads Null_V3, the ID moves on to
				// the next one on the following frame, with 3 wrapping to 0, which means the
				// player. Tag_V3 keeps its old value on the frame it switches.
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
				
				
				// Every 20 s from the random start, a new target is picked from 0..3, where the
				// upper bound is excluded.
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
				{
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0,10);
					
					Tag_Apc_ID = UnityEngine.Random.Range(0,4);
				}
				
				
				// Only the brown twin opens the intro dialog and the camera pan, once per
				// instance.
				if (!NpcSay_on && Num == 0)
				{
					NpcSay_on = true;
					
					UI_NpcSay.NpcSay_on = true;
					
					UI_NpcSay.NpcSay_Num = 13;
					
					
					MainCamera.Look_tag_on = true;
					
					MainCamera.Look_tag_timer = 0;
					
					MainCamera.Tag_v3 = transform.position;
				}
				
				
				Game.Boss_on = true;
				
				
				
				
				
				Tank_rot_z_temp = 57.29578f * 
					Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				
				if (transform.position.x - Tag_V3.x < 0)
				{
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				}
				else
				{
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
				
				
				
				
				if (!Skill2_on)
				{
					// Integer division: brown 22 gives bands 11 and 7, blue 20 gives 10 and 6. Far
					// means a near-instant turn and speed power+1. Middle means 24°/s and power+3.
					// Close means 7°/s and power+5, so the boss overshoots while ramming; at power
					// 1.8 it moves 6.8 units/s.
					if (toTag_V3 > See_Num/2)
					{
						//巡航
						
						Rot_Speed = 10000;
						
						
						// The Run animation and the effect fire once when the boss enters the far
						// band, and re-arm when it enters a nearer band.
						if (TurnAround_on == false)
						{
							Npc_an.Play("Run");
							
							
							Instantiate(Sneak_on_effect, transform.position, transform.rotation);
							
							
							TurnAround_on = true;
						}
						
						transform.Translate(Vector3.up * Time.deltaTime * (Speed * Boss_power + 1f));
					}
					
					if (toTag_V3 <= See_Num/2 && toTag_V3 > See_Num/3)
					{
						//前进
						
						Rot_Speed = 24;
						
						TurnAround_on = false;
						
						transform.Translate(Vector3.up * Time.deltaTime * (Speed * Boss_power + 3f));
					}
					
					if (toTag_V3 <= See_Num/3)
					{
						//冲撞
						
						Rot_Speed = 7;
						
						TurnAround_on = false;
						
						transform.Translate(Vector3.up * Time.deltaTime * (Speed * Boss_power + 5f));
					}
					
					
					Tank_rot_z = Tank_rot_z_temp;
					
					transform.localEulerAngles = 
						new Vector3(0, 0, 
						            Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, Rot_Speed * Time.deltaTime));
					
					
					
					
					if (Skill1_on)
					{
						//直接撞
						
						if (toTag_V3 <= 10)
						{
							// Both checks add deltaTime in the same call, so Sneak_CD gains two
							// steps per call. Within 10 units this flips the boss between
							// pass-through and solid.
							if ((Sneak_CD += Time.deltaTime) >= 1.5 && Sneak_on)
							{
								Sneak_CD = 0;
								
								Sneak_on = false;
								
								Npc_an.Play("Run");
								
								
								
								Instantiate(Sneak_on_effect, transform.position, transform.rotation);
							}
							
							if ((Sneak_CD += Time.deltaTime) >= 1 && !Sneak_on)
							{
								Sneak_CD = 0;
								
								Sneak_on = true;
							}
						}
						
						
						
						
						
						// The charge phase lasts 12 s and then hands back to the 4 s wait below.
						if ((Skill1_timer += Time.deltaTime) >= 12)
						{
							Skill1_timer = 0;
							
							Skill1_on = false;
						}
					}
					
					
					
					
					//关炮
					Skill2_laser_fire.gameObject.SetActive(false);
					
					Skill2_laser.gameObject.SetActive(false);

					// Checks the player distance, not the target distance. A sweep starts every 15
					// s, turning 30° to one side of the heading and ending 30° to the other, with
					// the direction picked at random.
					if ((Skill2_timer += Time.deltaTime) >= 15 && toPlayer_V3 > See_Num/3)
					{
						Skill2_timer = 0;
						
						Skill2_on = true;
						
						
						Skill2_temp = UnityEngine.Random.Range(0,2);
						
						switch (Skill2_temp)
						{
						case 0:
							Skill2_Rot = Tank_rot_z_temp - 30;
							
							Skill2_Rot_Max = Tank_rot_z_temp + 30;
							break;
							
						case 1:
							Skill2_Rot = Tank_rot_z_temp + 30;
							
							Skill2_Rot_Max = Tank_rot_z_temp - 30;
							break;
						}
						
						transform.localEulerAngles = new Vector3(0, 0, Skill2_Rot);
					}
				}
				
				
				// While not charging the boss stays pass-through, and the charge starts after 4 s.
				// The blue twin's -4 start makes its first wait 8 s.
				if (!Skill1_on)
				{
					Sneak_on = true;
					
					if ((Skill1_timer += Time.deltaTime) >= 4)
					{
						Skill1_timer = 0;
						
						Skill1_on = true;
					}
				}
				
				
				if (Skill2_on)
				{
					Npc_an.Play("Hit");
					
					//开炮
					Skill2_laser_fire.gameObject.SetActive(true);
					
					Sneak_on = false;
					
					// The first second is a wind-up with only the muzzle effect. After that the
					// boss turns at 8°/s and fires both bullets every 0.1 s.
					if ((Skill2_CD_1 += Time.deltaTime) >= 1)
					{
						Skill2_Rot = Mathf.MoveTowardsAngle(Skill2_Rot, Skill2_Rot_Max,
						                                      Time.deltaTime * 8);
						
						transform.localEulerAngles = new Vector3(0, 0, Skill2_Rot);
						
						
						
						
						Skill2_laser.gameObject.SetActive(true);

						if ((Skill2_CD_2 += Time.deltaTime) >= 0.1)
						{
							Skill2_CD_2 = 0;

							Instantiate(Skill2_bullet_obj1, HitDian.transform.position, HitDian.transform.rotation);
							
							Instantiate(Skill2_bullet_obj2, HitDian.transform.position, HitDian.transform.rotation);
						}
					}
					
					// A 60° arc at 8°/s takes 7.5 s, so the 6 s cap normally ends the sweep after
					// about 40°. The next sweep then comes 11–20 s later, and the charge starts at
					// once.
					if (Skill2_Rot == Skill2_Rot_Max || (Skill2_CD_1 >= 6))
					{
						Npc_an.Play("Run");
						
						Skill2_CD_1 = 0;
						
						Skill2_timer = UnityEngine.Random.Range(-5,5);
						
						Skill2_on = false;
						
						
						//关炮
						Skill2_laser_fire.gameObject.SetActive(false);
						
						Skill2_laser.gameObject.SetActive(false);
						
						transform.localEulerAngles = new Vector3(0, 0, Tank_rot_z_temp);
						
						
						Skill1_on = true;
					}
				}
				
				
				
				// Cooldown of 0.5 s between contact-hit effects.
				if (Skill1_Can)
				{
					if ((Skill1_CD += Time.deltaTime) >= 0.5)
					{
						Skill1_CD = 0;
						
						Skill1_Can = false;
					}
				}
				
				
			}
		}
    }
    
	private void OnTriggerEnter2D(Collider2D other)
    {

        if (Dead == false && !SeeOut)
        {
            if (other.tag == "Player" || other.tag == "Apc")
            {
                // Spawns the contact-hit effect, limited by the Skill1_Can cooldown.
                if (!Skill1_Can)
                {
					
                    Instantiate(Skill1_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

                    Skill1_Can = true;
                }
            }

            //Sneaking
            if (other.tag == "Scene" || other.tag == "Player" || other.tag == "Apc")
            {
                Sneak_on = true;

                base.tag = "Untagged";

                this.CC1.isTrigger = true;

                this.CC2.isTrigger = true;
            }
            
            
            
            
            
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // While passing through, the boss takes no damage.
                if (!Sneak_on)
                {
                    BeHit_InOut = true;
                    
                    // Range(0,101) gives 0..100, so with Crit 20, 21 of 101 rolls are critical.
                    Behit_crit = UnityEngine.Random.Range(0, 101);
					
				if (Behit_crit > Game.Crit)
					{
						// With Atk 2000, Def_all 0.5 and AtkDef 100, this gives 1100. A critical
						// hit gives 2000·1.5·0.5+150 = 1650. The minimum is 1.
						Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * (1 - Def_all) + (float)Game.Player_AtkDef), 1, 99999999);

						Hp -= Behit_atk;
						
						Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
					}
					
					if (Behit_crit <= Game.Crit)
					{
						Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * 1.5 * (1 - Def_all) + (float)Game.Player_AtkDef * 1.5), 1, 99999999);

						Hp -= Behit_atk;
						
						Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
					}
                    
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
					
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					
					//显示血条
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }
            }
            


            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                if (!Sneak_on)
                {
                    BeHit_InOut = true;

					// Allied tanks have no critical hits and no flat bonus.
					Behit_atk = Mathf.Clamp((int)((float)Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
                    
                    Hp -= Behit_atk;
                    
                    Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
                    
                    Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
					
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					
					//显示血条
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
                }
            }



			if (other.tag == "Player_debuff_def")
			{
				// Range(0,5) excludes 5, so armor break has a 1-in-5 chance.
				Debuff_temp = UnityEngine.Random.Range(0, 5);

				if (Debuff_temp == 0)
				{
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);

					Behit_num.GetComponent<TextMesh>().text = "破甲";

					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

					Debuff_def_on = true;
				}
			}


			if (other.tag == "Npc_buff_hpup")
			{
				// Can push Hp over Hp_max, so the bar may show that until LateUpdate clamps it
				// while the player is in range.
				Hp += Game.Npc_buff_hpup;
					
					Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
					
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
					
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					
					//显示血条
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
        }
    }
	
	/// <summary>
	/// Clears the player's tracking flag that OnTriggerStay2D sets.
	/// </summary>
	private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Track_Tip")
        {
            Player.InSeeRot_on = false;
        }
    }
	
	private void OnTriggerStay2D(Collider2D other)
    {
        // Unlike OnTriggerEnter2D, this does not check SeeOut.
        if (Dead == false)
        {
            if (other.tag == "Player" || other.tag == "Apc")
            {
                if (!Skill1_Can)
                {

                    Instantiate(Skill1_Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

                    Skill1_Can = true;
                }
            }



            if (other.tag == "Track_Tip")
            {
                Player.InSeeRot_on = true;
            }




            //Sneaking
            if (other.tag == "Scene" || other.tag == "Player" || other.tag == "Apc")
            {
                Sneak_on = true;

                base.tag = "Untagged";

                this.CC1.isTrigger = true;

                this.CC2.isTrigger = true;
            }
        }
    }
    
    private void OnMouseDown()
    {
        // Clicking the boss makes it the locked target, but only when no UI is open and lock mode
        // is on.
        if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && Dead == false)
        {
            Game.Tag_npcTag_ID = MyTag_npc_ID;
        }
    }
    
}

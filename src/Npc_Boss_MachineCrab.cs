/*
 * Runs a boss enemy. LateUpdate measures the distance to the player and decides when the boss
 * notices the target or loses it. It also scales defence and fire rate by remaining health, steps
 * a timer through a firing, waiting and FY_box phase, and pays the one-time rewards on death.
 * FixedUpdate acts on those flags: it picks a target among three APC slots or the player, turns
 * the turret, and spawns bullets, blast effects and small crabs. The trigger callbacks apply
 * player and APC damage, a defence debuff and heals. Coordination with the rest of the game goes
 * through static fields on Game, UI_fire, Player and other classes.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_Boss_MachineCrab : MonoBehaviour 
{
	/// <summary>
	/// Spawn position; the boss is snapped back here when it leaves combat or the player is in
	/// town.
	/// </summary>
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	//state
	private bool Seeing;
	/// <summary>
	/// Seeing_on is a latch that lasts 3 seconds; Seeing can only change while it is false, so the
	/// boss flips between noticing and ignoring the target at most once per 3 seconds.
	/// </summary>
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	//Between
	private float toPlayer_V3;
	/// <summary>
	/// Lets this instance reset the shared nearest-NPC distance only once after it falls out of
	/// range.
	/// </summary>
	private bool toPlayer_Near_retrun;
	//Seeing
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	/// <summary>
	/// Starts at 1 so the first out-of-range frame recomputes the distance immediately instead of
	/// waiting a second.
	/// </summary>
	private float timer = 1;
	private bool SeeOut = true;
	
	public Animator fire_an_zhupao;
	public GameObject Bullet_zhupao;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Hitdian_3;
	public GameObject Hitdian_4;
	private int Hitdian_temp;
	private float Hit_cd_zhupao;
	
	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;       
	public GameObject Effect_dead;	
	
	private bool BeHitting;
	private float BeHitting_timer;
	public Animator Behit_di;
	public Animator Behit_top;
	private int Behit_crit;
	private int Behit_atk;			
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;
		
	private int Debuff_temp;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	
	private int Exp;
	private int Gold;
	
	private float Boss_power;
	
	private bool NpcSay_on;
		
	private bool Firing_state;
	private float Firing_timer;
	public GameObject FY_box_fire;
	
	private bool FYing_state;
	private float FYing_timer;
	public GameObject FY_box;
	
	private bool Waitting_state;
	private float Waitting_timer;
	
	private bool Skill_state;
	public GameObject Baoqi_obj;
	
	private float state_timer;
	
	public GameObject[] Csys_obj;
	private int Csys_obj_temp;
	public GameObject LittleCrab_obj;	
	private float LittleCrab_cd;
	/// <summary>
	/// Static, so the cap of 3 counts small crabs spawned by every instance together.
	/// </summary>
	public static int LittleCrab_max;
	
	/// <summary>
	/// Unique per instance, taken from the shared counter in Start, and also used to build the
	/// object name.
	/// </summary>
	private int MyTag_npc_ID;
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;
	
	void Start () 
	{				
		Name = "生化巨蟹";
		Hp_max = 15000;
		Hp = Hp_max;
		Exp = 18000;
		Gold = 1800;
		
		See_Num = 16;		
		
		Start_v3 = transform.position;					
		
		Firing_state = true;
		// Integer Random.Range excludes the upper bound, so the first firing phase lasts 2 to 6
		// seconds; later phases use 3 to 7.
		state_timer = UnityEngine.Random.Range (2,7);
		
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun = false;		
		BeHit_InOut = false;	
		Out_on = false;
		Dead = false;
		NpcSay_on = false;
		
		FYing_state = false;
		Waitting_state = false;
		Skill_state = false;
		
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		name = "Npc_" + MyTag_npc_ID;
		
		// A random 0 to 9 second head start, so that separate instances do not all retarget at the
		// same moment.
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0,10);
	}
	
	private void LateUpdate()
	{
		// The instance removes itself whenever the shared respawn timer is positive, and the death
		// branch below sets that timer.
		if (Game.Boss_MachineCrab_Timer > 0)
		{
			GameObject.Destroy (gameObject);
		}
		
		// Far from the player, the distance is recomputed only once per second. Inside Game.SeeOut
		// it is recomputed every frame.
		if (toPlayer_V3 > Game.SeeOut)
		{
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1)
			{
				timer = 0;						
			
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x)*(Game.Player_V3.x - transform.position.x) 
				+ (Game.Player_V3.y - transform.position.y)*(Game.Player_V3.y - transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);	
			}
		}
		if (toPlayer_V3 <= Game.SeeOut)
		{
			SeeOut = false;
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x)*(Game.Player_V3.x - transform.position.x) 
				+ (Game.Player_V3.y - transform.position.y)*(Game.Player_V3.y - transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			
			if (!Dead)
			{
				//near
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 99999999;//unchanged calculation 99999999 when out of distance
					toPlayer_Near_retrun = true;
				}		
				
				//Seeing or out
				if ((toPlayer_V3 <= See_Num && !Seeing_on) || (BeHit_InOut && !Seeing_on))
				{
					Seeing = true;
					Seeing_on = true;
				}
				if (toPlayer_V3 > See_Num || Game.Dead)
				{
					if (!Seeing_on && !BeHit_InOut)
					{
						Seeing = false;
						Seeing_on = true;						
					}
				}
				
				//out BeHit
				if (BeHit_InOut)
				{
					// After an APC hit, that forced notice lasts 5 seconds.
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
					{
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}		
				//InTown
				if (Game.InTown)
				{
					transform.position = Start_v3;
				}
				
				//Seeing_on time
				if(Seeing_on)
				{
					if ((Seeing_timer += Time.deltaTime) >= 3)
					{
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
			}
			// Health is clamped and defence recomputed only while the player is inside the see-out
			// range. Def_all = temp/(Game_Def+temp); for example 1600/(400+1600) = 0.8, so 80% of
			// player attack is absorbed.
			Hp = Mathf.Clamp (Hp, 0 , Hp_max);    
			Def_all = ((float) Def_all_temp/((float)Game.Game_Def + (float)Def_all_temp));
		}
		
		// With Hp_max 15000: 7500 and above gives power 1, 5000 to 7499 gives 1.8, and below 5000
		// gives 2.6. Power scales both defence and fire rate.
		if (Hp >= Hp_max/2)
		{
			Boss_power = 1f;
		}		
		if (Hp < Hp_max/2 && Hp >= Hp_max/3)
		{
			Boss_power = 1.8f;
		}
		if (Hp < Hp_max/3)
		{
			Boss_power = 2.6f;
		}
		
		//BeHit
		if (BeHitting)
		{
			if ((BeHitting_timer += Time.deltaTime) >= 0.2)
			{
				BeHitting_timer = 0;
				BeHitting = false;
			}
		}
		
		//Fire
		if (Firing_state)
		{
			// The phases cycle Firing → Waitting → FYing → Firing. The end of FYing also arms
			// Skill_state, so one blast happens per cycle.
			if ((Firing_timer += Time.deltaTime) >= state_timer)
			{
				Firing_timer = 0;
				Firing_state = false;
				Waitting_state = true;
				FYing_state = false;		
				
				state_timer = UnityEngine.Random.Range (3,8);
			}
		}
		//Waitting	
		if (Waitting_state)
		{
			if ((Waitting_timer += Time.deltaTime) >= state_timer)
			{
				Waitting_timer = 0;
				Firing_state = false;
				Waitting_state = false;
				FYing_state = true;
				
				state_timer = UnityEngine.Random.Range (3,8);
			}
		}
		//FYing
		if (FYing_state)
		{
			if ((FYing_timer += Time.deltaTime) >= state_timer)
			{
				FYing_timer = 0;
				Firing_state = true;
				Waitting_state = false;
				FYing_state = false;
				
				Skill_state = true;
				
				state_timer = UnityEngine.Random.Range (3,8);
			}
		}

		//Dead
		if (Hp <= 0 && !Dead)
		{
			Game.Boss_on = false;
			Game.Boss_MachineCrab_Timer = 3600;
			
			UI_fire.Say_Defeat_on = true;
			Game.BulletTime_on = true;
			
			// This runs before the unlock branch. On a first kill the item is given only if Cpu3
			// is already owned; in that case both this branch and the unlock branch fire.
			if (Game.Boss_MachineCrab_Kill == 1 || Player_Cpu.Cpu3_Have == 1)//Get Items
			{
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 "+ Game_Items.Items_cpuNeed_name;
				Game_Items.Items_cpuNeed++;
			}			
			if (Game.Boss_MachineCrab_Kill == 0)//unlock
			{
				// The kill flag is persisted so later kills take the item branch above.
				PlayerPrefs.SetInt("Boss_MachineCrab_Kill",1);
				Game.Boss_MachineCrab_Kill = 1;
				if (Player_Cpu.Cpu3_Have == 0)
				{
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 "+ Player_Cpu.Cpu3_Name;
					Player_Cpu.Cpu3_Have = 1;
					PlayerPrefs.SetInt("Cpu3_Have",1);
				}
			}
			
			
			
			Game.ReTurnNpcV3 (MyTag_npc_ID);	
			
			Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
			ShakeCamera.Zhendong = true;
			
			Game.Gold += Gold;			
			Player.Kill_Num ++;
			Game.Kill_Boss_All ++;
			PlayerPrefs.SetInt ("Kill_Boss_All", Game.Kill_Boss_All);
			Game.Kill_Boss_MachineCrab ++;
			Game.TaskKill_Boss_MachineCrab ++;
			PlayerPrefs.SetInt ("Kill_Boss_MachineCrab", Game.Kill_Boss_MachineCrab);
			PlayerPrefs.SetInt ("TaskKill_Boss_MachineCrab", Game.TaskKill_Boss_MachineCrab);
			Game.Player_ExpUp = Exp;
			Game.ExpUp ();	
			
			// The reward text is written on the Behit_Get template before Instantiate, so the
			// spawned copy carries it.
			tag = "Scene";
			Behit_Get.GetComponent<TextMesh>().color = new Color(1,1,1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP "+ Exp +" Gold "+ Gold;
			
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			
			//Game_Items			
			switch (UnityEngine.Random.Range(0,20))	
			{
				case 0:
					Game_Items.Items_GiantCrabPincers++;
					Game_Items.GetItems(Game_Items.Items_GiantCrabPincers_name);
					break;
				case 1:
					Game_Items.Items_CrabMeat++;
					Game_Items.GetItems(Game_Items.Items_CrabMeat_name);
					break;
				case 2:
					Game_Items.Items_PureWater++;
					Game_Items.GetItems(Game_Items.Items_PureWater_name);
					break;
				case 3:
					Game_Items.Items_Goods++;
					Game_Items.GetItems(Game_Items.Items_Goods_name);
					break;					
			}	
			
            UI_fire.Npc_Hp_on_retrun = true;
            UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;	
			Dead = true;
			Behit_di.Play("Dead_di");
			Behit_top.Play("Dead_top");
			// Dead prevents this whole branch from running twice.
			Destroy (this.gameObject, Game.Npc_DestroyTimer );
		}
		
		//Debuff
			//def
		if (Debuff_def_on)
		{
			// During the debuff, defence is halved relative to the normal value. For example, at
			// power 2.6 it is 800*2.6 = 2080 instead of 4160. The debuff lasts 5 seconds.
			Def_all_temp = (int)(800f*Boss_power);
			if ((Debuff_def_timer += Time.deltaTime) >=5)
			{					
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (!Debuff_def_on)
		{
			Def_all_temp = (int)(1600f*Boss_power);
		}
	}
	
	private void FixedUpdate()
	{
		// Everything here is skipped while dialogue is open or the player is beyond the see-out
		// range.
		if(!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
		{	
			// Beyond 30 units without noticing, the boss snaps home. Out_on makes the boss-flag
			// release and ReTurnNpcV3 happen once per disengagement.
			if (!Seeing && toPlayer_V3 > 30)//return
			{
				transform.position = Start_v3;
				if (!Out_on)
				{Game.Boss_on = false;
				Out_on = true;
				Game.ReTurnNpcV3 (MyTag_npc_ID);}
				
				Behit_di.Play("Wait_di");
				Behit_top.Play("Wait_top");
			}
			// Parsed as (!Seeing && distance ≤ 30) || Game.Dead, so a dead player always puts the
			// boss into waiting.
			if (!Seeing && toPlayer_V3 <= 30 || Game.Dead)//wait
			{if (!Out_on)
				{Game.Boss_on = false;
				Out_on = true;
				Game.ReTurnNpcV3 (MyTag_npc_ID);}
				
				Behit_di.Play("Wait_di");
				Behit_top.Play("Wait_top");
			}
			
			if (Seeing && !Game.Dead)
			{
				//boss_on
				Out_on = false;				
				
				//Tag
				switch (Tag_Apc_ID)
				{
					case 1:
						if (Game.Apc1_V3 != Game.Null_V3)
						{Tag_V3 = Game.Apc1_V3;}
						if (Game.Apc1_V3 == Game.Null_V3)
						{Tag_Apc_ID = 2;}
						break;						
					case 2:
						if (Game.Apc2_V3 != Game.Null_V3)
						{Tag_V3 = Game.Apc2_V3;}
						if (Game.Apc2_V3 == Game.Null_V3)
						{Tag_Apc_ID = 3;}
						break;
					case 3:
						if (Game.Apc3_V3 != Game.Null_V3)
						{Tag_V3 = Game.Apc3_V3;}
						if (Game.Apc3_V3 == Game.Null_V3)
						{Tag_Apc_ID = 0;}
						break;
					default:
						Tag_V3 = Game.Player_V3;
						break;
				}
				// The timer restarts at 0 to 9 and fires at 20, so the boss retargets at random (0
				// to 3) every 11 to 20 seconds.
				if((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
				{
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0,10);
					Tag_Apc_ID = UnityEngine.Random.Range(0,4);
				}
				
				//NpcSay
				if (!NpcSay_on)
				{				
					NpcSay_on = true;
					
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 7;	
					
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
				}
				
				//boss_on
				Game.Boss_on = true;	
				
				//Rot
					//pao
				Paotai_rot_z = 57.29578f*Mathf.Atan((transform.position.y - Tag_V3.y)/(transform.position.x - Tag_V3.x));
				if (transform.position.x - Tag_V3.x < 0)
				{Paotai_rot_z -= 90;}
				else
				{Paotai_rot_z += 90;}				
								
				// FixedUpdate's deltaTime is the fixed step, so the turret turns at most 20
				// degrees per second.
				Paotai_rot.transform.rotation  = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 20 * Time.deltaTime)); 		
				
				                 
				//move Ani
				Behit_di.Play("Move_di");
				//fire
				if (Firing_state)
				{
					FY_box_fire.gameObject.SetActive (true);
					FY_box.gameObject.SetActive (false);
					Behit_top.Play("Hit_top");
					            
					// Interval 0.2/power: 0.2 s at full health, about 0.11 s at 1.8 and about
					// 0.077 s at 2.6.
					if ((Hit_cd_zhupao += Time.deltaTime) >= (0.2/Boss_power))
					{
						Hitdian_temp = UnityEngine.Random.Range(0,4);
						switch (Hitdian_temp)
						{
							case 0:
								Instantiate (Bullet_zhupao, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
								break;
							case 1:
								Instantiate (Bullet_zhupao, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
								break;
							case 2:
								Instantiate (Bullet_zhupao, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
								break;
							case 3:
								Instantiate (Bullet_zhupao, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
								break;
						}
						
						fire_an_zhupao.Play("fire");
						Hit_cd_zhupao = 0;
					}
				}	
				//WAIT
				if (Waitting_state)
				{
					FY_box_fire.gameObject.SetActive (false);
					FY_box.gameObject.SetActive (false);					
					Behit_top.Play("Wait_top");
				}
				//FY
				if (FYing_state)
				{
					FY_box_fire.gameObject.SetActive (false);
					FY_box.gameObject.SetActive (true);
					Behit_top.Play("FY_top");
				}
				//skill
				if (Skill_state)
				{
					ShakeCamera.Zhendong = true;
					Instantiate (Baoqi_obj, transform.position, transform.rotation);
					Skill_state = false;
				}
				//Child
				if (LittleCrab_max < 3)
				{
					// Range(0,5) indexes 0 to 4, so Csys_obj needs at least five entries. A crab
					// spawns every 10 seconds until the shared count reaches 3.
					Csys_obj_temp = UnityEngine.Random.Range(0,5);
					if ((LittleCrab_cd += Time.deltaTime) >= 10)
					{
						LittleCrab_cd = 0;
						LittleCrab_max ++;
						Instantiate (LittleCrab_obj, Csys_obj[Csys_obj_temp].transform.position, Csys_obj[Csys_obj_temp].transform.rotation);
					}
				}
			}			    	
		}
	}
	
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		//InTrigger
		if (!Dead && !SeeOut)
		{	
			//attacked
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				// Values 0 to 100; a crit happens when the roll is at or below Game.Crit. For
				// example, Crit 20 gives 21 of 101 rolls.
				Behit_crit = UnityEngine.Random.Range(0,101);
				if (Behit_crit > Game.Crit)
				{
					// Example: Atk 1000, Def_all 0.8, AtkDef 50 gives 1000*0.2+50 = 250, and a
					// crit gives 375. Damage never drops below 1. Hp is not clamped here;
					// LateUpdate does that.
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk*(1.0f-Def_all)+Game.Player_AtkDef), 1 , 99999999);	
					Hp -= Behit_atk;	                
					Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);//color
				}
				if (Behit_crit <= Game.Crit)
				{					
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk*1.5*(1.0f-Def_all)+Game.Player_AtkDef*1.5), 1 , 99999999);	
					Hp -= Behit_atk;	                
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0.8f,0.3f);//color
				}		
				
				Behit_num.GetComponent<TextMesh>().text = "-"+ Behit_atk;
                
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				BeHitting = true;  
				
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				// APC hits skip crits and the AtkDef bonus, and force the boss to notice the
				// target for 5 seconds.
				BeHit_InOut = true;
				
				Behit_atk = Mathf.Clamp ((int)(Game.Apc_Atk*(1.0f-Def_all)), 1 , 99999999);
				Hp -= Behit_atk;	                
				Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);//color
                
				Behit_num.GetComponent<TextMesh>().text = "-"+ Behit_atk;
                
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				BeHitting = true;  
				
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			//Debuff
			if (other.tag == "Player_debuff_def")
			{
				// A 1 in 5 chance per debuff hit.
				Debuff_temp = UnityEngine.Random.Range(0,5);
				if (Debuff_temp	== 0)
				{
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_def_on = true;
				}
			}
			if (other.tag == "Npc_buff_hpup")
			{
				// The heal can push Hp above Hp_max until LateUpdate clamps it.
				Hp += Game.Npc_buff_hpup;	
			    Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);//color                    
				Behit_num.GetComponent<TextMesh>().text = "+"+ Game.Npc_buff_hpup;                
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);                   
                UI_fire.Npc_Hp_on_retrun = true;
                UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	
	void OnTriggerExit2D (Collider2D other) 
	{		
		//Track			
		if (other.tag == "Track_Tip")
		{
			// Clears the flag even if the boss is dead, while OnTriggerStay2D sets it only while
			// alive.
			Player.InSeeRot_on = false;
		}
	}	
	void OnTriggerStay2D (Collider2D other) 
	{
		//InTrigger
		if (!Dead)
		{	
			//Track			
			if (other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}
		}
	}
		
	void OnMouseDown()
	{
		// Clicking the boss makes it the locked target only when the UI is closed, lock mode is on
		// and the boss is alive.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;		
		}
	}	
}

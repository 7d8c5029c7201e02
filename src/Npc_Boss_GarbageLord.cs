/*
 * Runs a two-handed boss. While either hand is alive, it stays pinned at its spawn point, cycles
 * four timed attack phases that pose the hands and fire bullets, and drops random strikes around
 * itself. Once both static hand flags are set, it becomes a physics body that chases a target, and
 * only then can its own health be damaged. FixedUpdate drives the phase timers, targeting and
 * movement. LateUpdate handles aggro, the Boss_power tier, defence, death rewards and hiding dead
 * hands, and the trigger callbacks apply damage, armor break and healing. State is shared with the
 * rest of the game through static fields on Game, UI_fire, Player and this class.
 */
using UnityEngine;

public class Npc_Boss_GarbageLord : MonoBehaviour {
	public GameObject obj_hand_left;
	public GameObject obj_hand_right;
	/// <summary>
	/// Pose sources indexed by rot_temp; each hand copies the rotation of the entry at that index,
	/// so both arrays need at least six entries (indices 0 to 5 are used).
	/// </summary>
	public GameObject[] left_rot;
	public GameObject[] right_rot;
	/// <summary>
	/// Current pose index, kept in 0..5 by the clamps in phase 1 and the random pick in phase 3.
	/// </summary>
	int rot_temp;
	public GameObject obj_hand_left_state1;
	public GameObject obj_hand_left_state2;
	public GameObject obj_hand_left_state3;
	public GameObject obj_hand_left_state4;
	public GameObject obj_hand_left_state5;
	public GameObject obj_hand_left_state6;
	public GameObject obj_hand_right_state1;
	public GameObject obj_hand_right_state2;
	public GameObject obj_hand_right_state3;
	public GameObject obj_hand_right_state4;
	public GameObject obj_hand_right_state5;
	public GameObject obj_hand_right_state6;

	Vector3 Start_v3;
	/// <summary>
	/// Seeing is the aggro flag; Seeing_on locks it for 3 seconds after each change so it is not
	/// re-evaluated every frame.
	/// </summary>
	bool Seeing;
	float Seeing_timer;
	bool Seeing_on;
	int See_Num;
	float toPlayer_V3;
	/// <summary>
	/// Latch so this boss resets the shared nearest distance only once after losing the nearest
	/// slot.
	/// </summary>
	bool toPlayer_Near_retrun;
	float Rot_z;
	bool Rot_on;
	
	string Name;
	int Hp;
	int Hp_max;
	
	int Def_all_temp;
	float Def_all;
	/// <summary>
	/// Static, so all instances share these; Start resets them to false, and this script only reads
	/// them after that.
	/// </summary>
	public static bool Left_dead=false;
	public static bool Right_dead=false;
	
	public	GameObject Paotai;
	
	/// <summary>
	/// Shared hand health; this script only resets and clamps these values.
	/// </summary>
	public static int Hp_left;
	public static int Hp_max_left;
	
	public static int Hp_right;
	public static int Hp_max_right;
	
	int Behit_crit;
	int Behit_atk;
	public	GameObject Behit_num;
	public	GameObject Behit_Get;
	Vector3 Behit_num_v3;
	/// <summary>
	/// True at spawn and for 5 seconds after each hit; while true the boss is forced into aggro and
	/// cannot lose it.
	/// </summary>
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	
	int Debuff_temp;
	bool Debuff_def_on;
	float Debuff_def_timer;
	
	public GameObject Effect_dead;
	bool Dead;
	float Dead_timer;
	
	int Exp;
	int Gold;
	
	/// <summary>
	/// Set when the boss loses aggro; while set it stays out of the nearest-target race.
	/// </summary>
	bool Out_on;
	
	int hitdian_temp;
	
	bool State_skill0_on;
	float Skill0_timer;
	float Skill0_cd;

	bool State_skill1_on;
	float Skill1_timer;
	float Skill1_cd;
	float Skill1_cd1;
	float Skill1_cd2;
	float Skill1_cd3;
	
	/// <summary>
	/// Phase 1 sub-state: false while the hands open step by step and fire, true once fully open
	/// and closing.
	/// </summary>
	bool Op_or_close_on;
	
	bool State_skill2_on;
	float Skill2_timer;
	float Skill2_cd;
	
	bool State_skill3_on;
	float Skill3_timer;
	float Skill3_cd;
	public	GameObject Hitdian_left;
	public	GameObject Hitdian_right;
	public	GameObject Hitdian_left1;
	public	GameObject Hitdian_right1;
	public	GameObject Skill1_Bullet;
	public	GameObject Skill3_Bullet;
	public	GameObject Skill4_Bullet;
	public	GameObject Chongji_obj;
	/// <summary>
	/// One-shot latches so each hand fires once per phase 3 swing loop.
	/// </summary>
	bool Skill3_left_on;
	bool Skill3_right_on;
	
	float Skill4_cd;
	Vector3 Skill4_v3;
	int Skill4_v3_x;
	int Skill4_v3_y;
	public GameObject[] Skill4_obj;
	/// <summary>
	/// Counts pieces spawned from Skill4_obj; the check allows 100 and then increments, so spawning
	/// stops at 101.
	/// </summary>
	int Skill4_max;
	
	bool Skill5_on;
	public	GameObject Skill5_obj;
	public	GameObject Skill_fire_obj;
	
	/// <summary>
	/// Multiplier tier from remaining health (1, 1.8 or 2.6); it shortens phases 0 and 2 and scales
	/// defence, chase speed and Paotai spin.
	/// </summary>
	float Boss_power;

	bool NpcSay_on;

	public GameObject door_obj;
	public GameObject door_close;

	int MyTag_npc_ID;
	/// <summary>
	/// 0 targets the player, 1 to 3 target the matching Apc position.
	/// </summary>
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;

	void Start () {
		Name="废墟领主";
		Hp_max=20000;
		Hp=Hp_max;

		Hp_max_left=12000;
		Hp_left=Hp_max_left;

		Hp_max_right=12000;
		Hp_right=Hp_max_right;

		Exp=30000;
		Gold=5000;

		// Sight range of 99999 units, so the distance test only fails for a player that far away.
		See_Num=99999;

		Start_v3=transform.position;
		BeHit_InOut=true;

		// Phase 0 opens the attack cycle.
		State_skill0_on=true;

		Skill5_on=false;
		Skill5_obj.SetActive(false);

		// Huge drag plus kinematic keeps the body from being pushed while a hand lives;
		// FixedUpdate lowers drag and makes it dynamic once both hands are down.
		GetComponent<Rigidbody2D>().drag=100000;
		GetComponent<Rigidbody2D>().isKinematic=true;

		door_obj.SetActive(false);
		door_close.SetActive(true);

		Seeing=false;
		Seeing_on=false;
		toPlayer_Near_retrun=false;
		Out_on=false;
		Dead=false;
		NpcSay_on=false;
		// Static flags survive from a previous instance, so they are cleared for each new fight.
		Left_dead=false;
		Right_dead=false;
		
		State_skill1_on=false;
		Op_or_close_on=false;
		State_skill2_on=false;
		State_skill3_on=false;
		Skill3_left_on=false;
		Skill3_right_on=false;

		// Each spawn takes the next value of the shared counter, giving it an id distinct from
		// NPCs counted earlier.
		Game.Tag_npc_ID++;
		MyTag_npc_ID=Game.Tag_npc_ID;

		gameObject.name="Npc_"+MyTag_npc_ID;

		// Random start offset of 0 to 9 seconds (the integer Range excludes 10) staggers the first
		// target re-pick.
		Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
	}

	void LateUpdate () {
		// While the shared timer is positive, any instance removes itself and reopens the door;
		// the death branch below sets this timer to 3600.
		if(Game.Boss_GarbageLord_Timer>0){
			Destroy(gameObject);
			door_obj.SetActive(true);
			door_close.SetActive(false);
		}

		// Planar distance to the player, ignoring z.
		toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));

		Behit_num_v3=new Vector3 (transform.position.x,transform.position.y,-50f);

		if(!Dead){
			// Competes for the shared nearest-target slot only once both hands are down and it has
			// not leashed out; a closer or equal distance claims the slot.
			if(toPlayer_V3<=Game.near_Npc_v3&&!Out_on&&Left_dead&&Right_dead){
				Game.near_Npc_v3=toPlayer_V3;
				Game.Tag_npc_v3=transform.position;
				Game.Tag_npcTrack_ID=MyTag_npc_ID;
				toPlayer_Near_retrun=false;
			}
			
			// When something is nearer, this boss resets the shared distance to a huge value once,
			// so the slot is contested again from scratch.
			if(toPlayer_V3>Game.near_Npc_v3 && !toPlayer_Near_retrun && Left_dead && Right_dead){
				Game.near_Npc_v3=100000000;
				toPlayer_Near_retrun=true;
			}

			// Aggro is gained in range or when recently hit, but only while the 3 second lock is
			// not running.
			if(toPlayer_V3<=See_Num&&!Seeing_on || BeHit_InOut&&!Seeing_on){
				Seeing=true;
				Seeing_on=true;
			}
			
			// Aggro is lost only out of range or after player death, and never within 5 seconds of
			// a hit.
			if(toPlayer_V3>See_Num || Game.Dead){
				if(!Seeing_on&&!BeHit_InOut){
					Seeing=false;
					Seeing_on=true;
				}
			}
			
			if(BeHit_InOut){
				BeHit_InOut_timer+=Time.deltaTime;
				if(BeHit_InOut_timer>=5){
					BeHit_InOut_timer=0;
					BeHit_InOut=false;
				}
			}

			if(Seeing_on){
				Seeing_timer+=Time.deltaTime;
				if(Seeing_timer>=3){
					Seeing_on=false;
					Seeing_timer=0;
				}
			}
		}

		// Clamping here means overheal or overkill from the trigger callbacks is corrected on the
		// next LateUpdate.
		Hp=Mathf.Clamp(Hp,0,Hp_max);
		Hp_left=Mathf.Clamp(Hp_left,0,Hp_max_left);
		Hp_right=Mathf.Clamp(Hp_right,0,Hp_max_right);

		// Damage reduction is D/(Game_Def+D). Example: D 2000 and Game_Def 2000 give 0.5; D 1000
		// gives 1000/3000 ≈ 0.33. D is recomputed further down, so a change applies from the next
		// frame.
		Def_all=(float)Def_all_temp/((float)Game.Game_Def+(float)Def_all_temp);

		// Integer thresholds with Hp_max 20000: at 10000 or more the power is 1, from 6666 to 9999
		// it is 1.8, and below 6666 it is 2.6.
		if(Hp>=Hp_max/2){
			Boss_power=1f;
		}
		if(Hp<Hp_max/2 &&Hp>=Hp_max/3){
			Boss_power=1.8f;
		}
		if(Hp<Hp_max/3){
			Boss_power=2.6f;
		}

		// Dead is set at the end of this block, so the rewards run once.
		if(Hp<=0&&!Dead){
			Game.Boss_on=false;
			// This timer makes the top of LateUpdate destroy any instance until it drops back to
			// zero.
			Game.Boss_GarbageLord_Timer=3600;

			UI_fire.Say_Defeat_on=true;
			Game.BulletTime_on=true;

			// Checked before the first-kill block writes its flags: a first kill without Power4
			// grants only the power, while a kill with Power4 already owned, or any later kill,
			// grants two items.
			if(Game.Boss_GarbageLord_Kill==1 || Player_Power.Power4_Have==1){
				UI_3Jdk_Tip.on=true;
				UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_powerNeed_name+"×2";
				Game_Items.Items_powerNeed+=2;
			}

			if(Game.Boss_GarbageLord_Kill==0){
				PlayerPrefs.SetInt("Boss_GarbageLord_Kill",1);
				Game.Boss_GarbageLord_Kill=1;
				
				if(Player_Power.Power4_Have==0){
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Player_Power.Power4_Name;

					Player_Power.Power4_Have=1;
					PlayerPrefs.SetInt("Power4_Have",1);
				}
			}
		
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Instantiate(Effect_dead,transform.position,Effect_dead.transform.rotation);
			ShakeCamera.Zhendong=true;
			Game.Gold+=Gold;
			Player.Kill_Num+=1;

			Game.Kill_Boss_All+=1;
			PlayerPrefs.SetInt("Kill_Boss_All",Game.Kill_Boss_All);
			Game.Kill_Boss_GarbageLord+=1;
			Game.TaskKill_Boss_GarbageLord+=1;

			PlayerPrefs.SetInt("Kill_Boss_GarbageLord",Game.Kill_Boss_GarbageLord);
			PlayerPrefs.SetInt("TaskKill_Boss_GarbageLord",Game.TaskKill_Boss_GarbageLord);
			
			Game.Player_ExpUp=Exp;
			Game.ExpUp();

			gameObject.tag="Scene";

			Behit_Get.GetComponent<TextMesh>().color=new Color(1f,1f,1f);
			Behit_Get.GetComponent<TextMesh>().text="EXP "+Exp+" Gold "+Gold;
			Instantiate(Behit_Get,Behit_num_v3,Behit_Get.transform.rotation);

			door_obj.SetActive(true);
			door_close.SetActive(false);

			// Integer range 0..19; cases 0 to 3 give one item each, so 4 in 20 kills drop
			// something and the rest drop nothing.
			switch(Random.Range(0,20)){
			case 0:
				Game_Items.Items_BurningCircuitBoard+=1;
				Game_Items.GetItems(Game_Items.Items_BurningCircuitBoard_name);
				break;
			case 1:
				Game_Items.Items_Gasoline+=1;
				Game_Items.GetItems(Game_Items.Items_Gasoline_name);
				break;
			case 2:
				Game_Items.Items_Scrap+=1;
				Game_Items.GetItems(Game_Items.Items_Scrap_name);
				break;
			case 3:
				Game_Items.Items_Goods+=1;
				Game_Items.GetItems(Game_Items.Items_Goods_name);
				break;
			}
			
			// Pushes the final zero health to the boss bar.
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;

			Dead=true;
			// Removed after Game.Npc_DestroyTimer seconds; until then Dead blocks aggro, phases,
			// damage and a second reward.
			Destroy(gameObject,Game.Npc_DestroyTimer);
		}

		// Armor break halves the base defence value for 5 seconds: 1000 instead of 2000, both
		// times Boss_power.
		if(Debuff_def_on){
			Def_all_temp=(int)(1000*Boss_power);
			Debuff_def_timer+=Time.deltaTime;
			if(Debuff_def_timer>=5){
				Debuff_def_timer=0;
				Debuff_def_on=false;
			}
		}
		if(!Debuff_def_on){
			Def_all_temp=(int)(2000*Boss_power);
		}

		// Skill5_obj shows while Skill5_on is set and no UI is open, and the fire object also
		// needs both hands down; the next check hides both whenever either condition fails or the
		// boss is dead.
		if(Skill5_on && !UI_fire.UI_open){
			Skill5_obj.SetActive(true);
			if(Left_dead&&Right_dead){
				Skill_fire_obj.SetActive(true);
			}
		}
		if(!Skill5_on || UI_fire.UI_open || Dead){
			Skill5_obj.SetActive(false);
			Skill_fire_obj.SetActive(false);
		}

		// Dead hands have every pose object hidden each frame; LateUpdate runs after FixedUpdate's
		// pose changes, so this wins.
		if(Left_dead){
			if(obj_hand_left_state1!=null)
				obj_hand_left_state1.SetActive(false);
			if(obj_hand_left_state2!=null)
				obj_hand_left_state2.SetActive(false);
			if(obj_hand_left_state3!=null)
				obj_hand_left_state3.SetActive(false);
			if(obj_hand_left_state4!=null)
				obj_hand_left_state4.SetActive(false);
			if(obj_hand_left_state5!=null)
				obj_hand_left_state5.SetActive(false);
			if(obj_hand_left_state6!=null)
				obj_hand_left_state6.SetActive(false);
		}
		if(Right_dead){
			if(obj_hand_right_state1!=null)
				obj_hand_right_state1.SetActive(false);
			if(obj_hand_right_state2!=null)
				obj_hand_right_state2.SetActive(false);
			if(obj_hand_right_state3!=null)
				obj_hand_right_state3.SetActive(false);
			if(obj_hand_right_state4!=null)
				obj_hand_right_state4.SetActive(false);
			if(obj_hand_right_state5!=null)
				obj_hand_right_state5.SetActive(false);
			if(obj_hand_right_state6!=null)
				obj_hand_right_state6.SetActive(false);	
		}
	}

	/// <summary>
	/// Phase cycle, targeting and movement; Time.deltaTime here is the fixed step.
	/// </summary>
	void FixedUpdate () {
        // Everything pauses while the dialogue flag is set, including the one this boss raises on
        // first aggro.
        if (!Dead && !UI_NpcSay.NpcSay_on)
        {
			// Phases run 0, 1, 2, 3, then back to 0. Phases 0 and 2 last 3/Boss_power seconds (3,
			// about 1.67 or about 1.15), phase 1 lasts 3 and phase 3 lasts 8. The timers advance
			// even without aggro.
			if(State_skill0_on){
				Skill0_timer+=Time.deltaTime;
				if(Skill0_timer>=3f/Boss_power){
					Skill0_timer=0;
					State_skill0_on=false;
					State_skill1_on=true;
					State_skill2_on=false;
					State_skill3_on=false;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			if(State_skill1_on){
				Skill1_timer+=Time.deltaTime;
				if(Skill1_timer>=3f){
					Skill1_timer=0;
					Skill1_cd=0;
					State_skill0_on=false;
					State_skill1_on=false;
					State_skill2_on=true;
					State_skill3_on=false;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			if(State_skill2_on){
				Skill2_timer+=Time.deltaTime;
				if(Skill2_timer>=3f/Boss_power){
					Skill2_timer=0;
					State_skill0_on=false;
					State_skill1_on=false;
					State_skill2_on=false;
					State_skill3_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			if(State_skill3_on){
				Skill3_timer+=Time.deltaTime;
				if(Skill3_timer>=8f){
					Skill3_timer=0;
					Skill3_cd=0;
					State_skill0_on=true;
					State_skill1_on=false;
					State_skill2_on=false;
					State_skill3_on=false;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			// Random strikes while any hand lives: after the first 4 seconds the timer restarts at
			// 0, 1 or 2, so later strikes come every 2 to 4 seconds, at integer offsets from -15
			// to 14 in x and y.
			if(!Left_dead||!Right_dead){
				if(!Game.Dead){
					Skill4_cd+=Time.deltaTime;
					if(Skill4_cd>=4f){
						Skill4_cd=Random.Range(0,3);
						Skill4_v3_x=Random.Range(-15,15);
						Skill4_v3_y=Random.Range(-15,15);
						Skill4_v3=new Vector3(transform.position.x+Skill4_v3_x,transform.position.y+Skill4_v3_y,transform.position.z);
						Instantiate(Skill3_Bullet,Skill4_v3,Skill3_Bullet.transform.rotation);
						Instantiate(Chongji_obj,Skill4_v3,Chongji_obj.transform.rotation);

						// Skill4_obj must hold at least five prefabs, since the index is 0 to 4.
						if(Skill4_max<=100){
							int temp_Obj=UnityEngine.Random.Range(0,5);
							Instantiate(Skill4_obj[temp_Obj],Skill4_v3,Skill4_obj[temp_Obj].transform.rotation);
							Skill4_max+=1;
						}
					}
				}
			}

			// Leash: without aggro and more than 30 units away, the boss snaps to its spawn point
			// every step; Out_on makes the release of Boss_on happen once.
			if(!Seeing&&toPlayer_V3>30){
				transform.position=Start_v3;
				if(!Out_on){
					Game.Boss_on=false;
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			// Without aggro nearby, or on player death, it releases once but does not move.
			if(!Seeing&&toPlayer_V3<=30 || Game.Dead){
				if(!Out_on){
					Game.Boss_on=false;
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			
			if(Seeing&&!Game.Dead){
				Out_on=false;

				// Target selection: an Apc slot whose position equals Game.Null_V3 passes to the
				// next slot, and slot 3 falls back to 0, the player; Tag_V3 keeps its last value
				// during the step that advances.
				switch(Tag_Apc_ID){
				case 1:
					if(Game.Apc1_V3!=Game.Null_V3){
						Tag_V3=Game.Apc1_V3;
					}
					if(Game.Apc1_V3==Game.Null_V3){
						Tag_Apc_ID=2;
					}
					break;
				case 2:
					if(Game.Apc2_V3!=Game.Null_V3){
						Tag_V3=Game.Apc2_V3;
					}
					if(Game.Apc2_V3==Game.Null_V3){
						Tag_Apc_ID=3;
					}
					break;
				case 3:
					if(Game.Apc3_V3!=Game.Null_V3){
						Tag_V3=Game.Apc3_V3;
					}
					if(Game.Apc3_V3==Game.Null_V3){
						Tag_Apc_ID=0;
					}
					break;
				default:
					Tag_V3=Game.Player_V3;
					break;
				}
				// The timer restarts at 0 to 9 and fires at 20, so a new slot from 0 to 3 is drawn
				// every 11 to 20 seconds.
				Tag_Apc_ID_ReTurn_Timer+=Time.deltaTime;
				if(Tag_Apc_ID_ReTurn_Timer>=20f){
					Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
					Tag_Apc_ID=Random.Range(0,4);
				}

				// First aggro only: opens dialogue 11 and points the camera at the boss; NpcSay_on
				// is never cleared here, so this happens once per instance.
				if(!NpcSay_on){
					NpcSay_on=true;
					UI_NpcSay.NpcSay_on=true;
					UI_NpcSay.NpcSay_Num=11;

					MainCamera.Look_tag_on=true;
					MainCamera.Look_tag_timer=0;
					MainCamera.Tag_v3=transform.position;
				}
				
				Game.Boss_on=true;
				// 57.29578 converts radians to degrees. Atan only spans -90 to 90, so the sign of
				// the x difference picks ±90 to turn the local up axis, which Translate moves
				// along, toward the target. Example: a target straight to the right gives Atan 0
				// and a negative x difference, so Rot_z is -90.
				Rot_z=57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				if(transform.position.x-Tag_V3.x<0){
					Rot_z=Rot_z-90;
				}else{
					Rot_z=Rot_z+90;
				}

				// Both hands down: the body turns dynamic and chases at 1.3×Boss_power units per
				// second, turning up to 30 degrees per second, and the phase flags are cleared so
				// the phase timers stop.
				if(Left_dead&&Right_dead){
					GetComponent<Rigidbody2D>().drag=1;
					GetComponent<Rigidbody2D>().isKinematic=false;

					Skill5_on=true;

					State_skill0_on=false;
					State_skill1_on=false;
					State_skill2_on=false;
					State_skill3_on=false;
					
					transform.rotation=Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Rot_z,30f*Time.deltaTime));
					// Paotai spins at 60×Boss_power degrees per second.
					Paotai.transform.Rotate(Vector3.forward*60*Time.deltaTime*Boss_power,Space.Self);
					
					transform.Translate(Vector3.up*Time.deltaTime*1.3f*Boss_power);//执行
				}
				// While a hand lives, the boss is pinned to its spawn point and only turns, at 60
				// degrees per second, in phases 0 and 2, where Rot_on is set.
				if(!Left_dead||!Right_dead){
					GetComponent<Rigidbody2D>().isKinematic=true;

					transform.position=Start_v3;
					// Outside phase 1 Skill5_on is cleared, so while hands live Skill5 only shows
					// during phase 1's closing part.
					if(!State_skill1_on){
						Skill5_on=false;
					}

					if(Rot_on){
						transform.rotation=Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Rot_z,60*Time.deltaTime));
					}
				}

				// Phase 0: the hands are at pose 0, and each living hand flips between state3 and
				// state4 every 0.15 seconds on a 0.3 second loop.
				if(State_skill0_on){
					Rot_on=true;
					Skill0_cd+=Time.deltaTime;

					rot_temp=0;

					obj_hand_left.transform.rotation=left_rot[rot_temp].transform.rotation;
					obj_hand_right.transform.rotation=right_rot[rot_temp].transform.rotation;

					if(!Left_dead){
						if(obj_hand_left_state1!=null)
							obj_hand_left_state1.SetActive(false);
						if(obj_hand_left_state2!=null)
							obj_hand_left_state2.SetActive(false);
						if(obj_hand_left_state5!=null)
							obj_hand_left_state5.SetActive(false);
						if(obj_hand_left_state6!=null)
							obj_hand_left_state6.SetActive(false);

						if(Skill0_cd<=0.15){
							if(obj_hand_left_state3!=null)
								obj_hand_left_state3.SetActive(true);
							if(obj_hand_left_state4!=null)
								obj_hand_left_state4.SetActive(false);
						}
						if(Skill0_cd>0.15){
							if(obj_hand_left_state3!=null)
								obj_hand_left_state3.SetActive(false);
							if(obj_hand_left_state4!=null)
								obj_hand_left_state4.SetActive(true);
						}
					}

					if(!Right_dead){
						if(obj_hand_right_state1!=null)
							obj_hand_right_state1.SetActive(false);
						if(obj_hand_right_state2!=null)
							obj_hand_right_state2.SetActive(false);
						if(obj_hand_right_state5!=null)
							obj_hand_right_state5.SetActive(false);
						if(obj_hand_right_state6!=null)
							obj_hand_right_state6.SetActive(false);

						if(Skill0_cd<=0.15){
							if(obj_hand_right_state3!=null)
								obj_hand_right_state3.SetActive(true);
							if(obj_hand_right_state4!=null)
								obj_hand_right_state4.SetActive(false);
						}
						if(Skill0_cd>0.15){
							if(obj_hand_right_state3!=null)
								obj_hand_right_state3.SetActive(false);
							if(obj_hand_right_state4!=null)
								obj_hand_right_state4.SetActive(true);
						}
					}

					if(Skill0_cd>0.3){
						Skill0_cd=0;
					}
				}
				
				if(State_skill1_on){
					Rot_on=false;
					Skill1_cd+=Time.deltaTime;
					
					// Opening: one pose step every 0.15 seconds up to 5, so about 0.75 seconds
					// from pose 0, then the closing part takes over.
					if(!Op_or_close_on){
						Skill1_cd3+=Time.deltaTime;
						if(Skill1_cd3>=0.15f){
							rot_temp=Mathf.Clamp(rot_temp+1,0,5);
							Skill1_cd3=0;
						}
						if(rot_temp>=5){
							Op_or_close_on=true;
						}
					}
					
					// Closing waits until 1 second into the phase, then steps back down every 0.1
					// seconds and sets Skill5_on; Op_or_close_on stays set until phase 2 clears
					// it.
					if(Op_or_close_on&&Skill1_cd>=1f){
						Skill5_on=true;
						
						Skill1_cd3+=Time.deltaTime;
						if(Skill1_cd3>=0.1f){
							rot_temp=Mathf.Clamp(rot_temp-1,0,5);
							Skill1_cd3=0;
						}
					}
					
					obj_hand_left.transform.rotation=left_rot[rot_temp].transform.rotation;
					obj_hand_right.transform.rotation=right_rot[rot_temp].transform.rotation;

					if(!Left_dead){
						if(obj_hand_left_state3!=null)
							obj_hand_left_state3.SetActive(false);
						if(obj_hand_left_state4!=null)
							obj_hand_left_state4.SetActive(false);
						if(obj_hand_left_state5!=null)
							obj_hand_left_state5.SetActive(false);
						if(obj_hand_left_state6!=null)
							obj_hand_left_state6.SetActive(false);

						// While opening, each living hand fires Skill1_Bullet every 0.1 seconds
						// from its own Hitdian_left1 or Hitdian_right1 point.
						if(!Op_or_close_on){
							if(obj_hand_left_state1!=null)
								obj_hand_left_state1.SetActive(true);
							if(obj_hand_left_state2!=null)
								obj_hand_left_state2.SetActive(false);

							Skill1_cd1+=Time.deltaTime;
							if(Skill1_cd1>=0.1){
								Skill1_cd1=0;
								Instantiate(Skill1_Bullet,Hitdian_left1.transform.position,Hitdian_left1.transform.rotation);
							}
						}
						if(Op_or_close_on){
							if(obj_hand_left_state1!=null)
								obj_hand_left_state1.SetActive(false);
							if(obj_hand_left_state2!=null)
								obj_hand_left_state2.SetActive(true);
						}
					}

					if(!Right_dead){
						if(obj_hand_right_state3!=null)
							obj_hand_right_state3.SetActive(false);
						if(obj_hand_right_state4!=null)
							obj_hand_right_state4.SetActive(false);
						if(obj_hand_right_state5!=null)
							obj_hand_right_state5.SetActive(false);
						if(obj_hand_right_state6!=null)
							obj_hand_right_state6.SetActive(false);

						if(!Op_or_close_on){
							if(obj_hand_right_state1!=null)
								obj_hand_right_state1.SetActive(true);
							if(obj_hand_right_state2!=null)
								obj_hand_right_state2.SetActive(false);

							Skill1_cd2+=Time.deltaTime;
							if(Skill1_cd2>=0.1){
								Skill1_cd2=0;
								Instantiate(Skill1_Bullet,Hitdian_right1.transform.position,Hitdian_right1.transform.rotation);
							}
						}
						if(Op_or_close_on){
							if(obj_hand_right_state1!=null)
								obj_hand_right_state1.SetActive(false);
							if(obj_hand_right_state2!=null)
								obj_hand_right_state2.SetActive(true);
						}
					}
				}

				// Phase 2 resets the phase 1 state for the next cycle and repeats phase 0's 0.15
				// second blink.
				if(State_skill2_on){
					Op_or_close_on=false;
					Skill1_cd=0;
					Rot_on=true;
					Skill2_cd+=Time.deltaTime;
					
					rot_temp=0;
					
					obj_hand_left.transform.rotation=left_rot[rot_temp].transform.rotation;
					obj_hand_right.transform.rotation=right_rot[rot_temp].transform.rotation;

					if(!Left_dead){
						if(obj_hand_left_state1!=null)
							obj_hand_left_state1.SetActive(false);
						if(obj_hand_left_state2!=null)
							obj_hand_left_state2.SetActive(false);
						if(obj_hand_left_state5!=null)
							obj_hand_left_state5.SetActive(false);
						if(obj_hand_left_state6!=null)
							obj_hand_left_state6.SetActive(false);

						if(Skill2_cd<=0.15){
							if(obj_hand_left_state3!=null)
								obj_hand_left_state3.SetActive(true);
							if(obj_hand_left_state4!=null)
								obj_hand_left_state4.SetActive(false);
						}
						if(Skill2_cd>0.15){
							if(obj_hand_left_state3!=null)
								obj_hand_left_state3.SetActive(false);
							if(obj_hand_left_state4!=null)
								obj_hand_left_state4.SetActive(true);
						}
					}

					if(!Right_dead){
						if(obj_hand_right_state1!=null)
							obj_hand_right_state1.SetActive(false);
						if(obj_hand_right_state2!=null)
							obj_hand_right_state2.SetActive(false);
						if(obj_hand_right_state5!=null)
							obj_hand_right_state5.SetActive(false);
						if(obj_hand_right_state6!=null)
							obj_hand_right_state6.SetActive(false);

						if(Skill2_cd<=0.15){
							if(obj_hand_right_state3!=null)
								obj_hand_right_state3.SetActive(true);
							if(obj_hand_right_state4!=null)
								obj_hand_right_state4.SetActive(false);
						}
						if(Skill2_cd>0.15){
							if(obj_hand_right_state3!=null)
								obj_hand_right_state3.SetActive(false);
							if(obj_hand_right_state4!=null)
								obj_hand_right_state4.SetActive(true);
						}
					}
					
					if(Skill2_cd>0.3){
						Skill2_cd=0;
					}
				}

				// Phase 3 loops a 1.3 second swing: the right hand fires once in its first 0.3
				// seconds and the left once after 1 second. Each shot has a 1 in 10 chance of
				// Chongji_obj and a camera shake, and each latch rearms when its hand returns to
				// its waiting pose.
				if(State_skill3_on){
					Rot_on=false;
					Skill3_cd+=Time.deltaTime;
					
					// rot_temp carries over from phase 2 (0) for the first swing, then takes a
					// random pose from 0 to 5 after each loop.
					obj_hand_left.transform.rotation=left_rot[rot_temp].transform.rotation;
					obj_hand_right.transform.rotation=right_rot[rot_temp].transform.rotation;

					if(!Left_dead){
						if(obj_hand_left_state1!=null)
							obj_hand_left_state1.SetActive(false);
						if(obj_hand_left_state2!=null)
							obj_hand_left_state2.SetActive(false);
						if(obj_hand_left_state3!=null)
							obj_hand_left_state3.SetActive(false);
						if(obj_hand_left_state4!=null)
							obj_hand_left_state4.SetActive(false);

						if(Skill3_cd<=1f){
							if(obj_hand_left_state6!=null)
								obj_hand_left_state6.SetActive(true);
							if(obj_hand_left_state5!=null)
								obj_hand_left_state5.SetActive(false);
							
							Skill3_left_on=false;
						}
						if(Skill3_cd>1f){
							if(obj_hand_left_state6!=null)
								obj_hand_left_state6.SetActive(false);
							if(obj_hand_left_state5!=null)
								obj_hand_left_state5.SetActive(true);

							if(!Skill3_left_on){
								Instantiate(Skill3_Bullet,Hitdian_left.transform.position,Hitdian_left.transform.rotation);
								int temp_Chongji=UnityEngine.Random.Range(0,10);
								if(temp_Chongji==0){
									ShakeCamera.Zhendong=true;
									Instantiate(Chongji_obj,Hitdian_left.transform.position,Hitdian_left.transform.rotation);
								}
								Skill3_left_on=true;
							}
						}
					}

					if(!Right_dead){
						if(obj_hand_right_state1!=null)
							obj_hand_right_state1.SetActive(false);
						if(obj_hand_right_state2!=null)
							obj_hand_right_state2.SetActive(false);
						if(obj_hand_right_state3!=null)
							obj_hand_right_state3.SetActive(false);
						if(obj_hand_right_state4!=null)
							obj_hand_right_state4.SetActive(false);

						if(Skill3_cd<=0.3){
							if(obj_hand_right_state6!=null)
								obj_hand_right_state6.SetActive(false);
							if(obj_hand_right_state5!=null)
								obj_hand_right_state5.SetActive(true);
							
							if(!Skill3_right_on){
								Instantiate(Skill3_Bullet,Hitdian_right.transform.position,Hitdian_right.transform.rotation);
								int temp_Chongji=UnityEngine.Random.Range(0,10);
								if(temp_Chongji==0){
									ShakeCamera.Zhendong=true;
									Instantiate(Chongji_obj,Hitdian_right.transform.position,Hitdian_right.transform.rotation);
								}
								Skill3_right_on=true;
							}
						}
						if(Skill3_cd>0.3){
							if(obj_hand_right_state6!=null)
								obj_hand_right_state6.SetActive(true);
							if(obj_hand_right_state5!=null)
								obj_hand_right_state5.SetActive(false);

							Skill3_right_on=false;
						}
					}
					
					// Over 8 seconds this gives six full loops and part of a seventh.
					if(Skill3_cd>1.3){
						Skill3_cd=0;
						rot_temp=Random.Range(0,6);
					}
				}
			}
        }
	}

	/// <summary>
	/// Applies hits, armor break and healing by trigger tag; damage is ignored while either hand
	/// lives.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if(!Dead){
			if(other.tag=="Player_Zhupao_Hit" || other.tag=="Player_Fupao_Hit" || other.tag=="Player_Se_Hit"){
				if(Left_dead&&Right_dead){
					BeHit_InOut=true;
					
					// The integer roll is 0..100, and a roll at or below Game.Crit is a crit, so a
					// Game.Crit of 20 gives 21 chances in 101.
					Behit_crit=Random.Range(0,101);
					if(Behit_crit>Game.Crit){
						// Normal hit: Player_Atk×(1−Def_all)+Player_AtkDef, at least 1. Example:
						// 1000 attack, Def_all 0.5 and AtkDef 100 give 600, and the crit branch
						// below gives 1.5 times that, 900.
						Behit_atk=Mathf.Clamp((int)((float)Game.Player_Atk*(1-Def_all)+Game.Player_AtkDef),1,99999999);
						Hp-=Behit_atk;
						Behit_num.GetComponent<TextMesh>().color=new Color(1f,1f,1f);
						Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;;
						Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
					}
					if(Behit_crit<=Game.Crit){
						Behit_atk=Mathf.Clamp((int)((1.5f)*(float)Game.Player_Atk*(1-Def_all)+(1.5f)*(float)Game.Player_AtkDef),1,99999999);
						Hp-=Behit_atk;
						Behit_num.GetComponent<TextMesh>().color=new Color(1f,0.8f,0.3f);
						Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;;
						Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
					}
					
					// Any hit refreshes the shared boss bar with this boss's values.
					UI_fire.Npc_Hp_on_retrun=true;
					UI_fire.Npc_Name=Name;
					UI_fire.Npc_Hp_bar_Hp=Hp;
					UI_fire.Npc_Hp_bar_HpMax=Hp_max;
				}
			}
			if(other.tag=="Apc_Zhupao_Hit"  || other.tag=="Apc_Fupao_Hit"  || other.tag=="Apc_Se_Hit"){
				if(Left_dead&&Right_dead){
					BeHit_InOut=true;
					
					// Apc hits have no crit roll and no extra term.
					Behit_atk=Mathf.Clamp((int)((float)Game.Apc_Atk*(1-Def_all)),1,99999999);
					Hp-=Behit_atk;
					Behit_num.GetComponent<TextMesh>().color=new Color(1f,1f,1f);
					Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;
					Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);

					UI_fire.Npc_Hp_on_retrun=true;
					UI_fire.Npc_Name=Name;
					UI_fire.Npc_Hp_bar_Hp=Hp;
					UI_fire.Npc_Hp_bar_HpMax=Hp_max;
				}
			}

			if(other.tag=="Player_debuff_def"){
				if(Left_dead&&Right_dead){
					// 1 in 5 contacts (Range 0..4 equal to 0) turn on the armor break; the timer
					// is not reset here, so an active break is not extended.
					Debuff_temp=UnityEngine.Random.Range(0,5);
					if(Debuff_temp==0){
						Behit_num.GetComponent<TextMesh>().color=new Color(1f,0,0);
						Behit_num.GetComponent<TextMesh>().text="破甲";
						Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
						Debuff_def_on = true;
					}
				}
			}

			// Healing applies even while hands live; the clamp in LateUpdate caps it at Hp_max.
			if(other.tag=="Npc_buff_spup"){
				Hp+=Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh>().color=new Color(0,1f,0);
				Behit_num.GetComponent<TextMesh>().text="+"+Game.Npc_buff_hpup;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				
				UI_fire.Npc_Hp_on_retrun=true;
				UI_fire.Npc_Name=Name;
				UI_fire.Npc_Hp_bar_Hp=Hp;
				UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}
		}
	}


	/// <summary>
	/// Leaving the Track_Tip area clears the flag, whether or not the boss is dead.
	/// </summary>
	void OnTriggerExit2D(Collider2D other){
		if(other.tag=="Track_Tip"){
			Player.InSeeRot_on=false;
		}
	}

	/// <summary>
	/// Overlap with Track_Tip keeps Player.InSeeRot_on set while the boss is alive.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		if(!Dead){
			if(other.tag=="Track_Tip"){
				Player.InSeeRot_on=true;
			}
		}
	}
	
	/// <summary>
	/// Clicking selects this boss as the locked target only when both hands are down, no UI is open
	/// and Player.Lock_Tag_UI_on is set.
	/// </summary>
	void OnMouseDown () {
		if(!UI_fire.UI_open&&Player.Lock_Tag_UI_on){
			if(!Dead){
				if(Left_dead&&Right_dead){
					Game.Tag_npcTag_ID=MyTag_npc_ID;
				}
			}
		}
	}
}

/*
 * An enemy unit that waits at its spawn point and engages the player or one of up to three allied
 * vehicles. It drives, turns its turret and fires at its target, and on death it grants gold,
 * experience, kill counts and a rare item. LateUpdate computes distances, detection, timers,
 * defense and death. FixedUpdate reads those values to move and shoot. The trigger callbacks
 * change Hp, the defense debuff and the hit flag according to the collider's tag. The unit shares
 * state through the static Game, Player, UI_fire and Game_Items fields.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_Predator1 : MonoBehaviour {

	/// <summary>
	/// Spawn position, used as the home for returning, for teleporting back and as the anchor for
	/// the leash distance toStart_V3.
	/// </summary>
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	/// <summary>
	/// Random.Range(int,int) excludes its maximum, so this is -100..99, later scaled to
	/// -1.00..0.99.
	/// </summary>
	private float RotV3_z_temp;
	private float toStart_V3;
	private float toStart_V3_max;
	/// <summary>
	/// Seeing means engaged; Seeing_on is a 3-second lock that stops Seeing from being set again
	/// until the lock clears.
	/// </summary>
	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	/// <summary>
	/// Engagement range; the distance bands in FixedUpdate use integer division, giving 12/2=6,
	/// 12/3=4 and 12/4=3.
	/// </summary>
	private int See_Num;
	private bool Firing;
	private bool Move;
	private float Move_timer;
	private float Move_timer2;
	private float toPlayer_V3;
	/// <summary>
	/// Makes sure this unit resets the shared nearest-distance value only once until it claims the
	/// nearest slot again.
	/// </summary>
	private bool toPlayer_Near_retrun;
	private float toTag_V3;
	private float Tank_rot_z;
	private float Tank_rot_z_temp;
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	private float Speed;
	/// <summary>
	/// When true, Speed is negative, so Translate moves the unit backwards.
	/// </summary>
	private bool RD_on;
	/// <summary>
	/// Alternates between 0 and 1 every 5 seconds and picks the side of the ±30/60/100 degree
	/// circling offset.
	/// </summary>
	private int Rot_temp;
	private float Rot_timer;
	public Animator fire_an;
	public GameObject Hitdian;
	public GameObject Bullet;
	private float Hit_cd;
	private bool SeeOut = true;
	/// <summary>
	/// Starts at 1 so the far-branch refresh in LateUpdate runs on its first frame.
	/// </summary>
	private float timer = 1;
	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;
	public Animator Npc_an;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	public GameObject Effect_dead;
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	private int MyTag_npc_ID;
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	/// <summary>
	/// Starts at 0..9 and counts up to 20, so a new target is picked every 11 to 20 seconds.
	/// </summary>
	private float Tag_Apc_ID_ReTurn_Timer;

	void Start () {
		Name = "掠夺者士兵";
		Hp_max = 2200;
		Hp = Hp_max;
		Exp = 300;
		Gold = 125;
		See_Num = 12;
		Start_v3 = transform.position;
		RotV3_z_temp = UnityEngine.Random.Range (-100, 100);
		// The quaternion's x and y components are copied as they are, and z holds the scaled
		// random value as a raw quaternion component, not as an angle.
		Start_Rotv3 = new Vector3 (transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
		transform.rotation = new Quaternion (transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		// Random offsets of 0..1.99 s, so units spawned together do not fire and move in step.
		Move_timer = UnityEngine.Random.Range (0, 200) / 100f;
		Move_timer2 = UnityEngine.Random.Range (0, 200) / 100f;
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		RD_on = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		// Takes the next value of the shared counter as a unique ID; the third unit spawned is
		// named "Npc_3".
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);
	}


	void LateUpdate () {
		// While the player is beyond Game.SeeOut, distances are refreshed only once per second. If
		// that refresh brings toPlayer_V3 inside the range, the next block runs in the same frame.
		if(toPlayer_V3 > Game.SeeOut){
			SeeOut = true;
			if((timer += Time.deltaTime) >= 1){
					timer = 0;
					toStart_V3_max = Game.Npc_toStartMax;
					toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x)* (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
					toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x)* (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
					Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50f);
			}
		}
		if(toPlayer_V3 <= Game.SeeOut){
			SeeOut = false;
			toStart_V3_max = Game.Npc_toStartMax;
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x)* (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x)* (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x)* (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50f);
			if(!Dead){
				// All live units compete for the shared nearest distance; a unit that is closer
				// than the stored value becomes the tracked target.
				if(toPlayer_V3 <= Game.near_Npc_v3 && !Out_on){
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				// A unit that is farther than the stored nearest distance resets it to a huge
				// value once, so that every unit competes again on the next frame.
				if(toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun){
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}
				if(!RD_on){
					Speed = 1.5f;
				}
				if(RD_on){
					Speed = -1.5f;
				}
				// && binds tighter than ||. The unit engages if the player is within See_Num or it
				// was recently hit, and in both cases only while it is inside the leash and not
				// locked.
				if(toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on){
					Seeing = true;
					Seeing_on = true;
				}
				// The unit stops engaging when the target is out of range, past the leash or dead,
				// but not while the hit flag is set.
				if(toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead){
					if(!Seeing_on && !BeHit_InOut){
						Seeing = false;
						Seeing_on = true;
					}
				}

				if(BeHit_InOut){
					// The timer is not reset by later hits, so the flag clears 5 s after it was
					// first set.
					if((BeHit_InOut_timer += Time.deltaTime) >= 5){
						BeHit_InOut_timer = 0f;
						BeHit_InOut = false;
					}
				}
				if(Game.InTown){
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				if(Seeing_on){
					if((Seeing_timer += Time.deltaTime) >= 3){
						Seeing_on = false;
						Seeing_timer = 0f;

					}
				}
			}
			// Hp is clamped only here, so a heal can push Hp above Hp_max until the next clamp.
			Hp = Mathf.Clamp(Hp,0,Hp_max);
			// Example: Def_all_temp 250 with Game_Def 250 gives 0.5, and with the debuff (125) it
			// gives 125/375 ≈ 0.33. Def_all_temp is set later in this method, so this uses the
			// value from the previous frame.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}
		// Dead makes this block run only once. There is a 1 in 100 chance of a drop (de is 0..99),
		// and the object is destroyed after Game.Npc_DestroyTimer.
		if(Hp <= 0 && !Dead){
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Instantiate(Effect_dead,transform.position,Effect_dead.transform.rotation);
			Game.Gold += Gold;
			Player.Kill_Num ++;
			Game.Kill_Predator_1 ++;
			Game.TaskKill_Predator_1 ++;
			PlayerPrefs.SetInt("Kill_Predator_1",Game.Kill_Predator_1);
			PlayerPrefs.SetInt("TaskKill_Predator_1",Game.TaskKill_Predator_1);
			Game.Player_ExpUp = Exp;
			Game.ExpUp();
			gameObject.tag = "Scene_bian";
			Behit_Get.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
			Behit_Get.GetComponent<TextMesh>().text = ("EXP " + Exp + " Gold " + Gold);
			Instantiate(Behit_Get,Behit_num_v3,Behit_Get.transform.rotation);
			int de = UnityEngine.Random.Range (0,100);
			if(de == 0){
				Game_Items.Items_MaraudersID ++;
				Game_Items.GetItems(Game_Items.Items_MaraudersID_name);
			}
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Npc_an.Play("Dead");
			Destroy(gameObject,Game.Npc_DestroyTimer);
		}
		// The defense debuff halves the base defense from 250 to 125 for 5 seconds; hitting the
		// unit again while the debuff is active does not extend it.
		if(Debuff_def_on){
			Def_all_temp = 125;
			if((Debuff_def_timer += Time.deltaTime) >= 5){
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if(!Debuff_def_on){
			Def_all_temp = 250;
		}
		if(Rot_temp == 0){
			if((Rot_timer += Time.deltaTime) >= 5){
				Rot_timer = 0;
				Rot_temp = 1;
			}
		}
		// After the first block sets Rot_temp to 1, this block adds to a timer that was just
		// reset, so the value does not flip back in the same frame.
		if(Rot_temp == 1){
			if((Rot_timer += Time.deltaTime) >= 5){
				Rot_timer = 0;
				Rot_temp = 0;
			}
		}
		// Firing is a cycle: after 3 s of accumulated firing, Move is set for 2 s, and no shots
		// leave while Move is set.
		if(Firing){
			if((Move_timer2 += Time.deltaTime) >= 3){
				Move_timer2 = 0;
				Move = true;
			}
		}
		if(Move){
			if((Move_timer += Time.deltaTime) >= 2){
				Move_timer = 0;
				Move = false;
			}
		}

	}

	void FixedUpdate () {
		// Nothing moves while the unit is dead, while dialogue is open, or while the player is
		// outside Game.SeeOut.
		if(!Dead && !UI_NpcSay.NpcSay_on && !SeeOut){
			// A unit that is not engaged and has the player beyond 30 units snaps home and
			// releases its tracking slot.
			if(!Seeing && toPlayer_V3 > 30){
				transform.position = Start_v3;
				transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				RD_on = false;
				if(!Firing && !Move){
					Npc_an.Play("Wait");
				}
				if(!Out_on){
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			if(!Seeing && toPlayer_V3 <= 30 || Game.Dead){
				if(!Out_on){
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				// The unit drives home until it is within a 0.1-unit box around Start_v3.
				if(transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1){
					// 57.29578 converts radians to degrees. For a unit at (5,0) with its start at
					// (0,0), dx is positive and atan gives 0, so the result is +90 degrees; this
					// turns the local up axis toward -x, which points home.
					Tank_rot_z_temp = 57.29578f* Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if(transform.position.x - Start_v3.x < 0){
						Tank_rot_z_temp = Tank_rot_z_temp - 90f;}
					else{
						Tank_rot_z_temp = Tank_rot_z_temp + 90f;}
					Tank_rot_z = Tank_rot_z_temp;
					RD_on = false;
					if(!Firing || Move){
						Npc_an.Play("Run");
						// The body turns at 100 degrees/s and the turret at 300 degrees/s, and the
						// unit moves along its local up axis.
						transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 *Time.deltaTime));
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
					}
				}
				Paotai_rot.transform.rotation = Quaternion.Euler (0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Tank_rot_z, 300 *Time.deltaTime));
			}
			if(Seeing && !Game.Dead){
				Out_on = false;
				// IDs 1 to 3 pick an allied vehicle's position. When that vehicle's slot holds
				// Game.Null_V3, the ID advances on the next tick: 1 to 2 to 3 to 0. ID 0 (the
				// default) targets the player.
				switch (Tag_Apc_ID){
				case 1:
					if(Game.Apc1_V3 != Game.Null_V3){Tag_V3 = Game.Apc1_V3;}
					if(Game.Apc1_V3 == Game.Null_V3){Tag_Apc_ID = 2;}
					break;
				case 2:
					if(Game.Apc2_V3 != Game.Null_V3){Tag_V3 = Game.Apc2_V3;}
					if(Game.Apc2_V3 == Game.Null_V3){Tag_Apc_ID = 3;}
					break;
				case 3:
					if(Game.Apc3_V3 != Game.Null_V3){Tag_V3 = Game.Apc3_V3;}
					if(Game.Apc3_V3 == Game.Null_V3){Tag_Apc_ID = 0;}
					break;
				default:
					Tag_V3 = Game.Player_V3;
					break;
				}
				if((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20){
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);
					Tag_Apc_ID = UnityEngine.Random.Range (0, 4);
				}
				Tank_rot_z_temp = 57.29578f* Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if(transform.position.x - Tag_V3.x < 0){
					Tank_rot_z_temp = Tank_rot_z_temp - 90f;}
				else{
					Tank_rot_z_temp = Tank_rot_z_temp + 90f;}
				// Beyond See_Num the unit stops firing and closes in.
				if(toTag_V3 > See_Num){
					Firing = false;
					RD_on = false;
					Move = true;}
				// Between 6 and 12 units the unit circles at ±30 degrees from the direct heading
				// and fires unless Move is set.
				if(toTag_V3 > See_Num / 2 && toTag_V3 <= See_Num){
					switch (Rot_temp){
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30f;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;}
					if(!Move){
						RD_on = false;
						Firing = true;
						}
					if(!Firing){Move = true;}}
				// Between 4 and 6 units the offset is ±60 degrees, and the unit backs up whenever
				// Move is set.
				if(toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3){
					switch (Rot_temp){
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 60f;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 60f;
						break;}
					if(!Move){
						Firing = true;
						RD_on = false;}
					if(!Firing){Move = true;}
					if(Move){RD_on = true;}}
				if(toTag_V3 <= See_Num / 3 && toTag_V3 > See_Num / 4){
					switch (Rot_temp){
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 100f;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 100f;
						break;}
					if(!Move){
						Firing = true;
						}
					if(!Firing){Move = true;}
					if(Move){RD_on = true;}}
				// Within 3 units the unit faces the target directly and reverses while Move is
				// set.
				if(toTag_V3 <= See_Num / 4){
					switch (Rot_temp){
					case 0:
						Tank_rot_z = Tank_rot_z_temp;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp ;
						break;}
					if(!Move){
						Firing = true;
						}
					if(!Firing){Move = true;}
					if(Move){RD_on = true;}}
				if(!Firing || Move){
					transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 *Time.deltaTime));
					transform.Translate (Vector3.up * Time.deltaTime * Speed);
					Npc_an.Play("Run");
				}
				// The turret always aims straight at the target, independent of the body's
				// circling offset.
				Paotai_rot_z = 57.29578f* Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if(transform.position.x - Tag_V3.x < 0){
					Paotai_rot_z = Paotai_rot_z - 90f;}
				else{
					Paotai_rot_z = Paotai_rot_z + 90f;}
				Paotai_rot.transform.rotation = Quaternion.Euler (0f, 0f, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 300 *Time.deltaTime));
				if(Firing && !Move){	
				// In FixedUpdate, Time.deltaTime is the fixed step, so one bullet leaves per 0.2 s
				// of accumulated firing.
				if((Hit_cd += Time.deltaTime) >= 0.2){
						Instantiate(Bullet,Hitdian.transform.position,Hitdian.transform.rotation);
						fire_an.Play("fire");
						Npc_an.Play("Hit");
						Hit_cd = 0f;}
				}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other){
		if(!Dead){
			// Touching the player while Game.User_Num is 0 kills the unit instantly.
			if(other.tag == "Player" && Game.User_Num == 0){
				Hp = 0;
			}
			if(other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit"){
				BeHit_InOut = true;
				// The roll is 0..100, and a roll at or below Game.Crit is a critical hit.
				Behit_crit = UnityEngine.Random.Range(0,101);
				if(Behit_crit > Game.Crit){
					// Example: Atk 400, Def_all 0.5 and AtkDef 20 give 220, and a critical hit
					// gives 400*1.5*0.5 + 30 = 330. The minimum is 1.
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1-Def_all) + Game.Player_AtkDef),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
				}
				if(Behit_crit <= Game.Crit){
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1-Def_all) + Game.Player_AtkDef * 1.5),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f,0.8f,0.3f);
				}
				// The referenced text object is edited first, so the instantiated copy carries the
				// new text and color.
				Behit_num.GetComponent<TextMesh>().text = ("-" + Behit_atk);
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				if(!Firing){
					Npc_an.Play("Behit");
				}
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit"){
				BeHit_InOut = true;
				// Allied vehicle hits never roll a critical hit and get no flat bonus.
				Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1-Def_all)),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
				Behit_num.GetComponent<TextMesh>().text = ("-" + Behit_atk);
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				if(!Firing){
					Npc_an.Play("Behit");
				}
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if(other.tag == "Player_debuff_def"){
				Behit_num.GetComponent<TextMesh>().color = new Color (1f,0f,0f);
				Behit_num.GetComponent<TextMesh>().text = ("破甲");
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			if(other.tag == "Npc_buff_hpup"){
				// A heal is not clamped here; LateUpdate caps it at Hp_max.
				Hp = Hp + Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color (0f,1f,0f);
				Behit_num.GetComponent<TextMesh>().text = ("+" + Game.Npc_buff_hpup);
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				if(!Firing){
					Npc_an.Play("Behit");
				}
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	void OnTriggerExit2D (Collider2D other){
		if(other.tag == "Track_Tip"){
			Player.InSeeRot_on = false;
		} 
	}
	void OnTriggerStay2D (Collider2D other){
		if(!Dead){
		// The player flag stays true while the collider overlaps and is cleared in
		// OnTriggerExit2D.
		if(other.tag == "Track_Tip"){
			Player.InSeeRot_on = true;
		} 
		}
	}
	void OnMouseDown(){
		if(!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead){
			// Clicking the unit makes it the locked target when the lock UI is active and no
			// UI_fire window is open.
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

/*
 * Runs one enemy in a 2D scene. Start sets its stats and records its spawn point and tilt.
 * LateUpdate measures distances to the player and to the spawn point, decides whether the enemy is
 * chasing, runs its short timers and debuff, and pays out rewards on death. FixedUpdate then
 * either returns it to the spawn point or steers it toward the player or an ally, and the trigger
 * callbacks apply damage, buffs and contact attacks. State shared with other scripts sits in
 * static fields on Game, UI_fire, Player and Game_Items.
 */
using UnityEngine;

public class Npc_ant_2 : MonoBehaviour {
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	private float toStart_V3;
	private float toStart_V3_max;
	/// <summary>
	/// True means chase. It is only re-decided while Seeing_on is false.
	/// </summary>
	private bool Seeing;
	private float Seeing_timer;// 视野计时器
	/// <summary>
	/// Latch that freezes the Seeing decision for 3 seconds after each change.
	/// </summary>
	private bool Seeing_on;
	private int See_Num;// 怪物可见范围
	private bool Firing;
	private float Firing_timer;// 射击剩余计时器
	public GameObject Hit_obj;
	public GameObject Hitdian;
	private bool BeHitting; // 被打到的时候
	private float BeHitting_timer; // 被打到计时器
	/// <summary>
	/// timer starts at 1, so the first refresh in the far-player branch happens at once instead of
	/// after a second.
	/// </summary>
	private float timer = 1, toPlayer_V3;
	/// <summary>
	/// Makes sure the shared nearest-distance reset fires once each time this enemy loses the
	/// nearest slot.
	/// </summary>
	private bool toPlayer_Near_retrun;
	private float Npc_rot_z,Speed,Hit_cd;
	public Animator Npc_an;
	private string Name;
	private int Hp,Hp_max,Def_all_temp;
	/// <summary>
	/// Share of player attack that is blocked: Def_all_temp / (Game.Game_Def + Def_all_temp). With
	/// Game_Def 1000 this gives 1000/2000 = 0.5, or 500/1500 ≈ 0.33 while the armor debuff is
	/// active.
	/// </summary>
	private float Def_all;
	private int  Behit_crit,Behit_atk;
	public GameObject Behit_num,Behit_Get;
	private Vector3 Behit_num_v3;
	private bool BeHit_InOut;//被打到警告范围
	private float BeHit_InOut_timer;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	/// <summary>
	/// SeeOut true means the player is far and FixedUpdate skips all movement. Out_on is set while
	/// returning home and stops this enemy from claiming the nearest slot.
	/// </summary>
	private bool SeeOut=true,Out_on;
	private bool Dead;
	private float Dead_timer;
	private int Exp,Gold;
	private int MyTag_npc_ID;
	private int Tag_Apc_ID;
	/// <summary>
	/// Seeded with an integer from 0 to 9 and compared against 20, so the first random retarget
	/// comes after 11 to 20 seconds.
	/// </summary>
	private float Tag_Apc_ID_ReTurn_Timer;
	private Vector3 Tag_V3;
	void Start () {
		Name = "食铁蚁";
		Hp_max = 800;
		Hp = Hp_max;
		Def_all_temp = 1000;
		// Integer Random.Range excludes its upper bound, so speed lies between 0.6 and 1.299.
		Speed = 1f*(Random.Range (600,1300) / 1000f);	
		Exp = 150;
		Gold = 30;
		// 继承起点初始化
		Start_v3 = transform.position;
		// An integer from -100 to 99, later divided by 100 and written straight into the
		// quaternion's z component.
		RotV3_z_temp = Random.Range (-100, 100);
		Start_Rotv3 = new Vector3 (transform.rotation.x,transform.rotation.y, RotV3_z_temp / 100f);
		// 生成的时候的角度。
		transform.rotation = new Quaternion (transform.rotation.x, transform.rotation.y,Start_Rotv3.z, transform.rotation.w);
		See_Num = 16;
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun=false;
		BeHit_InOut=false;
		Out_on = false;
		Dead = false;
		// Bumping the shared counter and then copying it gives each spawned enemy a new ID. That
		// ID is used for its name, target selection and ReTurnNpcV3.
		Game.Tag_npc_ID += 1;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" +MyTag_npc_ID;
		Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10);
	}
	void LateUpdate () {
		// While the player is beyond Game.SeeOut-15, distances refresh only once per second and no
		// AI runs. The refresh is also what lets the enemy switch back to the near branch.
		if (toPlayer_V3 > Game.SeeOut-15) {
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1) {
				timer = 0;
				toStart_V3_max = Game.Npc_toStartMax;
				// 玩家和自己的距离
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				// 自己和出生点的距离
				toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

				// 伤害飘字的坐标
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50f);

			}
		}
		// Player is near: distances refresh every frame and the full AI runs.
		if (toPlayer_V3 <= Game.SeeOut-15) {
			SeeOut = false;
			toStart_V3_max = Game.Npc_toStartMax;
			// 玩家和自己的距离
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			// 自己和出生点的距离
			toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));

			// 伤害飘字的坐标
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50f);
			if (!Dead) {
				// Nearest-enemy contest. Game.near_Npc_v3 holds the smallest distance reported so
				// far, and any enemy at or below it claims the slot with its position and ID.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				// Once farther than the recorded best, it resets the shared value to a huge
				// number, so every enemy can bid again.
				if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false) {
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}

				// 视野内，可以攻击
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false 
					| BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false) {
					Seeing = true;
					Seeing_on = true;
				}

				// 视野外，不能攻击
				if (toPlayer_V3 > See_Num | toStart_V3 > toStart_V3_max|Game.Dead==true) {
					if (Seeing_on == false&&BeHit_InOut==false) {
						Seeing = false;
						Seeing_on = true;
					}
				}
				// 看到过，一定时间后攻主忘记
				if (BeHit_InOut == true) {
					// The timer is not reset by new hits, so the alert ends 5 seconds of
					// accumulated time after it began, not after the last hit.
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}
				// 主城里
				if (Game.InTown == true) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				if (Seeing_on == true) {
					if ((Seeing_timer += Time.deltaTime) >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
			}
			// Caps healing at Hp_max and stops Hp from going below 0 before the death check.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);
			// Recomputed only while the player is near, so a debuff takes effect on the next near
			// frame.
			Def_all = (float)(Def_all_temp) / (float)(Game.Game_Def + Def_all_temp);
		}

		// BeHitting and Firing each last 0.2 s. While either is set, FixedUpdate stops moving and
		// OnTriggerStay2D holds back attacks.
		if (BeHitting == true) {
			if ((BeHitting_timer += Time.deltaTime) >= 0.2) {
				BeHitting_timer = 0;
				BeHitting = false;
			}
		}
		if (Firing == true) {
			if ((Firing_timer += Time.deltaTime) >= 0.2) {
				Firing_timer = 0;
				Firing = false;
			}
		}
		// Dead is set here, so rewards, saved kill counts, the loot roll and the delayed destroy
		// happen once.
		if (Hp <= 0 && Dead == false) {
			Game.ReTurnNpcV3 (MyTag_npc_ID);
			Game.Gold += Gold;
			Player.Kill_Num += 1;

			Game.Kill_ant_2 += 1;
			Game.TaskKill_ant_2 += 1;
			PlayerPrefs.SetInt ("Kill_ant_2",Game.Kill_ant_2);
			PlayerPrefs.SetInt ("TaskKill_ant_2",Game.TaskKill_ant_2);

			Game.Player_ExpUp = Exp;
			Game.ExpUp ();
			// Changing the tag takes the body out of any lookups that rely on the old tag.
			gameObject.tag = "Scene_bian";
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh> ().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			// A roll from 0 to 99 equal to 0 gives a 1-in-100 drop.
			int Items_get = Random.Range (0, 100);
			if(Items_get==0){
				Game_Items.Items_FormicAcid+=1;
				Game_Items.GetItems(Game_Items.Items_FormicAcid_name);
			}
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Npc_an.Play ("Dead");
			Destroy(this.gameObject,Game.Npc_DestroyTimer);
		}
		// Armor drops to 500 for 5 s. Re-applying the debuff during that time does not restart the
		// timer.
		if (Debuff_def_on == true) {
			Def_all_temp = 500;
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (Debuff_def_on == false) {
			Def_all_temp = 1000;
		}
	}
	void FixedUpdate () {
		// No movement while dead, while an NPC dialog is open, or while the player is far.
		if (Dead == false&&UI_NpcSay.NpcSay_on==false&&SeeOut==false) {
			// 返回初始点，非追击状态
			if (Seeing == false && toPlayer_V3 > 30) {
				transform.position = Start_v3;
				transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if (Out_on == false) {
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}
			}
			// 怪移动到起始点停在起始点
			if (Seeing == false && toPlayer_V3 <= 30 | Game.Dead == true) {
				if (Out_on == false) {
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}

				// Within 0.1 of the spawn point on both axes counts as home.
				if (transform.position.x <= Start_v3.x + 0.1) {
					if (transform.position.y <= Start_v3.y + 0.1) {
						if (transform.position.x >= Start_v3.x - 0.1) {
							if (transform.position.y >= Start_v3.y - 0.1) {
								Npc_an.Play("Wait");
							}
						}
					}
				}
				if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {
					// 显示返回角度
					Npc_rot_z = 180f / 3.14159f * Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if (transform.position.x - Start_v3.x < 0f) {
						Npc_rot_z = Npc_rot_z - 90f;
					} else {
						Npc_rot_z = Npc_rot_z + 90f;
					}	
					// Turns at most 300 degrees per second toward the heading.
					transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Npc_rot_z, 300f * Time.deltaTime));
					if (Firing == false && BeHitting == false) {
						Npc_an.Play ("Run");
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
					}
				}
			}
				
			// 追击
			if (Seeing == true && Game.Dead == false) {
				Out_on = false;
				// IDs 1 to 3 follow the matching ally. If that slot equals Game.Null_V3, the ID
				// moves on to the next one (3 moves to 0). On that step Tag_V3 keeps its previous
				// value. ID 0 chases the player.
				switch(Tag_Apc_ID){
				case 1:
					if (Game.Apc1_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc1_V3;
					}
					if (Game.Apc1_V3 == Game.Null_V3) {
						Tag_Apc_ID = 2;
					}
					break;
				case 2:
					if (Game.Apc2_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc2_V3;
					}
					if (Game.Apc2_V3 == Game.Null_V3) {
						Tag_Apc_ID = 3;
					}
					break;
				case 3:
					if (Game.Apc3_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc3_V3;
					}
					if (Game.Apc3_V3 == Game.Null_V3) {
						Tag_Apc_ID = 0;
					}
					break;
				default :
					Tag_V3 = Game.Player_V3;
					break;
				}	
				// After the timer passes 20, a new target ID from 0 to 3 is picked and the timer
				// is reseeded from 0 to 9.
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20) {
					Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10);
					Tag_Apc_ID = Random.Range (0, 4);
				}
					
				Npc_rot_z = 180f / 3.14159f * Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if (transform.position.x - Tag_V3.x < 0f) {
					Npc_rot_z = Npc_rot_z - 90f;
				} else {
					Npc_rot_z = Npc_rot_z + 90f;
				}	
				transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Npc_rot_z, 300f * Time.deltaTime));
				if (Firing == false&&BeHitting==false) {
					Npc_an.Play ("Run");
					transform.Translate (Vector3.up * Time.deltaTime * Speed);
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if (Dead == false) {
			// 被打
			if (other.tag == "Player_Zhupao_Hit"|| other.tag == "Player_Fupao_Hit"|| other.tag == "Player_Se_Hit") {
				BeHit_InOut = true;
				// 暴击判定
				Behit_crit = Random.Range(0, 101);
				if(Behit_crit>Game.Crit){
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk*(1-Def_all) + Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color(1,1,1);
				}
				if(Behit_crit<=Game.Crit){
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk*1.5*(1-Def_all) + Game.Player_AtkDef*1.5), 1, 99999999);	
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0.8f,0.3f);
				}
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Npc_an.Play ("BeHit");
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			// Ally shots never crit and add no flat bonus.
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				BeHit_InOut = true;
				Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)), 1, 99999999); 
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh> ().color = new Color(1,1,1);
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Npc_an.Play ("BeHit");
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			// 玩家debuff
			if (other.tag == "Player_debuff_def") {
				Behit_num.GetComponent<TextMesh> ().color = new Color(1,0,0);
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			// 怪物buff
			if(other.tag=="Npc_buff_hpup"){
				// Overheal is trimmed by the clamp in LateUpdate.
				Hp = Hp + Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh> ().color = new Color(0,1,0);
				Behit_num.GetComponent<TextMesh> ().text = "+"+Game.Npc_buff_hpup;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Npc_an.Play ("BeHit");
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Track_Tip") { 
			Player.InSeeRot_on = false;
		}
	}
	void OnTriggerStay2D(Collider2D other) {
		if (Dead == false) {
			if (other.tag == "Player"|| other.tag == "Apc") {
				// While touching the player or an ally, spawns an attack at Hitdian. Firing then
				// blocks the next attack for 0.2 s.
				if (Firing == false && BeHitting == false&&Game.Dead==false) {
					Firing = true;
					Instantiate (Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
				}
			}
			if (other.tag == "Track_Tip") { 
				Player.InSeeRot_on = true;
			}
		}
	}

	void OnMouseDown(){// 鼠标点击方式
		// Clicking sets this enemy as the player's locked target, but only if the lock UI is on
		// and no fire UI is open.
		if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Dead == false) {
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

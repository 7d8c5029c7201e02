/*
 * Runs one boss enemy. LateUpdate measures the distance to the player, claims the shared
 * nearest-target slot, opens a timed aggro window, picks a damage phase from remaining Hp, and
 * handles death with rewards and saved progress. FixedUpdate reads that state to engage or
 * disengage, swing All_rot and spawn attack prefabs on timers. The trigger callbacks subtract
 * damage and feed the counters that both updates read. The static Seeing and Dead flags are shared
 * with other scripts, such as the box controller below.
 */
using UnityEngine;

public class Npc_Boss_Apostle9_eyes : MonoBehaviour {
	/// <summary>
	/// Static, so every instance and other scripts share it. It is set here when the player comes
	/// within See_Num or the boss has been hit recently.
	/// </summary>
	public static bool Seeing = false;
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	private float toPlayer_V3;
	/// <summary>
	/// Makes the reset of Game.near_Npc_v3 happen only once each time this boss drops out of first
	/// place. It is cleared again when the boss reclaims the slot.
	/// </summary>
	private bool toPlayer_Near_retrun;

	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;
	public Animator Npc_an;
	public GameObject Effect_dead;

	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;

	/// <summary>
	/// True for 5 seconds after any damaging hit, which lets a hit start aggro at any range inside
	/// Game.SeeOut.
	/// </summary>
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;
	private int Debuff_temp;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	private bool Out_on;

	public static bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	/// <summary>
	/// Phase multiplier of 1, 2 or 3, taken from remaining Hp. It scales defense and divides the
	/// Skill1 and Skill2 cooldowns.
	/// </summary>
	private float Boss_power;

	private float timer = 1.0F;
	private bool SeeOut = true;

	private bool NpcSay_on;

	private float Skill1_CD;
	private bool Skill1_on;
	public GameObject Skill1_fire_obj;
	public GameObject Skill1_obj_1;
	public GameObject Skill1_obj_2;
	public GameObject Skill1_obj_3;
	private int Skill1_temp;
	public GameObject HitDian1;
	public GameObject HitDian2;
	public GameObject HitDian3;
	private int Skill1_Type_temp;

	private bool Skill2_on;
	private float Skill2_CD;
	private float Skill2_timer_Hit;
	private float Skill2_timer_Wait;
	public GameObject Skill2_Bullte;

	public GameObject Chongji_obj;
	private float Chongji_timer;
	/// <summary>
	/// Pressure counter: +1 per player hit, +2 per Apc hit and +10 per physics step of body
	/// contact. At 100 or more it forces the Chongji attack regardless of distance.
	/// </summary>
	private int Chongji_temp;

	public GameObject All_rot;
	private float All_rot_z;
	private int All_rot_temp;
	private float All_rot_timer;

	public GameObject Boss_AT_obj;
	public GameObject Scene_Fire_obj;
	private float Save_All_rot_z;

	private int MyTag_npc_ID;

	void Start () {
		Name = "第9使徒之眼";
		Hp_max = 56000;
		Hp = Hp_max;
		Exp = 38000;
		Gold = 16000;
		GetComponent<Rigidbody2D> ().isKinematic = true;
		See_Num = 6;
		SeeOut = true;

		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun = false;
		BeHit_InOut = false;
		Out_on = false;

		Dead = false;
		this.NpcSay_on = false;
		Skill1_on = false;
		Skill2_on = false;

		All_rot.transform.eulerAngles = new Vector3 (0, 0, 0);

		// Each spawned NPC takes the next global id and renames its GameObject after it, so Game's
		// target fields can refer to this instance by number.
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;
	}

	void LateUpdate () {
		// Runs every frame while the timer is positive. A reloaded scene therefore keeps the boss
		// dead, with the rotation saved at the kill and the fire object on.
		if (Game.Boss_Apostle9_eyes_Timer > 0) {
			Save_All_rot_z = PlayerPrefs.GetFloat ("Save_All_rot_z", 0);
			All_rot.transform.eulerAngles = new Vector3 (0, 0, Save_All_rot_z);
			Dead = true;
			Boss_AT_obj.SetActive (false);
			Scene_Fire_obj.SetActive (true);
			Npc_an.Play ("Dead");
		}

		// Far away, the distance is refreshed only once per second. If the fresh value falls
		// within range, the near block below also runs in this same frame.
		if (toPlayer_V3 > Game.SeeOut) {
			SeeOut = true;

			if ((timer += Time.deltaTime) >= 1.0F) {
				timer = 0;

				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50.0F);
			}
		}

		// Near, the distance is refreshed every frame. toPlayer_V3 starts at 0, so the first frame
		// lands here whenever Game.SeeOut is not negative.
		if (toPlayer_V3 <= Game.SeeOut) {
			SeeOut = false;

			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50.0F);

			if (!Dead) {
				// Game.near_Npc_v3 holds the smallest distance claimed so far. An NPC that is at
				// least as close takes over Tag_npc_v3 and Tag_npcTrack_ID.
				if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false) {
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}

				// Once beaten, this boss resets the shared minimum to a huge value so every NPC
				// competes again on the following frames.
				if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false) {
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}

				// Seeing_on latches for 3 seconds, so Seeing is raised at most once per window
				// while the player stays within 6 units or hits keep coming.
				if ((toPlayer_V3 <= See_Num && Seeing_on == false) || (BeHit_InOut == true && Seeing_on == false)) {
					Seeing = true;
					Seeing_on = true;
				}

				if (BeHit_InOut == true) {
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5.0F) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}

				if (Seeing_on == true) {
					if ((Seeing_timer += Time.deltaTime) >= 3.0F) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}

				// Integer thresholds for Hp_max 56000: phase 1 at 28000 and above, phase 2 from
				// 18666 to 27999, phase 3 below 18666. Phase 3 is the only one that shows
				// Scene_Fire_obj.
				if (Hp >= Hp_max / 2) {
					Boss_power = 1;
					Scene_Fire_obj.SetActive (false);
				}
				if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) {
					Boss_power = 2;
					Scene_Fire_obj.SetActive (false);
				}
				if (Hp < Hp_max / 3) {
					Boss_power = 3;
					Scene_Fire_obj.SetActive (true);
				}
			}

			// Trims heals that pushed Hp above Hp_max, and negative Hp, before the death check
			// below.
			Hp = Mathf.Clamp (Hp, 0, Hp_max);
			// Float division: with Def_all_temp 180 and, say, Game.Game_Def 180, Def_all is 0.5,
			// which halves base player damage before the flat bonus is added.
			Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
		}

		if (Hp <= 0 && Dead == false) {
			// Raises the saved task stage to 4 but never lowers a higher one.
			if (FeederTask_00010.FeederTask_00010_Save < 4) {
				FeederTask_00010.FeederTask_00010_Save = 4;
				PlayerPrefs.SetInt ("FeederTask_00010_Save", 4);
			}

			UI_fire.Little_Tip (transform.position, "上传入侵者信息！");

			Scene_Fire_obj.SetActive (true);

			Boss_AT_obj.SetActive (false);
			Npc_an.Play ("Dead");
			GetComponent<Rigidbody2D> ().isKinematic = true;

			Game.Boss_on = false;

			Game.Boss_Apostle9_eyes_Timer = 60 * 60;

			UI_fire.Say_Defeat_on = true;
			Game.BulletTime_on = true;

			// Checked before the first-kill flag is written, so the first kill gives no items and
			// each later kill gives two.
			if (Game.Boss_Apostle9_eyes_Kill == 1) {
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_cpuNeed_name+ "×2";
				Game_Items.Items_cpuNeed += 2;
			}
			if (Game.Boss_Apostle9_eyes_Kill == 0) {
				PlayerPrefs.SetInt ("Boss_Apostle9_eyes_Kill", 1);
				Game.Boss_Apostle9_eyes_Kill = 1;
			}

			Game.ReTurnNpcV3 (MyTag_npc_ID);
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);
			Game.Gold = Game.Gold + Gold;

			Player.Kill_Num++;

			Game.Kill_Boss_All++;
			PlayerPrefs.SetInt ("Kill_Boss_All", Game.Kill_Boss_All);

			Game.Kill_Boss_Apostle9_eyes++;
			Game.TaskKill_Boss_Apostle9_eyes++;
			PlayerPrefs.SetInt ("Kill_Boss_Apostle9_eyes", Game.Kill_Boss_Apostle9_eyes);
			PlayerPrefs.SetInt ("TaskKill_Boss_Apostle9_eyes", Game.TaskKill_Boss_Apostle9_eyes);

			PlayerPrefs.SetFloat ("Save_All_rot_z", All_rot.transform.localEulerAngles.z);

			Game.Player_ExpUp = Exp;
			Game.ExpUp ();

			gameObject.tag = "Scene";
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh> ().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate (Behit_Get,Behit_num_v3,Behit_Get.transform.rotation);

			// Range(0, 20) yields 0 to 19, so an extra item drops with a 1 in 20 chance.
			int Items_Goods_temp = Random.Range (0, 20);
			switch (Items_Goods_temp) {
			case 0:
				Game_Items.Items_Goods++;
				Game_Items.GetItems (Game_Items.Items_Goods_name);
				break;
			}

			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;

			Dead = true;
		}

		if (Debuff_def_on == true) {
			// Defense depends on phase: 180, 360 or 540 normally, halved to 90, 180 or 270 for 5
			// seconds after a successful debuff.
			Def_all_temp = (int)(90 * Boss_power);
			if ((Debuff_def_timer += Time.deltaTime) >= 5.0F) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (Debuff_def_on == false) {
			Def_all_temp = (int)(180*Boss_power);
		}

	}

	void FixedUpdate () {
		// In FixedUpdate, Time.deltaTime returns the fixed step, so the timers below still count
		// seconds. Nothing runs while dialogue is open, when far away or after death.
		if (Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false) {
			if (Seeing == false && toPlayer_V3 > 30 && Out_on == false) {
				Game.Boss_on = false;

				Out_on = true;
				Game.ReTurnNpcV3(MyTag_npc_ID);
			}

			// && binds tighter than ||, so this reads as (not Seeing and within 30) or player
			// dead. Together with the check above, losing Seeing at any distance disengages, and
			// Out_on limits ReTurnNpcV3 to one call per disengage.
			if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true) {
				if (Out_on == false) {
					Game.Boss_on = false;

					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			if (Seeing == true && Game.Dead == false) {
				Boss_AT_obj.SetActive (true);
				Out_on = false;

				// Opens the boss dialogue and camera focus only on this instance's first
				// engagement. Because it sets UI_NpcSay.NpcSay_on, the guard above skips the fight
				// until that flag is false again.
				if (this.NpcSay_on == false) {
					this.NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 15;
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
				}

				Game.Boss_on = true;

				// The timer restarts at 0 or 1, so the swing target is redrawn every 3 or 2
				// seconds. All_rot_temp 0 aims at 70 degrees and 1 aims at -70.
				if ((All_rot_timer += Time.deltaTime) >= 3.0F) {
					All_rot_timer = Random.Range (0, 2);
					All_rot_temp = Random.Range (0, 2);
				}
				switch (All_rot_temp) {
				case 0:
					All_rot_z = 70;
					break;
				default:
					All_rot_z = -70;
					break;
				}
				// Turns at most 10 degrees per second toward the target. MoveTowardsAngle takes
				// the shorter way around the circle.
				All_rot.transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (All_rot.transform.eulerAngles.z, All_rot_z, 10.0F * Time.deltaTime));

				// Within 3.5 units, or once the pressure counter reaches 100, Chongji_obj spawns
				// every 2 seconds and the counter drops to a value from 0 to 49.
				if (toPlayer_V3 <= 3.5 || Chongji_temp >= 100) {
					if ((Chongji_timer += Time.deltaTime) >= 2.0F) {
						Chongji_timer = 0;
						Chongji_temp = Random.Range (0, 50);

						Instantiate (Chongji_obj, transform.position, Quaternion.identity);
						UI_fire.Little_Tip (transform.position, "驱逐目标！");
					}
				}

				// The cooldown below sets Skill1_on, and it is consumed on the next step, so each
				// cooldown gives exactly one volley.
				if (Skill1_on == true) {
					// Both draws give 0 to 3, and 3 falls to default. HitDian1 and Skill1_obj_1
					// are each picked half the time, and the others a quarter each.
					Skill1_temp = Random.Range (0, 4);
					Skill1_Type_temp = Random.Range (0, 4);
					switch (Skill1_Type_temp) {
					case 0:
						switch (Skill1_temp) {
						case 0:
							Instantiate (Skill1_obj_1, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						case 1:
							Instantiate (Skill1_obj_1, HitDian2.transform.position, HitDian2.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian2.transform.position, HitDian2.transform.rotation);
							break;
						case 2:
							Instantiate (Skill1_obj_1, HitDian3.transform.position, HitDian3.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian3.transform.position, HitDian3.transform.rotation);
							break;
						default:
							Instantiate (Skill1_obj_1, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						}
						break;
					case 1:
						switch (Skill1_temp) {
						case 0:
							Instantiate (Skill1_obj_2, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						case 1:
							Instantiate (Skill1_obj_2, HitDian2.transform.position, HitDian2.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian2.transform.position, HitDian2.transform.rotation);
							break;
						case 2:
							Instantiate (Skill1_obj_2, HitDian3.transform.position, HitDian3.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian3.transform.position, HitDian3.transform.rotation);
							break;
						default:
							Instantiate (Skill1_obj_2, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						}
						break;
					case 2:
						switch (Skill1_temp) {
						case 0:
							Instantiate (Skill1_obj_3, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						case 1:
							Instantiate (Skill1_obj_3, HitDian2.transform.position, HitDian2.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian2.transform.position, HitDian2.transform.rotation);
							break;
						case 2:
							Instantiate (Skill1_obj_3, HitDian3.transform.position, HitDian3.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian3.transform.position, HitDian3.transform.rotation);
							break;
						default:
							Instantiate (Skill1_obj_3, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						}
						break;
					default:
						switch (Skill1_temp) {
						case 0:
							Instantiate (Skill1_obj_1, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						case 1:
							Instantiate (Skill1_obj_1, HitDian2.transform.position, HitDian2.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian2.transform.position, HitDian2.transform.rotation);
							break;
						case 2:
							Instantiate (Skill1_obj_1, HitDian3.transform.position, HitDian3.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian3.transform.position, HitDian3.transform.rotation);
							break;
						default:
							Instantiate (Skill1_obj_1, HitDian1.transform.position, HitDian1.transform.rotation);
							Instantiate (Skill1_fire_obj, HitDian1.transform.position, HitDian1.transform.rotation);
							break;
						}
						break;
					}

					UI_fire.Little_Tip (transform.position, "攻击目标！");
					Skill1_on = false;
				}

				// The cooldown is 9 / Boss_power: 9, 4.5 or 3 seconds by phase.
				if (Skill1_on == false) {
					if ((Skill1_CD += Time.deltaTime) >= 9 / Boss_power) {
						Skill1_CD = 0;
						Skill1_on = true;
					}
				}

				// After 30 seconds engaged, Skill2_on turns on. Its cooldown of 3.5 / Boss_power
				// then wraps each time it fills.
				if (Skill2_on == false) {
					if ((Skill2_timer_Wait += Time.deltaTime) >= 30) {
						Skill2_timer_Wait = 0;
						Skill2_on = true;
					}
				}

				if (Skill2_on == true) {
					if ((Skill2_CD += Time.deltaTime) >= 3.5f / Boss_power) {
						Skill2_CD = 0;
					}
				}
			}
		}
	}

	void OnTriggerEnter2D (Collider2D other){
		if (Dead == false && SeeOut == false) {
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				BeHit_InOut = true;

				Chongji_temp = Chongji_temp + 1;

				// Range(0, 101) gives 0 to 100, and the test reads (Behit_crit <= Game.Crit) ==
				// false. A Game.Crit of 20 therefore crits on 21 of 101 rolls.
				Behit_crit = Random.Range (0, 101);
				if (Behit_crit <= Game.Crit == false) {
					// Example: Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50 give 550, or 825
					// as a crit. The clamp keeps every hit at least 1.
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk; 
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
				}
				if (Behit_crit <= Game.Crit == true) {
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk*1.5 * (1 - Def_all) + Game.Player_AtkDef*1.5), 1, 99999999);
					Hp = Hp - Behit_atk; 
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0.8f, 0.3f);
				}
				// The prefab's TextMesh is edited before Instantiate, so the spawned copy shows
				// this number.
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);

				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}

			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				BeHit_InOut = true;

				Chongji_temp = Chongji_temp + 2;

				// Apc hits never crit and get no flat bonus.
				Behit_atk = Mathf.Clamp ((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
				Hp = Hp - Behit_atk; 
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);

				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}

			if (other.tag == "Player_debuff_def") {
				// Only the result 0 out of 0 to 4 applies the defense debuff: a 1 in 5 chance per
				// trigger.
				Debuff_temp = Random.Range (0, 5);
				switch (Debuff_temp) {
				case 0:
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
					Behit_num.GetComponent<TextMesh> ().text = "破甲";
					Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);

					Debuff_def_on = true;
					break;
				}
			}

			if (other.tag == "Npc_buff_spup") {
				// Heals may push Hp past Hp_max until LateUpdate clamps it in the near branch.
				Hp = Hp + Game.Npc_buff_hpup;

				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1, 0);
				Behit_num.GetComponent<TextMesh> ().text = "+" + Game.Npc_buff_hpup;
				Instantiate (Behit_num,Behit_num_v3,Behit_num.transform.rotation);

				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}

	void OnTriggerExit2D (Collider2D other){
		if (other.tag == "Track_Tip"){
			Player.InSeeRot_on = false;
		}
	}

	/// <summary>
	/// Player.InSeeRot_on stays true while a Track_Tip collider overlaps and is cleared on exit.
	/// Contact with Player or Apc adds 10 pressure per physics step.
	/// </summary>
	void OnTriggerStay2D (Collider2D other){
		if (Dead == false) {
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on = true;
			}

			if (other.tag == "Player" || other.tag == "Apc") {
				Chongji_temp = Chongji_temp + 10;
			}
		}
	}

	void OnMouseDown(){
		// Clicking while the boss is alive makes it the locked target, if target locking is on.
		if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true) {
			if (Dead == false) {
				Game.Tag_npcTag_ID = MyTag_npc_ID;
			}
		}

		// Clicking the dead boss opens dialogue 9036, unless either player is on auto, in which
		// case it shows a tip instead.
		if (UI_fire.UI_open == false && Dead == true) {
			if (Player.Autoing == false && Player_1.Autoing == false) {
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9036;
			}
			if (Player.Autoing == true || Player_1.Autoing == true) {
				UI_fire.Little_Tip (Game.Player_V3, "战斗中，不要分心");
			}
		}
	}

}

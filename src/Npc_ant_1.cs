/*
 * Drives one enemy of a top-down 2D game: it idles at its spawn point, chases the player or one of
 * three Apc positions once they come near or it is hit, returns home when it loses interest, and
 * melee-attacks on contact. LateUpdate measures distances, runs the aggro timers, defence and
 * death; FixedUpdate reads the resulting Seeing flag to steer and move; the trigger callbacks
 * apply damage, buffs and attacks. State is shared through static fields on Game, Player and
 * UI_fire, among them the nearest-enemy slot that every instance of this class competes for each
 * frame.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_ant_1:MonoBehaviour
{
	private Vector3 Start_v3{ get; set;}

	private Vector3 Start_Rotv3{ get; set;}

	private float RotV3_z_temp{ get; set;}

	private float toStart_V3{ get; set;}

	private float toStart_V3_max{ get; set;}

	/// <summary>
	/// Starts at 1 so the first far-range frame in LateUpdate recomputes distances at once instead
	/// of waiting a second.
	/// </summary>
	private float timer = 1f;

	private bool Seeing{ get; set;}

	private float Seeing_timer{ get; set;}

	/// <summary>
	/// Lock flag: once Seeing is set or cleared, this stays true for 3 seconds so the chase
	/// decision cannot flip every frame.
	/// </summary>
	private bool Seeing_on{ get; set;}

	private int See_Num{ get; set;}

	private bool SeeOut = true;

	private bool Firing{ get; set;}

	private float Firing_timer{ get; set;}

	public GameObject Hit_obj;

	public GameObject Hitdian;

	private bool BeHitting{ get; set;}

	private float BeHitting_timer{ get; set;}

	private float toPlayer_V3{ get; set;}

	/// <summary>
	/// Marks that this instance has already reset Game.near_Npc_v3 after losing the nearest slot,
	/// so it resets the slot only once until it wins it back.
	/// </summary>
	private bool toPlayer_Near_retrun{ get; set;}

	private float Npc_rot_z{ get; set;}

	private float Speed{ get; set;}

	private float Hit_cd{ get; set;}

	public Animator Npc_an;

	private string Name{ get; set;}

	private int Hp{ get; set;}

	private int Hp_max{ get; set;}

	private int Def_all_temp{ get; set;}

	private float Def_all{ get; set;}

	private int Behit_crit{ get; set;}

	private int Behit_atk{ get; set;}

	public GameObject Behit_num;

	public GameObject Behit_Get;

	private Vector3 Behit_num_v3{ get; set;}

	/// <summary>
	/// Stays true for 5 seconds after any hit, keeping the enemy chasing even when the player is
	/// beyond See_Num.
	/// </summary>
	private bool BeHit_InOut{ get; set;}

	private float BeHit_InOut_timer{ get; set;}

	private bool Debuff_def_on{ get; set;}

	private float Debuff_def_timer{ get; set;}

	/// <summary>
	/// True once the enemy has given up the chase and called Game.ReTurnNpcV3; it also bars this
	/// instance from claiming the nearest-enemy slot.
	/// </summary>
	private bool Out_on{ get; set;}

	private bool Dead{ get; set;}

	private float Dead_timer{ get; set;}

	private int Exp{ get; set;}

	private int Gold{ get; set;}

	private int MyTag_npc_ID{ get; set;}

	private int Tag_Apc_ID{ get; set;}

	private Vector3 Tag_V3{ get; set;}

	private float Tag_Apc_ID_ReTurn_Timer{ get; set;}

	private void Start ()
	{
		this.Name = "巨蚁";
		this.Hp_max = 1200;
		this.Hp = this.Hp_max;
		// Integer range 600..1299 divided by 1000 gives a speed between 0.6 and 1.299 units per
		// second.
		this.Speed = (float)UnityEngine.Random.Range (600, 1300) / 1000f * 1f;
		this.Exp = 30;
		this.Gold = 5;
		this.See_Num = 13;
		this.Start_v3 = base.transform.position;
		// Integer draw in -100..99; divided by 100 below, it becomes a value in -1.0..0.99 written
		// straight into the quaternion's z component, not an angle in degrees.
		this.RotV3_z_temp = (float)UnityEngine.Random.Range (-100, 100);
		this.Start_Rotv3 = new Vector3 (base.transform.rotation.x, base.transform.rotation.y, this.RotV3_z_temp / 100f);
		base.transform.rotation = new Quaternion (base.transform.rotation.x, base.transform.rotation.y, this.Start_Rotv3.z, base.transform.rotation.w);
		this.SeeOut = true;
		this.Seeing = false;
		this.Seeing_on = false;
		this.Firing = false;
		this.toPlayer_Near_retrun = false;
		this.BeHit_InOut = false;
		this.Out_on = false;
		this.Dead = false;
		Game.Tag_npc_ID++;
		this.MyTag_npc_ID = Game.Tag_npc_ID;
		base.gameObject.name = "Npc_" + this.MyTag_npc_ID;
		// Random 0..9 start staggers when instances first re-pick their target; the timer fires at
		// 20, so the first re-pick comes 11 to 20 seconds into a chase.
		this.Tag_Apc_ID_ReTurn_Timer = (float)UnityEngine.Random.Range (0, 10);
	}

	private void LateUpdate ()
	{
		// toPlayer_V3 starts at 0, so the first frame always takes the near branch; far away,
		// distances refresh only once per second.
		if (this.toPlayer_V3 > Game.SeeOut - 15) {
			this.SeeOut = true;
			this.timer += Time.deltaTime;
			if (this.timer >= 1f) {
				this.timer = 0f;
				this.toStart_V3_max = Game.Npc_toStartMax;
				this.toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));
				this.toStart_V3 = Mathf.Sqrt ((this.Start_v3.x - base.transform.position.x) * (this.Start_v3.x - base.transform.position.x) + (this.Start_v3.y - base.transform.position.y) * (this.Start_v3.y - base.transform.position.y));
				this.Behit_num_v3 = new Vector3 (base.transform.position.x, base.transform.position.y, -50f);
			}
		}
		if (this.toPlayer_V3 <= Game.SeeOut - 15) {
			this.SeeOut = false;
			this.toStart_V3_max = Game.Npc_toStartMax;
			this.toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));
			this.toStart_V3 = Mathf.Sqrt ((this.Start_v3.x - base.transform.position.x) * (this.Start_v3.x - base.transform.position.x) + (this.Start_v3.y - base.transform.position.y) * (this.Start_v3.y - base.transform.position.y));
			this.Behit_num_v3 = new Vector3 (base.transform.position.x, base.transform.position.y, -50f);
			if (!this.Dead) {
				// Nearest-enemy election: an instance closer than the shared record writes its
				// distance, position and ID into Game, so after all instances run the closest one
				// holds the slot.
				if (this.toPlayer_V3 <= Game.near_Npc_v3 && !this.Out_on) {
					Game.near_Npc_v3 = this.toPlayer_V3;
					Game.Tag_npc_v3 = base.transform.position;
					Game.Tag_npcTrack_ID = this.MyTag_npc_ID;
					this.toPlayer_Near_retrun = false;
				}
				// On losing the slot, the record is pushed to 1E+08 once so some other enemy can
				// claim it next frame.
				if (this.toPlayer_V3 > Game.near_Npc_v3 && !this.toPlayer_Near_retrun) {
					Game.near_Npc_v3 = 1E+08f;
					this.toPlayer_Near_retrun = true;
				}
				// Aggro starts when the player is within See_Num (13) or the enemy was just hit,
				// but only while it is still inside Game.Npc_toStartMax of its spawn point.
				if (this.toPlayer_V3 <= (float)this.See_Num && this.toStart_V3 < this.toStart_V3_max && !this.Seeing_on) {
					this.Seeing = true;
					this.Seeing_on = true;
				} else if (this.BeHit_InOut && this.toStart_V3 < this.toStart_V3_max && !this.Seeing_on) {
					this.Seeing = true;
					this.Seeing_on = true;
				}
				// Leashing: too far from the player or from home, or the player dead, clears
				// Seeing unless a recent hit keeps it on.
				if (this.toPlayer_V3 > (float)this.See_Num || this.toStart_V3 > this.toStart_V3_max || Game.Dead) {
					if (!this.Seeing_on && !this.BeHit_InOut) {
						this.Seeing = false;
						this.Seeing_on = true;
					}
				}
				if (this.BeHit_InOut) {
					this.BeHit_InOut_timer += Time.deltaTime;
					if (this.BeHit_InOut_timer >= 5f) {
						this.BeHit_InOut_timer = 0f;
						this.BeHit_InOut = false;
					}
				}
				if (Game.InTown) {
					base.transform.position = this.Start_v3;
					base.transform.rotation = new Quaternion (this.Start_Rotv3.x, this.Start_Rotv3.y, this.Start_Rotv3.z, base.transform.rotation.w);
				}
				if (this.Seeing_on) {
					this.Seeing_timer += Time.deltaTime;
					if (this.Seeing_timer >= 3f) {
						this.Seeing_on = false;
						this.Seeing_timer = 0f;
					}
				}
			}
			// Heals in OnTriggerEnter2D can push Hp past Hp_max; it is pulled back here, but only
			// while in the near branch.
			this.Hp = Mathf.Clamp (this.Hp, 0, this.Hp_max);
			// Defence curve D / (Game_Def + D): with Game_Def at 200, the normal 200 gives 0.5 and
			// the debuffed 100 gives about 0.33 of damage absorbed.
			this.Def_all = (float)this.Def_all_temp / (float)(Game.Game_Def + this.Def_all_temp);
		}
		// BeHitting and Firing each last 0.2 seconds and block movement and further attacks while
		// set.
		if (this.BeHitting) {
			this.BeHitting_timer += Time.deltaTime;
			if ((double)this.BeHitting_timer >= 0.2) {
				this.BeHitting_timer = 0f;
				this.BeHitting = false;
			}
		}
		if (this.Firing) {
			this.Firing_timer += Time.deltaTime;
			if ((double)this.Firing_timer >= 0.2) {
				this.Firing_timer = 0f;
				this.Firing = false;
			}
		}
		// Dead is set inside this block, so rewards, kill counters and the saved PlayerPrefs
		// totals are granted exactly once per kill.
		if (this.Hp <= 0 && !this.Dead) {
			Game.ReTurnNpcV3 (this.MyTag_npc_ID);
			Game.Gold += this.Gold;
			Player.Kill_Num++;
			Game.Kill_ant_1++;
			Game.TaskKill_ant_1++;
			PlayerPrefs.SetInt ("Kill_ant_1", Game.Kill_ant_1);
			PlayerPrefs.SetInt ("TaskKill_ant_1", Game.TaskKill_ant_1);
			Game.Player_ExpUp = this.Exp;
			Game.ExpUp ();
			base.gameObject.tag = "Scene_bian";
			// The floating-text object's TextMesh is set before Instantiate so the spawned copy
			// shows this kill's reward.
			this.Behit_Get.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f);
			this.Behit_Get.GetComponent<TextMesh> ().text = string.Concat (new object[]{ "EXP ", this.Exp, " Gold ", this.Gold });
			UnityEngine.Object.Instantiate (this.Behit_Get, this.Behit_num_v3, this.Behit_Get.transform.rotation);
			// Range(0, 100) yields 0..99, so the drop happens with a 1 in 100 chance.
			int num = UnityEngine.Random.Range (0, 100);
			if (num == 0) {
				Game_Items.Items_FormicAcid++;
				Game_Items.GetItems (Game_Items.Items_FormicAcid_name);
			}
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = this.Name;
			UI_fire.Npc_Hp_bar_Hp = this.Hp;
			UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			this.Dead = true;
			this.Npc_an.Play ("Dead");
			UnityEngine.Object.Destroy (base.gameObject, (float)Game.Npc_DestroyTimer);
		}
		// This block runs before the !Debuff_def_on check so that on the frame the 5-second debuff
		// expires, defence is restored to 200 in the same frame.
		if (this.Debuff_def_on) {
			this.Def_all_temp = 100;
			this.Debuff_def_timer += Time.deltaTime;
			if (this.Debuff_def_timer >= 5f) {
				this.Debuff_def_timer = 0f;
				this.Debuff_def_on = false;
			}
		}
		if (!this.Debuff_def_on) {
			this.Def_all_temp = 200;
		}
	}

	private void FixedUpdate ()
	{
		// Movement is frozen while dead, during NPC dialogue, or while the player is in the far
		// range.
		if (!this.Dead && !UI_NpcSay.NpcSay_on && !this.SeeOut) {
			// Out of aggro and more than 30 units from the player, the enemy snaps straight back
			// to its spawn pose instead of walking.
			if (!this.Seeing && this.toPlayer_V3 > 30f) {
				base.transform.position = this.Start_v3;
				base.transform.rotation = new Quaternion (this.Start_Rotv3.x, this.Start_Rotv3.y, this.Start_Rotv3.z, base.transform.rotation.w);
				if (!this.Out_on) {
					this.Out_on = true;
					Game.ReTurnNpcV3 (this.MyTag_npc_ID);
				}
			}
			if ((!this.Seeing && this.toPlayer_V3 <= 30f) || Game.Dead) {
				if (!this.Out_on) {
					this.Out_on = true;
					Game.ReTurnNpcV3 (this.MyTag_npc_ID);
				}
				// A 0.1-unit box around the spawn point counts as home; inside it the enemy idles,
				// outside it walks back.
				if (base.transform.position.x <= this.Start_v3.x + 0.1 && base.transform.position.y <= this.Start_v3.y + 0.1 && base.transform.position.x >= this.Start_v3.x - 0.1 && base.transform.position.y >= this.Start_v3.y - 0.1) {
					this.Npc_an.Play ("Wait");
				}
				if (base.transform.position.x > this.Start_v3.x + 0.1 || base.transform.position.y > this.Start_v3.y + 0.1 || base.transform.position.x < this.Start_v3.x - 0.1 || base.transform.position.y < this.Start_v3.y - 0.1) {
					// Atan yields -90..90 degrees; adding or subtracting 90 turns that into a z
					// rotation that points local up at the spawn point. Example: spawn directly to
					// the right gives atan 0, minus 90, so z is -90 and up points along +x.
					this.Npc_rot_z = 57.29578f * Mathf.Atan ((base.transform.position.y - this.Start_v3.y) / (base.transform.position.x - this.Start_v3.x));
					if (base.transform.position.x - this.Start_v3.x < 0f) {
						this.Npc_rot_z -= 90f;
					} else {
						this.Npc_rot_z += 90f;
					}
					base.transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle (base.transform.eulerAngles.z, this.Npc_rot_z, 300f * Time.deltaTime));
					if (!this.Firing && !this.BeHitting) {
						this.Npc_an.Play ("Run");
						// Translate along local up moves the enemy in the direction the rotation
						// points at.
						base.transform.Translate (Vector3.up * Time.deltaTime * this.Speed);
					}
				}
			}
			if (this.Seeing && !Game.Dead) {
				this.Out_on = false;
				// Targets 1 to 3 follow Apc positions; one equal to Game.Null_V3 moves the choice
				// to the next, and 3 falls through to 0, which is the player.
				switch (this.Tag_Apc_ID) {
				case 1:
					if (Game.Apc1_V3 != Game.Null_V3) {
						this.Tag_V3 = Game.Apc1_V3;
					}
					if (Game.Apc1_V3 == Game.Null_V3) {
						this.Tag_Apc_ID = 2;
					}
					break;
				case 2:
					if (Game.Apc2_V3 != Game.Null_V3) {
						this.Tag_V3 = Game.Apc2_V3;
					}
					if (Game.Apc2_V3 == Game.Null_V3) {
						this.Tag_Apc_ID = 3;
					}
					break;
				case 3:
					if (Game.Apc3_V3 != Game.Null_V3) {
						this.Tag_V3 = Game.Apc3_V3;
					}
					if (Game.Apc3_V3 == Game.Null_V3) {
						this.Tag_Apc_ID = 0;
					}
					break;
				default:
					this.Tag_V3 = Game.Player_V3;
					break;
				}
				this.Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
				// Every 20 seconds of chasing a new target 0..3 is drawn at random and the timer
				// restarts at 0..9.
				if (this.Tag_Apc_ID_ReTurn_Timer >= 20f) {
					this.Tag_Apc_ID_ReTurn_Timer = (float)UnityEngine.Random.Range (0, 10);
					this.Tag_Apc_ID = UnityEngine.Random.Range (0, 4);
				}
				this.Npc_rot_z = 57.29578f * Mathf.Atan ((base.transform.position.y - this.Tag_V3.y) / (base.transform.position.x - this.Tag_V3.x));
				if (base.transform.position.x - this.Tag_V3.x < 0f) {
					this.Npc_rot_z -= 90f;
				} else {
					this.Npc_rot_z += 90f;
				}
				// MoveTowardsAngle turns at most 300 degrees per second, so the enemy curves
				// toward a moving target instead of snapping.
				base.transform.localEulerAngles = new Vector3 (0f, 0f, Mathf.MoveTowardsAngle (base.transform.eulerAngles.z, this.Npc_rot_z, 300f * Time.deltaTime));
				if (!this.Firing && !this.BeHitting) {
					this.Npc_an.Play ("Run");
					base.transform.Translate (Vector3.up * Time.deltaTime * this.Speed);
				}
			}
		}
	}

	private void OnTriggerEnter2D (Collider2D other)
	{
		if (!this.Dead) {
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				this.BeHit_InOut = true;
				this.Behit_crit = UnityEngine.Random.Range (0, 101);
				// Roll 0..100; a roll at or below Game.Crit is a critical hit. Example: Player_Atk
				// 100, Def_all 0.5, Player_AtkDef 10 gives 60 damage, or 90 on a crit (75 + 15).
				if (this.Behit_crit > Game.Crit) {
					// The clamp to at least 1 means every hit does damage even when defence would
					// reduce it to zero.
					this.Behit_atk = Mathf.Clamp ((int)((float)Game.Player_Atk * (1f - this.Def_all) + (float)Game.Player_AtkDef), 1, 99999999);
					this.Hp -= this.Behit_atk;
					this.Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f);
				}
				if (this.Behit_crit <= Game.Crit) {
					this.Behit_atk = Mathf.Clamp ((int)((float)Game.Player_Atk * 1.5 * (1f - this.Def_all) + (float)Game.Player_AtkDef * 1.5), 1, 99999999);
					this.Hp -= this.Behit_atk;
					this.Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0.3f);
				}
				this.Behit_num.GetComponent<TextMesh> ().text = "-" + this.Behit_atk;
				UnityEngine.Object.Instantiate (this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.Npc_an.Play ("BeHit");
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				this.BeHit_InOut = true;
				// Apc hits get no critical roll and no flat Player_AtkDef bonus, only
				// defence-reduced Apc_Atk.
				this.Behit_atk = Mathf.Clamp ((int)((float)Game.Apc_Atk * (1f - this.Def_all)), 1, 99999999);
				this.Hp -= this.Behit_atk;
				this.Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f);
				this.Behit_num.GetComponent<TextMesh> ().text = "-" + this.Behit_atk;
				UnityEngine.Object.Instantiate (this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.Npc_an.Play ("BeHit");
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
			if (other.tag == "Player_debuff_def") {
				this.Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0f, 0f);
				this.Behit_num.GetComponent<TextMesh> ().text = "破甲";
				UnityEngine.Object.Instantiate (this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				// Only sets the flag; LateUpdate drops Def_all_temp to 100 for 5 seconds.
				this.Debuff_def_on = true;
			}
			if (other.tag == "Npc_buff_hpup") {
				// Hp can exceed Hp_max here until the next clamp in LateUpdate.
				this.Hp += Game.Npc_buff_hpup;
				this.Behit_num.GetComponent<TextMesh> ().color = new Color (0f, 1f, 0f);
				this.Behit_num.GetComponent<TextMesh> ().text = "+" + Game.Npc_buff_hpup;
				UnityEngine.Object.Instantiate (this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.Npc_an.Play ("BeHit");
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
		}
	}

	private void OnTriggerExit2D (Collider2D other)
	{
		if (other.tag == "Track_Tip") {
			Player.InSeeRot_on = false;
		}
	}

	private void OnTriggerStay2D (Collider2D other)
	{
		if (!this.Dead) {
			if (other.tag == "Player" || other.tag == "Apc") {
				// The 0.2-second Firing window makes contact with the player or an Apc spawn
				// Hit_obj at most about five times a second.
				if (!this.Firing && !this.BeHitting && !Game.Dead) {
					this.Firing = true;
					UnityEngine.Object.Instantiate (this.Hit_obj, this.Hitdian.transform.position, this.Hitdian.transform.rotation);
				}
			}
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on = true;
			}
		}
	}

	private void OnMouseDown ()
	{
		// Clicking a living enemy makes it the locked target, but only while lock mode is on and
		// the fire UI is closed.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !this.Dead) {
			Game.Tag_npcTag_ID = this.MyTag_npc_ID;
		}
	}
}

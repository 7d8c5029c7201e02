/*
 * Runs one crab enemy in a 2D scene. It rolls random stats on spawn, tracks its distance to the
 * player and to its home point, decides whether to chase, turns and moves toward a target or back
 * home, and takes damage, debuffs and heals from trigger contacts. LateUpdate computes the
 * distances and state flags that FixedUpdate reads for movement. The trigger callbacks set
 * short-lived flags (BeHitting, Firing, BeHit_InOut, Debuff_def_on) that LateUpdate times out.
 * State is shared through static fields on Game, Player and UI_fire, including a nearest-enemy
 * slot that all crabs compete for and a kill-reward path that runs only once, when Hp first
 * reaches zero.
 */
using System;
using UnityEngine;

public class Npc_LittleCrab : MonoBehaviour
{
	private void Start()
	{
		this.Name = "变异蟹";
		this.Hp_max = 3200;
		this.Hp = this.Hp_max;
		// Random.Range on ints excludes the upper bound, so Speed is 0.600 to 1.299 world units
		// per second.
		this.Speed = (float)UnityEngine.Random.Range(600, 1300) / 1000f * 1f;
		this.Exp = 50;
		this.Gold = 10;
		this.See_Num = 20;
		// The spawn position becomes home: the crab returns here when it loses interest, and the
		// leash distance is measured from it.
		this.Start_v3 = base.transform.position;
		// The integer roll is -100 to 99, so the z value written below ranges from -1.00 to 0.99.
		this.RotV3_z_temp = (float)UnityEngine.Random.Range(-100, 100);
		this.Start_Rotv3 = new Vector3(base.transform.rotation.x, base.transform.rotation.y, this.RotV3_z_temp / 100f);
		base.transform.rotation = new Quaternion(base.transform.rotation.x, base.transform.rotation.y, this.Start_Rotv3.z, base.transform.rotation.w);
		this.SeeOut = true;
		this.Seeing = false;
		this.Seeing_on = false;
		this.Firing = false;
		this.toPlayer_Near_retrun = false;
		this.BeHit_InOut = false;
		this.Out_on = false;
		this.Dead = false;
		// Each spawn increments the shared counter and keeps the result, so IDs rise in spawn
		// order. The same ID names the GameObject and is passed to Game.ReTurnNpcV3.
		Game.Tag_npc_ID++;
		this.MyTag_npc_ID = Game.Tag_npc_ID;
		base.gameObject.name = "Npc_" + this.MyTag_npc_ID;
		// A random start of 0 to 9 seconds staggers when crabs first re-pick their chase target,
		// since the re-pick fires at 20 seconds.
		this.Tag_Apc_ID_ReTurn_Timer = (float)UnityEngine.Random.Range(0, 10);
	}

	private void LateUpdate()
	{
		// When far from the player, distances are refreshed only once per second to save work.
		// timer starts at 1, so the first far frame refreshes at once.
		if ((float)this.toPlayer_V3 > Game.SeeOut)
		{
			this.SeeOut = true;
			this.timer += Time.deltaTime;
			if (this.timer >= 1f)
			{
				this.timer = 0f;
				this.toStart_V3_max = Game.Npc_toStartMax;
				this.toPlayer_V3 = (float)Mathf.Sqrt(((float)Game.Player_V3.x - base.transform.position.x) * ((float)Game.Player_V3.x - base.transform.position.x) + ((float)Game.Player_V3.y - base.transform.position.y) * ((float)Game.Player_V3.y - base.transform.position.y));
				this.toStart_V3 = (float)Mathf.Sqrt(((float)this.Start_v3.x - base.transform.position.x) * ((float)this.Start_v3.x - base.transform.position.x) + ((float)this.Start_v3.y - base.transform.position.y) * ((float)this.Start_v3.y - base.transform.position.y));
				this.Behit_num_v3 = new Vector3(base.transform.position.x, base.transform.position.y, -50f);
			}
		}
		// toPlayer_V3 starts at zero, so the first frame lands here whenever Game.SeeOut is not
		// negative and gets a real distance. Only in this branch do the AI flags, the Hp clamp and
		// the defense ratio update.
		if ((float)this.toPlayer_V3 <= Game.SeeOut)
		{
			this.SeeOut = false;
			this.toStart_V3_max = Game.Npc_toStartMax;
			this.toPlayer_V3 = (float)Mathf.Sqrt(((float)Game.Player_V3.x - base.transform.position.x) * ((float)Game.Player_V3.x - base.transform.position.x) + ((float)Game.Player_V3.y - base.transform.position.y) * ((float)Game.Player_V3.y - base.transform.position.y));
			this.toStart_V3 = (float)Mathf.Sqrt(((float)this.Start_v3.x - base.transform.position.x) * ((float)this.Start_v3.x - base.transform.position.x) + ((float)this.Start_v3.y - base.transform.position.y) * ((float)this.Start_v3.y - base.transform.position.y));
			this.Behit_num_v3 = new Vector3(base.transform.position.x, base.transform.position.y, -50f);
			if (!this.Dead)
			{
				// Nearest-enemy election: a crab claims the shared slot when it is at least as
				// close as the current holder. A crab that has walked home (Out_on) does not claim
				// it.
				if ((float)this.toPlayer_V3 <= Game.near_Npc_v3 && !this.Out_on)
				{
					Game.near_Npc_v3 = (float)this.toPlayer_V3;
					Game.Tag_npc_v3 = base.transform.position;
					Game.Tag_npcTrack_ID = this.MyTag_npc_ID;
					this.toPlayer_Near_retrun = false;
				}
				// A crab that is farther than the holder resets the slot to a huge value once, so
				// every crab can bid again. toPlayer_Near_retrun blocks repeat resets until this
				// crab wins again.
				if ((float)this.toPlayer_V3 > Game.near_Npc_v3 && !this.toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000f;
					this.toPlayer_Near_retrun = true;
				}
				// A crab starts chasing when the player is within See_Num (20) or it was hit in
				// the last 5 seconds, but only while it is inside the leash from home. Seeing_on
				// locks the decision for 3 seconds after each change, which stops the crab
				// flipping every frame.
				if (((float)this.toPlayer_V3 <= this.See_Num && (float)this.toStart_V3 < this.toStart_V3_max && !this.Seeing_on) || (this.BeHit_InOut && (float)this.toStart_V3 < this.toStart_V3_max && !this.Seeing_on))
				{
					this.Seeing = true;
					this.Seeing_on = true;
				}
				// A crab stops chasing past sight range, past the leash, or when the player is
				// dead. This is skipped while it is still angry from a recent hit.
				if (((float)this.toPlayer_V3 > this.See_Num || (float)this.toStart_V3 > this.toStart_V3_max || Game.Dead) && !this.Seeing_on && !this.BeHit_InOut)
				{
					this.Seeing = false;
					this.Seeing_on = true;
				}
				if (this.BeHit_InOut)
				{
					this.BeHit_InOut_timer += Time.deltaTime;
					if (this.BeHit_InOut_timer >= 5f)
					{
						this.BeHit_InOut_timer = 0f;
						this.BeHit_InOut = false;
					}
				}
				if (Game.InTown)
				{
					base.transform.position = this.Start_v3;
					base.transform.rotation = new Quaternion(this.Start_Rotv3.x, this.Start_Rotv3.y, this.Start_Rotv3.z, base.transform.rotation.w);
				}
				if (this.Seeing_on)
				{
					this.Seeing_timer += Time.deltaTime;
					if (this.Seeing_timer >= 3f)
					{
						this.Seeing_on = false;
						this.Seeing_timer = 0f;
					}
				}
			}
			this.Hp = Mathf.Clamp(this.Hp, 0, this.Hp_max);
			// Defense ratio = Def_all_temp / (Game_Def + Def_all_temp). For example, with Game_Def
			// 400: normal 400 gives 0.5, and armor-broken 200 gives 200/600 ≈ 0.333.
			this.Def_all = (float)this.Def_all_temp / (float)(Game.Game_Def + this.Def_all_temp);
		}
		// BeHitting pauses movement for 0.2 seconds after a hit or heal, and Firing blocks a new
		// attack for 0.5 seconds.
		if (this.BeHitting)
		{
			this.BeHitting_timer += Time.deltaTime;
			if ((double)this.BeHitting_timer >= 0.2)
			{
				this.BeHitting_timer = 0f;
				this.BeHitting = false;
			}
		}
		if (this.Firing)
		{
			this.Firing_timer += Time.deltaTime;
			if ((double)this.Firing_timer >= 0.5)
			{
				this.Firing_timer = 0f;
				this.Firing = false;
			}
		}
		// The Dead flag makes this block run once. It reports the kill to the boss counter, frees
		// the target slot, grants gold and experience, saves both kill counters to PlayerPrefs,
		// shows the reward text and schedules destruction.
		if (this.Hp <= 0 && !this.Dead)
		{
			Npc_Boss_MachineCrab.LittleCrab_max--;
			Game.ReTurnNpcV3(this.MyTag_npc_ID);
			Game.Gold += this.Gold;
			Player.Kill_Num++;
			Game.Kill_LittleCrab++;
			Game.TaskKill_LittleCrab++;
			PlayerPrefs.SetInt("Kill_LittleCrab", Game.Kill_LittleCrab);
			PlayerPrefs.SetInt("TaskKill_LittleCrab", Game.TaskKill_LittleCrab);
			Game.Player_ExpUp = this.Exp;
			Game.ExpUp();
			// Retagging the body means other crabs treat it like scene boundary contact in their
			// trigger callbacks.
			base.gameObject.tag = "Scene_bian";
			this.Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
			this.Behit_Get.GetComponent<TextMesh>().text = string.Concat(new object[]
			{
				"EXP ",
				this.Exp,
				" Gold ",
				this.Gold
			});
			UnityEngine.Object.Instantiate<GameObject>(this.Behit_Get, this.Behit_num_v3, this.Behit_Get.transform.rotation);
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = this.Name;
			UI_fire.Npc_Hp_bar_Hp = this.Hp;
			UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			this.Dead = true;
			this.Npc_an.Play("Dead");
			UnityEngine.Object.Destroy(base.gameObject, (float)Game.Npc_DestroyTimer);
		}
		// Armor break holds Def_all_temp at 200 for 5 seconds; otherwise it is 400. The ratio
		// above picks this up only while the player is within Game.SeeOut.
		if (this.Debuff_def_on)
		{
			this.Def_all_temp = 200;
			this.Debuff_def_timer += Time.deltaTime;
			if (this.Debuff_def_timer >= 5f)
			{
				this.Debuff_def_timer = 0f;
				this.Debuff_def_on = false;
			}
		}
		if (!this.Debuff_def_on)
		{
			this.Def_all_temp = 400;
		}
	}

	private void FixedUpdate()
	{
		// Movement runs only for a live crab, with no NPC dialogue open, inside the player's
		// active range.
		if (!this.Dead && !UI_NpcSay.NpcSay_on && !this.SeeOut)
		{
			// When not chasing and more than 30 units from the player, the crab snaps straight
			// home. Out_on makes it release its target slot only once per trip home.
			if (!this.Seeing && (float)this.toPlayer_V3 > 30f)
			{
				base.transform.position = this.Start_v3;
				base.transform.rotation = new Quaternion(this.Start_Rotv3.x, this.Start_Rotv3.y, this.Start_Rotv3.z, base.transform.rotation.w);
				if (!this.Out_on)
				{
					this.Out_on = true;
					Game.ReTurnNpcV3(this.MyTag_npc_ID);
				}
			}
			// When not chasing but close, or once the player is dead, the crab walks home. The 0.1
			// box around home counts as arrived.
			if ((!this.Seeing && (float)this.toPlayer_V3 <= 30f) || Game.Dead)
			{
				if (!this.Out_on)
				{
					this.Out_on = true;
					Game.ReTurnNpcV3(this.MyTag_npc_ID);
				}
				if (base.transform.position.x <= this.Start_v3.x + 0.1 && base.transform.position.y <= this.Start_v3.y + 0.1 && base.transform.position.x >= this.Start_v3.x - 0.1 && base.transform.position.y >= this.Start_v3.y - 0.1)
				{
					this.Npc_an.Play("Run");
				}
				if (base.transform.position.x > this.Start_v3.x + 0.1 || base.transform.position.y > this.Start_v3.y + 0.1 || base.transform.position.x < this.Start_v3.x - 0.1 || base.transform.position.y < this.Start_v3.y - 0.1)
				{
					// 57.29578 is 180/π, turning the atan result into degrees. The ±90 rotates the
					// result so the local up axis points at home. For example, home 1 unit to the
					// left gives atan(0)=0, then +90, and up faces −x.
					this.Npc_rot_z = 57.29578f * Mathf.Atan((base.transform.position.y - this.Start_v3.y) / (base.transform.position.x - this.Start_v3.x));
					if (base.transform.position.x - this.Start_v3.x < 0f)
					{
						this.Npc_rot_z -= 90f;
					}
					else
					{
						this.Npc_rot_z += 90f;
					}
					// The turn is capped at 300 degrees per second, and movement is along local
					// up, so the crab walks where it faces.
					base.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(base.transform.eulerAngles.z, this.Npc_rot_z, 300f * Time.deltaTime));
					if (!this.Firing && !this.BeHitting)
					{
						this.Npc_an.Play("Run");
						base.transform.Translate(Vector3.up * Time.deltaTime * this.Speed);
					}
				}
			}
			if (this.Seeing && !Game.Dead)
			{
				this.Out_on = false;
				// IDs 1 to 3 follow the matching APC while its position is not Game.Null_V3. When
				// that APC is missing, the ID moves to the next one, and from 3 it falls to 0, the
				// player.
				switch (this.Tag_Apc_ID)
				{
				case 1:
					if (Game.Apc1_V3 != Game.Null_V3)
					{
						this.Tag_V3 = Game.Apc1_V3;
					}
					if (Game.Apc1_V3 == Game.Null_V3)
					{
						this.Tag_Apc_ID = 2;
					}
					break;
				case 2:
					if (Game.Apc2_V3 != Game.Null_V3)
					{
						this.Tag_V3 = Game.Apc2_V3;
					}
					if (Game.Apc2_V3 == Game.Null_V3)
					{
						this.Tag_Apc_ID = 3;
					}
					break;
				case 3:
					if (Game.Apc3_V3 != Game.Null_V3)
					{
						this.Tag_V3 = Game.Apc3_V3;
					}
					if (Game.Apc3_V3 == Game.Null_V3)
					{
						this.Tag_Apc_ID = 0;
					}
					break;
				default:
					this.Tag_V3 = Game.Player_V3;
					break;
				}
				this.Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
				// Every 20 seconds the crab re-picks a target at random from 0 to 3 and restarts
				// its timer at a random 0 to 9 seconds.
				if (this.Tag_Apc_ID_ReTurn_Timer >= 20f)
				{
					this.Tag_Apc_ID_ReTurn_Timer = (float)UnityEngine.Random.Range(0, 10);
					this.Tag_Apc_ID = UnityEngine.Random.Range(0, 4);
				}
				// Same heading math as the walk home, but aimed at the chosen target.
				this.Npc_rot_z = 57.29578f * Mathf.Atan((base.transform.position.y - this.Tag_V3.y) / (base.transform.position.x - this.Tag_V3.x));
				if (base.transform.position.x - this.Tag_V3.x < 0f)
				{
					this.Npc_rot_z -= 90f;
				}
				else
				{
					this.Npc_rot_z += 90f;
				}
				base.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(base.transform.eulerAngles.z, this.Npc_rot_z, 300f * Time.deltaTime));
				if (!this.Firing && !this.BeHitting)
				{
					this.Npc_an.Play("Run");
					base.transform.Translate(Vector3.up * Time.deltaTime * this.Speed);
				}
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (!this.Dead)
		{
			if (other.tag == "Scene_bian")
			{
				// Touching a scene boundary turns this collider into a trigger so the crab passes
				// through. OnTriggerExit2D restores it.
				this.box.isTrigger = true;
			}
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				this.BeHit_InOut = true;
				// The crit roll is 0 to 100, and a crit happens when the roll is at or below
				// Game.Crit. Damage is Atk·(1−Def_all)+AtkDef, with a minimum of 1. For example,
				// Atk 1000, Def_all 0.5 and AtkDef 50 give 550, or 825 on a crit at 1.5×.
				this.Behit_crit = UnityEngine.Random.Range(0, 101);
				if (this.Behit_crit > Game.Crit)
				{
					this.Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * (1f - this.Def_all) + (float)Game.Player_AtkDef), 1, 99999999);
					this.Hp -= this.Behit_atk;
					this.Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
				}
				if (this.Behit_crit <= Game.Crit)
				{
					this.Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * 1.5 * (1f - this.Def_all) + (float)Game.Player_AtkDef * 1.5), 1, 99999999);
					this.Hp -= this.Behit_atk;
					this.Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
				}
				this.Behit_num.GetComponent<TextMesh>().text = "-" + this.Behit_atk;
				UnityEngine.Object.Instantiate<GameObject>(this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				this.BeHit_InOut = true;
				// APC hits never crit and add no flat bonus: Apc_Atk·(1−Def_all), with a minimum
				// of 1.
				this.Behit_atk = Mathf.Clamp((int)((float)Game.Apc_Atk * (1f - this.Def_all)), 1, 99999999);
				this.Hp -= this.Behit_atk;
				this.Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
				this.Behit_num.GetComponent<TextMesh>().text = "-" + this.Behit_atk;
				UnityEngine.Object.Instantiate<GameObject>(this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
			if (other.tag == "Player_debuff_def")
			{
				this.Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
				this.Behit_num.GetComponent<TextMesh>().text = "破甲";
				UnityEngine.Object.Instantiate<GameObject>(this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.Debuff_def_on = true;
			}
			if (other.tag == "Npc_buff_hpup")
			{
				// A heal can push Hp above Hp_max until the clamp in LateUpdate runs in the near
				// branch.
				this.Hp += Game.Npc_buff_hpup;
				this.Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
				this.Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				UnityEngine.Object.Instantiate<GameObject>(this.Behit_num, this.Behit_num_v3, this.Behit_num.transform.rotation);
				this.BeHitting = true;
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = this.Name;
				UI_fire.Npc_Hp_bar_Hp = this.Hp;
				UI_fire.Npc_Hp_bar_HpMax = this.Hp_max;
			}
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		if (!this.Dead && other.tag == "Scene_bian")
		{
			this.box.isTrigger = false;
		}
		// Unlike the boundary case, this runs even when the crab is dead, so the player flag still
		// clears.
		if (other.tag == "Track_Tip")
		{
			Player.InSeeRot_on = false;
		}
	}

	private void OnTriggerStay2D(Collider2D other)
	{
		if (!this.Dead)
		{
			// Attacking needs contact with the player, no attack already in progress and no hit
			// stun. The 0.5 second Firing timer in LateUpdate then sets the attack rate.
			if (other.tag == "Player" && !this.Firing && !this.BeHitting && !Game.Dead)
			{
				this.Firing = true;
				this.Npc_an.Play("Hit");
				UnityEngine.Object.Instantiate<GameObject>(this.Hit_obj, this.Hitdian.transform.position, this.Hitdian.transform.rotation);
			}
			if (other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}
		}
	}

	private void OnMouseDown()
	{
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !this.Dead)
		{
			// Clicking a live crab while lock mode is on and no UI panel is open makes it the
			// player's selected target.
			Game.Tag_npcTag_ID = this.MyTag_npc_ID;
		}
	}

	private Vector3 Start_v3;

	private Vector3 Start_Rotv3;

	private float RotV3_z_temp;

	private float toStart_V3;

	/// <summary>
	/// The leash radius, copied from Game.Npc_toStartMax. Chasing can only start while toStart_V3
	/// is below it.
	/// </summary>
	private float toStart_V3_max;

	private bool Seeing;

	private float Seeing_timer;

	/// <summary>
	/// While true, the Seeing decision is frozen; it clears 3 seconds after being set.
	/// </summary>
	private bool Seeing_on;

	private int See_Num;

	private bool Firing;

	private float Firing_timer;

	public GameObject Hit_obj;

	public GameObject Hitdian;

	private bool BeHitting;

	private float BeHitting_timer;

	private float toPlayer_V3;

	/// <summary>
	/// True after this crab has reset the shared nearest distance, so it does not reset it again
	/// each frame.
	/// </summary>
	private bool toPlayer_Near_retrun;

	private float Npc_rot_z;

	private float Speed;

	private float Hit_cd;

	public Animator Npc_an;

	private string Name;

	private int Hp;

	private int Hp_max;

	private int Def_all_temp;

	private float Def_all;

	private int Behit_crit;

	private int Behit_atk;

	private float timer = 1f;

	public GameObject Behit_num;

	public GameObject Behit_Get;

	private Vector3 Behit_num_v3;

	/// <summary>
	/// Set by any hit. It lets the crab start chasing beyond sight range and keeps it chasing for 5
	/// seconds.
	/// </summary>
	private bool BeHit_InOut;

	private float BeHit_InOut_timer;

	private bool Debuff_def_on;

	private float Debuff_def_timer;

	/// <summary>
	/// Starts true so FixedUpdate does nothing until LateUpdate has measured the player distance.
	/// </summary>
	private bool SeeOut = true;

	/// <summary>
	/// True while the crab has given up the chase and released its target slot. Chasing sets it
	/// back to false.
	/// </summary>
	private bool Out_on;

	private bool Dead;

	private float Dead_timer;

	private int Exp;

	private int Gold;

	public Collider2D box;

	private int MyTag_npc_ID;

	/// <summary>
	/// 0 means the player and 1 to 3 mean the matching APC. The default case sends any other value
	/// to the player too.
	/// </summary>
	private int Tag_Apc_ID;

	private Vector3 Tag_V3;

	private float Tag_Apc_ID_ReTurn_Timer;
}

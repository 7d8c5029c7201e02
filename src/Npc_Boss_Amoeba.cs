/*
 * Runs a boss enemy that guards its spawn point, chases a target, attacks, takes damage and hands
 * out rewards when it dies. LateUpdate measures the distance to the player and to the spawn point.
 * It then latches a chase-or-give-up decision into Seeing, scales Boss_power by remaining HP and
 * runs the one-time death sequence. FixedUpdate reads those flags to walk home, or to chase the
 * player or an Apc while alternating a walking phase with a stationary firing phase and spawning
 * minions. The trigger handlers change Hp, Debuff_def_on, BeHitting and BeHit_InOut, which
 * LateUpdate reads on the following frames. All of this is skipped while SeeOut is set.
 */
using UnityEngine;

public class Npc_Boss_Amoeba : MonoBehaviour
{
	/// <summary>
	/// Spawn position captured in Start; it is the home point for returning, the town reset and the
	/// leash distance toStart_V3.
	/// </summary>
	private Vector3 Start_v3;

	/// <summary>
	/// The z component is Random.Range(-100, 100) / 100, where the int overload excludes 100, so z
	/// lies in -1.00..0.99; it is written back into the quaternion whenever the boss is sent home.
	/// </summary>
	private Vector3 Start_Rotv3;

	private float RotV3_z_temp;

	private float toStart_V3;

	/// <summary>
	/// Leash radius, copied from Game.Boss_toStartMax on every distance update.
	/// </summary>
	private float toStart_V3_max;

	/// <summary>
	/// Seeing is the chase decision; Seeing_on latches for 3 seconds after each decision so the
	/// decision cannot flip every frame.
	/// </summary>
	private bool Seeing;

	private float Seeing_timer;

	private bool Seeing_on;

	private int See_Num;

	/// <summary>
	/// Planar distance to the player; it starts at 0, so the first LateUpdate always takes the
	/// per-frame branch.
	/// </summary>
	private float toPlayer_V3;

	/// <summary>
	/// Makes the reset of the shared nearest-NPC distance run once after this boss stops being the
	/// nearest.
	/// </summary>
	private bool toPlayer_Near_retrun;

	private float Tank_rot_z;

	private float Tank_rot_z_temp;

	private int Rot_temp;

	private float Speed;

	private bool Firing;

	private float Firing_timer;

	private string Name;

	private int Hp;

	private int Hp_max;

	/// <summary>
	/// Def_all_temp is raw defense; Def_all is the damage-reduction fraction Def_all_temp /
	/// (Game.Game_Def + Def_all_temp), e.g. 1250 / (1250 + 1250) = 0.5.
	/// </summary>
	private int Def_all_temp;

	private float Def_all;

	public GameObject Effect_dead;

	public GameObject Dead_obj;

	/// <summary>
	/// True for 0.2 s after a hit or heal; it suppresses the Run animation and the contact attack.
	/// </summary>
	private bool BeHitting;

	private float BeHitting_timer;

	public Animator Npc_an;

	private int Behit_crit;

	private int Behit_atk;

	public GameObject Behit_num;

	public GameObject Behit_Get;

	private Vector3 Behit_num_v3;

	/// <summary>
	/// Set by any damaging hit; for 5 s it forces a chase even outside See_Num and blocks giving
	/// up.
	/// </summary>
	private bool BeHit_InOut;

	private float BeHit_InOut_timer;

	private int Debuff_temp;

	private bool Debuff_def_on;

	private float Debuff_def_timer;

	/// <summary>
	/// Set once the boss has given up and released its tracking ID, so the release runs once per
	/// give-up and the boss cannot claim nearest-target status meanwhile.
	/// </summary>
	private bool Out_on;

	private bool Dead;

	private float Dead_timer;

	private int Exp;

	private int Gold;

	/// <summary>
	/// Multiplier from HP thirds (1, 1.8, 2.6); it scales defense and divides skill cooldowns.
	/// </summary>
	private float Boss_power;

	private bool NpcSay_on;

	public GameObject Hit_obj;

	public GameObject HitDian;

	/// <summary>
	/// Skill1 spawns one minion every 3 / Boss_power seconds while chasing.
	/// </summary>
	private float Skill1_CD;

	private bool Skill1_on;

	public GameObject Little_Amoeba_obj;

	private int Little_temp;

	public GameObject HitDian1;

	public GameObject HitDian2;

	public GameObject HitDian3;

	public GameObject HitDian4;

	/// <summary>
	/// Skill2: after 30 s of walking the boss stands still for 20 s, firing Skill2_Bullte every 3.5
	/// / Boss_power seconds.
	/// </summary>
	private bool Skill2_on;

	private float Skill2_CD;

	private float Skill2_timer_Hit;

	private float Skill2_timer_Wait;

	public GameObject Skill2_Bullte;

	public GameObject Come_obj;

	/// <summary>
	/// Unique ID taken from the shared Game.Tag_npc_ID counter; Tag_Apc_ID picks the chase target
	/// (1 to 3 are Apcs, anything else is the player).
	/// </summary>
	private int MyTag_npc_ID;

	private int Tag_Apc_ID;

	private Vector3 Tag_V3;

	private float Tag_Apc_ID_ReTurn_Timer;

	/// <summary>
	/// Starts at 1 so the first far-away check recomputes distances at once instead of waiting a
	/// second.
	/// </summary>
	private float timer = 1f;

	/// <summary>
	/// True while the player is beyond Game.SeeOut; FixedUpdate and OnTriggerEnter2D do nothing
	/// while it is set.
	/// </summary>
	private bool SeeOut = true;

	private void Start()
	{
		Name = "嗜血变形虫";

		Hp_max = 56000;

		Hp = Hp_max;

		Exp = 37000;

		Gold = 4500;

		// Kinematic until the chase starts in FixedUpdate.
		GetComponent<Rigidbody2D>().isKinematic = true;

		See_Num = 16;

		Start_v3 = base.transform.position;

		RotV3_z_temp = Random.Range(-100, 100);

		Start_Rotv3 = new Vector3(base.transform.rotation.x, base.transform.rotation.y, RotV3_z_temp / 100f);

		base.transform.rotation = new Quaternion(base.transform.rotation.x, base.transform.rotation.y, Start_Rotv3.z, base.transform.rotation.w);

		// First encounter only (no kill recorded): shows a tip and spawns Come_obj.
		if (Game.Boss_Amoeba_Kill == 0)
		{
			UI_fire.Little_Tip(base.transform.position, "哈哈！别跑啊");

			Object.Instantiate(Come_obj, base.transform.position, base.transform.rotation);
		}

		SeeOut = true;

		Seeing = false;

		Seeing_on = false;

		Firing = false;

		toPlayer_Near_retrun = false;

		BeHit_InOut = false;

		Out_on = false;

		Dead = false;

		NpcSay_on = false;

		Skill1_on = false;

		Skill2_on = false;

		// Incrementing the shared counter before copying it gives each instance a distinct ID and
		// GameObject name.
		Game.Tag_npc_ID++;

		MyTag_npc_ID = Game.Tag_npc_ID;

		base.gameObject.name = "Npc_" + MyTag_npc_ID;

		// Int overload gives 0..9, which staggers the 20 s target reroll between instances.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}

	private void LateUpdate()
	{
		// Death sets Game.Boss_Amoeba_Timer to 3600, so any instance created while it is positive
		// removes itself.
		if (Game.Boss_Amoeba_Timer > 0f)
		{
			Object.Destroy(base.gameObject);
		}

		// Far away, distances refresh only once per second. Once within Game.SeeOut the branch
		// below refreshes them every frame, so the switch back can lag by up to a second.
		if (toPlayer_V3 > (float)Game.SeeOut)
		{
			SeeOut = true;

			if ((timer += Time.deltaTime) >= 1f)
			{
				timer = 0f;

				toStart_V3_max = Game.Boss_toStartMax;

				// Euclidean distance in x and y only; z is ignored.
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));

				toStart_V3 = Mathf.Sqrt((Start_v3.x - base.transform.position.x) * (Start_v3.x - base.transform.position.x) + (Start_v3.y - base.transform.position.y) * (Start_v3.y - base.transform.position.y));

				Behit_num_v3 = new Vector3(base.transform.position.x, base.transform.position.y, -50f);
			}
		}

		if (toPlayer_V3 <= (float)Game.SeeOut)
		{
			SeeOut = false;

			toStart_V3_max = Game.Boss_toStartMax;

			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));

			toStart_V3 = Mathf.Sqrt((Start_v3.x - base.transform.position.x) * (Start_v3.x - base.transform.position.x) + (Start_v3.y - base.transform.position.y) * (Start_v3.y - base.transform.position.y));

			Behit_num_v3 = new Vector3(base.transform.position.x, base.transform.position.y, -50f);

			if (!Dead)
			{
				// Competes for the shared nearest-NPC slot: if closer than the current
				// Game.near_Npc_v3, it publishes its position and ID as the track target.
				if (toPlayer_V3 <= (float)Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;

					Game.Tag_npc_v3 = base.transform.position;

					Game.Tag_npcTrack_ID = MyTag_npc_ID;

					toPlayer_Near_retrun = false;
				}

				// Once farther than the current nearest, it sets the shared distance to 1e8 one
				// time, so every NPC can compete again on the next frame.
				if (toPlayer_V3 > (float)Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000f;

					toPlayer_Near_retrun = true;
				}

				Speed = 1.1f;

				// Starts a chase when the player is within 16 or the boss was recently hit,
				// provided the boss is still inside the leash and the latch is free.
				if ((toPlayer_V3 <= (float)See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) || (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on))
				{
					Seeing = true;

					Seeing_on = true;
				}

				// Gives up only when the player is beyond 16 and the boss is beyond the leash, or
				// when the player is dead, and never within 5 s of being hit.
				if (((toPlayer_V3 > (float)See_Num && toStart_V3 > toStart_V3_max) || Game.Dead) && !Seeing_on && !BeHit_InOut)
				{
					Seeing = false;

					Seeing_on = true;
				}

				if (BeHit_InOut && (BeHit_InOut_timer += Time.deltaTime) >= 5f)
				{
					BeHit_InOut_timer = 0f;

					BeHit_InOut = false;
				}

				if (Game.InTown)
				{
					base.transform.position = Start_v3;

					base.transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, base.transform.rotation.w);
				}

				// Releasing the latch after 3 s means the decision is re-evaluated at most every 3
				// s.
				if (Seeing_on && (Seeing_timer += Time.deltaTime) >= 3f)
				{
					Seeing_on = false;

					Seeing_timer = 0f;
				}
			}

			// Keeps Hp within 0..Hp_max after the unclamped heal in OnTriggerEnter2D; this runs
			// only in the near branch.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);

			// Uses Def_all_temp from the previous frame, because the debuff block at the end of
			// this method sets it afterwards.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}

		// Integer thresholds: 56000 / 2 = 28000 and 56000 / 3 = 18666, so Hp 20000 gives 1.8 and
		// Hp 18000 gives 2.6.
		if (Hp >= Hp_max / 2)
		{
			Boss_power = 1f;
		}

		if (Hp < Hp_max / 2 && Hp >= Hp_max / 3)
		{
			Boss_power = 1.8f;
		}

		if (Hp < Hp_max / 3)
		{
			Boss_power = 2.6f;
		}

		if (BeHitting && (BeHitting_timer += Time.deltaTime) >= 0.2)
		{
			BeHitting_timer = 0f;

			BeHitting = false;
		}

		if (Firing && (Firing_timer += Time.deltaTime) >= 0.2)
		{
			Firing_timer = 0f;

			Firing = false;
		}

		// The Dead flag makes this sequence run once; Object.Destroy at its end takes effect after
		// the frame.
		if (Hp <= 0 && !Dead)
		{
			GetComponent<Rigidbody2D>().drag = 1f;

			Game.Boss_on = false;

			Game.Boss_Amoeba_Timer = 3600f;

			UI_fire.Say_Defeat_on = true;

			Game.BulletTime_on = true;

			// Checked before the first-kill block sets the kill flag, so a first kill grants these
			// items only if Chassis4 is already owned; a first kill without it grants the chassis
			// instead.
			if (Game.Boss_Amoeba_Kill == 1 || Player_Chassis.Chassis4_Have == 1)
			{
				UI_3Jdk_Tip.on = true;

				UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_chassisNeed_name + "×2";

				Game_Items.Items_chassisNeed += 2;
			}

			if (Game.Boss_Amoeba_Kill == 0)
			{
				PlayerPrefs.SetInt("Boss_Amoeba_Kill", 1);

				Game.Boss_Amoeba_Kill = 1;

				if (Player_Chassis.Chassis4_Have == 0)
				{
					UI_3Jdk_Tip.on = true;

					UI_3Jdk_Tip.Label_text = "获得 " + Player_Chassis.Chassis4_Name;

					Player_Chassis.Chassis4_Have = 1;

					PlayerPrefs.SetInt("Chassis4_Have", 1);
				}
			}

			// Frees this boss's tracking ID in the shared target data.
			Game.ReTurnNpcV3(MyTag_npc_ID);

			Object.Instantiate(Effect_dead, base.transform.position, Effect_dead.transform.rotation);

			Game.Gold += Gold;

			Player.Kill_Num++;

			Game.Kill_Boss_All++;

			PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);

			Game.Kill_Boss_Amoeba++;

			Game.TaskKill_Boss_Amoeba++;

			PlayerPrefs.SetInt("Kill_Boss_Amoeba", Game.Kill_Boss_Amoeba);

			PlayerPrefs.SetInt("TaskKill_Boss_Amoeba", Game.TaskKill_Boss_Amoeba);

			// Game.ExpUp reads the amount from Game.Player_ExpUp, so the field must be set first.
			Game.Player_ExpUp = Exp;

			Game.ExpUp();

			base.gameObject.tag = "Scene_bian";

			Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);

			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;

			Object.Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

			// The int range gives 0..19; only 0..3 drop an item, so each item has a 1-in-20 chance
			// and there is a 4-in-20 chance of any drop.
			switch (Random.Range(0, 20))
			{
			case 0:
				Game_Items.Items_PeristalticCell++;

				Game_Items.GetItems(Game_Items.Items_PeristalticCell_name);

				break;
			case 1:
				Game_Items.Items_GreenCell++;

				Game_Items.GetItems(Game_Items.Items_GreenCell_name);

				break;
			case 2:
				Game_Items.Items_GlowStones++;

				Game_Items.GetItems(Game_Items.Items_GlowStones_name);

				break;
			case 3:
				Game_Items.Items_Goods++;

				Game_Items.GetItems(Game_Items.Items_Goods_name);

				break;
			}

			// Pushes the final HP (0) to the shared HP bar.
			UI_fire.Npc_Hp_on_retrun = true;

			UI_fire.Npc_Name = Name;

			UI_fire.Npc_Hp_bar_Hp = Hp;

			UI_fire.Npc_Hp_bar_HpMax = Hp_max;

			Dead = true;

			Instantiate(Dead_obj, base.transform.position, base.transform.rotation);

			Object.Destroy(base.gameObject);
		}

		if (Debuff_def_on)
		{
			// The debuff halves raw defense: at Boss_power 2.6 it is 1625 instead of 3250, for 5
			// s.
			Def_all_temp = (int)(625f * Boss_power);

			if ((Debuff_def_timer += Time.deltaTime) >= 5f)
			{
				Debuff_def_timer = 0f;

				Debuff_def_on = false;
			}
		}

		if (!Debuff_def_on)
		{
			Def_all_temp = (int)(1250f * Boss_power);
		}
	}

	private void FixedUpdate()
	{
		// No movement or attacks while dead, while a dialogue is open, or while far away.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
		{
			// Gave up with the player more than 30 away: the boss snaps straight home.
			if (!Seeing && toPlayer_V3 > 30f)
			{
				base.transform.position = Start_v3;

				base.transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, base.transform.rotation.w);

				if (!Out_on)
				{
					Game.Boss_on = false;

					Out_on = true;

					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			// Gave up with the player within 30, or the player is dead: the boss walks home
			// instead of teleporting.
			if ((!Seeing && toPlayer_V3 <= 30f) || Game.Dead)
			{
				if (!Out_on)
				{
					Game.Boss_on = false;

					Out_on = true;

					Game.ReTurnNpcV3(MyTag_npc_ID);
				}

				// Within a 0.1 box around home on both axes it counts as arrived.
				if (base.transform.position.x <= Start_v3.x + 0.1 && base.transform.position.y <= Start_v3.y + 0.1 && base.transform.position.x >= Start_v3.x - 0.1 && base.transform.position.y >= Start_v3.y - 0.1)
				{
					Npc_an.Play("Wait");
				}

				if (base.transform.position.x > Start_v3.x + 0.1 || base.transform.position.y > Start_v3.y + 0.1 || base.transform.position.x < Start_v3.x - 0.1 || base.transform.position.y < Start_v3.y - 0.1)
				{
					// Heading in degrees (57.29578 = 180/π) of the boss relative to home; adding
					// or subtracting 90 aims local up at home. Example: boss 2 left of home gives
					// atan 0, then dx < 0 gives -90, which turns local up toward +x.
					Tank_rot_z_temp = 57.29578f * Mathf.Atan((base.transform.position.y - Start_v3.y) / (base.transform.position.x - Start_v3.x));

					if (base.transform.position.x - Start_v3.x < 0f)
					{
						Tank_rot_z_temp = Tank_rot_z_temp - 90f;
					}
					else
					{
						Tank_rot_z_temp = Tank_rot_z_temp + 90f;
					}

					Tank_rot_z = Tank_rot_z_temp;

					// Turns at most 300 degrees per second toward the heading, then moves along
					// local up.
					base.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(base.transform.eulerAngles.z, Tank_rot_z, 300f * Time.deltaTime));

					base.transform.Translate(Vector3.up * Time.deltaTime * Speed);

					if (!BeHitting)
					{
						Npc_an.Play("Run");
					}
				}
			}

			if (Seeing && !Game.Dead)
			{
				Out_on = false;

				// A chosen Apc is followed while its position differs from Game.Null_V3. Otherwise
				// the ID steps 1→2→3→0, and 0 targets the player; on the step that switches,
				// Tag_V3 keeps its old value.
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

				// Rerolls the target to 0..3 and restarts the timer at 0..9, so the next reroll
				// comes after 11 to 20 s.
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f)
				{
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);

					Tag_Apc_ID = Random.Range(0, 4);
				}

				// On repeat encounters (kill flag 1) each instance opens its dialogue once and
				// points the camera at itself.
				if (!NpcSay_on && Game.Boss_Amoeba_Kill == 1)
				{
					NpcSay_on = true;

					UI_NpcSay.NpcSay_on = true;

					UI_NpcSay.NpcSay_Num = 12;

					MainCamera.Look_tag_on = true;

					MainCamera.Look_tag_timer = 0f;

					MainCamera.Tag_v3 = base.transform.position;
				}

				Game.Boss_on = true;

				GetComponent<Rigidbody2D>().isKinematic = false;

				// Same heading formula as the walk home, aimed at Tag_V3 instead of Start_v3.
				Tank_rot_z_temp = 57.29578f * Mathf.Atan((base.transform.position.y - Tag_V3.y) / (base.transform.position.x - Tag_V3.x));

				if (base.transform.position.x - Tag_V3.x < 0f)
				{
					Tank_rot_z_temp = Tank_rot_z_temp - 90f;
				}
				else
				{
					Tank_rot_z_temp = Tank_rot_z_temp + 90f;
				}

				Tank_rot_z = Tank_rot_z_temp;

				base.transform.localEulerAngles = new Vector3(0f, 0f, Mathf.MoveTowardsAngle(base.transform.eulerAngles.z, Tank_rot_z, 300f * Time.deltaTime));

				if (!Skill2_on)
				{
					if (!BeHitting)
					{
						Npc_an.Play("Run");
					}

					GetComponent<Rigidbody2D>().isKinematic = false;

					base.transform.Translate(Vector3.up * Time.deltaTime * Speed);

					if ((Skill2_timer_Wait += Time.deltaTime) >= 30f)
					{
						UI_fire.Little_Tip(base.transform.position, "我要吃了你哟！");

						Skill2_timer_Wait = 0f;

						Skill2_on = true;
					}
				}

				// Bullet interval 3.5 / Boss_power is 3.5 s, about 1.94 s or about 1.35 s by HP
				// third.
				if (Skill2_on)
				{
					Npc_an.Play("Hit");

					GetComponent<Rigidbody2D>().isKinematic = true;

					if ((Skill2_CD += Time.deltaTime) >= 3.5f / Boss_power)
					{
						Skill2_CD = 0f;

						Object.Instantiate(Skill2_Bullte, HitDian.transform.position, HitDian.transform.rotation);

						UI_fire.Little_Tip(base.transform.position, "生化大炮！");
					}

					if ((Skill2_timer_Hit += Time.deltaTime) >= 20f)
					{
						UI_fire.Little_Tip(base.transform.position, "别跑啊！");

						Skill2_timer_Hit = 0f;

						Skill2_on = false;

						Npc_an.Play("Run");
					}
				}

				// The int range gives 0..3; the default branch covers 3, so each spawn point is
				// used with equal chance.
				if (Skill1_on)
				{
					Little_temp = Random.Range(0, 4);

					switch (Little_temp)
					{
					case 0:
						Object.Instantiate(Little_Amoeba_obj, HitDian1.transform.position, HitDian1.transform.rotation);

						break;
					case 1:
						Object.Instantiate(Little_Amoeba_obj, HitDian2.transform.position, HitDian2.transform.rotation);

						break;
					case 2:
						Object.Instantiate(Little_Amoeba_obj, HitDian3.transform.position, HitDian3.transform.rotation);

						break;
					default:
						Object.Instantiate(Little_Amoeba_obj, HitDian4.transform.position, HitDian4.transform.rotation);

						break;
					}

					Skill1_on = false;
				}

				// Cooldown 3 / Boss_power is 3 s, about 1.67 s or about 1.15 s; it counts in both
				// phases.
				if (!Skill1_on && (Skill1_CD += Time.deltaTime) >= 3f / Boss_power)
				{
					Skill1_CD = 0f;

					Skill1_on = true;
				}
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		if (!Dead && !SeeOut)
		{
			// A roll of 0..100 crits when it is at most Game.Crit, e.g. Crit 20 gives 21 of 101
			// values. Damage is Atk × (1 − Def_all) + AtkDef, with a minimum of 1: Atk 1000,
			// Def_all 0.5 and AtkDef 100 give 600, or 900 on a crit.
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				BeHit_InOut = true;

				Behit_crit = Random.Range(0, 101);

				if (Behit_crit > Game.Crit)
				{
					Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * (1f - Def_all) + (float)Game.Player_AtkDef), 1, 99999999);

					Hp -= Behit_atk;

					Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
				}

				if (Behit_crit <= Game.Crit)
				{
					Behit_atk = Mathf.Clamp((int)((double)Game.Player_Atk * 1.5 * (1f - Def_all) + (double)Game.Player_AtkDef * 1.5), 1, 99999999);

					Hp -= Behit_atk;

					Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
				}

				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;

				Object.Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

				BeHitting = true;

				UI_fire.Npc_Hp_on_retrun = true;

				UI_fire.Npc_Name = Name;

				UI_fire.Npc_Hp_bar_Hp = Hp;

				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}

			// Apc hits cannot crit and add no flat term.
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;

				Behit_atk = Mathf.Clamp((int)((float)Game.Apc_Atk * (1f - Def_all)), 1, 99999999);

				Hp -= Behit_atk;

				Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);

				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;

				Object.Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

				BeHitting = true;

				UI_fire.Npc_Hp_on_retrun = true;

				UI_fire.Npc_Name = Name;

				UI_fire.Npc_Hp_bar_Hp = Hp;

				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}

			// A 1-in-5 chance to apply the defense debuff; a repeat while it is active does not
			// restart its 5 s timer.
			if (other.tag == "Player_debuff_def")
			{
				Debuff_temp = Random.Range(0, 5);

				if (Debuff_temp == 0)
				{
					Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);

					Behit_num.GetComponent<TextMesh>().text = "破甲";

					Object.Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

					Debuff_def_on = true;
				}
			}

			if (other.tag == "Npc_buff_hpup")
			{
				// Not clamped here; LateUpdate clamps Hp to Hp_max later.
				Hp += Game.Npc_buff_hpup;

				Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);

				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;

				Object.Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

				BeHitting = true;

				UI_fire.Npc_Hp_on_retrun = true;

				UI_fire.Npc_Name = Name;

				UI_fire.Npc_Hp_bar_Hp = Hp;

				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
		// Pairs with OnTriggerStay2D, which sets this flag while the Track_Tip collider overlaps.
		if (other.tag == "Track_Tip")
		{
			Player.InSeeRot_on = false;
		}
	}

	private void OnTriggerStay2D(Collider2D other)
	{
		if (!Dead)
		{
			// Contact attack, at most once per 0.2 s Firing window and not while flinching or in
			// Skill2: it spawns Hit_obj and heals 1% of max HP (560).
			if (other.tag == "Player" || other.tag == "Apc")
			{
				if (!Firing && !BeHitting && !Game.Dead && !Skill2_on)
				{
					Firing = true;

					Object.Instantiate(Hit_obj, HitDian.transform.position, HitDian.transform.rotation);

					Hp = Mathf.Clamp(Hp + Hp_max / 100, 0, Hp_max);

					Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);

					Behit_num.GetComponent<TextMesh>().text = "+" + Hp_max / 100;

					Object.Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				}
			}

			if (other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}
		}
	}

	private void OnMouseDown()
	{
		// Clicking selects this boss as the locked target when lock mode is on and no UI is open.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

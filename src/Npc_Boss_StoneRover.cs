/*
 * Runs one stone-rover boss. LateUpdate measures the distance to the player and to the spawn
 * point, decides whether the boss is aggroed, scales its power by remaining Hp, ticks short
 * timers, and handles death and rewards. FixedUpdate uses those results to either go back home or
 * chase a target and fire five guns on cooldowns. Trigger callbacks apply player and Apc damage,
 * debuffs and heals, and LateUpdate then uses and expires the flags they set. Much state is shared
 * through static fields on Game, UI_fire, UI_NpcSay and MainCamera, including the nearest-enemy
 * choice and the boss lock timer.
 */
using System;
using UnityEngine;

public class Npc_Boss_StoneRover : MonoBehaviour
{
	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	float RotV3_z_temp;
	/// <summary>
	/// Starts at 1 so the throttled distance refresh in LateUpdate runs the first time it is
	/// reached.
	/// </summary>
	float timer = 1;
	float toStart_V3;
	float toStart_V3_max;
	/// <summary>
	/// True while the player is beyond Game.SeeOut; FixedUpdate and OnTriggerEnter2D do nothing
	/// while it is set.
	/// </summary>
	bool SeeOut = true;

	/// <summary>
	/// Aggro state read by FixedUpdate: true means chase and fire, false means return to Start_v3.
	/// </summary>
	bool Seeing;
	float Seeing_timer;
	/// <summary>
	/// Lock that holds Seeing unchanged for 3 seconds after each change, so the boss does not flip
	/// between chasing and returning every frame.
	/// </summary>
	bool Seeing_on;

	int See_Num;
	float toPlayer_V3;
	/// <summary>
	/// Set after this boss has reset the shared nearest distance, so it resets it only once until
	/// it becomes nearest again.
	/// </summary>
	bool toPlayer_Near_retrun;
	float Tank_rot_z;//目标角度
	public GameObject Paotai_rot;
	float Paotai_rot_z;

	float Speed;

	//PlayerAtk//////////////////////////////////////////////////////////////
	bool Firing;
	/// <summary>
	/// LateUpdate clears Firing after 0.2 seconds, which limits OnTriggerStay2D contact hits to
	/// about five per second.
	/// </summary>
	float Firing_timer;
	public GameObject Hit_obj;
	public GameObject Hitdian;

	public Animator fire_an_1;
	public Animator fire_an_2;
	public Animator fire_an_3;
	public Animator fire_an_4;
	public Animator fire_an_zhupao;

	public GameObject Bullet_fupao;
	public GameObject Bullet_zhupao;

	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Hitdian_3;
	public GameObject Hitdian_4;
	public GameObject Hitdian_zhupao;

	/// <summary>
	/// Per-gun cooldown accumulators; the different start values in Start put guns 1-2 and 3-4 out
	/// of phase by 0.4 seconds.
	/// </summary>
	float Hit_cd_1;
	float Hit_cd_2;
	float Hit_cd_3;
	float Hit_cd_4;
	float Hit_cd_zhupao;

	////////////////////////////////////////////////////////////////////////
	string Name;
	int Hp;
	int Hp_max;
	/// <summary>
	/// Def_all_temp is raw armour set each frame from Boss_power and the armour debuff; Def_all
	/// turns it into a 0..1 damage reduction.
	/// </summary>
	int Def_all_temp;
	float Def_all;

	public GameObject Effect_dead;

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
	/// True for 5 seconds after any damaging hit, which forces aggro even beyond See_Num.
	/// </summary>
	bool BeHit_InOut;
	float BeHit_InOut_timer;

	//buff
	int Debuff_temp;
	bool Debuff_auto_on;
	float Debuff_auto_timer;
	bool Debuff_def_on;
	float Debuff_def_timer;

	//////////////////////////////////////////////////////////////////////

	bool Out_on;
	bool Dead;
	float Dead_timer;

	int Exp;
	int Gold;

	/// <summary>
	/// Damage-rate multiplier chosen from Hp thresholds in each LateUpdate: 1, 1.8 or 2.6.
	/// </summary>
	float Boss_power;


	bool NpcSay_on;
	/// <summary>
	/// Unique ID taken from Game.Tag_npc_ID, used for targeting and for Game.ReTurnNpcV3.
	/// </summary>
	int MyTag_npc_ID;
	/// <summary>
	/// Target selector: 1 to 3 pick an Apc position, any other value picks the player.
	/// </summary>
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;


	// Use this for initialization
	void Start()
	{
		Name = "巨石漫游者";
		Hp_max = 9000;
		Hp = Hp_max;
		Exp = 5000;
		Gold = 1500;

		Hit_cd_1 = 0.1f;
		Hit_cd_2 = 0.1f;
		Hit_cd_3 = 0.5f;
		Hit_cd_4 = 0.5f;
		See_Num = 16;
		Start_v3 = transform.position;
		// The int overload returns -100..99, so after dividing by 100 the stored z lies in
		// -1..0.99; it is written straight into the quaternion's z component, as in the resets in
		// LateUpdate and FixedUpdate.
		RotV3_z_temp = UnityEngine.Random.Range(-100, 100);
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		SeeOut = true;

		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		BeHit_InOut = false;

		Out_on = false;
		Dead = false;
		NpcSay_on = false;

		// Incrementing the shared counter first gives each instance a distinct ID, which also
		// names the GameObject.
		Game.Tag_npc_ID = Game.Tag_npc_ID + 1;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;

		// Int range 0..9, so the first retarget comes after 11 to 20 seconds of chasing.
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0, 10);
	}



	// Update is called once per frame
	void LateUpdate()
	{
		// The boss is removed whenever the shared lock timer is positive; the death branch below
		// sets that timer.
		if (Game.Boss_StoneRover_Timer > 0)
		{
			Destroy(this.gameObject);
		}

		// When far from the player, distances refresh only once per second. Both branches can run
		// in one frame if that refresh brings the player within Game.SeeOut.
		if (toPlayer_V3 > Game.SeeOut)
		{
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1)
			{
				timer = 0;
				toStart_V3_max = Game.Boss_toStartMax;
				// Planar distance on x and y only; z is ignored.
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
				// Damage popups spawn here, at z -50.
				Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
			}
		}

		if (toPlayer_V3 <= Game.SeeOut)
		{
			SeeOut = false;
			toStart_V3_max = Game.Boss_toStartMax;
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);



			if (!Dead)
			{
				// Shared nearest-enemy search: any NPC at or below the current best distance
				// claims Game.Tag_npc_v3 and Game.Tag_npcTrack_ID. Once this boss is beyond that
				// best, it sets the best to 100000000 a single time so every NPC can compete
				// again.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}

				Speed = 0.4f;


				// Aggro starts when the player is within See_Num or the boss was hit in the last 5
				// seconds. The boss must also be inside its leash, Game.Boss_toStartMax, and no
				// 3-second lock may be active. Example: player at 12, home at 5 and leash 20 set
				// Seeing.
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on
					|| BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)
				{
					Seeing = true;
					Seeing_on = true;
				}
				// Leaving needs the player beyond See_Num and the boss beyond its leash, or a dead
				// player. A hit in the last 5 seconds keeps it aggroed.
				if (toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max
					|| Game.Dead)
				{
					if (!Seeing_on && !BeHit_InOut)
					{
						Seeing = false;
						Seeing_on = true;
					}
				}

				if (BeHit_InOut)
				{
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5)
					{
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}

				// In town the boss is pinned to its spawn position and rotation.
				if (Game.InTown)
				{
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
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
			// This clamp keeps heals from the Npc_buff_hpup trigger from passing Hp_max, but it
			// runs only while the player is within Game.SeeOut.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);

			// Example: Def_all_temp 1250 with Game.Game_Def 1250 gives 0.5, which halves the
			// armour-scaled part of each hit; a larger Game_Def lowers the reduction.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}
		
		// With Hp_max 9000, integer division sets the thresholds: Hp 4500 or more gives 1, 3000 to
		// 4499 gives 1.8, and below 3000 gives 2.6.
		if (Hp >= Hp_max / 2)
		{
			Boss_power = 1;
		}
		if (Hp < Hp_max / 2 && Hp >= Hp_max / 3)
		{
			Boss_power = 1.8f;
		}
		if ( Hp < Hp_max / 3)
		{
			Boss_power = 2.6f;
		}

		//BeHitting计时器
		if (BeHitting)
		{
			// BeHitting lasts 0.2 seconds; while it is set, Run is not replayed, so the BeHit
			// animation can show.
			if ((BeHitting_timer += Time.deltaTime) >= 0.2)
			{
				BeHitting_timer = 0;
				BeHitting = false;
			}
		}
		//Firing计时器
		if (Firing)
		{
			if ((Firing_timer += Time.deltaTime) >= 0.2)
			{
				Firing_timer = 0;
				Firing = false;
			}
		}

		// Dead guards this branch so the death handling runs once.
		if (Hp <= 0 && !Dead)
		{
			Game.Boss_on = false;
			// Starts the shared lock that removes this boss at the top of LateUpdate while the
			// timer is positive.
			Game.Boss_StoneRover_Timer = 60 * 60;//设置时间锁

			UI_fire.Say_Defeat_on = true;

			Game.BulletTime_on = true;


			// This is checked before the first-kill flag is set. A first kill without Zhupao3
			// grants only Zhupao3. A repeat kill, or a kill when Zhupao3 is already owned, adds
			// one Items_zhupaoNeed.
			if(Game.Boss_StoneRover_Kill == 1 || Player_Zhupao.Zhupao3_Have == 1)
			{
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_zhupaoNeed_name;
				Game_Items.Items_zhupaoNeed += 1;
			}
			
			if (Game.Boss_StoneRover_Kill == 0 )
			{
				// Stored in PlayerPrefs so the first-kill reward is not given again.
				PlayerPrefs.SetInt("Boss_StoneRover_Kill", 1);
				Game.Boss_StoneRover_Kill = 1;

				if (Player_Zhupao.Zhupao3_Have == 0)
				{
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Zhupao.Zhupao3_Name;
					Player_Zhupao.Zhupao3_Have = 1;
					PlayerPrefs.SetInt("Zhupao3_Have", 1);
				}
			}
			


			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
			ShakeCamera.Zhendong = true;
			Game.Gold += Gold;
			Player.Kill_Num++;

			
			Game.Kill_Boss_All =Game.Kill_Boss_All + 1;
			PlayerPrefs.SetInt("Kill_Boss_All", Game.Kill_Boss_All);
			Game.Kill_Boss_StoneRover = Game.Kill_Boss_StoneRover + 1;
			Game.TaskKill_Boss_StoneRover = Game.TaskKill_Boss_StoneRover + 1;
			PlayerPrefs.SetInt("Kill_Boss_StoneRover", Game.Kill_Boss_StoneRover);
			PlayerPrefs.SetInt("TaskKill_Boss_StoneRover", Game.TaskKill_Boss_StoneRover);

			//exp
			Game.Player_ExpUp = Exp;
			Game.ExpUp();

			//npchp
			gameObject.tag = "Scene";
			// The prefab's TextMesh is edited before Instantiate, so the spawned copy carries this
			// text and colour.
			Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

			//掉落
			int rd = UnityEngine.Random.Range(0, 20);
			switch (rd)
			{
				case 0:
					Game_Items.Items_AStiffTurtleShell++;

					Game_Items.GetItems(Game_Items.Items_AStiffTurtleShell_name);
					break;
				case 1:
					Game_Items.Items_TurtleMeat++;

					Game_Items.GetItems(Game_Items.Items_TurtleMeat_name);
					break;
				case 2:
					Game_Items.Items_Pebble++;

					Game_Items.GetItems(Game_Items.Items_Pebble_name);
					break;

				case 3:
					Game_Items.Items_Goods++;

					Game_Items.GetItems(Game_Items.Items_Goods_name);
					break;
			}


			//npchp
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Npc_an.Play("Dead");
			Behit_top.Play("Dead_top");
			Destroy(gameObject, Game.Npc_DestroyTimer);
		}



		// Armour halves while the debuff lasts: 625 against 1250 at power 1, and 1625 against 3250
		// at 2.6. The debuff expires after 5 seconds.
		if (Debuff_def_on)
		{
			Def_all_temp = (int)(5 * 125 * Boss_power);

			if ((Debuff_def_timer += Time.deltaTime) >= 5)
			{
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (!Debuff_def_on)
		{
			Def_all_temp = (int)(10 * 125 * Boss_power);
		}

		// Debuff_auto freezes turret aim in FixedUpdate for 3 seconds.
		if (Debuff_auto_on)
		{
			if ((Debuff_auto_timer += Time.deltaTime) >= 3)
			{
				Debuff_auto_timer = 0;
				Debuff_auto_on = false;
			}
		}




	}

	void FixedUpdate()
	{
		// Movement and firing are skipped while dead, while UI_NpcSay.NpcSay_on is set, or while
		// the player is beyond Game.SeeOut.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
		{
			// Far disengage: with the player beyond 30, the boss snaps home instead of walking.
			if (!Seeing && toPlayer_V3 > 30)
			{
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if (!Out_on)
				{
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			// Because of operator precedence this reads (!Seeing && near) || Game.Dead, so a dead
			// player sends even an aggroed boss walking home.
			if (!Seeing && toPlayer_V3 <= 30 || Game.Dead)
			{
				if (!Out_on)
				{
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}

				// Inside a 0.1 box around the start point the boss plays Wait.
				if (transform.position.x <= Start_v3.x + (float)0.1)
				{
					if (transform.position.y <= Start_v3.y + (float)0.1)
					{
						if (transform.position.x >= Start_v3.x - (float)0.1)
						{
							if (transform.position.y >= Start_v3.y - (float)0.1)
							{
								Npc_an.Play("Wait");
							}
						}
					}
				}

				if (transform.position.x > Start_v3.x + (float)0.1 || transform.position.y > Start_v3.y + (float)0.1 || transform.position.x < Start_v3.x - (float)0.1 || transform.position.y < Start_v3.y - (float)0.1)
				{
					// 57.29578 converts radians to degrees. The plus or minus 90 turns the atan
					// angle into the z rotation that points local up at the target. Example: home
					// straight to the right gives atan 0, minus 90 gives -90, and up rotated by
					// -90 faces +x.
					Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if (transform.position.x - Start_v3.x < 0)
					{
						Tank_rot_z = Tank_rot_z - 90;
					}
					else
					{
						Tank_rot_z = Tank_rot_z + 90;
					}
					// The hull turns at most 30 degrees per second toward the heading, then drives
					// forward along its local up.
					transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
					if (!BeHitting)
					{
						Npc_an.Play("Run");
					}
				}
			}

			if (Seeing && !Game.Dead)
			{
				Out_on = false;

				// Walks the Apc slots in order and skips empty ones that equal Game.Null_V3. An
				// empty slot 3 falls to 0, which targets the player.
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

				//每20s刷新一次对象
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
				{
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0, 10);
					Tag_Apc_ID = UnityEngine.Random.Range(0, 4);
				}

				

				// First sighting only: opens the boss dialog and points the camera at the boss.
				// NpcSay_on is never cleared, so this runs once per instance.
				if (!NpcSay_on)
				{
					NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 0;
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
				}


				Game.Boss_on = true;
				// Same heading maths as the return path, aimed at Tag_V3.
				Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if (transform.position.x - Tag_V3.x < 0)
				{
					Tank_rot_z = Tank_rot_z - 90;
				}
				else
				{
					Tank_rot_z = Tank_rot_z + 90;
				}
				transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 30 * Time.deltaTime));
				transform.Translate(Vector3.up * Time.deltaTime * Speed);
				if (!BeHitting)
				{
					Npc_an.Play("Run");
				}

				//炮塔锁定目标
				Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if (transform.position.x - Tag_V3.x < 0)
				{
					Paotai_rot_z = Paotai_rot_z - 90;
				}
				else
				{
					Paotai_rot_z = Paotai_rot_z + 90;
				}
				if (!Debuff_auto_on)
				{
					Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 80 * Time.deltaTime));
				}



				////攻击计算
				////火炮
				if ((Hit_cd_1 += Time.deltaTime) >= 0.8f / Boss_power)
				{
					Instantiate(Bullet_fupao, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
					fire_an_1.Play("fire");
					Hit_cd_1 = 0;
				}
				if ((Hit_cd_2 += Time.deltaTime) >= 0.8f / Boss_power)
				{
					Instantiate(Bullet_fupao, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
					fire_an_2.Play("fire");
					Hit_cd_2 = 0;
				}
				if ((Hit_cd_3 += Time.deltaTime) >= 0.8f / Boss_power)
				{
					Instantiate(Bullet_fupao, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
					fire_an_3.Play("fire");
					Hit_cd_3 = 0;
				}
				if ((Hit_cd_4 += Time.deltaTime) >= 0.8f / Boss_power)
				{
					Instantiate(Bullet_fupao, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
					fire_an_4.Play("fire");
					Hit_cd_4 = 0;
				}
				// The main gun fires every 10/Boss_power seconds, about 3.85 s at 2.6. Its
				// accumulator starts at 0, so the first shot needs a full interval of chasing.
				if ((Hit_cd_zhupao += Time.deltaTime) >= 10f / Boss_power)
				{
					Instantiate(Bullet_zhupao, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
					fire_an_zhupao.Play("fire");
					Hit_cd_zhupao = 0;
				}
			}
		}



	}


	void OnTriggerEnter2D(Collider2D other)
	{
		// Hits count only while the boss is alive and the player is within Game.SeeOut.
		if (!Dead && !SeeOut)
		{
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				BeHit_InOut = true;
				// The roll is 0..100 inclusive, and a crit happens at or below Game.Crit, so Crit
				// 20 gives 21 chances in 101.
				Behit_crit = UnityEngine.Random.Range(0, 101);

				if (Behit_crit > Game.Crit)
				{
					// Example: Player_Atk 1000, Def_all 0.5 and Player_AtkDef 100 give 600; the
					// crit branch gives 1.5*1000*0.5 + 150 = 900. Armour scales Player_Atk but not
					// Player_AtkDef, and the result is at least 1.
					Behit_atk = Mathf.Clamp((int)((float)Game.Player_Atk * ((float)1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
				}

				if (Behit_crit <= Game.Crit)
				{
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * ((float)1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1, (float)0.8, (float)0.3);

				}

				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk.ToString();
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);


				Npc_an.Play("BeHit");
				BeHitting = true;

				//UI top检测命中
				Behit_top.Play("BeHit_top");

				//npchp
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}

			// Apc hits never crit and have no flat part.
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;
				Behit_atk = Mathf.Clamp((int)((float)Game.Apc_Atk * ((float)1 - Def_all)), 1, 99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk.ToString();
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Npc_an.Play("BeHit");

				//UI top检测命中
				Behit_top.Play("BeHit_top");

				BeHitting = true;

				//npchp
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}


			if (other.tag == "Player_debuff_def")
			{
				// Each debuff trigger has a 1 in 5 chance, because Random.Range(0, 5) returns
				// 0..4.
				Debuff_temp = UnityEngine.Random.Range(0, 5);
				if (Debuff_temp == 0)
				{
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

					Debuff_def_on = true;
				}
			}
			if (other.tag == "Player_debuff_auto")
			{
				Debuff_temp = UnityEngine.Random.Range(0, 5);
				if (Debuff_temp == 0)
				{
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "零件损坏";
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

					Debuff_auto_on = true;
				}
			}
			if (other.tag == "Npc_buff_hpup")
			{
				// There is no cap here; LateUpdate clamps Hp to Hp_max.
				Hp = Hp + Game.Npc_buff_hpup;

				Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);

				Npc_an.Play("BeHit");
				//UI top检测命中
				Behit_top.Play("BeHit_top");
				BeHitting = true;

				//npchp
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		// Clears the flag even when dead, while OnTriggerStay2D sets it only when alive.
		if (other.tag == "Track_Tip")
		{
			Player.InSeeRot_on = false;
		}
	}

	void OnTriggerStay2D(Collider2D other)
	{
		if (!Dead)
		{
			// Contact attack: while touching the player or an Apc, spawns Hit_obj at most once per
			// 0.2-second Firing window.
			if (other.tag == "Player" || other.tag == "Apc" )
			{
				if (!Game.Dead && !Firing)
				{
					Firing = true;
					Instantiate(Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
				}
			}

			if (other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}
		}
	}


	void OnMouseDown()
	{
		// Clicking the living boss while lock mode is on and no UI is open makes it the selected
		// target.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

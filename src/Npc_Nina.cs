/*
 * Runs one boss enemy in a 2D scene. LateUpdate refreshes the distances to the player, the current
 * target and the spawn point, runs the state timers, sets power and defense from HP, and handles
 * death and the drive home. FixedUpdate reads those flags. It either sends the boss back to spawn
 * or chases, turns, fires and dashes toward a target picked from three allies or the player. The
 * trigger callbacks feed hits, debuffs, heals and collisions back into the same fields. State also
 * passes through static fields on Game, Game_Task, UI_fire, UI_NpcSay, Player and MainCamera.
 */
using UnityEngine;

public class Npc_Nina : MonoBehaviour
{
	/// <summary>
	/// x adds up seconds for the once-a-second distance refresh used while the player is far away;
	/// it starts at 1 so the first far frame refreshes at once.
	/// </summary>
	Vector3      timer			   = new Vector3(1, 0);
	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	float RotV3_z_temp;
	float toStart_V3;
	float toStart_V3_max;
	bool Seeing;
	float Seeing_timer;
	/// <summary>
	/// Locks the Seeing decision for 3 seconds after it changes (see the Seeing_on timer in
	/// LateUpdate).
	/// </summary>
	bool Seeing_on;
	int See_Num;
	float toPlayer_V3;
	bool toPlayer_Near_retrun;
	float toTag_V3;
	float Tank_rot_z;
	float Tank_rot_z_temp;
	public GameObject Paotai_1;
	public GameObject Paotai_2;
	float Paotai_rot_z;
	float Speed;
	bool Speed_RD;
	int Rot_temp;
	bool Rot_temp_on;
	bool RD_on;
	float RD_on_timer;
	float RD_on_timer2;
	float RD_timer;
	public GameObject Effect_track;
	float Track_timer;
	bool Firing;
	float Fire_timer;
	public Animator fire1_an;
	public Animator fire2_an;
	public Animator fire3_an;
	public Animator fire4_an;
	public Animator fireSE_an;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Hitdian_3;
	public GameObject Hitdian_4;
	public GameObject Bullet_1;
	public GameObject Bullet_2;
	float Hit_cd_2;
	/// <summary>
	/// Starts at 0.2 while Hit_cd_2 starts at 0, so against the 0.15 threshold the first main gun
	/// fires on the first eligible step and the second about 0.15 s later.
	/// </summary>
	float      Hit_cd_1        = 0.2f;
	float Hit_cd1;
	float Hit_cd2;
	public GameObject Hitdian_se_1;
	public GameObject Hitdian_se_2;
	public GameObject Hitdian_se_3;
	public GameObject Hitdian_se_4;
	public GameObject Bullet_se_1;
	public GameObject Bullet_se_2;
	public GameObject Bullet_se_3;
	float Hit_cd_se;
	string Name;
	int Hp;
	int Hp_max;
	int Def_all_temp;
	float Def_all;
	public Animator Behit_di;
	int Behit_crit;
	int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	Vector3 Behit_num_v3;
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	int Debuff_temp;
	bool Debuff_auto_on;
	float Debuff_auto_timer;
	bool Debuff_def_on;
	float Debuff_def_timer;
	bool Dead;
	float Dead_timer;
	/// <summary>
	/// Set on disengaging so Boss_on is cleared only once; cleared again when Seeing turns true.
	/// </summary>
	bool Out_on;
	float Boss_power;
	bool NpcSay_on = false;
	int Boss_Nina_Kill;
	public GameObject Baozha;
	public GameObject Apc_NpcSay_Nina;
	int Moto_miss;
	float Moto_0F_timer;
	float Moto_1F_timer;
	float Moto_2F_timer;
	float Moto_3F_timer;
	bool Moto_Behit;
	float Moto_Behit_timer;
	bool ShanXian_on;
	public GameObject di;
	float ShanXian_timer;
	public GameObject Canying_obj;
	bool Hitting;
	float Hitting_timer;
	bool RunAndHit;
	float RunAndHit_timer;
	int RunAndHit_timer_temp;
	int MyTag_npc_ID;
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;
	/// <summary>
	/// True while the player is beyond Game.SeeOut; FixedUpdate and OnTriggerEnter2D do nothing
	/// then.
	/// </summary>
	bool SeeOut = true;
	void Start ()
	{
		Name = "？？？";
		Hp_max = 12000;
		Hp = Hp_max;
		See_Num = 16;
		toStart_V3_max = 50;
		Start_v3 = transform.position;
		// Integer Random.Range excludes the upper bound, so this is -100..99 and z becomes
		// -1.00..0.99, written straight into the quaternion's z component.
		RotV3_z_temp = Random.Range(-100, 100);
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		// Integer range, so the wait before reversing after a bump is 1 or 2 seconds.
		RD_on_timer2 = Random.Range(1, 3);
		// 0 or 1; picks the side used for reversing, the ±120° evasion band and the sideways dash.
		Rot_temp = Random.Range(0, 2);
		di.GetComponent<TrailRenderer>().enabled = false;
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		Speed_RD = false;
		Rot_temp_on = false;
		RD_on = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		NpcSay_on = false;
		ShanXian_on = false;
		Hitting = false;
		RunAndHit = false;
		// Takes the next value of the shared counter, so each spawned NPC gets its own ID and a
		// GameObject name of the form "Npc_<id>".
		Game.Tag_npc_ID += 1;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = ("Npc_" + MyTag_npc_ID);
		// Gives the 20-second target re-pick clock a 0 to 9 second head start.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	void LateUpdate()
	{
		if (Game.Boss_Nina_Kill == 1 || Game_Task.Task_Main_ID < 28 || Game_Task.Task_Main_ID >= 30 || Game_Team.Apc_Nina_on == 1) {			
			Destroy (gameObject);
		}

		//if off_update big list
		if (toPlayer_V3 > Game.SeeOut) {
			SeeOut = true;
			if ((timer.x += Time.deltaTime) >= 1) {
				timer = new Vector3(0, 0);
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
					Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
			}
		}
		// logic on_update begin
		if (toPlayer_V3 <= Game.SeeOut) {
			SeeOut = false;
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
			if (!Dead) {
				// Game.near_Npc_v3 holds the smallest player distance seen; any NPC at or below it
				// claims the shared tracking slot.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				// When farther than the recorded best, this resets it to 100000000 so all NPCs
				// compete again; toPlayer_Near_retrun allows only one reset until this NPC wins
				// the slot again.
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) {
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}

				// A bump sets RD_on. After 1–2 s Speed_RD reverses for 1 s: a bump at t=0 with a 2
				// s wait reverses at -0.5 from t=2 to t=3.
				if (RD_on) {
					if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2) {
						RD_on_timer = 0;
						Speed_RD = true;
						RD_on = false;
						RD_on_timer2 = Random.Range(1, 3);
					}
				}
				if (!Speed_RD) {				
					if (!Dead) {						
						// With Boss_power at 1, 1.8 or 2.6 the forward speed is 1.5, 2.3 or 3.1.
						Speed = 0.5f + Boss_power;
					}
					if(Dead) {						
						Speed = 1;
					}
				}
				if (Speed_RD) {
					Speed = -0.5f;
					if ((RD_timer += Time.deltaTime) >= 1) {
						RD_timer = 0;
						Speed_RD = false;
					}
				}

				// Set by the special volley; the body is made kinematic for 1 second, and
				// FixedUpdate skips turning and moving meanwhile.
				if (Hitting) {
					GetComponent<Rigidbody2D>().isKinematic = true;
					if ((Hitting_timer += Time.deltaTime) >= 1) {
						Hitting_timer = 0;
						GetComponent<Rigidbody2D>().isKinematic = false;
						Hitting = false;
					}
				}
				// FixedUpdate stops forward translation while Firing is true; this clears it after
				// 0.5 s, though the range bands may set it again.
				if (Firing) {
					if ((Fire_timer += Time.deltaTime) >= 0.5) {
						Fire_timer = 0;
						Firing = false;
					}
				}
				// A Miss roll sets Moto_Behit, which keeps Firing off for 0.5 s.
				if (Moto_Behit) {
					Firing = false;
					if ((Moto_Behit_timer += Time.deltaTime) >= 0.5) {
						Moto_Behit_timer = 0;
						Moto_Behit = false;
					}
				}
				// RunAndHit flips every 1 or 2 seconds on one shared timer. RunAndHit_timer_temp
				// starts at 0, so the first frame turns it on at once.
				if (RunAndHit) {
					if ((RunAndHit_timer += Time.deltaTime) >= RunAndHit_timer_temp) {
						RunAndHit_timer_temp = Random.Range(1, 3);
						RunAndHit_timer = 0;
						RunAndHit = false;
					}
				}
				if (!RunAndHit) {
					if ((RunAndHit_timer += Time.deltaTime) >= RunAndHit_timer_temp) {
						RunAndHit_timer_temp = Random.Range(1, 3);
						RunAndHit_timer = 0;
						RunAndHit = true;
					}
				}
				// && binds tighter than ||. The boss engages when the player is within 16, or when
				// it has just been hit, as long as it is within 50 of spawn and not locked.
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on) {
					Seeing = true;
					Seeing_on = true;
				}
				// Disengages only when the player is beyond 16 and the boss is beyond 50 from
				// spawn, or the player is dead, and only if not locked and not hit in the last 5
				// s.
				if (toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max || Game.Dead) {
					if (!Seeing_on && !BeHit_InOut) {
						Seeing = false;
						Seeing_on = true;
					}
				}
				if (BeHit_InOut) {
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}

				// In town the boss is pinned to its spawn pose every frame.
				if (Game.InTown) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);		
				}

				if (Seeing_on) {
					if ((Seeing_timer += Time.deltaTime) >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
			}
			// Keeps HP in 0..12000, which also caps overheal from the buff trigger.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);
			// Def_all = D/(G+D). Example: D=450 and Game_Def=450 give 0.5, so hits are halved. D
			// is set later in this method, so this uses the previous frame's value.
			Def_all = ((float)(Def_all_temp) / (float)(Game.Game_Def + Def_all_temp));
		}
		//logic on update end
		if (Hp >= Hp_max / 2) {
			
			// Integer division gives thresholds of 6000 and 4000: power is 1 at 6000+, 1.8 for
			// 4000–5999 and 2.6 below 4000.
			Boss_power = 1;
		}

		if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) {
			
			Boss_power = 1.8f;
		}
		if (Hp < Hp_max / 3) {
			Boss_power = 2.6f;
		}

		// The Dead guard makes this run once. It saves the kill in PlayerPrefs, moves the main
		// task to 30, opens dialogue 20024 and sends a final HP update to the UI.
		if (Hp <= 0 && !Dead) {
			Game.Boss_on = false;
			Game.BulletTime_on = true;
			Boss_Nina_Kill = 1;
			PlayerPrefs.SetInt("Boss_Nina_Kill", Boss_Nina_Kill);
			Game_Task.Task_Main_ID = 30;
			Game.Boss_Nina_Kill = 1;
			UI_NpcSay.NpcSay_on = true;
			UI_NpcSay.NpcSay_Num = 20024;
			di.GetComponent<TrailRenderer>().enabled = false;
			Game.ReTurnNpcV3(MyTag_npc_ID);
			gameObject.tag = "Scene";
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Apc_NpcSay_Nina.SetActive(true);
		}
		// After death the boss drives toward spawn and destroys itself once within 20 units of it.
		if (Dead) {
			if (toStart_V3 < 20) {
				Destroy (gameObject);
			}
			// A 0.1-unit box around spawn counts as arrived.
			if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {				
				// 57.29578 is degrees per radian. atan(dy/dx) gives -90..90 and ±90 by the sign of
				// dx turns it into a z-rotation that points local up at the spawn. Example: spawn
				// 10 units to the right gives dx=-10, dy=0 and z=-90, which points up toward +x.
				Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
				if ((transform.position.x - Start_v3.x) < 0) {
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
			
				if (!Speed_RD) {
					Tank_rot_z = Tank_rot_z_temp;
				} 
				// While reversing, the heading is offset 30° to the side chosen by Rot_temp.
				if (Speed_RD) {
					switch(Rot_temp) 
					{
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
					}
				}
				// Turns at most 300 degrees per second toward the heading, then moves along local
				// up.
				transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
				transform.Translate(Vector3.up * Time.deltaTime * Speed);
				// Track interval is 0.2-0.021·(Speed/0.5), clamped to 0.01..3: 0.137 s at Speed
				// 1.5, about 0.070 s at 3.1 and 0.221 s while reversing at -0.5.
				if ((Track_timer += Time.deltaTime) >= Mathf.Clamp(0.2f - 0.021f * (Speed / 0.5f),0.01f, 3f)) {
					Track_timer = 0;
					Instantiate (Effect_track, transform.position, transform.rotation);
				}
			}
		}
		// The defense debuff halves the raw value for 5 s; at power 2.6 that is 585 instead of
		// 1170.
		if (Debuff_def_on) {
			Def_all_temp = (int)(225 * Boss_power);
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}

		if (!Debuff_def_on) {
			Def_all_temp = (int)(450 * Boss_power);
		}
		// This debuff stops the turrets from turning for 3 seconds.
		if (Debuff_auto_on) {
			if ((Debuff_auto_timer += Time.deltaTime) >= 3) {
				Debuff_auto_timer = 0;
				Debuff_auto_on = false;
			}
		}
	}

void FixedUpdate()
{
		// Runs only while alive, while no dialogue is open and while the player is in range;
		// dialogue opened on first sight pauses all of this until the flag is cleared.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut) {
			// When disengaged and the player is beyond 30, the boss snaps to spawn instead of
			// driving there.
			if (!Seeing && toPlayer_V3 > 30) {
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if (!Out_on) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			// Precedence makes this (!Seeing && distance <= 30) || Game.Dead; the boss drives home
			// visibly.
			if (!Seeing && toPlayer_V3 <= 30 || Game.Dead) {				
				if (!Out_on) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {				
					Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if ((transform.position.x - Start_v3.x) < 0) {
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					} else {
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					}
			
					if (!Speed_RD) {
						Tank_rot_z = Tank_rot_z_temp;
					} 
					if (Speed_RD) {
						switch(Rot_temp) 
						{
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 30;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 30;
							break;
						}
					}
					// Hitting blocks both turning and moving; Firing only blocks forward motion.
					if (!Hitting) {
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
						if (!Firing) {
							transform.Translate(Vector3.up * Time.deltaTime * Speed);
						}
					}
					if ((Track_timer += Time.deltaTime) >= Mathf.Clamp(0.2f - 0.021f * (Speed / 0.5f),0.01f, 3f)) {
						Track_timer = 0;
						Instantiate (Effect_track, transform.position, transform.rotation);
					}
				}
			}

		if (Seeing && !Game.Dead) {
				Out_on = false;
				// IDs 1–3 follow an ally's position. If that position equals Game.Null_V3 the ID
				// moves on (3 goes to 0), keeping the old Tag_V3 for that step. Any other ID
				// targets the player.
				switch (Tag_Apc_ID) {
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
				default:
					Tag_V3 = Game.Player_V3;
					break;
				}
				// Re-picks a target ID 0–3 at random; a head start of 4 means the next pick comes
				// after 16 s.
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20) {
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
					Tag_Apc_ID = Random.Range (0, 4);
				}
				// Runs on the first engagement only: opens dialogue 20023, spawns Baozha at the
				// player, sets main task 29 and points the camera at the boss.
				if (!NpcSay_on) {
					NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 20023;
					Instantiate (Baozha, Game.Player_V3, Baozha.transform.rotation);
					Game_Task.Task_Main_ID = 29;
					MainCamera.Look_tag_on = true;
					MainCamera.Tag_v3 = transform.position;
				};
				Game.Boss_on = true;
				// Same heading formula as the drive home, aimed at the current target.
				Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if ((transform.position.x - Tag_V3.x) < 0) {
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
				// AI exe to Track on_update start
				Moto_1F_timer += Time.deltaTime;
				Moto_2F_timer += Time.deltaTime;
				Moto_3F_timer += Time.deltaTime;
				// With See_Num 16, integer division gives bands at 8 and 5. Beyond 8 the boss
				// heads at the target and may fire; from 5 to 8 it veers ±120°; at 5 or less it
				// turns 180°. Each band resets the other timers, so switching bands waits 1 s.
				if (!Speed_RD) {
					if (toTag_V3 > See_Num) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					if (toTag_V3 > See_Num / 2 && Moto_1F_timer >= 1) {
						Tank_rot_z = Tank_rot_z_temp;
						if (!Moto_Behit && RunAndHit) {
							Firing = true;
						} 
						if (!RunAndHit) {
							Firing = false;
						}
						Moto_2F_timer = 0;
						Moto_3F_timer = 0;
					}
					if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3 && Moto_2F_timer >= 1) {
						Firing = false;
						switch(Rot_temp) 
						{
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 120;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 120;
							break;
						}
						Moto_1F_timer = 0;
						Moto_3F_timer = 0;
					}
					if (toTag_V3 <= See_Num / 3 && Moto_3F_timer >= 1) {
						Tank_rot_z = Tank_rot_z_temp + 180;
						Firing = false;
						Moto_1F_timer = 0;
						Moto_2F_timer = 0;
					}
				}
				// Reversing zeroes all band timers, so the bands start their 1-second waits again
				// afterward.
				if (Speed_RD) {
					Moto_1F_timer = 0;
					Moto_2F_timer = 0;
					Moto_3F_timer = 0;
					Firing = false;
					switch(Rot_temp) 
					{
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
					}
				}
				if (!Hitting) {
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
					if (!Firing) {
						transform.Translate(Vector3.up * Time.deltaTime * Speed);
					}
				}
				if ((Track_timer += Time.deltaTime) >= Mathf.Clamp(0.2f - 0.021f * (Speed / 0.5f),0.01f, 3f)) {
					Track_timer = 0;
					Instantiate (Effect_track, transform.position, transform.rotation);
				}
				// AI exe to Track on_update end
				if (Tank_rot_z >= (Tank_rot_z_temp - 30) && Tank_rot_z <= (Tank_rot_z_temp + 30)) {
					if ((Hit_cd_1 += Time.deltaTime) >= 0.15) {
						Instantiate (Bullet_1, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
						fire1_an.Play("fire");
						Hit_cd_1 = 0;
					}
					if ((Hit_cd_2 += Time.deltaTime) >= 0.15) {
						Instantiate (Bullet_1, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
						fire1_an.Play("fire");
						Hit_cd_2 = 0;
					}
				}

				// Interval 15/power+3: 18 s at full HP, about 11.3 s at 1.8 and 8.8 s at 2.6.
				// Main-gun and special hits taken add 1 s each. NpcStart_ID is set on each prefab
				// before spawning its 4 copies, so all 12 projectiles carry the target ID.
				if ((Hit_cd_se += Time.deltaTime) >= (15 / Boss_power + 3)) {
					Hit_cd_se = 0;
					Hitting = true;
					Bullet_se_1.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;
					Instantiate (Bullet_se_1, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate (Bullet_se_1, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate (Bullet_se_1, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate (Bullet_se_1, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
					Bullet_se_2.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;
					Instantiate (Bullet_se_2, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate (Bullet_se_2, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate (Bullet_se_2, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate (Bullet_se_2, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
					Bullet_se_3.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;
					Instantiate (Bullet_se_3, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate (Bullet_se_3, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate (Bullet_se_3, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate (Bullet_se_3, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
				}
				//paotai look
				Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				// Turret heading uses the same atan formula toward Tag_V3.
				if ((transform.position.x - Tag_V3.x) < 0) {
					Paotai_rot_z = Paotai_rot_z - 90;
				} else {
					Paotai_rot_z = Paotai_rot_z + 90;
				}

				// Turrets turn at 60 degrees per second, slower than the hull's 300.
				if (!Debuff_auto_on) {
					Paotai_1.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle(Paotai_1.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
					Paotai_2.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_2.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
				}

				// Secondary guns fire every 0.2 s, gated on the player's distance rather than the
				// target's.
				if ((Hit_cd1 += Time.deltaTime) >= 0.2 && toPlayer_V3 <= See_Num) {
					Instantiate (Bullet_2, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
					fire3_an.Play("fire");
					Hit_cd1 = 0;
				}
				if ((Hit_cd2 += Time.deltaTime) >= 0.2 && toPlayer_V3 <= See_Num) {
					Instantiate (Bullet_2, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
					fire4_an.Play("fire");
					Hit_cd2 = 0;
				}
				// The dash sets velocity 3 along local right, with the sign from Rot_temp, spawns
				// an afterimage and enables the trail. The trail turns off after 2 s or when
				// Hitting.
				if (ShanXian_on && !Hitting) {
					switch(Rot_temp) 
					{
					case 0:
						GetComponent<Rigidbody2D>().velocity = transform.right * 3;
						break;
					case 1:
						GetComponent<Rigidbody2D>().velocity = transform.right * -3;
						break;
					}
					Instantiate(Canying_obj, transform.position, transform.rotation);
					di.GetComponent<TrailRenderer>().enabled = true;
					ShanXian_timer = 0;
					ShanXian_on = false;
				}
				ShanXian_timer += Time.deltaTime;
				if (ShanXian_timer >= 2 || Hitting) {
					di.GetComponent<TrailRenderer>().enabled = false;
			}
		}
		}
}

	void OnTriggerEnter2D (Collider2D other)
	{
	// Ignored when dead or while the player is far away.
	if (!Dead && !SeeOut) {
			if (other.tag == "Tip") {
				ShanXian_on = true;
			}
			// Solid contacts start the wait-then-reverse sequence.
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
				RD_on = true;
			}
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit"|| other.tag == "Player_Se_Hit") {
				// 0–100 inclusive. A roll of 0–30 is a Miss and sets Moto_Behit, and a roll of 10
				// or less also dashes. Rolls of 31–100 deal damage.
				Moto_miss = Random.Range(0, 101);
				if (Moto_miss <= 10) {
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					ShanXian_on = true;
				}
				if (Moto_miss <= 30) {
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Moto_Behit = true;
				}
				if (Moto_miss > 30) {
					// be hit
					BeHit_InOut = true;
					// crit
					Behit_crit = Random.Range(0, 101);
					// atk	
					if (Behit_crit > Game.Crit) {						
						// Damage is Atk·(1-Def_all)+AtkDef, at least 1. Example: Atk 1000, Def_all
						// 0.5 and AtkDef 50 give 550. A crit roll at or under Game.Crit deals 1.5×
						// both terms, here 825.
						Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
						// HP may go negative here; LateUpdate clamps it and runs the death check.
						Hp -= Behit_atk;
						Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
					}
					if (Behit_crit <= Game.Crit) {
						Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * 1.5) * (1 - Def_all) + (Game.Player_AtkDef * 1.5)), 1, 99999999);
						Hp -= Behit_atk;
						Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
					}
					Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Se_Hit") {
						ShanXian_on = true;
						Hit_cd_se += 1f;
					}
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				}
			}
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				Moto_miss = Random.Range(0, 101);
				if (Moto_miss <= 10) {
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					ShanXian_on = true;
				}
				if (Moto_miss <= 30) {
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Moto_Behit = true;
				}
				if (Moto_miss > 30) {
					// For ally hits the UI values are written before the damage is subtracted, so
					// the bar shows the HP from before this hit.
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
					// Ally damage has no crit and no flat bonus.
					Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
					Hp -= Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
					Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Se_Hit") {
						ShanXian_on = true;
						Hit_cd_se += 1f;
					}
				}
			}

			if (other.tag == "Player_debuff_def") {
				// Rolls 0–4, so each debuff applies on 1 roll in 5.
				Debuff_temp = Random.Range(0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_def_on = true;
				}
			}
			if (other.tag == "Player_debuff_auto") {
				Debuff_temp = Random.Range(0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "零件损坏";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_auto_on = true;
				}
			}
			if (other.tag == "Npc_buff_spup") {
				// The heal is not capped here; the next clamp in LateUpdate limits it to Hp_max.
				Hp += Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_spup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			//RD change
			if (!Rot_temp_on && Rot_temp == 0) {
				Rot_temp_on = true;
				Rot_temp = 1;
			}
			if (!Rot_temp_on && Rot_temp == 1) {
				Rot_temp_on = true;
				Rot_temp = 0;
			}
		}
	}
	void OnTriggerExit2D (Collider2D other)
	{		
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
			Rot_temp_on = false;
		}
		if (other.tag == "Track_Tip") {
			// Leaving the "Track_Tip" trigger clears the player's flag; OnTriggerStay2D sets it
			// again while inside.
			Player.InSeeRot_on = false;
		}
	}
	void OnTriggerStay2D (Collider2D other)
	{		
		if (!Dead && other.tag == "Track_Tip") {
			Player.InSeeRot_on = true;
		}
	}

	void OnMouseDown()
	{
		// Clicking selects this boss as the target only while the lock UI is on, the fire UI is
		// closed and the boss is alive.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead) {
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}

}

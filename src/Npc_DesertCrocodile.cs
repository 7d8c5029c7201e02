/*
 * Runs one boss enemy that waits at its spawn point, wakes when the player comes near or when it
 * is hit, chases a target while firing, and every so often burrows and lays mines. LateUpdate
 * measures planar distances to the player, the spawn point and the current target. It also
 * competes for the shared nearest-enemy slot in Game, runs the alert, hit, fire and debuff timers,
 * and pays out death rewards once. FixedUpdate reads those distances and flags to either walk home
 * or chase the player or one of the Apc1–Apc3 positions. Trigger callbacks apply damage, debuffs
 * and heals, and a companion trigger sets Skill_on_return.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_DesertCrocodile : MonoBehaviour {
		/// <summary>
		/// Starts at 1 so the first far-range LateUpdate refreshes distances at once instead of
		/// after a second.
		/// </summary>
		private float timer = 1;
		private Vector3 Start_v3;
		private Vector3 Start_Rotv3;
		private float RotV3_z_temp;
		private float toStart_V3;
		/// <summary>
		/// Leash length, copied from Game.Boss_toStartMax on each distance refresh.
		/// </summary>
		private float toStart_V3_max;
		/// <summary>
		/// True while the player is beyond Game.SeeOut; while set, FixedUpdate does nothing and
		/// OnTriggerEnter2D ignores hits.
		/// </summary>
		private bool SeeOut =true;
		/// <summary>
		/// Seeing means chasing; Seeing_on is a 3-second latch that keeps the chase decision from
		/// flipping again straight away.
		/// </summary>
		private bool Seeing;
		private float Seeing_timer;
		private bool Seeing_on;
		private int See_Num;
		/// <summary>
		/// Starts at 0, so the first LateUpdate takes the near branch and computes real distances.
		/// </summary>
		private float toPlayer_V3;
		private bool toPlayer_Near_retrun;
		private float toTag_V3;
		private float Tank_rot_z;
		private float Tank_rot_z_temp;
		/// <summary>
		/// Side to circle the target on: 0 adds the angle offset and 1 subtracts it.
		/// </summary>
		private int Rot_temp;
		private bool Rot_temp_on;
		public GameObject Paotai_rot;
		private float Paotai_rot_z;
		private float Speed;
		private bool Firing;
		private float Firing_timer;
		public Animator fire_an_zhupao;
		public GameObject Bullet_zhupao;
		public GameObject Hitdian_zhupao;
		private float Hit_cd_zhupao;
		private string Name;
		private int Hp;
		private int Hp_max;
		private int Def_all_temp;
		/// <summary>
		/// Fraction of incoming damage absorbed, derived each frame from Def_all_temp.
		/// </summary>
		private float Def_all;
		public GameObject Effect_dead;
		private bool BeHitting;
		private float BeHitting_timer;
		public Animator Npc_an;
		public Animator Behit_top;
		private int Behit_crit;
		private int Behit_atk;
		public GameObject Behit_num;
		public GameObject Behit_Get;
		private Vector3 Behit_num_v3;
		/// <summary>
		/// True at spawn and for 5 seconds after any hit; it forces alert and blocks giving up the
		/// chase.
		/// </summary>
		private bool BeHit_InOut;
		private float BeHit_InOut_timer;
		private int Debuff_temp;
		private bool Debuff_auto_on;
		private float Debuff_auto_timer;
		private bool Debuff_def_on;
		private float Debuff_def_timer;
		private bool Out_on;
		private bool Dead; 
		private float Dead_timer;
		private int Exp;
		private int Gold;
		private bool Skill_on;
		/// <summary>
		/// Written by Npc_DesertCrocodile_Skill_tip; while true, no mines are placed.
		/// </summary>
		public bool Skill_on_return;
		private float Skill_timer;
		public GameObject dilei;
		private float dilei_CD;
		public CircleCollider2D CC1;
		public CircleCollider2D CC2;
		public CircleCollider2D CC3;
		public CircleCollider2D CC4;

		private int MyTag_npc_ID;
		private int Tag_Apc_ID;
		private Vector3 Tag_V3;
		private float Tag_Apc_ID_ReTurn_Timer;

	void Start () {
		Name = "沙漠巨鳄";
		Hp_max = 5000;
		Hp = Hp_max;
		Exp = 1200;
		Gold = 500;
		See_Num = 20;
		Start_v3 = transform.position;
		// Integer range gives -100..99, so the z value written straight into the quaternion is
		// -1.00..0.99; a roll of 50 gives z 0.5.
		RotV3_z_temp = Random.Range(-100, 100);
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		CC1.enabled = true;
		CC2.enabled = true;
		CC3.enabled = true;
		CC4.enabled = true;
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		Rot_temp_on = false;
		BeHit_InOut = true;
		Out_on = false;
		Dead = false;
		Skill_on = false;
		Skill_on_return = false;
		// Game.Tag_npc_ID is a shared counter; each instance takes the next value as its ID and
		// names its GameObject after it, for example "Npc_7".
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		 name = "Npc_" + MyTag_npc_ID;
		// With the reset at 20 seconds, the first random target switch comes after 10–20 seconds
		// of chasing.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	void LateUpdate () {
			// Far away, distances refresh only once a second; that refresh is what notices the
			// player coming within Game.SeeOut and hands control to the every-frame branch below.
			if (toPlayer_V3 > Game.SeeOut) {
				SeeOut = true;
				if ((timer += Time.deltaTime) >= 1f) {
					timer = 0;
						toStart_V3_max = Game.Boss_toStartMax;
						// Distance in the x/y plane only; z is ignored.
						toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)
							               + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
						toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)
							+ (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
						// Popup text spawns at z -50, in front of the sprites.
						Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
				}
			}
			if (toPlayer_V3 <= Game.SeeOut) {
					SeeOut = false;
					toStart_V3_max = Game.Boss_toStartMax;
					toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x)
							 + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
					toTag_V3 = Mathf.Sqrt((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x)
						+ (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
					toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x)
							 + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
					Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);

			if (!Dead) {
				// Each NPC compares its distance with the shared record and claims tracking if it
				// is as close or closer; Out_on keeps an NPC that has gone home out of the
				// contest.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) { //判断追踪的Npc
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				// Once another NPC holds a closer record, the record is reset to a huge value so
				// every NPC competes again next frame; the flag makes this reset happen once per
				// lost lead.
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) { //最近目标若消失，则，重新获取最近的npc
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;

				}
				//巡航
				Speed = 1f;
				//进入警戒
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on) {
					Seeing = true;
					Seeing_on = true;
				}
				//警戒太远 或者 回归路程太远则返回
				if (toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max || Game.Dead) {
					if (!Seeing_on && !BeHit_InOut) { 
						Seeing = false;
						Seeing_on = true;
					}
				}
				if (BeHit_InOut) {
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5f) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}

				if (Game.InTown) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}

				//警戒
				if (Seeing_on) {
					// The latch releases after 3 seconds, allowing the next chase or give-up
					// decision.
					if ((Seeing_timer += Time.deltaTime) >= 3f) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}

				
			}


			// Keeps heals from raising Hp above Hp_max; this runs only in the near branch.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);
			// Def_all = d / (Game_Def + d). With Game_Def 800, normal defense 800 gives 0.5 and
			// the broken-armour 400 gives 400/1200 ≈ 0.33. Def_all_temp is set near the end of
			// this method, so the value used here is the previous frame's.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}
			// Holds BeHitting for 0.2 seconds so the hit animation is not replaced by Run.
			if (BeHitting) {
				if ((BeHitting_timer += Time.deltaTime) >= 0.2) {
					BeHitting_timer = 0;
					BeHitting = false;
				}
			}
			if (Firing) {
				if ((Firing_timer += Time.deltaTime) >= 0.2) {
					Firing_timer = 0;
					Firing = false;
				}
			}
			//死亡
			if (Hp <= 0 && !Dead) {
				// The Dead flag makes this block run once: it frees the tracking slot, pays gold
				// and experience, and saves both kill counters to PlayerPrefs.
				Game.ReTurnNpcV3(MyTag_npc_ID);
				Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
				Game.Gold += Gold;
				Player.Kill_Num++;
				Game.Kill_DesertCrocodile ++;
				Game.TaskKill_DesertCrocodile ++;
				PlayerPrefs.SetInt("Kill_DesertCrocodile", Game.Kill_DesertCrocodile);
				PlayerPrefs.SetInt("TaskKill_DesertCrocodile", Game.TaskKill_DesertCrocodile);
				//获得经验
				Game.Player_ExpUp = Exp;
				Game.ExpUp();


				// Retagging to "Scene" makes the dead body match tag checks for "Scene", including
				// the skill tip's.
				gameObject.tag = "Scene";
				Behit_Get.GetComponent<TextMesh>().color = new Color(1, 1, 1);
				Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
				Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
				//特殊部件
				switch (Random.Range(0, 20)) {
				// The roll is 0..19, so each of the two drops has a 1-in-20 chance, and 18 of 20
				// rolls give nothing.
				case 1:
					Game_Items.Items_Camouflage ++;
					Game_Items.GetItems(Game_Items.Items_Camouflage_name);
					break;
				case 2:
					Game_Items.Items_SpecialSkill_7 ++;
					Game_Items.GetItems(Game_Items.Items_SpecialSkill_7_name);
					break;
				default:
					break;
				}
				//Hpbar
				UI_fire.Npc_Hp_on_retrun = true;
				// Pushes the final Hp (0) to the shared HP bar.
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
 
				Dead = true;
				Npc_an.Play("Dead");
				Behit_top.Play("Dead_top");
				// The delay from Game.Npc_DestroyTimer leaves time for the death animations.
				Destroy(gameObject, Game.Npc_DestroyTimer);
			}

			// Armour break halves defense from 800 to 400 for 5 seconds.
			if(Debuff_def_on){
				Def_all_temp = 400;
				if((Debuff_def_timer += Time.deltaTime) >= 5f){
					Debuff_def_timer = 0;
					Debuff_def_on = false;
				}
			}
			if(!Debuff_def_on){
				Def_all_temp = 800;
			}
			// While set, the turret stops turning (see the turret block in FixedUpdate); the
			// effect lasts 3 seconds.
			if(Debuff_auto_on){
				if((Debuff_auto_timer += Time.deltaTime) >= 3f){
					Debuff_auto_timer = 0;
					Debuff_auto_on = false;
				}
			}
	}
	/// <summary>
	/// Acts only when the NPC is alive, no NPC dialogue is open and the player is in range.
	/// </summary>
	void FixedUpdate () {
			//行动
			if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut) {
				//原地待命
				if (!Seeing && toPlayer_V3 > 30f) {
					// Player more than 30 away and not chasing: snap back to spawn and re-enable
					// colliders. Out_on makes the Boss_on release and slot return happen only once
					// per trip home.
					Behit_top.Play("Wait_top");
						CC1.enabled = true;
						CC2.enabled = true;
						CC3.enabled = true;
						CC4.enabled = true;

						transform.position = Start_v3;
						transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
					if(!Out_on){
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
					}
				}
				//原地待命
				if (!Seeing && toPlayer_V3 <= 30f || Game.Dead) {
					// Evaluated as (!Seeing && within 30) || player dead: walk back to spawn
					// instead of snapping.
					Behit_top.Play("Wait_top");
						CC1.enabled = true;
						CC2.enabled = true;
						CC3.enabled = true;
						CC4.enabled = true;
					if(!Out_on){
					Game.Boss_on = false;
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
					}
					//休息
					if (transform.position.x <= Start_v3.x + 0.1) { 
						if (transform.position.y <= Start_v3.y + 0.1) {
							if (transform.position.x >= Start_v3.x - 0.1) {
								if (transform.position.y >= Start_v3.y - 0.1) {
									// Reached only inside a 0.1 box around spawn on both axes;
									// outside it, the next block drives the NPC home.
									Npc_an.Play("Wait");
								}
							}
						}
					}
					//返回
					if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || 
					    transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {
						// Heading is atan(dy/dx) in degrees ±90, because the body moves along its
						// local up. With spawn straight to the left, dy = 0 and dx > 0, so the
						// result is 90 and local up points along -x, toward spawn.
						Tank_rot_z_temp = 180 / Mathf.PI * Mathf.Atan((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
						
						if (transform.position.x - Start_v3.x < 0) {
							Tank_rot_z_temp = Tank_rot_z_temp - 90;
						} else {
							Tank_rot_z_temp = Tank_rot_z_temp + 90;
						}
						Tank_rot_z = Tank_rot_z_temp;			
					// Turns at most 60 degrees per second toward the heading, then moves forward
					// at Speed.
					transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
						//动画
							if (!BeHitting) {
								Npc_an.Play("Run");
							}
					}
				}

				//追踪
				if (Seeing && !Game.Dead) {
				// Clearing Out_on puts the NPC back into the nearest-enemy contest and lets the
				// next trip home release the slot again.
				Out_on=false;
					// IDs 1–3 follow the matching Apc position; if that position equals
					// Game.Null_V3, the ID moves to the next one (3 wraps to 0). ID 0 or any other
					// value chases the player. After a switch, Tag_V3 keeps its old value until
					// the next frame.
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
					// Retargets to a random ID 0..3, then restarts the timer at 0..9, so later
					// switches come every 11–20 seconds.
					if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20f) {
						Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
						Tag_Apc_ID = Random.Range(0, 4);
					}		
					if (!Skill_on) {
						//行进角度
						Tank_rot_z_temp = 180 / Mathf.PI * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
						
						if (transform.position.x - Tag_V3.x < 0) {
							Tank_rot_z_temp = Tank_rot_z_temp - 90;
						} else {
							Tank_rot_z_temp = Tank_rot_z_temp + 90;
						}
						// See_Num / 2 and / 3 use integer division (10 and 6). Beyond 10 the NPC
						// heads straight in; between 6 and 10 it offsets 60 degrees; within 6 it
						// offsets 90 degrees and circles. At 8 with Rot_temp 0, the heading is the
						// direct angle + 60. The hull then turns up to 180 degrees per second.
						if (toTag_V3 > See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
						}
						if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 60;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 60;
							break;
						default:
							break;
						}
						}
						if (toTag_V3 <= See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 90;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 90;
							break;
						default:
							break;
						}
						}
						//行动
						transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 180 * Time.deltaTime));
						transform.Translate(Vector3.up * Time.deltaTime * Speed);
						//动画
						if (!BeHitting) {
							Npc_an.Play("Run");
						}

						//炮台
						Paotai_rot_z = 180 / Mathf.PI * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
						
						if (transform.position.x - Tag_V3.x < 0) {
							Paotai_rot_z = Paotai_rot_z - 90;
						} else {
							Paotai_rot_z = Paotai_rot_z + 90;
						}
						if(!Debuff_auto_on){
						Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
						}
						//主炮开火
						if((Hit_cd_zhupao += Time.deltaTime) >= 6f){
							// The main gun fires every 6 seconds of normal chasing; the cooldown
							// does not advance while burrowed.
							Instantiate(Bullet_zhupao, Hitdian_zhupao.transform.position, Hitdian_zhupao.transform.rotation);
							fire_an_zhupao.Play("fire");
							Hit_cd_zhupao = 0;
						}
						// After 12 seconds the skill starts, and Skill_timer is reset so it can
						// measure the 8-second burrow.
						if((Skill_timer += Time.deltaTime) >= 12){
							Skill_timer = 0;
							Skill_on = true;
						}
					}
					// While burrowed, colliders are off and damage is skipped. Offsets follow
					// toPlayer_V3 rather than toTag_V3 and are smaller (30/60), and speed is Speed
					// + 1.
					if (Skill_on) {
						Npc_an.Play("Sneak");
						Behit_top.Play("Dead_top");
						CC1.enabled = false;
						CC2.enabled = false;
						CC3.enabled = false;
						CC4.enabled = false;
						Tank_rot_z_temp = 180 / Mathf.PI * Mathf.Atan((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
						
						if (transform.position.x - Tag_V3.x < 0) {
							Tank_rot_z_temp = Tank_rot_z_temp - 90;
						} else {
							Tank_rot_z_temp = Tank_rot_z_temp + 90;
						}
						//行进角度
						if (toPlayer_V3 > See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
						}
						if (toPlayer_V3 <= See_Num / 2 && toPlayer_V3 > See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 30;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 30;
							break;
						default:
							break;
						}
						}
						if (toPlayer_V3 <= See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 60;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 60;
							break;
						default:
							break;
						}
						}
						//行动
						transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 80 * Time.deltaTime));
						transform.Translate(Vector3.up * Time.deltaTime * (Speed + 1f));

						//洞雷放置
						if((dilei_CD += Time.deltaTime) >= 3 && !Skill_on_return){
							// A mine is dropped every 3 seconds unless the skill tip reports
							// contact with scenery.
							Instantiate(dilei, transform.position, transform.rotation);
							dilei_CD  = 0;
						}

						//技能结束
						if ((Skill_timer += Time.deltaTime) >= 8f) {
							// Skill end restores colliders and animations. Rot_temp_on lets the
							// side flip happen once: 0 becomes 1 and the flag is set, so the
							// following check does not flip it back in the same pass.
							Skill_timer = 0;
							Skill_on = false;
							Npc_an.Play("Wait");
							Behit_top.Play("Wait_top");
							CC1.enabled = true;
							CC2.enabled = true;
							CC3.enabled = true;
							CC4.enabled = true;
							//转向
							if(!Rot_temp_on && Rot_temp == 0){
								Rot_temp_on = true;
								Rot_temp = 1;
							}
							if(!Rot_temp_on && Rot_temp == 1){
								Rot_temp_on = true;
								Rot_temp = 0;
							}										
						}
					}
				}
				
		}		
	}
	/// <summary>
	/// Hits are ignored while dead or while the player is out of range.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) {
			if (!Dead && !SeeOut) {
			//接玩家伤害
				if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
					if(!Skill_on){
				BeHit_InOut = true;
						// The roll is 0..100; a crit happens when it is ≤ Game.Crit, so Crit 10
						// means 11 of 101 values.
						Behit_crit = Random.Range(0, 101);
						if (Behit_crit > Game.Crit) {
							// Atk × (1 − Def_all) + AtkDef, at least 1. With Atk 1000, Def_all 0.5
							// and AtkDef 100, the damage is 600.
							Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
							Hp = Hp - Behit_atk;
							Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
						}
						if (Behit_crit <= Game.Crit) {
							// A crit scales both parts by 1.5: with the same numbers, 750 + 150 =
							// 900.
							Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
							Hp = Hp - Behit_atk;
							Behit_num.GetComponent<TextMesh>().color = new Color(1, 0.8f, 0.3f);
						}
						Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
						Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
						
						Npc_an.Play("BeHit");
						Behit_top.Play("BeHit_top");
						BeHitting = true;
					//Hpbar
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
					}
				}
			//接Apc伤害
				if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") { 
					if(!Skill_on){
						BeHit_InOut = true;
						// Apc hits never crit and add no flat bonus.
						Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
						Hp = Hp - Behit_atk;
						Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
						Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
						Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
						Npc_an.Play("BeHit");
						Behit_top.Play("BeHit_top");
						BeHitting = true;

					//Hpbar
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
					}
				}
			//触发debuff
				if(other.tag == "Player_debuff_def"){
					// A roll of 0..4, so the debuff lands 1 time in 5.
					Debuff_temp = Random.Range(0,5);
					if(Debuff_temp == 0){
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_def_on = true;
					}
				}
				if(other.tag == "Player_debuff_auto"){
					Debuff_temp = Random.Range(0,5);
					if(Debuff_temp == 0){
						Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
						Behit_num.GetComponent<TextMesh>().text = "零件损坏";
						Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
						Debuff_auto_on = true;
					}
				}
			//受治疗
				if(other.tag == "Npc_buff_hpup"){
					// Heals apply even while burrowed; LateUpdate later clamps Hp to Hp_max.
					Hp = Hp + Game.Npc_buff_hpup;
					Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);
					Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Npc_an.Play("BeHit");
					Behit_top.Play("BeHit_top");
					BeHitting = true;
						//UI_fire
					UI_fire.Npc_Hp_on_retrun = true;
					UI_fire.Npc_Name = Name;
					UI_fire.Npc_Hp_bar_Hp = Hp;
					UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				}
			}

	}
		void OnTriggerExit2D(Collider2D other) {
			// Player.InSeeRot_on stays true while a "Track_Tip" collider overlaps a living NPC and
			// is cleared when it leaves.
			if(other.tag == "Track_Tip"){
					Player.InSeeRot_on = false;
			}
		}
		void OnTriggerStay2D(Collider2D other) {
			if (!Dead) {
				if(other.tag == "Track_Tip"){
						Player.InSeeRot_on = true;			
				}
			}
		}
	/// <summary>
	/// A click locks this NPC as the player's target only while the lock UI is on, no other UI is
	/// open, and the NPC is alive and not burrowed.
	/// </summary>
	void OnMouseDown() { //锁定NPC
		if (!UI_fire.UI_open) {
			if(Player.Lock_Tag_UI_on && !Skill_on && !Dead){
			Game.Tag_npcTag_ID = MyTag_npc_ID;
			}
		}
	}
}

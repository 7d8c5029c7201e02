/*
 * Drives one hostile tank NPC: it idles at or drives back to its spawn point, fights the player or
 * an allied Apc when one is close enough inside its leash radius, and handles hits, debuffs, death
 * rewards and the shared NPC hit-point bar. LateUpdate refreshes distances and runs the
 * combat-state timers, death and debuffs, which FixedUpdate then reads to steer, move, aim the
 * turret and fire. The trigger callbacks feed damage and state flags back into that loop. Much of
 * the state is shared through static fields on Game, Player, UI_fire and Game_Items.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_gemasixiao : MonoBehaviour
{
	
	/// <summary>
	/// Starts at 1 so that, while the player is far away, the first frame recomputes distances at
	/// once and later ones do so once per second.
	/// </summary>
	float timer = 1f;
	/// <summary>
	/// True while the player is farther than Game.SeeOut; FixedUpdate does nothing while this is
	/// set.
	/// </summary>
	private bool SeeOut = true;
	
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	private float toStart_V3;//area
	/// <summary>
	/// Leash radius around Start_v3, copied from Game.Npc_toStartMax; combat can only begin while
	/// the NPC is inside it.
	/// </summary>
	private float toStart_V3_max;
	//开始战斗点
	private bool Seeing;
	private float Seeing_timer;
	/// <summary>
	/// Lock that stops Seeing from being changed again for 3 seconds after each change.
	/// </summary>
	private bool Seeing_on;
	/// <summary>
	/// Detection and engagement range. It is also split by integer division into the firing bands 7
	/// and 4.
	/// </summary>
	private int See_Num;
	private bool Firing;
	private float toPlayer_V3;//area
	/// <summary>
	/// Stops this NPC from resetting Game.near_Npc_v3 again every frame once it has lost the
	/// nearest-NPC slot.
	/// </summary>
	private bool toPlayer_Near_retrun;
	private float toTag_V3;//area
	private float Tank_rot_z;
	private float Tank_rot_z_temp;
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	private float Speed;
	/// <summary>
	/// While true, Speed is -1 and the hull veers 30 degrees, so the NPC backs away from an
	/// obstacle.
	/// </summary>
	private bool Speed_RD;
	/// <summary>
	/// 0 or 1. It picks the side (+ or -) for every steering offset and flips on each trigger
	/// contact.
	/// </summary>
	private int Rot_temp;
	private bool Rot_temp_on;
	/// <summary>
	/// Set while touching an obstacle; after RD_on_timer2 seconds of contact it starts a reverse.
	/// </summary>
	private bool RD_on;
	private float RD_on_timer;
	private float RD_on_timer2;
	private float RD_timer;
	public GameObject Effect_track;
	private float Track_timer;
	public Animator fire1_an;
	public Animator fire2_an;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Bullet;
	private float Hit_cd1;
	/// <summary>
	/// Starts at 0.1 so the second muzzle fires 0.1 s out of step with the first.
	/// </summary>
	private float Hit_cd2;
	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	/// <summary>
	/// Damage reduction in 0..1, worked out each near frame as Def_all_temp / (Def_all_temp +
	/// Game.Game_Def).
	/// </summary>
	private float Def_all;
	public Animator Behit_di;
	public Animator Behit_top;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	/// <summary>
	/// Set by any hit; it can start combat even when the player is outside See_Num, and it blocks
	/// disengaging.
	/// </summary>
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;
	private bool Debuff_move_on;
	private float Debuff_move_timer;
	private bool Debuff_auto_on;
	private float Debuff_auto_timer;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	public GameObject Effect_dead;
	public GameObject Tank_di;
	public GameObject Tank_top;
	public GameObject Tank_dead_di;
	public GameObject Tank_dead_top;
	/// <summary>
	/// Set once the NPC has given up its stored position through Game.ReTurnNpcV3, so that call is
	/// made only once per disengage.
	/// </summary>
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	private int MyTag_npc_ID;
	/// <summary>
	/// 0 targets the player; 1 to 3 target Game.Apc1_V3 to Apc3_V3.
	/// </summary>
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;
	void Start ()
	{
		//初始化变量
		Name = "NR侦查车";
		Hp_max = 3000;
		Hp = Hp_max;
		Exp = 500;
		Gold = 150;
		Hit_cd2 = 0.1f;
		See_Num = 14;
		Start_v3 = transform.position;
		// Random.Range on ints gives -100..99, so the value written below is a raw quaternion z
		// component between -1 and 0.99, not an angle in degrees.
		RotV3_z_temp = Random.Range (-100, 100);
		Start_Rotv3 = new Vector3 (transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
		transform.rotation = new Quaternion (transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		// Integer Random.Range, so 1 or 2 seconds of obstacle contact before the NPC reverses.
		RD_on_timer2 = Random.Range (1, 3); 
		Rot_temp = Random.Range (0, 2); 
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
		// Game.Tag_npc_ID is a running counter, so each NPC gets the next number; it is reused for
		// targeting, naming and ReTurnNpcV3.
		Game.Tag_npc_ID++; //id编号累计
		MyTag_npc_ID = Game.Tag_npc_ID;// id编号赋值给自己
		name = "Npc_" + MyTag_npc_ID;
		// 0..9, so the first random change of target comes after 11 to 20 seconds.
		Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10); 
	}
	
	void LateUpdate () 
	{
		// toPlayer_V3 starts at 0, so the first frame takes the near branch below.
		if (toPlayer_V3 > Game.SeeOut) {
			
			SeeOut = true;
			
			timer += Time.deltaTime;
			if (timer >= 1f) {
				timer = 0; //归零
				//npc战斗点
				toStart_V3_max = Game.Npc_toStartMax;
				// Plain 2D Euclidean distance that ignores z.
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)); //各计算
				toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)); 
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			}
		}
		// Near branch: every value is recomputed every frame and the combat state machine runs.
		if (toPlayer_V3 <= Game.SeeOut) {
			
			SeeOut = false;
			
			//npc战斗点
			toStart_V3_max = Game.Npc_toStartMax;
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)); //各计算
			toTag_V3 = Mathf.Sqrt ((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y)); 
			toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)); 
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			
			if (!Dead) {
				
				//最近的敌方npc对象
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) {
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}
				if (RD_on) {
					RD_on_timer += Time.deltaTime;
					if (RD_on_timer >= RD_on_timer2) {
						RD_on_timer = 0;
						Speed_RD = true;
						RD_on = false;
						RD_on_timer2 = Random.Range (1, 3); 
					}
				}
				// Normal forward speed is 1.5; a reverse runs at -1 for one second and then clears
				// itself.
				if (!Speed_RD)
					Speed = 1.5f;
				if (Speed_RD) {
					Speed = -1;
					RD_timer += Time.deltaTime;
					if (RD_timer >= 1) {
						RD_timer = 0;
						Speed_RD = false;
					}
				}
				
				//靠近战斗点或者受击范围内，开始战斗指令
				if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) || (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)) {
					Seeing = true;
					Seeing_on = true; 
				}
				//脱离战斗点或者不在战斗点，脱离战斗，计时间停止战斗
				if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead) {
					if (!Seeing_on && !BeHit_InOut) 
					{
						Seeing = false;
						Seeing_on = true;   
					}
				}
				//受击计算时间停止战斗
				if (BeHit_InOut) {
					// The timer is not reset by a later hit, so the state ends 5 accumulated
					// seconds after it was first set.
					BeHit_InOut_timer += Time.deltaTime;
					if (BeHit_InOut_timer >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}
				
				//城镇回归至中立点
				if (Game.InTown) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);   
				}
				//战斗计时后解除开战原因
				if (Seeing_on) {
					Seeing_timer += Time.deltaTime;
					if (Seeing_timer >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
				
				//生存状态
				Tank_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				Tank_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
				Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
				
			}
			
			// Heals from Npc_buff_spup can push Hp above Hp_max; it is clamped back here, but only
			// in the near branch.
			Hp = Mathf.Clamp (Hp, 0, Hp_max); 
			// Example: with Def_all_temp 250 and a Game.Game_Def of 250 this gives 0.5; with the
			// defence debuff (125) it gives 125/375 = 0.33.
			Def_all = (float)Def_all_temp / (Def_all_temp + Game.Game_Def); 
		}
		
		//死亡
		if (Hp <= 0 && !Dead) {
			Game.ReTurnNpcV3 (MyTag_npc_ID);
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);
			Tank_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			ShakeCamera.Zhendong = true;
			Game.Gold += Gold;
			Player.Kill_Num++;
			Game.Kill_gemasixiao++;
			Game.TaskKill_gemasixiao++;
			PlayerPrefs.SetInt ("Kill_gemasixiao", Game.Kill_gemasixiao);
			PlayerPrefs.SetInt ("TaskKill_gemasixiao", Game.TaskKill_gemasixiao);
			Game.Player_ExpUp = Exp;
			Game.ExpUp ();
			gameObject.tag = "Scene";
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh> ().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			//产生杂物
			int _randamDrop = Random.Range (0, 20);
			if (_randamDrop == 0) {
				Game_Items.Items_WornTyre++;
				Game_Items.GetItems (Game_Items.Items_WornTyre_name);
			}
			//NPCHP条赋值
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			//删除
			Dead = true;
			// The wreck stays visible for Game.Npc_DestroyTimer seconds before the object is
			// removed.
			Destroy (gameObject, Game.Npc_DestroyTimer);
		}
		
		// The debuff timers below run whatever the distance or death state. The defence debuff
		// lasts 5 s, the turret debuff 3 s and the movement debuff 5 s.
		if(Debuff_def_on)
		{
			Def_all_temp = 125;
			Debuff_def_timer+=Time.deltaTime;
			if(Debuff_def_timer>=5)
			{
				Debuff_def_timer=0;
				Debuff_def_on = false;
			}
		}
		if(!Debuff_def_on)
			Def_all_temp = 250;
		
		if(Debuff_auto_on)
		{
			Debuff_auto_timer+=Time.deltaTime;
			if(Debuff_auto_timer>=3)
			{
				Debuff_auto_timer=0;
				Debuff_auto_on = false;
			}
		}
		
		if(Debuff_move_on)
		{
			Debuff_move_timer+=Time.deltaTime;
			if(Debuff_move_timer>=5)
			{
				Debuff_move_timer=0;
				Debuff_move_on = false;
			}
		}
	}

	void FixedUpdate ()	
	{
		// Movement runs only while the NPC is alive, no NPC dialogue is open and the player is
		// inside Game.SeeOut.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut) {
			//不开始战斗，固定返回至开始点
			if (!Seeing && toPlayer_V3 > 30) {
				transform.position = Start_v3;
				transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);

				if (!Out_on) {
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}

			}

			//不开始战斗，往开始点巡逻
			if ((!Seeing && toPlayer_V3 <= 30) || Game.Dead) {
				//脱离战斗，npc位置将不存储
				if (!Out_on) {
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}

				// Drives home until it is within a 0.1 box around Start_v3.
				if (transform.position.x > Start_v3.x + 0.1 || (transform.position.y > Start_v3.y + 0.1) || (transform.position.x < Start_v3.x - 0.1) || (transform.position.y < Start_v3.y - 0.1)) {
					// Atan(dy/dx) in degrees, then ±90 turns it into a z rotation whose local up
					// axis faces the target. Example: a target directly to the +x side gives atan
					// 0, then -90, so up points along +x.
					Tank_rot_z_temp = 180 / Mathf.PI * (Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x))); 
					//转向测试
					if (transform.position.x - Start_v3.x < 0) { 
						Tank_rot_z_temp = Tank_rot_z_temp - 90; 
					} else { 
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					} 
					if (!Speed_RD)
						Tank_rot_z = Tank_rot_z_temp; 
					if (Speed_RD) {
						switch (Rot_temp) {
							case 0:
								Tank_rot_z = Tank_rot_z_temp + 30; 
								break;
							case 1:
								Tank_rot_z = Tank_rot_z_temp - 30; 
								break; 
						}
					}
					if (!Debuff_move_on) {
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
						//产生痕迹
						Track_timer += Time.deltaTime;
						if (Track_timer >= 0.17) {
							Track_timer = 0;
							Instantiate (Effect_track, transform.position, transform.rotation);
						}
					}
				}
			}

			//开始战斗，向反抗者方向行驶
			if (Seeing && !Game.Dead) {
				
				Out_on = false;
				
				//索敌转换
				switch (Tag_Apc_ID) {
					case 1:
						if (Game.Apc1_V3 != Game.Null_V3)
							Tag_V3 = Game.Apc1_V3; 
						if (Game.Apc1_V3 == Game.Null_V3)
							Tag_Apc_ID = 2; 
						break;
					case 2:
						if (Game.Apc2_V3 != Game.Null_V3)
							Tag_V3 = Game.Apc2_V3; 
						if (Game.Apc2_V3 == Game.Null_V3)
							Tag_Apc_ID = 3; 
						break; 
					case 3:
						if (Game.Apc3_V3 != Game.Null_V3)
							Tag_V3 = Game.Apc3_V3; 
						if (Game.Apc3_V3 == Game.Null_V3)
							Tag_Apc_ID = 0; 
						break; 
					default:
						Tag_V3 = Game.Player_V3; 
						break; 
				}
				
				//索敌目标随机更换
				Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
				// Every 20 s a new target 0..3 is picked; resetting to 0..9 makes later intervals
				// 11 to 20 s.
				if (Tag_Apc_ID_ReTurn_Timer >= 20) {
					Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10);
					Tag_Apc_ID = Random.Range (0, 4);
				}
				
				//机体操作
				Tank_rot_z_temp = 180 / Mathf.PI * (Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x)));
				//转向测试
				if (transform.position.x - Tag_V3.x < 0) { 
					Tank_rot_z_temp = Tank_rot_z_temp - 90; 
				} else { 
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				} 
				// With See_Num 14: beyond 14 firing stops; above 7 it heads straight at the
				// target; between 4 and 7 it veers 60 degrees and fires; at 4 or less it turns 90
				// degrees and circles while firing. Between 7 and 14 Firing keeps its previous
				// value.
				if (!Speed_RD) {
					if (toTag_V3 > See_Num)
						Firing = false; 
					if (toTag_V3 > See_Num / 2)
						Tank_rot_z = Tank_rot_z_temp; 
					if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3) {
						switch (Rot_temp) {
							case 0:
								Tank_rot_z = Tank_rot_z_temp + 60;
								break;
							case 1:
								Tank_rot_z = Tank_rot_z_temp - 60;
								break; 
						}
						Firing = true;
					}
					if (toTag_V3 <= See_Num / 3) {
						switch (Rot_temp) {
							case 0:
								Tank_rot_z = Tank_rot_z_temp + 90;
								break;
							case 1:
								Tank_rot_z = Tank_rot_z_temp - 90; 
								break; 
						}
						Firing = true;
					}
				}
				if (Speed_RD) {
					switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 30;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 30; 
							break; 
					}
					Firing = false;
				}
				if (!Debuff_move_on) {
					// The hull turns at 100 degrees per second and moves along its own up axis;
					// the movement debuff freezes both.
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
					transform.Translate (Vector3.up * Time.deltaTime * Speed);
					//产生痕迹
					Track_timer += Time.deltaTime;
					if (Track_timer >= 0.17) {
						Track_timer = 0;
						Instantiate (Effect_track, transform.position, transform.rotation);
					}
				}
				
				Paotai_rot_z = 180 / Mathf.PI * (Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x)));
				//转向测试
				if (transform.position.x - Tag_V3.x < 0) { 
					Paotai_rot_z = Paotai_rot_z - 90; 
				} else { 
					Paotai_rot_z = Paotai_rot_z + 90;
				} 
				
				// The turret tracks the same bearing at 60 degrees per second; the turret debuff
				// freezes it.
				if(!Debuff_auto_on)
					Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));  
				
				// The cooldowns keep counting while the NPC is not firing, so a muzzle fires on
				// the first frame firing is allowed.
				Hit_cd1 += Time.deltaTime;
				if (Hit_cd1 >= 0.2 && Firing) {
					Instantiate (Bullet, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
					fire1_an.Play ("fire");
					Hit_cd1 = 0;
				}
				Hit_cd2 += Time.deltaTime;
				if (Hit_cd2 >= 0.2 && Firing) {
					Instantiate (Bullet, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
					fire2_an.Play ("fire");
					Hit_cd2 = 0;
				}
			}
		}
	}
	void OnTriggerEnter2D (Collider2D other)
	{
		if (!Dead) {
			//随机转向
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
				RD_on = true;
			}
			
			//受击判断
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				BeHit_InOut = true;
				// Values 0..100; the hit is a crit when the roll is at or below Game.Crit, so a
				// Game.Crit of 20 crits on 21 of 101 rolls.
				Behit_crit = Random.Range (0, 101);
				if (Behit_crit > Game.Crit) {
					// Damage is attack scaled by (1 - Def_all) plus the flat Player_AtkDef,
					// clamped to at least 1. Crits multiply both parts by 1.5.
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999); 
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
				}
				if (Behit_crit <= Game.Crit) {
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * 1.5  * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999); 
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0.3f); 
				}
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk; 
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				
				Behit_di.Play ("Behit_di");
				Behit_top.Play ("Behit_top"); 
				//NPCHP条赋值 
				UI_fire.Npc_Hp_on_retrun = true; 
				UI_fire.Npc_Name = Name; 
				UI_fire.Npc_Hp_bar_Hp = Hp; 
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			} 
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				BeHit_InOut = true;
				
				// Apc hits never crit and add no flat term.
				Behit_atk = Mathf.Clamp ((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
				Hp = Hp - Behit_atk; 
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1); 
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk; 
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				
				Behit_di.Play ("Behit_di");
				Behit_top.Play ("Behit_top"); 
				//NPCHP条赋值
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			//auto debuff
			if(other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				Debuff_def_on = true;
			}
			if(other.tag == "Player_debuff_auto")
			{
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "零件损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				Debuff_auto_on = true;
			}
			if(other.tag == "Player_debuff_move")
			{
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "引擎损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				Debuff_move_on = true;
			}
			
			if(other.tag == "Npc_buff_spup")
			{
				// The heal is not clamped here; LateUpdate caps it later.
				Hp=Hp+Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1, 0);
				Behit_num.GetComponent<TextMesh> ().text = "+"+Game.Npc_buff_spup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				Behit_di.Play ("Behit_di");
				Behit_top.Play ("Behit_top"); 
				//NPCHP条赋值
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
			}
			
			// Flips the steering side once per contact, for any trigger; Rot_temp_on stays set
			// until an obstacle exit clears it, so the second check does not undo the flip.
			if (Rot_temp_on == false && Rot_temp == 0) {
				Rot_temp_on = true;
				Rot_temp = 1;
			} 
			if (Rot_temp_on == false && Rot_temp == 1) {
				Rot_temp_on = true;
				Rot_temp = 0;
			} 
		}
	}
	
	void OnTriggerExit2D (Collider2D other)
	{ 
		// Leaving an obstacle cancels any pending reverse and re-allows the side flip.
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
			RD_on = false;
			RD_on_timer = 0;
			Rot_temp_on = false;
		}
		if (other.tag == "Track_Tip") {
			// Unlike the stay handler, this runs even after death.
			Player.InSeeRot_on = false;
		}
		
	}
	void OnTriggerStay2D (Collider2D other)
	{ 
		if (!Dead) {
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on = true;
			}
		}
	}
	/// <summary>
	/// Clicking the NPC makes it the locked target, but only in lock mode with the fire UI closed.
	/// </summary>
	void OnMouseDown()
	{
		//点击设置tag目标
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
			Game.Tag_npcTag_ID = MyTag_npc_ID;
	}
	
}

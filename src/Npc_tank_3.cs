/*
 * Runs one enemy tank: LateUpdate measures distances to the player, the target and the spawn
 * point, then updates state flags, timers, debuffs and death. FixedUpdate reads those flags to
 * move the tank. It either chases a target while firing every 4 seconds, or goes back to its spawn
 * point. Trigger callbacks apply damage, buffs and debuffs, and mark collisions that cause a short
 * reverse. Tank state is shared with other objects through static fields on Game, UI_fire, Player
 * and Game_Items. FixedUpdate steers with toPlayer_V3 and toTag_V3, which only LateUpdate
 * refreshes.
 */
using UnityEngine;

public class Npc_tank_3 : MonoBehaviour {
	
	//找火炮
	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	float RotV3_z_temp;
	float toStart_V3;
	/// <summary>
	/// Leash radius copied each frame from Game.Npc_toStartMax; once the tank is farther than this
	/// from Start_v3, it stops chasing.
	/// </summary>
	float toStart_V3_max;
	//路
	bool Seeing;
	float Seeing_timer;
	/// <summary>
	/// Lockout flag: once set, the chase decision is frozen until Seeing_timer reaches 3 seconds.
	/// </summary>
	bool Seeing_on;
	int See_Num; //视野
	float toPlayer_V3;
	bool toPlayer_Near_retrun;
	//方向、转向、速度
	float toTag_V3;
	float Tank_rot_z;
	float Tank_rot_z_temp;
	float Speed;
	bool Speed_RD;
	int Rot_temp;
	bool Rot_temp_on;
	bool RD_on;
	float RD_on_timer;
	float RD_on_timer2;
	float RD_timer;
	//轨迹
	public GameObject Effect_track;
	float Track_timer;
	//炮口火光
	public Animator fire1_an;
	bool SeeOut = true;
	float timer = 1;
	//发射炮弹
	public GameObject Hitdian;
	public GameObject Bullet;
	float Hit_cd;
	//属性
	string Name;
	int Hp;
	int Hp_max;
	int Def_all_temp;
	float Def_all;
	//被击中
	public Animator Behit_di;
	int Behit_crit;
	int Behit_atk;
	public GameObject Behit_num; 
	public GameObject Behit_Get;
	Vector3 Behit_num_v3;
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	//受影响
	bool Debuff_move_on;
	float Debuff_move_timer;
	bool Debuff_def_on;
	float Debuff_def_timer;
	//死亡
	public GameObject Effect_dead;
	public GameObject Tank_di;
	public GameObject Tank_dead_di;
	/// <summary>
	/// Set while the tank is heading home, so Game.ReTurnNpcV3 is called only once per return;
	/// cleared again when a chase begins.
	/// </summary>
	bool Out_on;
	bool Dead;
	float Dead_timer;
	//掉落
	int Exp;
	int Gold;
	//标签NPC
	int MyTag_npc_ID;
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;

	// Use this for initialization
	void Start () {
		//属性
		Name = "自行火炮";
		Hp_max = 6000;
		Hp = Hp_max;
		//掉落
		Exp = 1200;
		Gold = 250;
		//视野
		See_Num = 20;
		//找火炮坐标
		Start_v3 = transform.position;
		//随机初始角度rotation
		RotV3_z_temp = Random.Range (-100, 100);
		// Random.Range with ints excludes the max, so z ranges from -1.00 to 0.99. The value is
		// written straight into the quaternion's z, and Start_Rotv3 keeps it so that returning
		// home restores the same rotation.
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y,RotV3_z_temp/100);
		transform.rotation = new Quaternion(transform.rotation.x,transform.rotation.y,Start_Rotv3.z,transform.rotation.w);
		// Integer range, so the delay is 1 or 2 seconds; Rot_temp is 0 or 1.
		RD_on_timer2 = Random.Range(1, 3);
		Rot_temp = Random.Range (0, 2);

		//开bool
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun = false;
		Speed_RD = false;
		Rot_temp_on = false;
		RD_on = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		//标签ID和数量
		Game.Tag_npc_ID ++;
		// The shared counter gives each tank its own ID, which names the GameObject, for example
		// Npc_7, and identifies it to Game.
		MyTag_npc_ID = Game.Tag_npc_ID;
		name = "Npc_" + MyTag_npc_ID;
		// Starting between 0 and 9 seconds staggers the first retarget, which comes after 11 to 20
		// seconds of chasing.
		Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// toPlayer_V3 starts at 0, so the first frame takes the near branch. If the first block
		// pushes the distance below Game.SeeOut, the second block also runs in the same frame.
		// While the tank is far, SeeOut stays true, FixedUpdate does nothing, and distances are
		// refreshed only once per second.
		if (toPlayer_V3 > Game.SeeOut) {
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1) {
				timer = 0;
				//防出界
				toStart_V3_max = Game.Npc_toStartMax;
				//距离
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
				//坐标
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			}
		}
		if (toPlayer_V3 <= Game.SeeOut) {
			SeeOut = false;
			//防出界
			toStart_V3_max = Game.Npc_toStartMax;
			//距离
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toTag_V3 = Mathf.Sqrt ((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			//坐标
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			if (Dead == false) {
				//标签和视野
				if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false) {
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false) {
					Game.near_Npc_v3 = 99999999;
					toPlayer_Near_retrun = true;
				}
				
				//找路点
				if (RD_on == true) {
					if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2) {
						RD_on_timer = 0;
						Speed_RD = true;
						RD_on = false;
						RD_on_timer2 = Random.Range (1, 3);
					}
				}
				//方向、速度
				if (Speed_RD == false) {
					Speed = 0.6f;
				}
				if (Speed_RD == true) {
					Speed = -1f;
					if ((RD_timer += Time.deltaTime) >= 1) {
						RD_timer = 0;
						Speed_RD = false;
					}
				}
				
				//追击
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false || BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false) {
					Seeing = true;
					Seeing_on = true;
				}
				if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true) {
					// A recent hit keeps the chase going even when the player is out of range.
					if (Seeing_on == false && BeHit_InOut == false) {
						Seeing = false;
						Seeing_on = true;
					}
				}
				
				//反击
				if (BeHit_InOut == true) {
					// A new hit does not reset this timer, so the window counts from when it began
					// rather than from the latest hit.
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;				
					}
				}
				//马上回城
				if (Game.InTown == true) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				//追击判断
				if (Seeing_on == true) {
					if ((Seeing_timer += Time.deltaTime) >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
				//显示
				Tank_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			}
			//防血量出错
			Hp = Mathf.Clamp (Hp, 0, Hp_max);
			Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);
		}
		
		//死亡
		if (Hp <= 0 && Dead == false) {
			//清除坐标、死亡效果、震动、金币、击杀记录、经验、文本
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);
			Tank_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			ShakeCamera.Zhendong=true;
			Game.Gold = Game.Gold + Gold;
			Player.Kill_Num ++;
			Game.Kill_tank_3 ++;
			Game.TaskKill_tank_3 ++;
			PlayerPrefs.SetInt ("Kill_tank_3", Game.Kill_tank_3);
			PlayerPrefs.SetInt ("TaskKill_tank_3", Game.TaskKill_tank_3);
			Game.Player_ExpUp = Exp;
			Game.ExpUp();
			//UI
			gameObject.tag = "Scene";
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh> ().text = "EXP "+ Exp + " Gold " + Gold;
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			//物品
			switch (Random.Range(0,40))
			{
			case 0:
				Game_Items.Items_Screw++;
				Game_Items.GetItems(Game_Items.Items_Screw_name);
				break;
			case 1:
				Game_Items.Items_Scrap++;
				Game_Items.GetItems(Game_Items.Items_Scrap_name);
				break;
			case 2:          
				Game_Items.Items_Gasoline++;
				Game_Items.GetItems(Game_Items.Items_Gasoline_name);
				break;
			}
			//UI
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Destroy (gameObject,Game.Npc_DestroyTimer);
		}
		//受影响
		if (Debuff_def_on == true) {
			Def_all_temp = 125;
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (Debuff_def_on == false) {
			Def_all_temp = 250;
		}
		if (Debuff_move_on == true) {
			if ((Debuff_move_timer += Time.deltaTime) >= 5) {
				Debuff_move_timer = 0;
				Debuff_move_on = false;
			}
		}
	}
	
	void FixedUpdate () {
		//死亡、归位
		if (Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false)
		{
			//归位
			if (Seeing == false && toPlayer_V3 > 30 ) {
				//清除坐标
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z,transform.rotation.w);
				if (Out_on == false) {
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			// When the player is near or dead, the tank drives home, stopping inside a 0.1-unit
			// box around Start_v3.
			if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true) {
				//清除坐标
				if (Out_on == false) {
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				
				if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {
					//找车方向
					Tank_rot_z_temp = (float)57.29578 * Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if (transform.position.x - Start_v3.x < 0) {
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					} else {
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					}
					//随机换方向
					if (Speed_RD == false) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					// While reversing, the heading is skewed by 30 degrees, so the tank backs away
					// at an angle instead of straight into the obstacle again.
					if (Speed_RD == true) {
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
					//转角度、移动、轨迹
					if (Debuff_move_on == false) {    
						// Unity returns the fixed step for Time.deltaTime inside FixedUpdate. The
						// tank turns at 100 degrees per second when going home and 300 when
						// chasing, and drops a track mark every 0.3 seconds of movement.
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 1 * 100 * Time.deltaTime));
						transform.Translate (Vector3.up * Time.deltaTime * Speed, Space.Self);
						if ((Track_timer += Time.deltaTime)>=0.3) {
							Track_timer =0;
							Instantiate(Effect_track,transform.position,transform.rotation);
						}
					}
				}
			}
			
			if (Seeing == true && Game.Dead == false) {
				//取消归位
				Out_on = false;
				//找目标NPC或P
				switch (Tag_Apc_ID)
				{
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
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20) {
					Tag_Apc_ID_ReTurn_Timer = Random.Range (0, 10);
					// Picks 0 to 3, where 0 means the player.
					Tag_Apc_ID = Random.Range (0, 4);
				}
				//找npc方向
				Tank_rot_z_temp = (float)57.29578 * Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));
				if (transform.position.x - Tag_V3.x < 0) {
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
				//随机换方向
				if (Speed_RD == false) {
					// See_Num / 2 is integer division, giving 10. Inside 10 units of the target,
					// the tank starts a one-second reverse, skewed by 10 degrees, which keeps it
					// at range. toTag_V3 comes from LateUpdate.
					if (toTag_V3 > See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					if (toTag_V3 <= See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
						Speed_RD = true;
					}
				}
				if (Speed_RD == true) {
					switch(Rot_temp)
					{
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 10;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 10;
						break;
					}
				}
				//转角度、移动、轨迹
				if (Debuff_move_on == false) {    
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 3 * 100 * Time.deltaTime));
					transform.Translate (Vector3.up * Time.deltaTime * Speed, Space.Self);
					if ((Track_timer += Time.deltaTime)>=0.3) {
						Track_timer =0;
						Instantiate(Effect_track,transform.position,transform.rotation);
					}
				}
				//炮弹
				if ((Hit_cd += Time.deltaTime) >= 4) {
					Instantiate (Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
					fire1_an.Play ("fire");
					Hit_cd = 0;
				}
			}
		}
	}


	void OnTriggerEnter2D (Collider2D other) {
		if (Dead == false) {
			// Any trigger from these tags counts as an obstacle. LateUpdate turns a long enough
			// contact into a reverse.
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
				RD_on = true;
			}
			//玩家攻击
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				//UI
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				//反击
				BeHit_InOut = true;
				//计算暴击
				Behit_crit = Random.Range (0, 101);
				// Behit_crit takes one of 101 values from 0 to 100, and it is a crit when the roll
				// is at or below Game.Crit. Example: Player_Atk 1000, Def_all 0.5 and
				// Player_AtkDef 100 give 600, or 900 on a crit. Damage is never below 1.
				if (Behit_crit > Game.Crit) {
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f);
				}
				if (Behit_crit <= Game.Crit) {
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0.8f, 0.3f);
				}
				//UI
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				//被击中
				Behit_di.Play ("Behit_di");
			}
			//APC攻击
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				BeHit_InOut = true;
				// Apc hits never crit and ignore Player_AtkDef.
				Behit_atk = Mathf.Clamp ((int)(Game.Apc_Atk * (1 - Def_all)),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 1f, 1f);
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play ("Behit_di");
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			//受影响
			if (other.tag == "Player_debuff_def") {
				Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			if (other.tag == "Player_debuff_move") {
				Behit_num.GetComponent<TextMesh> ().color = new Color (1f, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "引擎损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_move_on = true;
			}
			//回血
			if (other.tag == "Npc_buff_spup") {
				Hp = Hp + Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1, 0);
				Behit_num.GetComponent<TextMesh> ().text = "+" + Game.Npc_buff_hpup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play ("Behit_di");
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			//碰撞随机左右转向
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

	void OnTriggerExit2D (Collider2D other) {
		//碰撞归位
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
			RD_on = false;
			RD_on_timer = 0;
			Rot_temp_on = false;
		}
		// This runs even when the tank is dead, while OnTriggerStay2D sets the flag only while the
		// tank is alive.
		if (other.tag == "Track_Tip") {
			Player.InSeeRot_on = false;
		}
	}

	void OnTriggerStay2D (Collider2D other) {
		if (Dead == false && other.tag == "Track_Tip") {
			Player.InSeeRot_on = true;
		}
	}

	//点击信息
	void OnMouseDown()
	{
		// Clicking selects this tank as the player's target, but only if the fire UI is closed and
		// target-lock UI is active.
		if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Dead == false) {
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
	
}

/*
 * Runs one boss enemy in a 2D Unity scene. Start sets its stats, spawn point, a random tilt and a
 * unique npc id. LateUpdate then measures its distance to the player, its target and its spawn,
 * decides whether the boss is engaged, sets a power factor from remaining health, and pays out
 * rewards once on death. FixedUpdate uses those flags either to walk the boss back home or to
 * chase a target, alternating a circling walk with a charged dash. Trigger callbacks apply damage,
 * a defence debuff and healing, and publish health to static UI fields; most coordination runs
 * through statics on Game, UI_fire, UI_NpcSay and MainCamera.
 */
using UnityEngine.Advertisements;
using UnityEngine;
public class Npc_Boss_StarAnt : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		Name = "流星蚁";
		
		Hp_max = 6000;
		Hp = Hp_max;
		Exp = 3000;
		Gold = 1500;
		
		// Physics must stay non-kinematic so that the dash velocity set in FixedUpdate can move
		// the body; death switches it back to kinematic.
		GetComponent<Rigidbody2D> ().isKinematic = false;

		
		See_Num = 16;			
		
		Start_v3 = transform.position;	
		// The int overload of Random.Range returns -100..99, so z ends up between -1.00 and 0.99
		// (for example, 50 gives 0.5). That value goes straight into the quaternion's z component,
		// not into an Euler angle.
		RotV3_z_temp = UnityEngine.Random.Range (-100, 100);
		Start_Rotv3 = new Vector3 (this.transform.rotation.x, this.transform.rotation.y, RotV3_z_temp / 100);	
		transform.rotation = new Quaternion (transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;		
		Firing = false;
		toPlayer_Near_retrun = false;
		Rot_temp_on = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		
		
		NpcSay_on = false;
		Skill1_on = false;
		
		// The hit box and the four trails stay off until the dash skill charges.
		Hit_box.GetComponent<CircleCollider2D> ().enabled = false;
		tuowei1.GetComponent<TrailRenderer> ().enabled = false;
		tuowei2.GetComponent<TrailRenderer> ().enabled = false;
		tuowei3.GetComponent<TrailRenderer> ().enabled = false;
		tuowei4.GetComponent<TrailRenderer> ().enabled = false;
		
		// The global counter gives each npc a distinct id. The id names the GameObject and is used
		// for nearest-target tracking, click locking and Game.ReTurnNpcV3.
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;

		// The int range gives 0..9, so the first target reroll in FixedUpdate comes after 11 to 20
		// seconds of engagement.
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{	
		// Any instance removes itself while the global respawn timer is positive; death sets that
		// timer to 3600.
		if (Game.Boss_StarAnt_Timer > 0) {
			Destroy (gameObject);
		}

		// While the player is far, distances are refreshed only once a second. If a refresh brings
		// toPlayer_V3 within range, the near branch below runs in the same frame.
		if (toPlayer_V3 > Game.SeeOut) {	
			SeeOut = true;
			
			//First_Timer
			timer += Time.deltaTime;
			if (timer >= 1) {
				timer = 0;			
				toStart_V3_max = Game.Boss_toStartMax;
				// Plain 2D Euclidean distance; z is ignored.
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			}
		
		}
		
		if (toPlayer_V3 <= Game.SeeOut) {
			SeeOut = false;
			toStart_V3_max = Game.Boss_toStartMax;
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));						                                                                                                                                            
			toTag_V3 = Mathf.Sqrt ((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);

			if (!Dead) {
				// This elects the nearest npc through Game.near_Npc_v3. Any npc closer than the
				// current record claims it. Once this boss falls behind the record, it resets the
				// record to 100000000 so others can claim it, and toPlayer_Near_retrun limits that
				// reset to once per loss.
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
			
				Speed = 2.3f;
			
				// The boss engages when the player is within See_Num (16) or it was hit recently,
				// but only while it is still inside the leash distance from its spawn. Seeing_on
				// then blocks any new decision for 3 seconds.
				if ((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on) || (BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)) {
					Seeing = true;	
					Seeing_on = true;
				}
			
				// It disengages only when the player is out of sight and the leash is exceeded, or
				// when the player is dead. It never disengages while the recent-hit flag is set.
				if ((toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max) || Game.Dead) {				
					if (!Seeing_on && !BeHit_InOut) {
						Seeing = false;	
						Seeing_on = true;
					}
				}
			
				// The flag clears 5 seconds after this timer starts counting; new hits do not
				// restart the timer.
				if (BeHit_InOut) {
					BeHit_InOut_timer += Time.deltaTime;
					if (BeHit_InOut_timer >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}
				
				if (Game.InTown) {
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
			
				if (Seeing_on) { 
					Seeing_timer += Time.deltaTime;
					if (Seeing_timer >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;	
					}
				}

			}
			// Healing can push Hp over the maximum, so it is clamped here; this clamp runs only in
			// the near branch.
			Hp = Mathf.Clamp (Hp, 0, Hp_max);
			// Defence becomes the fraction D/(Game_Def + D), and damage is then multiplied by 1 -
			// Def_all. For example, D 1250 and Game_Def 1250 give 0.5. D comes from the previous
			// frame, because it is set later in this method.
			Def_all = ((float)(Def_all_temp) / ((float)(Game.Game_Def + Def_all_temp)));
		}
		
		// There are three phases, using integer division on 6000: 3000 and 2000 are the
		// thresholds. Hp 2500 gives 1.8. Boss_power scales defence and shortens both skill timers.
		if (Hp >= Hp_max / 2) {
			Boss_power = 1f;
		}
		
		if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) {
			Boss_power = 1.8f;
		}
		
		if (Hp < Hp_max / 3) {
			Boss_power = 2.6f;
		}
		
		// BeHitting holds off the Run animation for 0.2 s so that BeHit stays visible.
		if (BeHitting) {
			BeHitting_timer += Time.deltaTime;
			if (BeHitting_timer >= 0.2) {
				BeHitting_timer = 0;
				BeHitting = false;
			}
		}
		
		if (Firing) {
			Firing_timer += Time.deltaTime;
			if (Firing_timer >= 0.2) {
				Firing_timer = 0;
				Firing = false;
			}
		}
		
		// Dead guards this block, so rewards are paid only once.
		if (Hp <= 0 && !Dead) {
			
			GetComponent<Rigidbody2D> ().isKinematic = true;
			
			Game.Boss_on = false;
			Game.Boss_StarAnt_Timer = 3600;
			
			UI_fire.Say_Defeat_on = true;
			Game.BulletTime_on = true;
			
			// This check runs before the first-kill block. On a first kill without Fupao3, only
			// Fupao3 is granted. Any later kill, or a first kill when Fupao3 is already owned,
			// grants Items_fupaoNeed instead.
			if (Game.Boss_StarAnt_Kill == 1 || Player_Fupao.Fupao3_Have == 1) {
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_fupaoNeed_name;
				Game_Items.Items_fupaoNeed++;
			}
			if (Game.Boss_StarAnt_Kill == 0) {
				// PlayerPrefs keeps the kill flag across sessions.
				PlayerPrefs.SetInt ("Boss_StarAnt_Kill", 1);
				Game.Boss_StarAnt_Kill = 1;
			
				if (Player_Fupao.Fupao3_Have == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_Fupao.Fupao3_Name;
					Player_Fupao.Fupao3_Have = 1;
					PlayerPrefs.SetInt ("Fupao3_Have", 1);
				}
			}
				
			Game.ReTurnNpcV3 (MyTag_npc_ID);				
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);
			Game.Gold += Gold;
			Player.Kill_Num++;
			
			Game.Kill_Boss_All++;
			PlayerPrefs.SetInt ("Kill_Boss_All", Game.Kill_Boss_All);
			Game.Kill_Boss_StarAnt++;
			Game.TaskKill_Boss_StarAnt++;
			PlayerPrefs.SetInt ("Kill_Boss_StarAnt", Game.Kill_Boss_StarAnt);
			PlayerPrefs.SetInt ("TaskKill_Boss_StarAnt", Game.TaskKill_Boss_StarAnt);			
			
			
			// The experience amount must be stored in the static before ExpUp is called.
			Game.Player_ExpUp = Exp;
			Game.ExpUp ();
			
			gameObject.tag = "Scene";
			// The TextMesh is set on the referenced object before Instantiate, so the clone
			// carries this colour and text.
			Behit_Get.GetComponent<TextMesh>().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			
			// The roll is 0..19, and only cases 0 to 3 drop an item, so each item has a 1 in 20
			// chance and any drop has a 4 in 20 chance.
			int Dead_Drop = Random.Range (0, 20);
			switch (Dead_Drop) {
			case 0:
				Game_Items.Items_FormicAcid ++;
				Game_Items.GetItems(Game_Items.Items_FormicAcid_name);
				break;
			case 1:
				Game_Items.Items_wallet3 ++;
				Game_Items.GetItems(Game_Items.Items_wallet3_name);
				break;
			case 2:
				Game_Items.Items_StrongAntLegs ++;
				Game_Items.GetItems(Game_Items.Items_StrongAntLegs_name);
				break;	
			case 3:
				Game_Items.Items_Goods ++;
				Game_Items.GetItems(Game_Items.Items_Goods_name);
				break;		
			}
			
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
			Dead = true;
			Npc_an.Play ("Dead");
			// Removal waits Game.Npc_DestroyTimer seconds; until then, Dead blocks all behaviour.
			Destroy (gameObject, Game.Npc_DestroyTimer);
		}	
		
		// The debuff halves base defence from 1250 to 625 before scaling. At power 2.6, that is
		// 3250 against 1625. It lasts 5 seconds, and a new debuff does not restart the timer.
		if (Debuff_def_on) {
			Def_all_temp = (int)(625 * Boss_power);
			Debuff_def_timer += Time.deltaTime;
			
		
			if (Debuff_def_timer >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}	
		if (!Debuff_def_on) {
			Def_all_temp = (int)(1250 * Boss_power);
		}	
	}

	void FixedUpdate ()
	{
		// Nothing moves while the boss is dead, a dialogue is open, or the player is beyond
		// Game.SeeOut.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut) {
			 
			// When the boss is disengaged and the player is beyond 30, it snaps home. Out_on makes
			// the Boss_on reset and the ReTurnNpcV3 call happen once per retreat.
			if (!Seeing && toPlayer_V3 > 30) {
				transform.position = Start_v3;
				transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if (!Out_on) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}			
			}
							
			// && binds tighter than ||, so this reads (disengaged and player within 30) or player
			// dead, and the boss walks home.
			if (!Seeing && toPlayer_V3 <= 30 || Game.Dead) {
				Hit_box.GetComponent<CircleCollider2D> ().enabled = false;
				tuowei1.GetComponent<TrailRenderer> ().enabled = false;
				tuowei2.GetComponent<TrailRenderer> ().enabled = false;
				tuowei3.GetComponent<TrailRenderer> ().enabled = false;
				tuowei4.GetComponent<TrailRenderer> ().enabled = false;
				if (!Out_on) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);
				}
				// The boss counts as home inside a 0.1 box around its spawn.
				if (transform.position.x <= Start_v3.x + 0.1 && transform.position.y <= Start_v3.y + 0.1 && transform.position.x >= Start_v3.x - 0.1 && transform.position.y >= Start_v3.y - 0.1) {
					Npc_an.Play ("Wait");			
				}
				
				if ((transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1)) {
					// 57.29578 converts radians to degrees. Atan only covers -90..90, so ±90 by
					// side turns local up toward the spawn. With the spawn directly to the right,
					// atan is 0, and 0 - 90 gives -90, which points up along +x.
					Tank_rot_z_temp = 57.29578f * Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));
					if (transform.position.x - Start_v3.x < 0){
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					}else{
						Tank_rot_z_temp = Tank_rot_z_temp + 90;		
					}
					
					Tank_rot_z = Tank_rot_z_temp;
					// The turn is limited to 300 degrees per second, and the boss moves along its
					// local up axis.
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
					transform.Translate (Vector3.up * Time.deltaTime * Speed);
					if (!BeHitting) {
						Npc_an.Play ("Run");
					}
				}
			}		
			
			if (Seeing && !Game.Dead) {
				Out_on = false;
				// Tag_Apc_ID 1..3 follows that Apc position. If the position equals Game.Null_V3,
				// the id moves on to the next one on the following frame, down to 0, which falls
				// to the player. Tag_V3 keeps its old value during a switching frame.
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
				
				
				Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
				// Every 20 seconds, a new target id is rolled from 0..3.
				if (Tag_Apc_ID_ReTurn_Timer >= 20) {
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);
					Tag_Apc_ID = UnityEngine.Random.Range (0, 4);
				}
				
				
				// This runs once per instance: on the first engagement it opens dialogue 2, points
				// the camera at the boss and advances main task 4 to 5.
				if(!NpcSay_on){
					NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 2;				
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
					
					if(Game_Task.Task_Main_ID == 4){
						Game_Task.Task_Main_ID = 5;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "完成任务";
					}
				}		
				
				Game.Boss_on = true;
				
				// The same heading formula as the walk home, aimed at Tag_V3.
				Tank_rot_z_temp = 57.29578f * Mathf.Atan ((transform.position.y - (Tag_V3.y)) / (transform.position.x - (Tag_V3.x)));
				if (transform.position.x - (Tag_V3.x) < 0){
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				}else{
					Tank_rot_z_temp = Tank_rot_z_temp + 90;		
				}
				
				

				
				
				// The walk resumes 1 second after a dash. See_Num is an int, so the bands are 16/2
				// = 8 and 16/3 = 5. Beyond 8 the boss heads straight in, between 5 and 8 it angles
				// 60 degrees off, and within 5 it angles 90 degrees off so it circles. Rot_temp
				// picks the side.
				if (!Skill1_on) {
					Skill1_outtimer += Time.deltaTime;
					if (Skill1_outtimer >= 1) {		
						
						Hit_box.GetComponent<CircleCollider2D> ().enabled = false;
						tuowei1.GetComponent<TrailRenderer> ().enabled = false;
						tuowei2.GetComponent<TrailRenderer> ().enabled = false;
						tuowei3.GetComponent<TrailRenderer> ().enabled = false;
						tuowei4.GetComponent<TrailRenderer> ().enabled = false;
						
						if (toTag_V3 > See_Num / 2){						
							Tank_rot_z = Tank_rot_z_temp;
						}
						if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3){
							Tank_rot_z = (Tank_rot_z_temp + 60);	
							switch (Rot_temp){
								case 0:Tank_rot_z = (Tank_rot_z_temp + 60);break;
								case 1:Tank_rot_z = (Tank_rot_z_temp - 60);break;
							}
						}		
						if (toTag_V3 <= See_Num / 3){
							Tank_rot_z = (Tank_rot_z_temp + 90);	
							switch (Rot_temp){
								case 0:Tank_rot_z = (Tank_rot_z_temp + 90);break;
								case 1:Tank_rot_z = (Tank_rot_z_temp - 90);break;
							}
						}	
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
						transform.localEulerAngles = (new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime)));	
						if (!BeHitting) {
							Npc_an.Play ("Run");
						}	
					}
				}	
				
				
				// While charging, the hit box and trails are on, the boss turns toward the target
				// at 200 degrees per second, and it creeps backward at 0.3.
				if (Skill1_on) {
					//第1个技能
					Hit_box.GetComponent<CircleCollider2D> ().enabled = true;
					tuowei1.GetComponent<TrailRenderer> ().enabled = true;
					tuowei2.GetComponent<TrailRenderer> ().enabled = true;
					tuowei3.GetComponent<TrailRenderer> ().enabled = true;
					tuowei4.GetComponent<TrailRenderer> ().enabled = true;
					
					Npc_an.Play ("Fly");	
					
					transform.localEulerAngles = (new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z_temp, 200 * Time.deltaTime)));	
					transform.Translate (Vector3.up * Time.deltaTime * -0.3f);
					
					
					Skill1_waittimer += Time.deltaTime;
					// The charge wait is 3 / Boss_power: 3 s, about 1.67 s, then about 1.15 s. The
					// dash itself is the physics velocity of 15 along the facing.
					if (Skill1_waittimer >= 3 / Boss_power) {
						Skill1_waittimer = 0;
						GetComponent<Rigidbody2D> ().velocity = transform.up * 15;
						Skill1_on = false;
						Skill1_outtimer = 0;
						// The first check sets Rot_temp_on, so the second cannot undo the flip in
						// the same frame.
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
				
				// The cooldown runs only between charges, and it is 5 / Boss_power: 5 s, about
				// 2.78 s, or about 1.92 s.
				if (!Skill1_on) {
					Skill1_CD += Time.deltaTime;
					if (Skill1_CD >= 5 / Boss_power) {
						Skill1_CD = 0;
						Skill1_on = true;
					}
				}

			}			
			
		}
		
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Hits are ignored while the boss is dead or the player is far away.
		if (!Dead && !SeeOut) {
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				BeHit_InOut = true;			
				// The roll is 0..100, and it crits when at or below Game.Crit, so Crit 10 crits on
				// 11 of 101 rolls.
				Behit_crit = UnityEngine.Random.Range (0, 101);
				if (Behit_crit > Game.Crit) {
					// For example, Atk 1000, Def_all 0.5 and AtkDef 50 give 550; a crit gives 750
					// + 75 = 825. The result is at least 1.
					Behit_atk = Mathf.Clamp ((int)((Game.Player_Atk * (1f - Def_all)) + Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1, 1, 1);
				}
				if (Behit_crit <= Game.Crit) {
					Behit_atk = Mathf.Clamp ((int)((Game.Player_Atk * 1.5 * (1f - Def_all)) + (Game.Player_AtkDef * 1.5)), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1, 0.8f, 0.3f);	
				}
			
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);			
			
				Npc_an.Play ("BeHit");	
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			// Apc hits never crit and add no flat part.
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {
				BeHit_InOut = true;			
				Behit_atk = Mathf.Clamp ((int)((Game.Apc_Atk * (1f - Def_all))), 1, 99999999);
				Hp = Hp - Behit_atk;
		
				Behit_num.GetComponent<TextMesh>().color = new Color (1, 1, 1);
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);			
				Npc_an.Play ("BeHit");	
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}				
			
			if (other.tag == "Player_debuff_def") {
				// The roll is 0..4, so the debuff lands on one hit in five.
				Debuff_temp = Random.Range (0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh>().color = new Color (1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_def_on = true;
				}
			}
			
			if (other.tag == "Npc_buff_hpup") {
				// This can exceed Hp_max until the near branch of LateUpdate clamps it, and the UI
				// receives the unclamped value.
				Hp = Hp + Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color (0, 1, 0);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
			
				Npc_an.Play ("BeHit");	
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	
	/// <summary>
	/// The flag is cleared on exit even after death, but it is set only while the boss is alive.
	/// </summary>
	void OnTriggerExit2D (Collider2D other)
	{
		if (other.tag == "Track_Tip") {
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
	
	void OnMouseDown ()
	{
		// A click locks this boss as the target only when the UI is closed and lock mode is on.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead) {
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		} 
	}
	
	/// <summary>
	/// The spawn point is both the retreat destination and the anchor for the leash distance.
	/// </summary>
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	private float toStart_V3;
	private float toStart_V3_max;
	/// <summary>
	/// It starts at 1, so the first far-branch frame refreshes the distances at once.
	/// </summary>
	private float timer = 1;
	private bool Seeing;	
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;
	
	private float toTag_V3;
	
	private float Tank_rot_z;
	private float Tank_rot_z_temp;
	/// <summary>
	/// Rot_temp is 0 or 1, and it picks which side the offset walking angle takes.
	/// </summary>
	private int Rot_temp;
	private bool Rot_temp_on;
	
	private float Speed;
	private bool Firing;
	private float Firing_timer;

	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;
	public GameObject Effect_dead;
	private bool BeHitting;
	private float BeHitting_timer;
	public Animator Npc_an;
	
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;
	
	private int Debuff_temp;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	
	/// <summary>
	/// Out_on marks that the retreat bookkeeping has already run; engagement clears it.
	/// </summary>
	private bool Out_on;

	private bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	private float Boss_power;
	
	private bool SeeOut = true;
	
	private bool NpcSay_on;
		
	private float Skill1_CD;
	private bool Skill1_on;
	private float Skill1_waittimer;
	private float Skill1_outtimer;
	
	public GameObject Hit_box;
	public GameObject tuowei1;
	public GameObject tuowei2;
	public GameObject tuowei3;
	public GameObject tuowei4;
	
	private int MyTag_npc_ID;
	/// <summary>
	/// An id of 0 or any other value outside 1..3 targets the player.
	/// </summary>
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;
}

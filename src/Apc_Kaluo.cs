/*
 * Drives one companion vehicle that follows the player, fights nearby enemies and reports its
 * state to the team UI through static fields on Game and Game_Team. LateUpdate runs the
 * bookkeeping. It claims one of three team slots by name, publishes position and HP, regenerates
 * and saves HP, and advances the skill timers. FixedUpdate reads those flags to either trail the
 * player (manual mode) or chase and attack the current target (auto mode). The trigger callbacks
 * apply hits, debuffs and heals, and start the melee skill that the timers then expire.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Apc_Kaluo : MonoBehaviour {
	
	/// <summary>
	/// Straight-line distance to Game.Player_V3 in the x/y plane, refreshed every LateUpdate; at 50
	/// or more the vehicle is teleported to the player outside auto mode.
	/// </summary>
	float toPlayer_V3;
	float RotV3_z_temp;
	int See_Num;
	/// <summary>
	/// Target position chosen in auto mode by FixedUpdate; toNpc_V3 is measured against it in
	/// LateUpdate, so it reflects the target picked on an earlier physics step.
	/// </summary>
	Vector3 Tag_v3;
	float toNpc_V3;
	float Tank_rot_z, Tank_rot_z_temp;
	bool Behitting;
	float Behitting_timer;
	public Animator
	Skill1_an_1,Skill1_an_2,	
	Skill2_an;
	public Animator Skill3_an;
	public GameObject
	Hitdian_hit, 
	Hitdian_fire, 
	Hit_obj, 
	Bullet_obj; 
	public GameObject Sprint_obj;
	
	float Speed;
	string Name;
	/// <summary>
	/// Static, so every instance of this component shares one HP value; it is persisted under the
	/// key "Apc_Kaluo_Hp".
	/// </summary>
	public static int Hp;
	public static int Hp_max;
	int Def_all_temp;
	/// <summary>
	/// Damage reduction fraction in [0,1) derived from Def_all_temp each LateUpdate.
	/// </summary>
	float Def_all;
	float Save_timer;
	int Miss_temp;
	public Animator Apc_an;
	int Behit_crit;
	int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	Vector3 Behit_num_v3;
	int Debuff_temp;
	bool 
	Debuff_def_on;
	float Debuff_def_timer;
	bool Dead;
	float Dead_timer;
	bool 
	Skill1_on, 
	Skill2_on, 
	Skill3_on; // 技能开关
	float 
	Skill1_timer, // 技能1计时器
	Skill2_timer, // 技能2计时器
	Skill2_cd, // 技能2计时器
	Skill3_timer, // 技能3计时器
	 Skill3_cd; // 技能3计时器
	int Skill1_temp, Skill3_hit; // 技能1随机动作值，技能3命中数量
	
	public GameObject Skill3_obj;
	public GameObject Canying_obj;
	
	bool BeHitSay_on;
	float BeHitSay_timer;
	
	float Near_value;
	
	bool Wait_on;
	float Wait_cd;
	
	/// <summary>
	/// 0 means no team slot is held; 1 to 3 select which Game.ApcN_* fields this vehicle writes.
	/// </summary>
	int Game_ApcV3_num;
	
	bool TeamSkill_on, GoAway_on;
	// Use this for initialization
	void Start () {
		Name = "卡洛";
		Hp_max = 12000;
		// Restores HP saved on a previous run, defaulting to full when no value is stored.
		Hp = PlayerPrefs.GetInt("Apc_Kaluo_Hp",Hp_max);
		Skill1_on = false;
		Skill2_on = false;
		Skill3_on = false;
		Dead = false;
		GetComponent<TrailRenderer>().enabled = false;
		Skill3_obj.gameObject.SetActive(false);
		Game_ApcV3_num = 0;
		// Clearing every slot makes each active companion re-run the default claim branch below.
		Game_Team.ReTurnV3();
	}

	void LateUpdate () {

		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
		toNpc_V3 = Mathf.Sqrt((Tag_v3.x - transform.position.x) * (Tag_v3.x - transform.position.x) + (Tag_v3.y - transform.position.y) * (Tag_v3.y - transform.position.y));

		Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
		
		// Once a slot is held, the vehicle publishes its position, name and HP there each frame
		// and takes a pending team-skill request from the UI; if another vehicle's name has taken
		// the slot, it drops back to 0 and re-claims.
		switch (Game_ApcV3_num){
		case 1:
			if (Game.Apc1_name == Name){
				Game.Apc1_V3	= transform.position;
				
				Game_Team.UI_apc1_name = Name;
				Game_Team.UI_apc1_hp = Hp;
				Game_Team.UI_apc1_hpMax = Hp_max;
				if (Game_Team.UI_apc1_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc1_skill_on = false;
				}
				
			}
			if (Game.Apc1_name != Name){
				Game_ApcV3_num = 0;
				
			}
			break;
		case 2:
			if (Game.Apc2_name == Name){
				Game.Apc2_V3	= transform.position;
				
				Game_Team.UI_apc2_name = Name;
				Game_Team.UI_apc2_hp = Hp;
				Game_Team.UI_apc2_hpMax = Hp_max;
				if (Game_Team.UI_apc2_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc2_skill_on = false;
				}
				
			}
			if (Game.Apc2_name != Name){
				Game_ApcV3_num  = 0;
			}
			break;
		case 3:
			if (Game.Apc3_name == Name){
				Game.Apc3_V3	= transform.position;
				
				Game_Team.UI_apc3_name = Name;
				Game_Team.UI_apc3_hp = Hp;
				Game_Team.UI_apc3_hpMax = Hp_max;
				if (Game_Team.UI_apc3_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc3_skill_on = false;
				}
				
			}
			if (Game.Apc3_name != Name){
				Game_ApcV3_num = 0;
			}
			break;
		default:
			// 新生成的3号车防止覆盖顺序有误，重复判断下
			if (Game.Apc3_V3 == Game.Null_V3 || Game.Apc3_name == Name){
				Game_ApcV3_num = 3;
				Game.Apc3_name = Name;
				
			}
			// 新生成的2号车防止覆盖顺序有误，重复判断下
			if (Game.Apc2_V3 == Game.Null_V3 || Game.Apc2_name == Name){
				Game_ApcV3_num = 2;
				Game.Apc2_name = Name;
				
			}
			// 新生成的1号车防止覆盖顺序有误，重复判断下
			if (Game.Apc1_V3 == Game.Null_V3 || Game.Apc1_name == Name){
				Game_ApcV3_num = 1;
				Game.Apc1_name = Name;
				
			}
			break;
		}
		
		
		
		if (!Dead){
			// Regenerates Hp_max/1000 per second, 12 HP for 12000, and saves the result; Hp is
			// clamped to Hp_max further down.
			if ((Save_timer += Time.deltaTime) >= 1){ 
				Save_timer = 0;
				Hp += (int)(Hp_max / 1000f);
				PlayerPrefs.SetInt("Apc_Kaluo_Hp", Hp);
			}
			
			// While a come-back is in progress, it parks next to the recorded point and bumps the
			// shared counter every frame; Game_Team ends the come-back once that counter reaches
			// its maximum.
			if (Game_Team.Apc_ComeBack_on){
				Game_ApcV3_num = 0;
				transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x - 0.1f, Game_Team.Apc_ComeBack_V3.y + 0.1f, 0); 
				Game_Team.Apc_ComeBack_Temp++;
			}
			if (!Player.Autoing && !Player_1.Autoing){
				// Outside auto mode, a team-skill request or falling 50 units behind snaps the
				// vehicle beside the player and frees its slot so it is claimed again next frame.
				if (TeamSkill_on || toPlayer_V3 >= 50){
					
					UI_fire.Little_Tip(Game.Player_V3,"跟上");
					TeamSkill_on = false;
					Game_ApcV3_num = 0;
					transform.position = new Vector3(Game.Player_V3.x + 0.1f, Game.Player_V3.y + 0.1f, 0); 
					
					
					
				}
				
			}
			
			if (Player.Autoing || Player_1.Autoing){
				if (TeamSkill_on){
					TeamSkill_on = false;
					
				}
			}

			if (!Game.Safe_on){
				Speed = 1.2f;
				// Follow radius grows with slot number so vehicles stop at different distances.
				// Outside safe mode, slots 1, 2 and 3 give 1.0, 1.5 and 2.0; in safe mode they
				// give 0.4, 0.7 and 1.0.
				Near_value = 0.5f + (Game_ApcV3_num * 0.5f);
			}
			
			if (Game.Safe_on){
				Speed = 0.5f;
				Near_value = 0.1f + (Game_ApcV3_num * 0.3f);
				
			}
			
			
			if (Behitting){
				if ((Behitting_timer += Time.deltaTime) >= 0.1){
					Behitting_timer = 0;
					Behitting = false;
				}
			}

			// Melee lock lasts 0.5 s and suppresses the barrage while active.
			if (Skill1_on){
				Skill2_on = false;
				if ((Skill1_timer += Time.deltaTime) >= 0.5){
					Skill1_timer = 0;
					Skill1_on = false;
				}
			}
			
			// After 3 s with no skill active the barrage opens; it shares Skill2_timer with the
			// block below, which closes it after about 4 s.
			if (!Skill1_on && !Skill2_on && !Skill3_on){
				if ((Skill2_timer += Time.deltaTime) >= 3){
					Skill2_timer = 0;
					Skill2_on = true;
				}
			}
			if (Skill2_on){
				if ((Skill2_timer += Time.deltaTime) >= 4){
					Skill2_timer = 0;
					Skill2_on = false;
				}
			}
			if (!Skill3_on && !Skill1_on){
				// Every 8 s of time without dash or melee, the dash skill starts and cancels the
				// barrage; FixedUpdate ends it after five dashes.
				if ((Skill3_timer += Time.deltaTime) >= 8){
					Skill3_timer = 0;
					Skill3_on = true;
					Skill2_on = false;
				}
			}
			
		}
		
		Hp = Mathf.Clamp(Hp, 0, Hp_max);
		// Example: with Def_all_temp 400 and Game.Game_Def 600, Def_all = 400/1000 = 0.4, so hits
		// deal 60% of Game.Npc_Atk.
		Def_all = ((float)Def_all_temp / (Game.Game_Def + Def_all_temp));
// 生命为0时战死
		if (Hp <= 0){
			Hp = Hp_max;	
			PlayerPrefs.SetInt("Apc_Kaluo_Hp", Hp_max);
			Game_Team.ReTurnV3();
			Behit_Get.GetComponent<TextMesh>().color = new Color(1,1,1);
			Behit_Get.GetComponent<TextMesh>().text = Name + "：撤退！";
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation); 
			Game_Team.Apc_Kaluo_on = 0;
			PlayerPrefs.SetInt("Apc_Kaluo_on", 0);
			Game_Team.Apc_Kaluo_feel -= 5;
			PlayerPrefs.SetInt("Apc_Kaluo_feel", Game_Team.Apc_Kaluo_feel);
			gameObject.SetActive(false);
			
		}
		
		if (!Game.Boss_on){
			if (Game.Tank_Or_Human == 1){
				See_Num = 5;
			}
			else{
				See_Num = 12;
			}
			
		}
		if (Game.Boss_on){
			if (Game.Tank_Or_Human == 1){
				See_Num = 8;
			}
			else{
				See_Num = 16;
			}
		}
		
		// Armour break halves the defence value from 400 to 200 for 5 s.
		if (Debuff_def_on){
			Def_all_temp = 200;
			if ((Debuff_def_timer += Time.deltaTime) >= 5){
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (!Debuff_def_on){
			Def_all_temp = 400;
		}
			
		if (BeHitSay_on){
			if ((BeHitSay_timer += Time.deltaTime) >= 2){
				BeHitSay_timer = 0;
				BeHitSay_on = false;
			}
		}
	}
		
	void FixedUpdate(){
		if (!Dead){
			// 手动模式
			if (Game.User_Num == 0 && !Player.Autoing 
				|| Game.User_Num == 1 && !Player_1.Autoing){
				// 轨迹没开
				GetComponent<TrailRenderer>().enabled = false;
				// 不跟随时
				if (transform.position.x > Game.Player_V3.x + Near_value
					|| transform.position.y > Game.Player_V3.y + Near_value
					|| transform.position.x < Game.Player_V3.x - Near_value
					|| transform.position.y < Game.Player_V3.y - Near_value){
					
					// The constant converts radians to degrees. Atan gives -90..90, and the ±90
					// offset by side turns transform.up toward the player; a player directly to
					// the right gives 0 - 90 = -90.
					Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x ));
					if (transform.position.x - Game.Player_V3.x < 0){
						Tank_rot_z = Tank_rot_z - 90;
					}
					else{
						Tank_rot_z = Tank_rot_z + 90;
					}
					if (!UI_NpcSay.NpcSay_on && !Behitting){
						// Turn rate is capped at 1000 degrees per second; movement stops during
						// NPC dialogue or hit stun.
						transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 1000 * Time.deltaTime));
						transform.Translate(Vector3.up * Time.deltaTime * Speed); 
						if (!Game.Safe_on){
							Apc_an.Play("Run");
						}
						if (Game.Safe_on){
							Apc_an.Play("Move");
						}
						Wait_on = false;
					}
				}
				// 跟随时
				else{
					// After 1 s inside the follow box, the idle animation plays once; Wait_on
					// keeps it from restarting each step until the vehicle moves again.
					if (!Wait_on){
						if ((Wait_cd += Time.deltaTime) >= 1){
							Wait_cd = 0;
							Wait_on = true;
							if (!Game.Safe_on){
								Apc_an.Play("Wait");
							}
							if (Game.Safe_on){
								Apc_an.Play("Stand");
							}
						}
					}
				}
				
			}
			// 自动模式
			if (Game.User_Num == 0 && Player.Autoing
				|| Game.User_Num == 1 && Player_1.Autoing){
				// Prefers the target at Game.TagID_v3 when Game.Tag_npcTag_ID is non-zero,
				// otherwise Game.Tag_npc_v3.
				if (Game.Tag_npcTag_ID != 0){
					Tag_v3 = Game.TagID_v3;
				}
				else{
					Tag_v3 = Game.Tag_npc_v3;
				}
				Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x ));
				if (transform.position.x - Tag_v3.x < 0){
					Tank_rot_z = Tank_rot_z - 90;
				}
				else{
					Tank_rot_z = Tank_rot_z + 90;
				}
				transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 1000 * Time.deltaTime));
				
				// Advances when no skill is active or the target is beyond 10 units, unless
				// stunned by a hit.
				if (!Skill1_on && !Skill2_on && !Skill3_on
				|| toNpc_V3 > 10){
					if (!Behitting){
						transform.Translate(Vector3.up * Time.deltaTime * Speed); 
						Apc_an.Play("Run");
						GetComponent<TrailRenderer>().enabled = false;
						Skill3_obj.gameObject.SetActive(false);
					}
				}
				
				// 技能2
				if (toNpc_V3 <= 10 && Skill2_on){
					if ((Skill2_cd += Time.deltaTime) >= 0.15){
						Instantiate(Bullet_obj, Hitdian_fire.transform.position, Hitdian_fire.transform.rotation); 
						Skill2_an.Play("fire");
						Apc_an.Play("Hit2");
						Skill2_cd = 0;
					}
					GetComponent<TrailRenderer>().enabled = false;
					Skill3_obj.gameObject.SetActive(false);
				}
				// 技能3
				if (Skill3_on){
					GetComponent<TrailRenderer>().enabled = true;
					if ((Skill3_cd += Time.deltaTime) >= 1){
						Skill3_cd  = 0;
						Instantiate(Canying_obj, transform.position, transform.rotation); 
						GetComponent<Rigidbody2D>().velocity = transform.up * 12; 
						Skill3_an.Play("fire");
						Apc_an.Play("Hit3");
						Skill3_hit = Skill3_hit + 1;
						Skill3_obj.gameObject.SetActive(true);
					}
					if (Skill3_hit >= 5){
						Skill3_on = false;
						Skill3_hit = 0;
						Skill3_obj.gameObject.SetActive(false);
						GetComponent<TrailRenderer>().enabled = false;
					}
				}
			}
			
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (!Dead){
			// 受击
			if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit"){
				// 闪避
				Miss_temp = Random.Range(0, 101);
				if (Miss_temp <= 30){
					// The shared Behit_num prefab is edited before cloning so the clone carries
					// the text; the miss path keeps whatever colour was set last.
					Behit_num.GetComponent<TextMesh>().text = "Miss"; 
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
				}
				if (Miss_temp > 30){
					// 最终伤害
					Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1 - Def_all)), 1, 99999999);
					Hp -= Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 1, 1);
					Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
					Apc_an.Play("Behit");
					Behitting = true;
				}
			}
			// debuff
			if (other.tag == "Npc_debuff_def"){
				// Values 0..4, so one contact in five applies armour break.
				Debuff_temp = Random.Range(0,5);
				if (Debuff_temp == 0){
					Behit_num.GetComponent<TextMesh>().color = new Color(1, 0, 0);
					Behit_num.GetComponent<TextMesh>().text = "破甲";
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
					Debuff_def_on = true;
				}
			}
			// buff
			if (other.tag == "Apc_buff_hpup"){
				// Healing can exceed Hp_max here; the next LateUpdate clamps it.
				Hp += Game.Apc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0, 1, 0);
				Behit_num.GetComponent<TextMesh>().text = "耐久恢复：" + Game.Apc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation); 
			}
		}
	}
		

	void OnTriggerExit2D(Collider2D other)
	{
	}
		

	void OnTriggerStay2D(Collider2D other)
	{	
		// 杀敌
		if (!Dead){
			// Touching an enemy starts the melee skill when not already in melee or stunned; one
			// of two effect animators is picked at random.
			if (other.tag == "Npc" && !Skill1_on && !Behitting){
				Skill1_on = true;
				Instantiate(Hit_obj, Hitdian_hit.transform.position, Hitdian_hit.transform.rotation); 
				Apc_an.Play("Hit1");		
				Skill1_temp = Random.Range(0, 2);
				if (Skill1_temp == 0){
					Skill1_an_1.Play("fire");
				}
				else{
					Skill1_an_2.Play("fire"); 
				}
			}
		}
	}
	
	void OnMouseDown () {
		// Clicking the vehicle opens dialogue 9044 outside auto mode and shows a warning tip
		// during auto mode; nothing happens while a fire UI is open.
		if (!UI_fire.UI_open){
			if (!Player.Autoing && !Player_1.Autoing){
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9044;
				
			}
			
			if (Player.Autoing || Player_1.Autoing){
				
				UI_fire.Little_Tip(Game.Player_V3,"战斗中，不要分心");
				
			}
		}
	}
	
}

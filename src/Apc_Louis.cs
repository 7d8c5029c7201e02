/*
 * Drives an allied companion unit that follows the player or, while the player is on auto, fights
 * the current target. LateUpdate measures distances and claims one of three shared companion slots
 * in Game by matching Name. It publishes position and HP to Game_Team and advances every
 * timer-driven flag. FixedUpdate then reads those flags, distances and Near_value to steer, strafe
 * and fire. HP lives in the static Hp and is saved to PlayerPrefs under "Apc_Louis_Hp". Trigger
 * callbacks subtract damage, apply a defense debuff or heal, and LateUpdate clamps the result and
 * pulls the unit from the team at zero.
 */
using UnityEngine;

public class Apc_Louis : MonoBehaviour {
	private float toPlayer_V3;
	private float RotV3_z_temp;
	/// <summary>
	/// Engagement radius in world units, set every LateUpdate to 3, 5 or 7 from Boss_on and
	/// Tank_Or_Human; the auto-combat distance bands are fractions of it.
	/// </summary>
	private int See_Num;
	private Vector3 Tag_v3;//区分玩家自动前往的坐标和NPC坐标
	private float toNpc_V3;//本体和NPC的距离
	private float Tank_rot_z;
	private float Tank_rot_z_temp;
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	private float Speed;
	private bool RD_on;
	/// <summary>
	/// Alternates between 0 and 1 every 5 seconds and decides whether strafing offsets are added to
	/// or subtracted from the heading.
	/// </summary>
	private int Rot_temp;
	private float Rot_timer;
	private bool Behitting;
	private float Behitting_timer;
	private bool Firing;
	private float Firing_timer;
	private bool Hitting;
	private float Hit_timer;
	private bool Move;
	private float Move_timer;
	private float Move_timer2;
	public GameObject Skill1_obj;
	public GameObject Skill3_obj;
	public GameObject Hitdian;
	private float Skill1_cd;
	private float Skill2_cd;
	private float Skill3_cd;
	private bool Skill2_on;
	private bool Skill3_on;
	public Animator Skill1_an;
	public GameObject Canying_obj;
	private string Name;
	public static int Hp;
	public static int Hp_max;
	/// <summary>
	/// Raw defense stat, 600 normally and 300 while the debuff is active; LateUpdate converts it to
	/// the fraction Def_all.
	/// </summary>
	private int Def_all_temp;
	private float Def_all;
	private float Save_timer;
	private int Miss_temp;
	public Animator Apc_an;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private int Debuff_temp;
    private bool Debuff_def_on;
	private float Debuff_def_timer;
	private bool Dead;//死亡状态
	private float Dead_timer;//死亡重生
	private bool BeHitSay_on;
	private float BeHitSay_timer;
	private float Near_value;
	private bool Wait_on;
	private float Wait_cd;
	/// <summary>
	/// 0 means no slot is claimed; 1 to 3 name the Game.ApcN slot this unit writes to, and the
	/// number also scales Near_value.
	/// </summary>
	private int Game_ApcV3_num;
	private bool TeamSkill_on; // 组队技开关
	private bool GoAway_on;
	void Start () {
		Name = "路易斯";
		// Hp_max is set before the PlayerPrefs read, so a first run with no saved value starts at
		// 17000.
		Hp_max = 17000;
		Hp = PlayerPrefs.GetInt ("Apc_Louis_Hp",Hp_max);
		Firing = false;
		GetComponent<TrailRenderer>().enabled = false;
		Dead = false;
		Game_ApcV3_num = 0;
		Game_Team.ReTurnV3 ();
	}
	void LateUpdate(){
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * 
		                   (Game.Player_V3.x - transform.position.x) + 
		                   (Game.Player_V3.y- transform.position.y) * 
		                   (Game.Player_V3.y- transform.position.y));
		toNpc_V3 = Mathf.Sqrt((Tag_v3.x - transform.position.x) *  //目标NPC和自身的距离
		                  (Tag_v3.x - transform.position.x) + 
		                  (Tag_v3.y - transform.position.y) * 
		                  (Tag_v3.y - transform.position.y));
		Behit_num_v3 = new Vector3 (transform.position.x,transform.position.y,-50);//伤害、NPC对话的位置
		// A claimed case keeps publishing while the slot's name still matches. Once another unit
		// takes that name it drops back to 0, so the default case claims again on the next frame.
		switch (Game_ApcV3_num) { // APC位置列表，以名字为依据，同时实现不重复显示
		case 1:
			if(Game.Apc1_name == Name){
				Game.Apc1_V3 = transform.position;
				Game_Team.UI_apc1_name = Name;
				Game_Team.UI_apc1_hp = Hp;
				Game_Team.UI_apc1_hpMax = Hp_max;
				if(Game_Team.UI_apc1_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc1_skill_on = false;
				}
			}
			if(Game.Apc1_name != Name){
				Game_ApcV3_num = 0;
			}
			break;
		case 2:
			if(Game.Apc2_name == Name){
				Game.Apc2_V3 = transform.position;
				Game_Team.UI_apc2_name = Name;
				Game_Team.UI_apc2_hp = Hp;
				Game_Team.UI_apc2_hpMax = Hp_max;
				if(Game_Team.UI_apc2_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc2_skill_on = false;
				}
			}
			if(Game.Apc2_name != Name){
				Game_ApcV3_num = 0;
			}
			break;
		case 3:
			if(Game.Apc3_name == Name){
				Game.Apc3_V3 = transform.position;
				Game_Team.UI_apc3_name = Name;
				Game_Team.UI_apc3_hp = Hp;
				Game_Team.UI_apc3_hpMax = Hp_max;
				if(Game_Team.UI_apc3_skill_on){
					TeamSkill_on = true;
					Game_Team.UI_apc3_skill_on = false;
				}
			}
			if(Game.Apc3_name != Name){
				Game_ApcV3_num = 0;
			}
			break;
		default:
			// The checks run from slot 3 down to slot 1, and each overwrites Game_ApcV3_num. The
			// lowest slot that is empty (Null_V3) or already carries this Name wins. Example: slot
			// 1 held by another unit and slots 2 and 3 empty gives 2.
			if(Game.Apc3_V3 == Game.Null_V3 || Game.Apc3_name == Name){
				Game_ApcV3_num = 3;
				Game.Apc3_name = Name;
			}
			if(Game.Apc2_V3 == Game.Null_V3 || Game.Apc2_name == Name){
				Game_ApcV3_num = 2;
				Game.Apc2_name = Name;
			}
			if(Game.Apc1_V3 == Game.Null_V3 || Game.Apc1_name == Name){
				Game_ApcV3_num = 1;
				Game.Apc1_name = Name;
			}
			break;
		}
		if (Dead == false) { // 活着的状态
			// (int)(17000 / 1000f) gives 17 HP per second; the clamp further down caps the total
			// at Hp_max.
			if ((Save_timer += Time.deltaTime) >= 1f) { // 每秒恢复千分之1血量
				Save_timer = 0f;
				Hp += (int)(Hp_max / 1000f);
				PlayerPrefs.SetInt ("Apc_Louis_Hp", Hp);
			}
			// While the come-back flag stays set, the unit is moved and the shared counter rises
			// once per frame. Resetting the slot forces a fresh claim.
			if(Game_Team.Apc_ComeBack_on){
				Game_ApcV3_num = 0;
				transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x + 0.1f,Game_Team.Apc_ComeBack_V3.y + 0.1f,0);
				Game_Team.Apc_ComeBack_Temp ++;
			}
			if(Player.Autoing == false && Player_1.Autoing == false){
				// Teleports beside the player, offset by 0.1 on both axes, when a team skill was
				// requested through its slot or the player is 50 or more units away. Clearing the
				// slot makes the default case claim one again.
				if(TeamSkill_on || toPlayer_V3 >= 50) { // 离开玩家50米外则跟上
					UI_fire.Little_Tip(Game.Player_V3,"跟上"); // 跟上提示
					TeamSkill_on = false;
					Game_ApcV3_num = 0;
					transform.position = new Vector3(Game.Player_V3.x + 0.1f,Game.Player_V3.y + 0.1f,0);
				}
			}
			// In auto mode a team-skill request is discarded without teleporting.
			if(Player.Autoing || Player_1.Autoing){ // 玩家进入自动状态
				if(TeamSkill_on){
					TeamSkill_on = false;
				}
			}
			if(Game.Safe_on == false){ // 非玩家安全模式
				Speed = 1.5f; // 追去前进的速度
				// Example: outside safe mode slot 2 gives 0.5 + 2 × 0.5 = 1.5, so higher slots
				// hold farther from the player; in safe mode the same slot gives 0.1 + 0.6 = 0.7.
				Near_value = 0.5f + Game_ApcV3_num * 0.5f; // 玩家和APC各自的态势位置，距离
			}
			if (Game.Safe_on) { // 玩家安全模式
				Speed = 0.5f;
				Near_value = 0.1f + Game_ApcV3_num * 0.3f;
			}
			if (Behitting) {
				if((Behitting_timer += Time.deltaTime) >= 0.1){//受击时间
					Behitting_timer = 0f;
					Behitting = false;
				}
			}
			if (Hitting) {
				if((Hit_timer += Time.deltaTime) >= 0.2){//攻击动作时间
					Hit_timer = 0f;
					Hitting = false;
				}
			}
		}
		// Clamped before the zero check, so heals and regen never push HP past Hp_max and negative
		// HP counts as zero.
		Hp = Mathf.Clamp (Hp,0,Hp_max);
		// Fraction of damage blocked. With Game.Game_Def at 600 it would be 600 / 1200 = 0.5, or
		// 300 / 900 ≈ 0.33 under the debuff. It is computed before the debuff block below, so a
		// debuff change takes effect one frame later.
		Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		
		// Retreat restores full HP in memory and in PlayerPrefs, removes the unit from the team,
		// costs 5 feel, and deactivates the object, which stops further updates.
		if (Hp <= 0) { // 耐久耗尽，撤退
			Hp = Hp_max;
			PlayerPrefs.SetInt ("Apc_Louis_Hp", Hp_max);
			Game_Team.ReTurnV3();
			Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
			Behit_Get.GetComponent<TextMesh> ().text = Name + "：撤退！";
			Instantiate (Behit_Get, Behit_num_v3,Behit_Get.transform.rotation);
			Game_Team.Apc_Louis_on = 0;
			PlayerPrefs.SetInt("Apc_Louis_on",0);
			Game_Team.Apc_Louis_feel -= 5; // 撤退减5点好感度
			PlayerPrefs.SetInt("Apc_Louis_feel",Game_Team.Apc_Louis_feel);
			gameObject.SetActive(false);
		}
		if (Game.Boss_on == false) {
			if(Game.Tank_Or_Human == 1){
				See_Num = 3;
			}else{
				See_Num = 5;
			}
		}
		if (Game.Boss_on) {
			if(Game.Tank_Or_Human == 1){
				See_Num = 5;
			}else{
				See_Num = 7;
			}
		}
        // 受击减防状态
        if (Debuff_def_on) {
			Def_all_temp = 300; // 减防
			if((Debuff_def_timer += Time.deltaTime) >= 5f) {//减防持续时间
				Debuff_def_timer = 0f;
				Debuff_def_on = false;//减防结束
			}
		}
		if(Debuff_def_on == false){
			Def_all_temp = 600; // 恢复原状
		}
		// 近距离对话状态开启
		if (BeHitSay_on) {
			if((BeHitSay_timer += Time.deltaTime) >= 2f) {//近距离对话时间
				BeHitSay_timer = 0f;
				BeHitSay_on = false;
			}
		}
		
		// Both checks can run in one frame. When the first flips Rot_temp to 1, the second starts
		// counting from near zero, so each side lasts about 5 seconds.
		if (Rot_temp == 0) { // 侧向旋转状态
			if ((Rot_timer += Time.deltaTime) >= 5f) {
				Rot_timer = 0f;
				Rot_temp = 1;
			}
		}
		if (Rot_temp == 1) {
			if ((Rot_timer += Time.deltaTime) >= 5f) {
				Rot_timer = 0f;
				Rot_temp = 0;
			}
		}
		// After 3 seconds of Firing, Move turns on for 2 seconds. The distance bands in
		// FixedUpdate turn Firing back on whenever Move is off.
		if (Firing) { // 开火状态移动开关
			if ((Move_timer2 += Time.deltaTime) >= 3f) {
				Move_timer2 = 0f;
				Move = true;
			}
		}
		if (Move) { // 机动状态
			if ((Move_timer += Time.deltaTime) >= 2f) {
				Move_timer = 0f;
				Move = false;
			}
		}
		// Skill2_cd is shared with FixedUpdate. There it counts 5 seconds to start the dash and is
		// reset; here it counts 0.5 seconds to end it, so the trail lasts half a second.
		if (Skill2_on) {
			if ((Skill2_cd += Time.deltaTime) >= 0.5) {
				Skill2_cd = 0f;
				Skill2_on = false;
				GetComponent<TrailRenderer>().enabled = false;
				Apc_an.Play ("Wait");
			}
		}
	}
	private void FixedUpdate () {
		if (Dead == false) { // 活着状态
			// && binds tighter than ||, so this reads as (user 0 and Player not on auto) or (user
			// 1 and Player_1 not on auto).
			if (Game.User_Num == 0 && Player.Autoing == false || Game.User_Num == 1 && Player_1.Autoing == false) {
				// Box test: the unit chases whenever either axis is more than Near_value from the
				// player, so the held diagonal distance can reach Near_value × √2.
				if (transform.position.x > Game.Player_V3.x + Near_value || 
				    transform.position.y > Game.Player_V3.y + Near_value || 
				    transform.position.x < Game.Player_V3.x - Near_value || 
				    transform.position.y < Game.Player_V3.y - Near_value) {
					// 离玩家过远，追向玩家
					Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x));
					if (transform.position.x - Game.Player_V3.x < 0) {
						Tank_rot_z = Tank_rot_z - 90;
					}else{
						Tank_rot_z = Tank_rot_z + 90;
					}
					// Movement pauses during dialogue or the 0.1-second hit stagger, but
					// Paotai_rot still turns toward the player below.
					if (!UI_NpcSay.NpcSay_on && Behitting == false) {
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 1000f * Time.deltaTime));
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
						if (Game.Safe_on == false) {
							Apc_an.Play ("Run");
						}
						if (Game.Safe_on == true) {
							Apc_an.Play ("Move");
						}
						Wait_on = false;
					}
					Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Tank_rot_z, 1000f * Time.deltaTime));
				} else { // 正常走位
					// After 1 second inside the box the idle animation plays once; Wait_on blocks
					// replaying it until the next chase clears it.
					if (Wait_on == false) {
						if ((Wait_cd += Time.deltaTime) >= 1f) {
							Wait_cd = 0f;
							Wait_on = true;
							if (Game.Safe_on == false) {
								Apc_an.Play ("Wait");
							}
							if (Game.Safe_on == true) {
								Apc_an.Play ("Stand");
							}
						}
					}
				}
			}
			if (Game.User_Num == 0 && Player.Autoing || Game.User_Num == 1 && Player_1.Autoing) {//自动挂机处理
				// toNpc_V3 comes from the last LateUpdate, so it reflects the target chosen on the
				// previous step.
				if (Game.Tag_npcTag_ID != 0) {
					Tag_v3 = Game.TagID_v3;
				} else {
					Tag_v3 = Game.Tag_npc_v3;
				}

				Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
				if (transform.position.x - Tag_v3.x < 0) {
					Tank_rot_z = Tank_rot_z - 90;
				}else{
					Tank_rot_z = Tank_rot_z + 90;
				}
				Tank_rot_z_temp = Tank_rot_z;
				//距离判断
				if (toNpc_V3 > See_Num) {
					Firing = false;
					RD_on = false;
					Move = true;
				} 
				if (toNpc_V3 > See_Num / 2f && toNpc_V3 <= See_Num) {
					switch (Rot_temp) {
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
					}
					if (Move == false) {
						RD_on = false;
						Firing = true;
					}
					if (Firing == false) {
						Move = true;
					}
				}
				if (toNpc_V3 <= See_Num / 2f && toNpc_V3 > See_Num / 3f) {
					switch (Rot_temp) {
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 60;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 60;
						break;
					}
					if (Move == false) {
						Firing = true;
						RD_on = false;
					}
					if (Firing == false) {
						Move = true;
					}
					if (Move) {
						RD_on = true;
					}
				}
				if (toNpc_V3 <= See_Num / 3f && toNpc_V3 > See_Num / 4f) {
					switch (Rot_temp) {
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 100;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 100;
						break;
					}
					if (Move == false) {
						Firing = true;
					}
					if (Firing == false) {
						Move = true;
					}
					if (Move) {
						RD_on = true;
					}
				}
				if (toNpc_V3 <= See_Num / 4f) {
					switch (Rot_temp) {
					case 0:
						Tank_rot_z = Tank_rot_z_temp;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp;
						break;
					}
					if (Move == false) {
						Firing = true;
					}
					if (Firing == false) {
						Move = true;
					}
					if (Move) {
						RD_on = true;
					}
				}
				
				// By precedence this reads as (no dialogue, no stagger, no skill, not hitting) or
				// Move, so Move alone lets the unit turn even while staggered. Auto-mode speed is
				// a fixed 0.8, not Speed.
				if (!UI_NpcSay.NpcSay_on && Behitting == false && Skill2_on == false && Skill3_on == false&&Hitting ==false || Move) {
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 100f * Time.deltaTime));
					if (Hitting == false) {
						transform.Translate (Vector3.up * Time.deltaTime *0.8f);
						Apc_an.Play ("Move");
					}
				}
				// Paotai_rot always aims straight at the target, independent of the strafing hull
				// heading.
				Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
				if (transform.position.x - Tag_v3.x < 0) {
						Paotai_rot_z = Paotai_rot_z - 90;
				}else{
						Paotai_rot_z = Paotai_rot_z + 90;
				}
				Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 1000f * Time.deltaTime));
				// Time.deltaTime inside FixedUpdate returns the fixed step. The dash sets the
				// Rigidbody2D velocity to 2 along the unit's up.
				if (Skill2_on == false) {
					if ((Skill2_cd += Time.deltaTime) >= 5f) {
						Firing = true;
						Skill2_cd = 0f;
						Skill2_on = true;
						GetComponent<TrailRenderer>().enabled = true;
						GetComponent<Rigidbody2D>().velocity = transform.up * 2;
						Apc_an.Play ("Skill1");
					}
				}
				// Skill3 arms every 10 seconds and fires once, as soon as the target is within
				// See_Num.
				if (Skill3_on == false) {
					if ((Skill3_cd += Time.deltaTime) >= 10f) {
						Skill3_cd = 0f;
						Skill3_on = true;
					}
				}
				//**技能联动
				if (toNpc_V3 <= See_Num && Skill3_on) {
					Hitting = true;
					Instantiate (Skill3_obj, Hitdian.transform.position,Hitdian.transform.rotation);
					Skill1_an.Play ("fire");
					Apc_an.Play("Hit1");
					Skill3_on = false;
				}
				if (toNpc_V3 <= See_Num  && Skill2_on == false && Skill3_on == false) {
					// Shots come every 0.15 seconds. The counter only advances while these
					// conditions hold and keeps its value between engagements.
					if ((Skill1_cd += Time.deltaTime) >= 0.15) {
						Hitting = true;
						Instantiate (Skill1_obj, Hitdian.transform.position,Hitdian.transform.rotation);
						Skill1_an.Play ("fire");
						Apc_an.Play("Hit1");
						Skill1_cd = 0f;
					}
				}
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) { // 受击状态
		if (Dead == false) {
			if (other.tag == "Npc_Zhupao_Hit"||other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") {
				// Integer Random.Range excludes the upper bound, giving 0 to 100. Values 0 to 30
				// miss: 31 of 101 outcomes, about 30.7%.
				Miss_temp = Random.Range(0,101);
				if(Miss_temp <= 30){
					// The Miss text keeps whatever color the prefab last received.
					Behit_num.GetComponent<TextMesh> ().text = "Miss";
					Instantiate (Behit_num, Behit_num_v3,Behit_num.transform.rotation);
				}
				if(Miss_temp > 30){
					// Example: Npc_Atk 1000 with Def_all 0.5 deals 500; the clamp guarantees at
					// least 1. The prefab's TextMesh is edited before Instantiate, so the spawned
					// copy shows this text.
					Behit_atk = Mathf.Clamp((int)(Game.Npc_Atk * (1 - Def_all)),1,99999999);
					Hp -= Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
					Behit_num.GetComponent<TextMesh> ().text = "-" +Behit_atk;
					Instantiate (Behit_num, Behit_num_v3,Behit_num.transform.rotation);
					Apc_an.Play ("BeHit");
					Behitting = true;
				}
			}
			if (other.tag == "Npc_debuff_def") {
				// 0 to 4 gives a 1 in 5 chance. A repeat while the debuff is active only re-sets
				// the flag and does not restart Debuff_def_timer.
				Debuff_temp = Random.Range(0,5);
				if(Debuff_temp == 0){
					Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
					Behit_num.GetComponent<TextMesh> ().text = "破甲";
					Instantiate (Behit_num, Behit_num_v3,Behit_num.transform.rotation);
					Debuff_def_on = true;
				}
			}
			if (other.tag == "Apc_buff_hpup") {
				// This heal can exceed Hp_max here; the LateUpdate clamp trims it.
				Hp += Game.Apc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
				Behit_num.GetComponent<TextMesh> ().text = "耐久恢复：" + Game.Apc_buff_hpup;
				Instantiate (Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			}
		}
	}
	void OnTriggerExit2D(Collider2D other) {
		
	}
	void OnTriggerStay2D(Collider2D other) {
		if (Dead == false) {
			if (other.tag == "Npc") {
			}
		}
	}
	void OnMouseDown(){ // 点击触发对话
		// Clicking does nothing while UI_fire.UI_open is set.
		if (UI_fire.UI_open == false) {
			if(Player.Autoing == false && Player_1.Autoing == false){
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9046; // 触发NPC ID为9046的文案
			}
			if(Player.Autoing || Player_1.Autoing){
				UI_fire.Little_Tip(Game.Player_V3,"战斗中，不要分心"); // 挂机中对话提示
			}
		}
	}
}

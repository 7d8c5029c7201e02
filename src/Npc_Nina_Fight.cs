/*
 * Runs a boss NPC that waits at its spawn point, starts chasing once the player is within range,
 * turns away every normal hit, and returns home when it disengages. LateUpdate measures distances
 * to the player and to the spawn point and sets the engage flags; FixedUpdate reads them on the
 * next physics step to steer, move and show dialog. The trigger callbacks fire shots and show hit
 * text, and OnMouseDown records which NPC the player clicked. State is shared through static
 * fields on Game, UI_fire, UI_NpcSay, MainCamera and Player.
 */
using UnityEngine;

public class Npc_Nina_Fight : MonoBehaviour 
{
	
	//出生点坐标保持
	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	/// <summary>
	/// Random.Range with ints excludes the maximum, so this holds -100..99; divided by 100 it
	/// becomes a quaternion z of -1.00..0.99, e.g. 37 gives 0.37.
	/// </summary>
	float RotV3_z_temp;
	
	//与坦克出生点的距离
	float toStart_V3;
	/// <summary>
	/// Leash radius, set to 10000 each LateUpdate and compared with the distance from spawn.
	/// </summary>
	float toStart_V3_max;
	//是否开始感应到玩家
	bool Seeing;
	float Seeing_timer;
	/// <summary>
	/// Three-second lockout flag: while true, the engage and disengage checks cannot change Seeing.
	/// </summary>
	bool Seeing_on;
	int See_Num;
	//与玩家的距离
	float toPlayer_V3;
	//是否已经回归最近怪物
	bool toPlayer_Near_retrun;
	
	float Tank_rot_z;
	float Speed;
	
	//射击间隔
	bool Firing;
	float Firing_timer;
	
	/// <summary>
	/// Random value 0..9; only 0 picks Hit_obj2, so about one shot in ten uses it.
	/// </summary>
	int Bullet_temp;
	//开火特效位置
	public GameObject Hit_obj;
	public GameObject Hit_obj2;
	public GameObject Hitdian;
	float Hit_cd_zhupao;
	
	//坦克属性
	string Name;
	int Hp;
	int Hp_max;
	
	//动画
	public Animator Npc_an;
	
	//被攻击效果
	public GameObject Behit_num;
	public GameObject Behit_Get;
	Vector3 Behit_num_v3;
	
	//标记来自玩家攻击标记
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	
	bool Out_on;
	//死亡标记
	bool Dead;
	//死亡消失时间
	float Dead_timer;
	
	//是否已经说过话
	bool NpcSay_on;
	
	//标记我是哪个NPC
	int MyTag_npc_ID;
	
	//目标追踪码
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	/// <summary>
	/// Starts at 0..9 and rerolls the target at 20, so the first target change comes after 11 to 20
	/// seconds of chasing.
	/// </summary>
	float Tag_Apc_ID_ReTurn_Timer;
		
	// Use this for initialization
	void Start(){
		Name = "愤怒的尼娜";
		Hp_max = 999999;
		Hp = Hp_max;
		// Range in world units within which the player triggers engagement.
		See_Num = 20;
		
		Start_v3 = transform.position;
		RotV3_z_temp = Random.Range(-100, 100);
		Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, (RotV3_z_temp/100));
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		NpcSay_on = false;
		
		// Shared counter gives each spawned NPC its own ID in spawn order, e.g. the third gives
		// "Npc_3"; the same ID is passed to Game.ReTurnNpcV3 and Game.Tag_npcTrack_ID.
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;
		
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	
	// Update is called once per frame
	void LateUpdate(){
		
		if(Game_Team.Apc_Nina_on == 1){
			// Destroy takes effect at the end of the frame, so the rest of this LateUpdate still
			// runs.
			Destroy(gameObject);
		}
		
		toStart_V3_max = 10000;
		//来自玩家的攻击
		BeHit_InOut = true;
		
		//计算与玩家的距离
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + 
								 (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
		
		//计算与出生点的距离
		toStart_V3 = Mathf.Sqrt((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + 
								 (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
		//取得攻击数值显示的变量点
		Behit_num_v3 = new Vector3(transform.position.x, transform.position.y, -50);
		
		//是否生存状态
		if(Dead == false){
			
			//标记距离坦克最近怪物
			if(toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false){
				Game.near_Npc_v3 = toPlayer_V3;
				Game.Tag_npc_v3 = transform.position;
				Game.Tag_npcTrack_ID = MyTag_npc_ID;
				toPlayer_Near_retrun = false;
			}
			
			if(toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false){
				// Raises the shared minimum again so all NPCs can compete for nearest on later
				// frames.
				Game.near_Npc_v3 = 99999999;
				toPlayer_Near_retrun = true;
			}
			
			//运动速度
			Speed = 1.8f;
			
			//包含被玩家攻击状态和出射击范围状态
			if(toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false || 
				BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false){
				Seeing = true;
				Seeing_on = true;
			}
			
			//是否离开目标区域
			if(toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true){
				// Disengages only when the lockout has ended and the hit flag is false.
				if(Seeing_on == false && BeHit_InOut == false){
					Seeing = false;
					Seeing_on = true;
				}
			}
			
			//是否进入城镇
			if(Game.InTown == true){
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
			}
			
			//是否开始标记
			if(Seeing_on == true){
				// After 3 seconds the lockout ends and the two checks above run again.
				Seeing_timer += Time.deltaTime;
				if(Seeing_timer >= 3){
					Seeing_on = false;
					Seeing_timer = 0;
				}
			}
		}
		
		//限制生命
		Hp = Mathf.Clamp(Hp, 0, Hp_max);
		
		//计算发射间隔
		if(Firing == true){
			// Shot cooldown: after the OnTriggerStay2D shot, Firing clears once 0.3 seconds have
			// passed.
			Firing_timer += Time.deltaTime;
			if(Firing_timer >= 0.3){
				Firing_timer = 0;	
				Firing = false;
			}
		}
		
		//死亡处理
		if(Hp <= 0 && Dead == false){
			//将此NPC的出生点坐标归零
			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			//死亡时不再进行碰撞检测
			gameObject.tag = "Scene";
			
			//隐藏头顶血条
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;	
		}
	}
	
	void FixedUpdate(){
		
		//是否活着状态
		if(Dead == false){
			//返回出生地归位
			if(Seeing == false && toPlayer_V3 > 30){
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if(Out_on == false){
					Game.Boss_on = false;
					Out_on = true;
					//将此NPC的出生点坐标归零
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			
			// Read as (not engaged and within 30) or player dead: the NPC walks home instead of
			// teleporting.
			if(Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true){
				//将此NPC的出生点坐标归零
				if(Out_on == false){
					Game.Boss_on = false;
					Out_on = true;
					//将此NPC的出生点坐标归零
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				
				// Counts as home inside a 0.2 by 0.2 box around the spawn point.
				if(transform.position.x <= Start_v3.x + 0.1 && transform.position.y <= Start_v3.y + 0.1 && 
					transform.position.x >= Start_v3.x - 0.1 && transform.position.y >= Start_v3.y - 0.1){
					Npc_an.Play("Wait");
				}
				
				if(transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || 
					transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1){
				// Atan gives -90..90 degrees and the ±90 turns it into a z rotation whose local up
				// faces the spawn. Example: at (5,0) with spawn (0,0), atan is 0 and dx>0 gives
				// 90, so up points toward -x.
				Tank_rot_z = (float)(Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Start_v3.y)/(transform.position.x - Start_v3.x)));
				
				if(transform.position.x - Start_v3.x < 0){
					Tank_rot_z -= 90;
				}
				else{
					Tank_rot_z += 90;
				}
				// Turns at most 300 degrees per second toward the heading.
				transform.localEulerAngles = new Vector3(0.0f, 0.0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
				
				// No movement during the shot cooldown or while a dialog is open.
				if(Firing == false && UI_NpcSay.NpcSay_on == false){
					Npc_an.Play("Run");
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
					}
				}
			}
			
			if(Seeing == true && Game.Dead == false){
				Out_on = false;
				
				//追踪目标坐标
				switch(Tag_Apc_ID){
					case 1:
						if(Game.Apc1_V3 != Game.Null_V3){
							Tag_V3 = Game.Apc1_V3;
						}
						if(Game.Apc1_V3 == Game.Null_V3){
							Tag_Apc_ID = 2;
						}
					break;
					case 2:
						if(Game.Apc2_V3 != Game.Null_V3){
							Tag_V3 = Game.Apc2_V3;
						}
						if(Game.Apc2_V3 == Game.Null_V3){
							Tag_Apc_ID = 3;
						}
					break;
					case 3:
						if(Game.Apc3_V3 != Game.Null_V3){
							Tag_V3 = Game.Apc3_V3;
						}
						if(Game.Apc3_V3 == Game.Null_V3){
							Tag_Apc_ID = 0;
						}
					break;
					default:
					Tag_V3 = Game.Player_V3;
					break;
				}
				
				Tag_Apc_ID_ReTurn_Timer += Time.deltaTime;
				if(Tag_Apc_ID_ReTurn_Timer >= 20){
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
					// Random.Range(0,4) yields 0..3, where 0 chases the player directly.
					Tag_Apc_ID = Random.Range(0, 4);
				}
				
				// The dialog and camera pan play once per life on first engagement; the dialog
				// number depends on FeederTask_00004_Save.
				if(NpcSay_on == false){
					NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					if(FeederTask_00004.FeederTask_00004_Save == 2){
						UI_NpcSay.NpcSay_Num = 100012;}
					else {
				    	UI_NpcSay.NpcSay_Num = 10;}
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
				}
				
				
				//赋予Boss状态
				Game.Boss_on = true;
				
				// Same heading math as the return path, aimed at the chosen target.
				Tank_rot_z = (float)(Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Tag_V3.y)/(transform.position.x - Tag_V3.x)));
				
				if(transform.position.x - Tag_V3.x < 0){
					Tank_rot_z -= 90;
				}
				else{
					Tank_rot_z += 90;
				}
				transform.localEulerAngles = new Vector3(0.0f, 0.0f, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
				
				if(Firing == false && UI_NpcSay.NpcSay_on == false){
					Npc_an.Play("Run");
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
				}
			}
			
		}
		
	}
	
	//首次碰撞
	void OnTriggerEnter2D(Collider2D other){

		if(Dead == false){
			//玩家普通攻击，不允许攻击
			if(other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit"){
				Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
				Behit_num.GetComponent<TextMesh>().text = "攻击无效";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			//角色普通攻击，不允许攻击
			if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit"){
				Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
				Behit_num.GetComponent<TextMesh>().text = "攻击无效";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
		}
	}
	
	//离开碰撞
	void OnTriggerExit2D(Collider2D other){
		//玩家观察NPC状态
		if(other.tag == "Track_Tip"){
			// Clears the flag that OnTriggerStay2D sets while a Track_Tip collider overlaps.
			Player.InSeeRot_on = false;
		}
		
	}
	
	//过程碰撞
	void OnTriggerStay2D(Collider2D other){
		if(Dead == false){
			//碰撞到玩家或者角色追踪区域开火
			if(other.tag == "Player" || other.tag == "Apc"){
				// Fires only when the cooldown is clear and the player is alive.
				if(Game.Dead == false && Firing == false){
					Firing = true;
					Npc_an.Play("Hit");
					Bullet_temp = Random.Range(0, 10);
					if(Bullet_temp == 0){
						Instantiate(Hit_obj2, Hitdian.transform.position, Hitdian.transform.rotation);
					}
					else{
						Instantiate(Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
					}
				
				}
			}
				
			if(other.tag == "Track_Tip"){
					Player.InSeeRot_on = true;
			}
			
		}
	}
	
	//被玩家点击
	void OnMouseDown(){
		// Selection is accepted only when the fire UI is closed, lock mode is on and the NPC is
		// alive.
		if(UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true && Dead == false){
			//返回此NPC的ID号
			Game.Tag_npcTag_ID = MyTag_npc_ID;	
		}
	}
	
}

/*
 * A grazing cow enemy that wanders near its spawn point, gives milk to a lone player who stays
 * beside it, and fights back once it is hit. LateUpdate refreshes the distances to the player and
 * to spawn, runs the chase and recovery timers, and pays out rewards on death. FixedUpdate moves
 * the cow in one of three ways: wandering, walking or teleporting home, or chasing the player or a
 * companion. Trigger callbacks apply damage and buffs, set the aggro and milking flags and launch
 * melee attacks. All of these share state through fields and static members of Game, UI_fire and
 * others.
 */
using UnityEngine;

public class Npc_cow : MonoBehaviour {

	/// <summary>
	/// Only the damage triggers set this, and nothing here clears it, so once hit the cow stays
	/// aggressive for the rest of its life.
	/// </summary>
	bool on;//被玩家、或被同伴攻击

	//游荡
	float timer_run;
	Vector3 run_on_tag;
	float CowMilk_timer;
	bool CowMilk_on;
	bool CowMilk_temp;

	/// <summary>
	/// Starting at 1 makes the first far-range pass in LateUpdate refresh distances at once instead
	/// of a second later.
	/// </summary>
	float timer = 1;
	bool SeeOut = true;

	//通用
	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	float RotV3_z_temp;
	float toStart_V3;
	float toStart_V3_max; 

	bool Seeing;
	float Seeing_timer;
	bool Seeing_on;
	int See_Num;

	bool Firing;
	float Firing_timer;
	public GameObject Hit_obj;
	public GameObject Hitdian;

	bool BeHitting;
	float BeHitting_timer;

	float toPlayer_V3;
	bool toPlayer_Near_retrun;

	float Npc_rot_z;
	float Speed;
	float Hit_cd;

	public Animator Npc_an;


	//通用属性
	string Name;
	int Hp;
	int Hp_max;
	int Def_all_temp;
	float Def_all;
	
	int Behit_crit;
	int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;

	Vector3 Behit_num_v3;
	
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	bool Debuff_def_on;
	float Debuff_def_timer;

	bool Out_on;

	bool Dead;
	float Dead_timer;

	int Exp;//等级值
	int Gold;//金币值

	int MyTag_npc_ID;
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;

	void Start () 
	{
		//游戏开始被激活
		
		//通用属性
		Name = "奶牛";
		Hp_max = 3200;
		Hp = Hp_max;
		// Random.Range on ints excludes the upper bound, so Speed falls between 0.6 and 1.299
		// units per second. It is used only for chasing and returning home; wandering uses a fixed
		// 0.3.
		Speed = Random.Range(600,1300)/1000f *1f;//800毫秒/1000={0.8}
		Exp = 60;
		Gold = 120;
		
		See_Num = 13;

		Start_v3 = transform.position;
		run_on_tag = Start_v3;

		// The value from -100 to 99 becomes -1.0 to 0.99 and is written as the raw z component of
		// the rotation quaternion, not an Euler angle. Start_Rotv3 keeps it so the cow can be
		// snapped back to this pose.
		RotV3_z_temp = Random.Range(-100,100);
		Start_Rotv3 = new Vector3 (transform.rotation.x,transform.rotation.y,RotV3_z_temp/100f );
		transform.rotation =  new Quaternion ( transform.rotation.x,transform.rotation.y,Start_Rotv3.z ,transform.rotation.w );

		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;

		toPlayer_Near_retrun = false;
		
		BeHit_InOut = false;
		
		Out_on = false;
		Dead = false;

		// The shared counter gives each cow a distinct ID, used for its object name and for
		// claiming or releasing the nearest-target slot.
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;

		// A start between 0 and 9 staggers the first target reroll to somewhere from 11 to 20
		// seconds.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);
		}

	void LateUpdate () 
	{	
		// toPlayer_V3 is refreshed only here and below. While the player is far, the refresh
		// happens once per second, so an approach is noticed within a second.
		if(toPlayer_V3 > Game.SeeOut)//玩家不在视野30外
		{
			SeeOut = true;
			if( (timer +=Time.deltaTime ) >= 1)
			{
				timer = 0;
				//避免巡回地点点来回卡时间
				toStart_V3_max = Game.Npc_toStartMax;//所刷新的NPC位置到其出生生成地点的距离
				toPlayer_V3 =  Mathf.Sqrt( (Game.Player_V3.x - transform.position.x)*(Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y)*(Game.Player_V3.y - transform.position.y) );
				toStart_V3 =  Mathf.Sqrt( (Start_v3.x - transform.position.x)*(Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y)*(Start_v3.y - transform.position.y) );
				
				Behit_num_v3 =  new Vector3( transform.position.x ,transform.position.y ,-50 );
			}
		}
		// This check follows the far branch in the same frame, so a refresh above that finds the
		// player close runs this branch at once.
		if(toPlayer_V3 <= Game.SeeOut)//玩家在视野30以内
		{
			SeeOut = false;
			//避免巡回地点点来回卡时间
			toStart_V3_max = Game.Npc_toStartMax;//所刷新的NPC位置到其出生生成地点的距离*************
			toPlayer_V3 =  Mathf.Sqrt( (Game.Player_V3.x - transform.position.x)*(Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y)*(Game.Player_V3.y - transform.position.y) );
			toStart_V3 =  Mathf.Sqrt( (Start_v3.x - transform.position.x)*(Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y)*(Start_v3.y - transform.position.y) );
			
			Behit_num_v3 =  new Vector3( transform.position.x ,transform.position.y ,-50 );
			
			if(!Dead && on)
			{
				// Each aggroed cow closer than the shared best distance writes its distance,
				// position and ID. A retreating cow (Out_on) does not compete.
				if(toPlayer_V3 <= Game.near_Npc_v3 && !Out_on){Game.near_Npc_v3 = toPlayer_V3;Game.Tag_npc_v3 = transform.position;Game.Tag_npcTrack_ID = MyTag_npc_ID; toPlayer_Near_retrun = false;}//获取离NPC玩家怪最近的距离和坐标
				
				// When another cow is closer, the shared distance is reset to a huge value, once,
				// so that every cow competes again next frame.
				if(toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun){Game.near_Npc_v3 = 100000000;toPlayer_Near_retrun = true;}
				
				// Seeing_on is a 3-second latch (cleared below), so Seeing can change at most once
				// per 3 seconds. Chasing starts when the player is within See_Num (13) or the cow
				// was recently hit, provided it is not farther than toStart_V3_max from spawn.
				if( ( (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max) || ( BeHit_InOut && toStart_V3 < toStart_V3_max))&& !Seeing_on)
				{Seeing = true;Seeing_on = true;}

				// Chasing stops on leaving range, straying too far or player death, but not while
				// the recent-hit window is open.
				if(toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead){if(!Seeing_on&&!BeHit_InOut){Seeing = false;Seeing_on = true;}}
				
				// A new hit does not restart this timer, so the window ends 5 accumulated seconds
				// after the timer began, not after the latest hit.
				if(BeHit_InOut){if( (BeHit_InOut_timer +=Time.deltaTime ) >= 5){BeHit_InOut_timer=0;BeHit_InOut = false;}}
				
				if(Game.InTown)//Npc回到起始点以便检击得到射击
				{transform.position = Start_v3;transform.rotation =  new Quaternion ( Start_Rotv3.x , Start_Rotv3.y ,Start_Rotv3.z ,transform.rotation.w );}

				
				if(Seeing_on){if( (Seeing_timer +=Time.deltaTime ) >= 3){Seeing_on = false;Seeing_timer=0;}}
				
			}//if BeHit_InOut
			
			//状态逻辑什么的
			//通用值修正
			
			Hp = Mathf.Clamp(Hp,0,Hp_max);
			
			// For example, defence 200 against Game_Def 200 gives 0.5, so half the player's base
			// attack is absorbed. The 100 used during the debuff gives about 0.333. This is
			// recomputed only while the player is in view range.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);//玩家防御对怪伤害
		}//if toPlayer_V3 
		
		//攻击加载计时
		if(BeHitting){if( (BeHitting_timer +=Time.deltaTime ) >= 0.2){BeHitting_timer=0;BeHitting=false;}}
		
		// Firing and BeHitting are 0.2-second locks. While either is set, the cow does not run,
		// and BeHitting also blocks new melee attacks.
		if(Firing){if( (Firing_timer +=Time.deltaTime ) >= 0.2){Firing_timer=0;Firing=false;}}
		//死亡
		if(Hp <= 0 && !Dead)
		{
			// The Dead flag makes this block run once. Releasing the target slot first keeps the
			// player from staying locked onto a dying cow.
			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			Game.Gold += Gold;
			Player.Kill_Num ++;
			Game.Kill_cow ++;
			Game.TaskKill_cow ++;
			PlayerPrefs.SetInt("Kill_cow", Game.Kill_cow);
			PlayerPrefs.SetInt("TaskKill_cow", Game.TaskKill_cow);
			
			Game.Player_ExpUp = Exp;Game.ExpUp();
			
			gameObject.tag = "Scene_bian";//为防止继续触发伤害而修改自身Tag				
			
			//同伴职业技能CD归0
			Game_Hunter.HunterGaE(-1);
			Map_Nina_cow.Cow_life --;
			//同伴喊叫
			Game_Team.Feel(1,-1);
			
			
			//增加喊叫获启,获得道具
			Behit_Get.GetComponent<TextMesh>().color = new Color(1,1,1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			// Random.Range(0,20) yields 0 to 19, so the item drops with a 1 in 20 chance.
			int by = Random.Range(0,20);
			if(by == 0)
			{Game_Items.Items_AirConditioner ++; Game_Items.GetItems(Game_Items.Items_AirConditioner_name);}
			
			UI_fire.Npc_Hp_on_retrun = true;UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			//播放死亡动画
			Dead = true;
			Npc_an.Play("Dead");
			// The delay lets the death animation play before the object is removed.
			Destroy(gameObject,Game.Npc_DestroyTimer);
			
		}//if Hp <= 0
		//debuff
		if(Debuff_def_on)
		{Def_all_temp = 100;if( (Debuff_def_timer +=Time.deltaTime ) >= 5.0){Debuff_def_timer = 0;Debuff_def_on = false;}}
		
		// Defence is reset every frame: 100 during the 5-second debuff, 200 otherwise.
		if(!Debuff_def_on)
		{Def_all_temp = 200;}	
		
	}//Lateupdate
	void FixedUpdate()
	{

		
		// Passive behaviour runs only when the cow is not aggroed, no NPC dialogue is open and the
		// player is within view range.
		if(!Dead && !on && !UI_NpcSay.NpcSay_on && !SeeOut)//非仇恨
		{

			if(CowMilk_on)
			{

				Npc_an.Play("Wait");
				
				// CowMilk_temp is never cleared, so each cow yields milk at most once, after 10
				// seconds of a lone player standing beside it.
				if( (CowMilk_timer +=Time.deltaTime ) >= 10 && !CowMilk_temp)
				{
					UI_fire.Say_CowMilk_on = true;
					CowMilk_temp = true;//一次拾取
					CowMilk_timer = 0;
					Game_Items.Items_CowMilk ++;
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_CowMilk_name;
				}
			}


			if(!CowMilk_on)
			{
				// The cow counts as arrived inside a 0.2 by 0.2 box around the wander target.
				if(transform.position.x <= run_on_tag.x + 0.1f && transform.position.y <= run_on_tag.y + 0.1f && transform.position.x >= run_on_tag.x - 0.1f && transform.position.y >= run_on_tag.y - 0.1f )
				{Npc_an.Play("Wait");}//到达目标地点

				if(transform.position.x > run_on_tag.x + 0.1f || transform.position.y > run_on_tag.y + 0.1f || transform.position.x < run_on_tag.x - 0.1f || transform.position.y < run_on_tag.y - 0.1f)	
				{	
					// The heading is atan(dy/dx) in degrees, shifted by ±90 so that local up, the
					// direction of Translate, points at the target. Example: a target directly to
					// the right gives dx < 0 and atan 0, so -90, which turns up toward +x.
					Npc_rot_z = 57.29578f * Mathf.Atan(  ( transform.position.y-run_on_tag.y)/(transform.position.x- run_on_tag.x)  );
					if(transform.position.x - run_on_tag.x < 0){Npc_rot_z = Npc_rot_z - 90;}//象限修正
					if(transform.position.x - run_on_tag.x >= 0){Npc_rot_z = Npc_rot_z + 90;}
					// The cow turns at 100 degrees per second while wandering and at 300 while
					// aggroed.
					transform.localEulerAngles = new Vector3( 0 , 0 , Mathf.MoveTowardsAngle(transform.eulerAngles.z ,Npc_rot_z , 100 * Time.deltaTime) );
					if(!Firing && !BeHitting){Npc_an.Play("Run"); transform.Translate(Vector3.up * Time.deltaTime *0.3f);}//未被击中||攻击不播放Run动画
								

				}
				
				// Every 10 seconds the cow picks a new wander point at integer offsets from -5 to
				// 4 around spawn. Collisions set timer_run to 10 to force an early pick.
				if( (timer_run +=Time.deltaTime ) >= 10)
				{timer_run = 0 ;run_on_tag = new Vector3( Start_v3.x + Random.Range(-5,5), Start_v3.y + Random.Range(-5,5), Start_v3.z );}
			}

		}//if on 10秒内不动，10秒内动
		
		if(!Dead && on)//被仇恨
		{
			
			// An aggroed cow that has lost sight of a player beyond 30 teleports straight home.
			if(!Seeing && toPlayer_V3 > 30)//玩家在视野30以外就回巡回路线
			{
				transform.position = Start_v3;
				transform.rotation =  new Quaternion ( Start_Rotv3.x , Start_Rotv3.y ,Start_Rotv3.z ,transform.rotation.w );
				// Out_on marks the retreat so the target slot is released only once and the cow
				// stops competing for nearest target.
				if(!Out_on){Out_on = true;Game.ReTurnNpcV3(MyTag_npc_ID);}
				
			}
			
			// && binds tighter than ||, so when the player dies the cow walks home even if Seeing
			// is still set.
			if(!Seeing && toPlayer_V3 <= 30 || Game.Dead)//玩家在视野30以内回出生点 || 玩家死亡归巡回仇恨
			{
				if(!Out_on){Out_on = true;Game.ReTurnNpcV3(MyTag_npc_ID);}
				
				if(transform.position.x <= Start_v3.x + 0.1f && transform.position.y <= Start_v3.y + 0.1f && transform.position.x >= Start_v3.x - 0.1f && transform.position.y >= Start_v3.y - 0.1f )
				{Npc_an.Play("Wait");}//到达目标地点
				
				if(transform.position.x > Start_v3.x + 0.1f || transform.position.y > Start_v3.y + 0.1f || transform.position.x < Start_v3.x - 0.1f || transform.position.y < Start_v3.y - 0.1f)
				{	
					Npc_rot_z = 57.29578f * Mathf.Atan(  ( transform.position.y-Start_v3.y)/(transform.position.x- Start_v3.x)  );
					if(transform.position.x - Start_v3.x < 0){Npc_rot_z = Npc_rot_z - 90;}//象限修正
					if(transform.position.x - Start_v3.x >= 0){Npc_rot_z = Npc_rot_z + 90;}
					transform.localEulerAngles = new Vector3( 0 , 0 , Mathf.MoveTowardsAngle(transform.eulerAngles.z ,Npc_rot_z , 300 * Time.deltaTime) );
					if(!Firing && !BeHitting){Npc_an.Play("Run"); transform.Translate(Vector3.up * Time.deltaTime * Speed);}//未被击中||攻击不播放Run动画
					
					
				}
			}
			
			if(Seeing && !Game.Dead)
			{
				
				Out_on = false;
				
				// IDs 1 to 3 follow companions, and 0 or any other value follows the player. An
				// absent companion (Game.Null_V3) is still aimed at for that frame before the ID
				// moves on, ending at the player.
				switch(Tag_Apc_ID)
				{
				case 1:Tag_V3 = Game.Apc1_V3;if(Game.Apc1_V3 == Game.Null_V3){Tag_Apc_ID = 2;}break;
				case 2:Tag_V3 = Game.Apc2_V3;if(Game.Apc2_V3 == Game.Null_V3){Tag_Apc_ID = 3;}break;
				case 3:Tag_V3 = Game.Apc3_V3;if(Game.Apc3_V3 == Game.Null_V3){Tag_Apc_ID = 0;}break;
				default:Tag_V3 = Game.Player_V3;break;
				}
				// After 20 seconds the target is rerolled among 0 to 3, and the timer restarts
				// between 0 and 9, so the intervals vary from 11 to 20 seconds.
				if( (Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20){Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);Tag_Apc_ID=Random.Range(0,4);}//Npc每20秒固定选择一个目标

				Npc_rot_z = 57.29578f * Mathf.Atan(  ( transform.position.y-Tag_V3.y)/(transform.position.x- Tag_V3.x)  );
				if(transform.position.x - Tag_V3.x < 0){Npc_rot_z = Npc_rot_z - 90;}//象限修正
				if(transform.position.x - Tag_V3.x >= 0){Npc_rot_z = Npc_rot_z + 90;}
				transform.localEulerAngles = new Vector3( 0 , 0 , Mathf.MoveTowardsAngle(transform.eulerAngles.z ,Npc_rot_z , 300 * Time.deltaTime) );
				
				
				if(!Firing && !BeHitting){Npc_an.Play("Run"); transform.Translate(Vector3.up * Time.deltaTime * Speed);}//未被击中||攻击不播放Run动画
			}
			
		}//if on END


		
	}//FixedUpdate
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		//怪物碰撞到视野可注视
		
		if(!Dead)
		{
	    	if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Apc")
			{
				// Bumping into scenery or another unit makes FixedUpdate pick a new wander point
				// on its next pass.
				if(!CowMilk_on){timer_run = 10;/*意外情况*/}//跑回到起始点				
			}
			
			
			// Milking is possible only in single-user mode and while the cow is passive.
			if (other.tag == "Player" && !on && Game.User_Num == 1)
			{
				CowMilk_on = true;/*意外情况*/				
			}
			
			
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				//被玩家发射的子弹击中
				
				BeHit_InOut = true;
				
				// The roll is 0 to 100, so a Game.Crit of 10 hits on 11 of 101 values.
				Behit_crit = Random.Range(0,101);
				
				
				if(Behit_crit > Game.Crit)//无暴击
				{
					// Example: attack 1000, Def_all 0.5 and flat bonus 50 give 550. A critical hit
					// scales both parts by 1.5, giving 825. Damage is never below 1.
					Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
				}
				if(Behit_crit <= Game.Crit)//暴击
				{
					Behit_atk =  Mathf.Clamp( (int)(Game.Player_Atk * 1.5 * (1 - Def_all) + Game.Player_AtkDef * 1.5),1,99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0.8f,0.3f);
				}
				
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				BeHitting = true;//播放生物被击动画
				
				
				UI_fire.Npc_Hp_on_retrun = true;UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
				on = true;
				
			}
			
			//玩家同伴伤害
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;
				
				// Companion hits have no critical roll and no flat bonus.
				Behit_atk =  Mathf.Clamp( (int)(Game.Apc_Atk * (1 - Def_all)),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
				on = true;//被仇恨
			}
			
			//玩家新技能performance
			if(other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				// Reapplying the debuff does not restart its 5-second timer.
				Debuff_def_on = true;
			}
			
			
			if(other.tag == "Npc_buff_hpup")//增益BUFF
			{
				// Hp can exceed Hp_max until the clamp in LateUpdate's view-range branch, and
				// healing does not trigger aggro.
				Hp += Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			
			
		}//if !Dead			
		
		
	}//OnTriggerEnter
	
	void OnTriggerExit2D (Collider2D other)
	{
		if (other.tag == "Player")
		{
			// Leaving the cow resets milking progress.
			CowMilk_timer = 0;CowMilk_on = false;//意外情况			
		}

		if(other.tag == "Track_Tip")
		{ Player.InSeeRot_on = false;}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if(!Dead && on )
		{	
			
			if (other.tag == "Player" || other.tag == "Apc")
			{
				// Melee spawns Hit_obj at Hitdian, and the 0.2-second Firing lock limits this to
				// about five attacks per second.
				if(!Firing && !BeHitting && !Game.Dead){Firing = true;Instantiate(Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);}
			}
			
		}//if !Dead && on
		
		
		
		// Milking is re-armed every frame the player stays, so the milk timer keeps running while
		// they remain.
		if(!Dead && !on && Game.User_Num == 1 && other.tag == "Player")
		{
			CowMilk_on = true;//意外情况	
		}
		if(!Dead)
		{
			if(other.tag == "Track_Tip")//不能写到上一个，因为被点中的NPC双击还是要生效
			{ Player.InSeeRot_on = true;}
		}
		
	}//OnTriggerStay
	
	void OnMouseDown()
	{
		// Clicking makes this cow the locked target, but only when no UI is open and target
		// locking is on.
		if(!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
		{	
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}	
		
	}//OnMouseDown

}

/*
 * Runs a boss enemy through Unity callbacks. Start restores the boss's saved pose, gives it a
 * unique npc id, and destroys the object while Game.Boss_Apostle9_Timer is positive. LateUpdate
 * saves the pose every second and measures the distance to the player. It then latches whether the
 * boss sees the player, picks roaming or fight mode from Game.Boss_Apostle9_eyes_Timer, derives
 * the health phase and armor, and runs the death sequence once. FixedUpdate acts on those flags:
 * in fight mode it steers at a chosen target and cycles its weapons and skills, otherwise it
 * wanders between random points. The trigger callbacks apply damage, debuffs and heals, which
 * LateUpdate then clamps and turns into phase changes.
 */
using UnityEngine;

public class Npc_Boss_Apostle9 : MonoBehaviour
{
	/// <summary>
	/// Setting this from another script forces a pose save on the next LateUpdate, which clears it
	/// again.
	/// </summary>
	public static bool ReTurn;
	float Save_timer = 1f;
	float timer = 1f;
	/// <summary>
	/// True while the player is farther than Game.SeeOut; OnTriggerEnter2D ignores every hit while
	/// it is set.
	/// </summary>
	bool SeeOut=true;
	
	/// <summary>
	/// Seeing is the decided visibility; Seeing_on locks that decision for 3 seconds through
	/// Seeing_timer, so it cannot flip every frame.
	/// </summary>
	bool Seeing, Seeing_on;
	float Seeing_timer;
	int See_Num;
	
	float toPlayer_V3;
	/// <summary>
	/// Makes sure the global nearest-npc distance is reset only once each time this boss stops
	/// being the closest.
	/// </summary>
	bool toPlayer_Near_retrun;
	
	float  toTag_V3;
	
	/// <summary>
	/// While true, Speed is negative so the boss backs away from its target; RD_on_timer measures
	/// how long.
	/// </summary>
	bool Speed_RD;
	float RD_on_timer;
	
	/// <summary>
	/// Copied from Game.Boss_Apostle9_eyes_Timer &gt; 0 in LateUpdate; it picks the fight branch of
	/// FixedUpdate and decides whether hits do damage.
	/// </summary>
	bool Fight_on;
	
	float Speed;
	
	string Name;
	int Hp,Hp_max;
	
	int Def_all_temp;
	/// <summary>
	/// Fraction of damage removed, Def_all_temp / (Game.Game_Def + Def_all_temp), which lies
	/// between 0 and 1 when both values are positive.
	/// </summary>
	float Def_all;
	
	int Debuff_temp;
	bool Debuff_def_on;
	float Debuff_def_timer;
	
	 
	public GameObject Effect_dead;
	
	
	public GameObject Dead_top_obj;
	public GameObject top_obj,jiao_obj;
	public GameObject Wuqi1_obj,Wuqi2_obj;
	
	int Behit_crit,Behit_atk;
	public GameObject Behit_num,Behit_Get;
	Vector3 Behit_num_v3;
	
	/// <summary>
	/// Set by any hit; keeps Seeing forced true for 5 seconds.
	/// </summary>
	bool BeHit_InOut;
	float BeHit_InOut_timer;
	
	
	bool Dead;
	float Dead_timer;
	bool Dead_baozhaOn;
	float Dead_baozhaCD;
	int Dead_baozhaTemp;
	int Exp,Gold;
	/// <summary>
	/// Set once the boss releases Game.Boss_on after losing sight; while set, the boss does not
	/// claim the nearest-npc slot.
	/// </summary>
	bool Out_on;
	 
	/// <summary>
	/// Health phase 1, 2 or 3; a higher phase shortens skill intervals, speeds up turning and
	/// raises armor.
	/// </summary>
	float Boss_power;
	
	/// <summary>
	/// Makes the first-sighting dialogue check run only once for each instance.
	/// </summary>
	bool NpcSay_on=false;
	
	public GameObject Jiqiang1_obj,Jiqiang2_obj;
	float Jiqiang_obj_rot_z;
	
	int hitdian_temp;
	/// <summary>
	/// Each array needs at least three entries, because the muzzle index is drawn from 0 to 2.
	/// </summary>
	public GameObject[] Jiqiang1_hitdian;
	public GameObject[] Jiqiang2_hitdian;
	float Jiqiang_Cd1,Jiqiang_Cd2;
	public GameObject Jiqiang_Bullet_obj;
	public Animator Jiqiang_an1,Jiqiang_an2;
	
	bool Skill2_on;
	float Skill2_timer;
	public GameObject[] Skill2_v3;
	int Skill2_v3_temp;
	float Skill2_Cd,Skill2_Cd_over;
	public GameObject Skill2_Bullet_obj;
	int Skill2_an_temp;
	public Animator[] Skill2_an;
	
	
	bool Skill3_on;
	float Skill3_timer;
	float Skill3_Cd,Skill3_Cd_over;
	public GameObject  Skill3_hitdian;
	public GameObject Skill3_Bullet_obj;
	
	bool Skill4_on;
	float Skill4_timer,Skill4_Cd;
	public Animator Skill4_tip_an;
	float Skill4_Cd_over;
	public GameObject Skill4_Bullet_obj;
	
	bool Skill5_on;
	float Skill5_timer;
	float Skill5_Cd,Skill5_Cd_over;
	public GameObject Skill5_hitdian;
	int Skill5_temp;
	
	float timer_run;
	/// <summary>
	/// Roaming destination, redrawn every 30 seconds; integer Random.Range excludes the maximum, so
	/// x is -70..69 and y is -66..53.
	/// </summary>
	Vector3 run_on_tag;
	float Npc_rot_z;
	
	/// <summary>
	/// The boss idles at spawn until Wait_cd reaches 10.
	/// </summary>
	bool Waitting;
	float Wait_cd;
	public Animator an_Jiao;
	
	/// <summary>
	/// True while overlapping a "Scene" collider; it pauses Skill5 and, after 3 seconds, forces a
	/// new roaming destination.
	/// </summary>
	bool inScene_on=false;
	float inScene_timer;
	
	public GameObject Chongji_obj_1,Chongji_obj_2;
	/// <summary>
	/// Needs at least seven entries: shockwaves use indexes 1 to 6 and death blasts use 0 to 5.
	/// </summary>
	public GameObject[] Jiaodian;
	float Chongji_CD;
	int Chongji_temp;
	
	float Paoxiao_timer;
	
	public GameObject Door_obj,Door_OutDian,Door_fire_obj,Boss_AT_obj;
	
	float Apostle9_V3_x,Apostle9_V3_y;
	float Apostle9_V3_rotZ;
	 
	float Apostle9_Door_V3_x,Apostle9_Door_V3_y;
    
	/// <summary>
	/// Unique id taken from Game.Tag_npc_ID; used in the object name, the nearest and clicked
	/// target globals, and Game.ReTurnNpcV3.
	/// </summary>
	int MyTag_npc_ID;
	/// <summary>
	/// 0 targets the player; 1 to 3 target the matching APC position.
	/// </summary>
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	
	float Tag_Apc_ID_ReTurn_Timer;
	
	void Start()
	{
		//初始设定
		Name="第9使徒";
		Hp_max=140000;
		Hp=Hp_max;
		Exp=60000;Gold=18000;
		// The boss notices the player within 50 units.
		See_Num=50;
		
		// Restores the pose that LateUpdate saves; the defaults apply when nothing has been stored
		// yet.
		Apostle9_V3_x=PlayerPrefs.GetFloat("Apostle9_V3_x",-58.1f);
		Apostle9_V3_y=PlayerPrefs.GetFloat("Apostle9_V3_y",-52.6f);
		Apostle9_V3_rotZ=PlayerPrefs.GetFloat("Apostle9_V3_rotZ",57.74102f);
		transform.position=new Vector3(Apostle9_V3_x,Apostle9_V3_y,0);
		transform.localEulerAngles=new Vector3(0,0,Apostle9_V3_rotZ);
		
		Fight_on=false;
		SeeOut=true;
		Seeing=false;Seeing_on=false;
		toPlayer_Near_retrun=false;
		BeHit_InOut=false;
		Out_on=false;
		
		Speed_RD=false;
		
		Dead_top_obj.SetActive(false);
		top_obj.SetActive(true);
		jiao_obj.SetActive(true);
		Wuqi1_obj.SetActive(true);
		Wuqi2_obj.SetActive(true);
		
		Dead=false;
		
		NpcSay_on=false;
		// Gun 1 starts 0.15 s ahead, so the two guns fire out of step.
		Jiqiang_Cd1=0.15f;
		
		Chongji_temp=1;
		
		// Integer range 0 to 24, so the first search text appears 6 to 30 seconds after spawn.
		Paoxiao_timer=Random.Range(0,25);
		
		// Wait_cd starts between 0 and 8, so the first idle lasts 2 to 10 seconds.
		Waitting=true;Wait_cd=Random.Range(0,9);
		timer_run=0;
		run_on_tag= new Vector3(Random.Range(-70,70),Random.Range(-66,54),0);
	
		Door_obj.SetActive(false);
		Door_fire_obj.SetActive(false);
		
		// The shared counter is incremented before it is read, so each instance gets a new id.
		Game.Tag_npc_ID++;
		MyTag_npc_ID=Game.Tag_npc_ID;
		name="Npc_"+MyTag_npc_ID;
		
		// Starts between 0 and 9, so the first random retarget comes 11 to 20 seconds into a
		// fight.
		Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
		// Any positive value removes this boss; Destroy takes effect after the current frame, so
		// Start still finishes.
		if(Game.Boss_Apostle9_Timer>0)
		{
			Destroy(gameObject);
		}
	}
	void LateUpdate()
	{
		// The += runs before the || is tested, so the timer keeps advancing even when ReTurn
		// forces the save.
		if((Save_timer+=Time.deltaTime)>=1||ReTurn==true)
		{
			Save_timer=0;
			ReTurn=false;
			PlayerPrefs.SetFloat("Apostle9_V3_x",transform.position.x);
			PlayerPrefs.SetFloat("Apostle9_V3_y",transform.position.y);
			PlayerPrefs.SetFloat("Apostle9_V3_rotZ",transform.eulerAngles.z);
			
			PlayerPrefs.SetFloat("Apostle9_Door_V3_x",Door_OutDian.transform.position.x);
			PlayerPrefs.SetFloat("Apostle9_Door_V3_y",Door_OutDian.transform.position.y);
		}
		
		
		// When far away, the distance is refreshed only once a second; once it drops to
		// Game.SeeOut or less, the next block runs every frame.
		if(toPlayer_V3>Game.SeeOut && Dead==false)
		{
			SeeOut=true;
			if((timer+=Time.deltaTime)>=1)
			{
			   timer=0;
		
			   toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			   Behit_num_v3=new Vector3(transform.position.x,transform.position.y,-50);
			}
		}
		if(toPlayer_V3<=Game.SeeOut && Dead==false)
		{
			SeeOut=false;
			toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));	
			// toTag_V3 is read in FixedUpdate to start the back-off.
			toTag_V3=Mathf.Sqrt((Tag_V3.x-transform.position.x)*(Tag_V3.x-transform.position.x)+(Tag_V3.y-transform.position.y)*(Tag_V3.y-transform.position.y));	
			Behit_num_v3=new Vector3(transform.position.x,transform.position.y,-50);
			if(Dead==false)
			{
			// Example: if Game.near_Npc_v3 is 40 and this boss is 30 away, it takes the slot. When
			// another npc writes a smaller value, this boss clears the slot to 100000000 once, so
			// every npc competes again.
			if(toPlayer_V3<=Game.near_Npc_v3 && Out_on==false)
			{
			 Game.near_Npc_v3=toPlayer_V3;
			 Game.Tag_npc_v3=transform.position;
             Game.Tag_npcTrack_ID=MyTag_npc_ID;
			 toPlayer_Near_retrun=false;
			}
			if(toPlayer_V3>Game.near_Npc_v3 && toPlayer_Near_retrun==false)
			{
				Game.near_Npc_v3=100000000;
				toPlayer_Near_retrun=true;
			}
			
			// Forward speed is 0.6; a back-off reverses it. RD_on_timer restarts at 0 or 1, so the
			// first back-off lasts 3 s and later ones 2 to 3 s.
			if(Speed_RD==false)
			{
			 Speed=0.6f;	
			}
		    if(Speed_RD==true)
		    {
			 Speed=-0.6f;
			 if((RD_on_timer+=Time.deltaTime)>=3)
			 {
				 RD_on_timer=Random.Range(0,2);
				 Speed_RD=false;
			 }
		    }
			
			// && binds tighter than ||: visibility turns on for proximity or a recent hit, but
			// only while the 3-second lock is open.
			if(toPlayer_V3<=See_Num && Seeing_on==false||BeHit_InOut==true && Seeing_on==false)
			{
				Seeing=true;Seeing_on=true; 	
			}
			// Visibility turns off when the player is out of range or dead, but never while a
			// recent hit is still counting down.
			if(toPlayer_V3>See_Num ||Game.Dead==true)
			{
				if(Seeing_on==false&&BeHit_InOut==false)
				{
					Seeing=false;Seeing_on=true; 	
				}
			}
			
			if(BeHit_InOut==true)
			{
			  if((BeHit_InOut_timer+=Time.deltaTime)>=5)
			  {
				 BeHit_InOut_timer=0; 
				 BeHit_InOut=false;
			  }
			}
			
			if(Seeing_on==true)
			{
				     if((Seeing_timer+=Time.deltaTime)>=3)
					 {
						Seeing_on=false;
						Seeing_timer=0;
					 }
			}
			// Every 30 seconds, shows a white floating text and raises a UI flag.
			if((Paoxiao_timer+=Time.deltaTime)>=30)
			 {
				Paoxiao_timer=0;
				 
				 UI_fire.Say_Long2_on=true;
				Behit_num.GetComponent<TextMesh> ().color =new Color(1,1,1);
			    Behit_num.GetComponent<TextMesh>().text="搜寻目标";
			    Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			 }
			 // The door appears only when User_Num is 1 and the eyes timer is not positive; & on
			 // two bools gives the same result as &&.
			 if(Game.User_Num==1 &  Game.Boss_Apostle9_eyes_Timer<=0)
			 {
				 Door_obj.SetActive(true);
			 }
			 if(Game.User_Num==0 ||Game.Boss_Apostle9_eyes_Timer>0)
			 {
				 Door_obj.SetActive(false);
			 }
			 
			 if(Game.Boss_Apostle9_eyes_Timer<=0 )
			 {
				 Door_fire_obj.SetActive(false); 
				 Boss_AT_obj.SetActive(true);
				 Fight_on=false;
			 }
			 // A positive eyes timer means fight mode: the door fire turns on and Boss_AT_obj
			 // turns off.
			 if(Game.Boss_Apostle9_eyes_Timer>0)
			 {
				 Door_fire_obj.SetActive(true); 
				 Boss_AT_obj.SetActive(false);
				 Fight_on=true;
			 }
			 
			}
			
			// Clamps the damage and heals added by the trigger callbacks; this runs only while the
			// player is within Game.SeeOut.
			Hp=Mathf.Clamp(Hp,0,Hp_max);
			// Uses Def_all_temp from the previous frame; for example, 2000 / (2000 + 2000) = 0.5.
			Def_all=(float)Def_all_temp/(float)(Game.Game_Def+Def_all_temp);
		}
		
		// Integer division gives thresholds of 70000 and 46666: Hp 60000 is phase 2 and Hp 40000
		// is phase 3.
		if(Hp>=Hp_max/2)
		{
		  Boss_power=1;	
		}
		if(Hp<Hp_max/2 && Hp>=Hp_max/3)
		{
		  Boss_power=2;	
		}
		if(Hp<Hp_max/3)
		{
		  Boss_power=3;	
		}
		
		// Setting Dead at the end makes this whole block run once.
		if(Hp<=0&&Dead==false)
		{
			
			Dead_top_obj.SetActive(true);
			top_obj.SetActive(false); 
			jiao_obj.SetActive(false); 
			Wuqi1_obj.SetActive(false); 
			Wuqi2_obj.SetActive(false);
            Door_fire_obj.SetActive(false); 
			Boss_AT_obj.SetActive(false);
			
			Game.Boss_on=false;
			
			Game.Boss_Apostle9_Timer=3600;
			
			UI_fire.Say_Defeat_on=true;
		    Game.BulletTime_on=true;
			
			// This is tested before the first kill is recorded. On a first kill, a player who
			// already owns Cpu5 gets the cpuNeed item and others get Cpu5; later kills give the
			// cpuNeed item.
			if(Game.Boss_Apostle9_Kill==1|| Player_Cpu.Cpu5_Have==1)
			{
				 UI_3Jdk_Tip.on=true;
				 
				 UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_cpuNeed_name;
				 Game_Items.Items_cpuNeed++;
			}
			// First kill only: records the kill and can give Cpu5, a companion line and the team
			// and task changes below.
			if(Game.Boss_Apostle9_Kill==0)
			{
			 PlayerPrefs.SetInt("Boss_Apostle9_Kill",1);
			 Game.Boss_Apostle9_Kill=1;
			 
			 if(Player_Cpu.Cpu5_Have==0)
			 {
			  UI_3Jdk_Tip.on=true;
			  UI_3Jdk_Tip.Label_text="获得 "+Player_Cpu.Cpu5_Name;
			  Player_Cpu.Cpu5_Have=1;
			  PlayerPrefs.SetInt("Cpu5_Have",1);
			 }
			 // Only the first companion present, in the order Nina, Louis, Kaluo, gets a line,
			 // because each check requires UI_NpcSay.NpcSay_on to be false.
			 if(Game_Team.Apc_Nina_on==1 && UI_NpcSay.NpcSay_on==false)
			 {
				 UI_NpcSay.NpcSay_on=true;
				 UI_NpcSay.NpcSay_Num=100018;
			 }
			 if(Game_Team.Apc_Louis_on==1 && UI_NpcSay.NpcSay_on==false)
			 {
				 UI_NpcSay.NpcSay_on=true;
				 UI_NpcSay.NpcSay_Num=100019;
			 }
			 if(Game_Team.Apc_Kaluo_on==1 && UI_NpcSay.NpcSay_on==false)
			 {
				 UI_NpcSay.NpcSay_on=true;
				 UI_NpcSay.NpcSay_Num=100020;
			 }
			 
			
			// Then all three APCs are dismissed and saved, and Game_Team.ReTurn is raised.
			Game_Team.Apc_Nina_on=0;
			Game_Team.Apc_Louis_on=0;
			Game_Team.Apc_Kaluo_on=0;
			PlayerPrefs.SetInt("Apc_Nina_on",0);
		 	PlayerPrefs.SetInt("Apc_Louis_on",0);
			PlayerPrefs.SetInt("Apc_Kaluo_on",0);
			Game_Team.ReTurn=true;
			
			// Saves the task state as 9999, so the first-sighting checks for values <= 0 and == 4
			// no longer fire.
			FeederTask_00010.FeederTask_00010_Save=9999;
			PlayerPrefs.SetInt("FeederTask_00010_Save",FeederTask_00010.FeederTask_00010_Save);
			 
			}
			
			// Releases this id's tracking entry.
			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			Game.Gold+=Gold;
			Player.Kill_Num++;
			
			Game.Kill_Boss_All++;
	        PlayerPrefs.SetInt("Kill_Boss_All",Game.Kill_Boss_All);
	
			Game.Kill_Boss_Apostle9++;
			Game.TaskKill_Boss_Apostle9++;
			PlayerPrefs.SetInt("Kill_Boss_Apostle9",Game.Kill_Boss_Apostle9);
			PlayerPrefs.SetInt("TaskKill_Boss_Apostle9",Game.TaskKill_Boss_Apostle9);
		
			// Set before Game.ExpUp is called.
			Game.Player_ExpUp=Exp;
			Game.ExpUp();
			
			gameObject.tag="Scene";
			Behit_Get.GetComponent<TextMesh> ().color =new Color(1,1,1);
			Behit_Get.GetComponent<TextMesh>().text="EXP "+Exp+" Gold "+Gold;
			Instantiate(Behit_Get, Behit_num_v3,Behit_Get.transform.rotation);	
			
			// Draws 0 to 19: cases 1 to 3 each give one item (1 in 20 each); every other value
			// gives nothing.
			switch (Random.Range(0,20))
			  {
			  case 0:
				 
				  break;
			   case 1:
				  Game_Items.Items_Gasoline+=1;
			      Game_Items.GetItems(Game_Items.Items_Gasoline_name);
				  break;
			 case 2:
				  Game_Items.Items_Scrap+=1;
		          Game_Items.GetItems(Game_Items.Items_Scrap_name);
				  break;
			 case 3:
				  Game_Items.Items_Goods+=1;
		          Game_Items.GetItems(Game_Items.Items_Goods_name);
				  break;
			  }
			 
			
			// Last HP bar update, which shows 0.
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			
			Dead=true;
			Dead_baozhaOn=true;
		}
		
		// Explosions fire every 0.3 s at a random Jiaodian index from 0 to 5, about ten in 3
		// seconds, then a Skill4 blast goes off at the center.
		if(Dead_baozhaOn==true)
		{
			if((Dead_baozhaCD+=Time.deltaTime)>=0.3)
			{
			   Dead_baozhaCD=0;
			   Dead_baozhaTemp=Random.Range(0,6);
	           Instantiate(Effect_dead, Jiaodian[Dead_baozhaTemp].transform.position, Quaternion.identity);
			   ShakeCamera.Zhendong=true;
			}
			if((Dead_timer+=Time.deltaTime)>=3)
			{
				Dead_timer=0;
				Dead_baozhaOn=false;
				Instantiate(Skill4_Bullet_obj, transform.position, Quaternion.identity);
			}	
		}
		
		// Armor break halves armor for 5 seconds: phase 1 goes from 2000 to 1000.
		if(Debuff_def_on==true)
		{
			Def_all_temp=(int)(1000*Boss_power);
			if((Debuff_def_timer+=Time.deltaTime)>=5)
			{
			  Debuff_def_timer=0;
			  Debuff_def_on=false;
			}
		}
		if(Debuff_def_on==false)
		{
			Def_all_temp=(int)(2000*Boss_power);
		}
	}
	void FixedUpdate()
	{	
		// All movement and attacks stop while the boss is dead or any dialogue is open.
		if(Dead==false&&UI_NpcSay.NpcSay_on==false)
		{
		
		// On losing sight, releases the boss flags and tracking once; Out_on prevents repeats.
		if(Seeing==false || Game.Dead==true)
		{
			if(Out_on==false)
			{
		     Game.Boss_on=false;
             Game.Nuoa_on=0;
             Out_on=true;
		     Game.ReTurnNpcV3(MyTag_npc_ID);
			}
		}
		
		if(Seeing==true&&Game.Dead==false)
		{
			// On the first sighting of each instance, the dialogue and follow-up depend on the
			// FeederTask_00010 state.
			if(NpcSay_on==false)
			{
				NpcSay_on=true;
			 if(FeederTask_00010.FeederTask_00010_Save<=0)
			 {
				UI_NpcSay.NpcSay_on=true;
				UI_NpcSay.NpcSay_Num=14;
				FeederTask_00010.FeederTask_00010_Save=1;
				PlayerPrefs.SetInt("FeederTask_00010_Save",FeederTask_00010.FeederTask_00010_Save);
				
				MainCamera.Look_tag_on=true;
				MainCamera.Look_tag_timer=0;
				MainCamera.Tag_v3=transform.position;
			 }
			 if(FeederTask_00010.FeederTask_00010_Save==4)
			 {
				 if(Game_Task.Task_Main_ID>=30)
				 {
					UI_NpcSay.NpcSay_on=true;
					UI_NpcSay.NpcSay_Num=100016; 
				 }
				 else
				 {
					UI_NpcSay.NpcSay_on=true;
					UI_NpcSay.NpcSay_Num=100017;  
				 }
				 FeederTask_00010.FeederTask_00010_Save=5;
				 PlayerPrefs.SetInt("FeederTask_00010_Save",FeederTask_00010.FeederTask_00010_Save);
				 
				Game_Team.Apc_Nina_on=1;
				Game_Team.Apc_Louis_on=1;
				Game_Team.Apc_Kaluo_on=1;
				PlayerPrefs.SetInt("Apc_Nina_on",1);
				PlayerPrefs.SetInt("Apc_Louis_on",1);
				PlayerPrefs.SetInt("Apc_Kaluo_on",1);
				Game_Team.ReTurn=true;
				 Game_Team.Apc_ComeBack_V3=Game.Player_V3;
			 }
			}
			
		 // Written every step while the player is seen.
		 Game.Boss_on=true;
         Game.Nuoa_on=1;
		 Out_on=false;
			
		if(Fight_on==true)
		{
			
			// If an APC is missing (Null_V3), the id moves to the next one on the following step,
			// and 3 falls back to 0 (the player); Tag_V3 keeps its old value for that step.
			switch(Tag_Apc_ID)
			{
				case 1:
				  if(Game.Apc1_V3!=Game.Null_V3)
				  {
				  Tag_V3=Game.Apc1_V3;
				  }
				if(Game.Apc1_V3==Game.Null_V3)
				    {
					 	Tag_Apc_ID=2;
				    }
				break;
				
				case 2:
				  if(Game.Apc2_V3!=Game.Null_V3)
				  {
				  Tag_V3=Game.Apc2_V3;
				  }
				if(Game.Apc2_V3==Game.Null_V3)
				    {
					 	Tag_Apc_ID=3;
				    }
				break;
				
				case 3:
				  if(Game.Apc3_V3!=Game.Null_V3)
				  {
				  Tag_V3=Game.Apc3_V3;
				  }
				if(Game.Apc3_V3==Game.Null_V3)
				    {
					 	Tag_Apc_ID=0;
				    }
				break;
				
				default:
				Tag_V3=Game.Player_V3;
				break;
			}
			
			// Every 11 to 20 seconds, the target is redrawn from 0 to 3.
			if((Tag_Apc_ID_ReTurn_Timer+=Time.deltaTime)>=20)
			{
				Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
			    Tag_Apc_ID=Random.Range(0,4);
			}
			
		// 57.29578 converts radians to degrees, and ±90 turns the angle so transform.up faces the
		// target, because Translate moves along up. Example: a target due right gives atan(0) = 0,
		// minus 90 = -90°, and up then points along +x.
		Npc_rot_z=57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
			if(transform.position.x-Tag_V3.x<0)
			{
				 Npc_rot_z-=90;
			}
			else
			{
				 Npc_rot_z+=90;
			}
		// Turning is frozen while Skill3 fires.
		if(Skill3_on==false)
		{
		 // Turns at 5, 6 or 7 degrees per second depending on phase.
		 transform.localEulerAngles =new Vector3(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Npc_rot_z,(4+Boss_power)*Time.deltaTime));
		}
		
		// Within 10 units of the target, the boss backs off, and Skill4 comes 3 seconds sooner.
		if(toTag_V3<10 && Speed_RD==false)
		{
			Skill4_timer+=3;
			Speed_RD=true;
		}
	    transform.Translate(Vector3.up*Time.deltaTime*Speed);
		
		an_Jiao.Play("Jiao_Move");
		
		// Every 5 seconds, alternates shockwaves between Jiaodian {1,4,5} and {2,3,6}, with camera
		// shake.
		if(Chongji_temp==1)
		{
			if((Chongji_CD+=Time.deltaTime)>=5)
			{
				Chongji_CD=0;
				Chongji_temp=2;
				ShakeCamera.Heidi_off=true;
				ShakeCamera.Zhendong=true;
				 Instantiate(Chongji_obj_2,Jiaodian[1].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_2,Jiaodian[4].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_2,Jiaodian[5].transform.position,Quaternion.identity);
			}
		}
		if(Chongji_temp==2)
		{
			if((Chongji_CD+=Time.deltaTime)>=5)
			{
				Chongji_CD=0;
				Chongji_temp=1;
				ShakeCamera.Heidi_off=true;
				ShakeCamera.Zhendong=true;
				 Instantiate(Chongji_obj_2,Jiaodian[2].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_2,Jiaodian[3].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_2,Jiaodian[6].transform.position,Quaternion.identity);
			}
		}
		
		Jiqiang_obj_rot_z=57.29578f*Mathf.Atan((Jiqiang1_obj.transform.position.y-Tag_V3.y)/(Jiqiang1_obj.transform.position.x-Tag_V3.x));
			if(Jiqiang1_obj.transform.position.x-Tag_V3.x<0)
			{
				 Jiqiang_obj_rot_z-=90;
			}
			else
			{
				 Jiqiang_obj_rot_z+=90;
			}
		
		// Each gun fires every 0.3 seconds from a random one of three muzzles.
		if((Jiqiang_Cd1+=Time.deltaTime)>=0.3)
			  {
				Jiqiang_Cd1=0;
				Jiqiang_an1.Play("fire");
				hitdian_temp=Random.Range(0,3);
	            Instantiate(Jiqiang_Bullet_obj, Jiqiang1_hitdian[hitdian_temp].transform.position, Jiqiang1_hitdian[hitdian_temp].transform.rotation);
			  }
			
			if((Jiqiang_Cd2+=Time.deltaTime)>=0.3)
			  {
				Jiqiang_Cd2=0;
				Jiqiang_an2.Play("fire");
				hitdian_temp=Random.Range(0,3);
	            Instantiate(Jiqiang_Bullet_obj, Jiqiang2_hitdian[hitdian_temp].transform.position, Jiqiang2_hitdian[hitdian_temp].transform.rotation);
			  }
			
			// Skill2 starts after 47, 33.5 or 29 seconds by phase, then for 10 seconds drops shots
			// at random points, each next shot 0 to 0.3 s after the last.
			if(Skill2_on==false)
		    {
			 if((Skill2_timer+=Time.deltaTime)>=20+27/Boss_power)
			 {
			    Skill2_timer=0;
			    Skill2_on=true;
			 }
		    }
		
		    if(Skill2_on==true)
		    {
			 if((Skill2_Cd+=Time.deltaTime)>=0.3 )
			  {
				Skill2_an_temp=Random.Range(0,Skill2_an.Length);
			    Skill2_an[Skill2_an_temp].Play("on");
			    Skill2_Cd=Random.Range(0f,0.3f);
				ShakeCamera.Zhendong=true;
				
				Skill2_v3_temp=Random.Range(0,Skill2_v3.Length);
				Instantiate(Skill2_Bullet_obj, Skill2_v3[Skill2_v3_temp].transform.position, Quaternion.identity);
			  }
			 if((Skill2_Cd_over+=Time.deltaTime)>=10)
			  {
				Skill2_Cd_over=0;
				Skill2_on=false;
			  }
		    }
		
		    // Skill3 starts after 34, 22 or 18 seconds; it fires every 0.4 s for 2 s, then the
		    // target resets to the player.
		    if(Skill3_on==false)
		    {
			 if((Skill3_timer+=Time.deltaTime)>=10+24/Boss_power)
			 {
			    Skill3_timer=0;
			    Skill3_on=true;
			 }
		    }
		
		    if(Skill3_on==true)
		    {
			 if((Skill3_Cd+=Time.deltaTime)>=0.4)
			  {
				Skill3_Cd=0;
		
				ShakeCamera.Zhendong=true;
				Instantiate(Skill3_Bullet_obj, Skill3_hitdian.transform.position, Quaternion.identity);
			  }
			 if((Skill3_Cd_over+=Time.deltaTime)>=2)
			  {
				Skill3_Cd_over=0;
				Skill3_on=false;
				Tag_Apc_ID=0;
				Tag_Apc_ID_ReTurn_Timer=0;
			  }
		    }
		
		    // Skill4 starts after 44, 32 or 28 seconds and charges for 5 seconds. Setting Cd to -1
		    // makes the warning replay about once a second until the blast at the end.
		    if(Skill4_on==false)
		    {
			 if((Skill4_timer+=Time.deltaTime)>=20+24/Boss_power)
			 {
			    Skill4_timer=0;
			    Skill4_on=true;
			 }
		    }
		
		    if(Skill4_on==true)
		    {
			 if((Skill4_Cd+=Time.deltaTime)>=0)
			  {
				UI_fire.Say_Chongdian1_on=true;
				Skill4_tip_an.Play("tip_on");
				Skill4_Cd=-1;
			  }
			 if((Skill4_Cd_over+=Time.deltaTime)>=5)
			  {
				Skill4_Cd=0;
				Skill4_Cd_over=0;
				Skill4_on=false;
				ShakeCamera.Zhendong=true;
				Instantiate(Skill4_Bullet_obj, transform.position, Quaternion.identity);
			  }
		    }
		
		    // Skill5 starts after 70, 55 or 50 seconds. During its 10-second window it spawns
		    // every 3 s: 1 in 5 spawns id 19, the rest turn on the alarm robot and spawn id 18.
		    // Both timers pause while inScene_on is set.
		    if(Skill5_on==false)
		    {
			 if((Skill5_timer+=Time.deltaTime)>=40+30/Boss_power)
			 {
			    Skill5_timer=0;
			    Skill5_on=true;
			 }
		    }
		
		    if(Skill5_on==true && inScene_on==false)
		    {
			 if((Skill5_Cd+=Time.deltaTime)>=3)
			  {
				 
				Skill5_Cd=0;
				Skill5_temp=Random.Range(0,5);
				switch (Skill5_temp)
				  {
				  case 0:
				    Npc_all.Npc_Instantiate(19, Skill5_hitdian.transform.position);
				    break;
				  default:
					 Npc_all.Npc_AlarmRobot.GetComponent<Npc_AlarmRobot>().on=true;
			          Npc_all.Npc_Instantiate(18, Skill5_hitdian.transform.position);
				    break;
				  } 
			  }
			 if((Skill5_Cd_over+=Time.deltaTime)>=10)
			  {
				Skill5_Cd_over=0;
				Skill5_on=false;
			  }
		    }
			
		}
		
		}
		
		// Roaming mode: the boss waits at spawn, then walks between random destinations.
		if(Fight_on==false)
		{
		
	    if(UI_NpcSay.NpcSay_on==true ||Waitting==true)
		{
			an_Jiao.Play("Jiao_Wait");
		}
		if(UI_NpcSay.NpcSay_on==false &&Waitting==false)
		{
			
	   // Within a 0.1-unit box around the destination, the boss stands idle.
	   if((transform.position.x<=run_on_tag.x+0.1 && transform.position.y<=run_on_tag.y+0.1 && transform.position.x>=run_on_tag.x-0.1
	       && transform.position.y>=run_on_tag.y-0.1))
			{
				an_Jiao.Play("Jiao_Wait");
			}
		else
		{
		if(transform.position.x>run_on_tag.x+0.1 || transform.position.y>run_on_tag.y+0.1 
	       || transform.position.x<run_on_tag.x-0.1
	       || transform.position.y<run_on_tag.y-0.1)
		{
		
		  Npc_rot_z=57.29578f*Mathf.Atan((transform.position.y-run_on_tag.y)/(transform.position.x-run_on_tag.x));
			if(transform.position.x-run_on_tag.x<0)
			{
				 Npc_rot_z-=90;
			}
			else
			{
				 Npc_rot_z+=90;
			}
		
		// Roaming turns at a fixed 4 degrees per second and moves at 0.8 units per second.
		transform.localEulerAngles =new Vector3(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Npc_rot_z,4*Time.deltaTime));
		
		
		   an_Jiao.Play("Jiao_Move");
		   transform.Translate(Vector3.up*Time.deltaTime*0.8f);
			
			// While roaming, shockwaves (Chongji_obj_1) fire only when the player is within 30
			// units.
			if(toPlayer_V3<=30)
			{
			if(Chongji_temp==1)
			{
			if((Chongji_CD+=Time.deltaTime)>=5)
			{
				Chongji_CD=0;
				Chongji_temp=2;
				ShakeCamera.Heidi_off=true;
				ShakeCamera.Zhendong=true;
				 Instantiate(Chongji_obj_1,Jiaodian[1].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_1,Jiaodian[4].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_1,Jiaodian[5].transform.position,Quaternion.identity);
			}
		    }
		    if(Chongji_temp==2)
		    {
			if((Chongji_CD+=Time.deltaTime)>=5)
			{
				Chongji_CD=0;
				Chongji_temp=1;
				ShakeCamera.Heidi_off=true;
				ShakeCamera.Zhendong=true;
				 Instantiate(Chongji_obj_1,Jiaodian[2].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_1,Jiaodian[3].transform.position,Quaternion.identity);
				 Instantiate(Chongji_obj_1,Jiaodian[6].transform.position,Quaternion.identity);
			}
		    }
			}
			
		   }
		  }
		
		// Every 30 seconds a new destination is drawn and the shockwave countdown restarts.
		if((timer_run+=Time.deltaTime)>=30)
		{
			Chongji_CD=0;
			timer_run=0;
		run_on_tag= new Vector3(Random.Range(-70,70),Random.Range(-66,54),0);
		}
		}
		// When the first wait ends, the shockwave cycle restarts from set 1.
		if(Waitting==true)
		{
		if((Wait_cd+=Time.deltaTime)>=10)
		{
			Wait_cd=0;
			Waitting=false;
			Chongji_CD=0;
			Chongji_temp=1;
		}
		}
		 	
		}
		
		// After 3 seconds of overlap, timer_run = 30 forces a new destination on the next roaming
		// step; OnTriggerStay2D sets the flag again if the overlap continues.
		if(inScene_on==true)
		{
			if((inScene_timer+=Time.deltaTime)>=3)
		{
			inScene_timer=0;
			timer_run=30;
			inScene_on=false;
		}
		}
		
		}
	}


	/// <summary>
	/// Handles hits only while the boss is alive and the player is within Game.SeeOut.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other) 
	{
		if(Dead==false && SeeOut==false)
		{
		// Outside fight mode, hits do no damage: they show "0" and a 1/1 bar, but still mark the
		// boss as hit so it keeps seeing the player.
		if(Fight_on==false)
		{
		if (other.tag =="Player_Zhupao_Hit" || other.tag =="Player_Fupao_Hit" || other.tag =="Player_Se_Hit") 
		{
	    	BeHit_InOut=true;
			
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,1,1);
			Behit_num.GetComponent<TextMesh>().text="0";
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=1;
			UI_fire.Npc_Hp_bar_HpMax=1;
		}
		if (other.tag =="Apc_Zhupao_Hit" || other.tag =="Apc_Fupao_Hit" || other.tag =="Apc_Se_Hit") 
		{
	    	BeHit_InOut=true;
			
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,1,1);
			Behit_num.GetComponent<TextMesh>().text="0";
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=1;
			UI_fire.Npc_Hp_bar_HpMax=1;
		}
		}
		if(Fight_on==true)
		{
		if (other.tag =="Player_Zhupao_Hit" || other.tag =="Player_Fupao_Hit" || other.tag =="Player_Se_Hit") 
		{
	    	BeHit_InOut=true;
			// Draws 0 to 100 inclusive; a crit happens when the draw is <= Game.Crit, so Crit 20
			// gives 21 chances in 101.
			Behit_crit=Random.Range(0,101);
			if(Behit_crit>Game.Crit)
			{
	        // Example: Atk 1000, Def_all 0.5 and AtkDef 100 give 600 damage; a crit gives 750 +
	        // 150 = 900. Damage is never below 1.
	        Behit_atk=Mathf.Clamp((int)(Game.Player_Atk*(1-Def_all)+Game.Player_AtkDef),1,99999999);
        	Hp=Hp-Behit_atk;
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,1,1);
			}
			if(Behit_crit<=Game.Crit)
			{
	        Behit_atk=Mathf.Clamp((int)(Game.Player_Atk*1.5*(1-Def_all)+Game.Player_AtkDef*1.5),1,99999999);
        	Hp=Hp-Behit_atk;
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,0.8f,0.3f);
			}
			Behit_num.GetComponent<TextMesh> ().text="-"+Behit_atk;
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;
		}	
		if (other.tag =="Apc_Zhupao_Hit" || other.tag =="Apc_Fupao_Hit" || other.tag =="Apc_Se_Hit") 
		{
	    	BeHit_InOut=true;
	        // APC hits cannot crit and get no AtkDef bonus.
	        Behit_atk=Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)),1,99999999);
        	Hp=Hp-Behit_atk;
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,1,1);
			
			
			Behit_num.GetComponent<TextMesh> ().text="-"+Behit_atk;
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;
		}
		
		// Each hit has a 1 in 5 chance to start the armor break.
		if (other.tag =="Player_debuff_def")
		{
			Debuff_temp=Random.Range(0,5);
			if(Debuff_temp==0)
			{
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(1,0,0);
			Behit_num.GetComponent<TextMesh> ().text="破甲";
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
		    Debuff_def_on=true;
			}
		}
		
		// A heal can push Hp above Hp_max until the clamp in LateUpdate.
		if (other.tag =="Npc_buff_spup")
		{
        	Hp=Hp+Game.Npc_buff_spup;
		 	Behit_num.GetComponent<TextMesh> ().color =new Color(0,1,0);
			Behit_num.GetComponent<TextMesh> ().text="+"+Game.Npc_buff_hpup;
			Instantiate(Behit_num, Behit_num_v3,Behit_num.transform.rotation);
			
		    UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;
		}
		}
		}
	}
	
	/// <summary>
	/// Clears the overlap flags that OnTriggerStay2D sets.
	/// </summary>
	void OnTriggerExit2D(Collider2D other) 
	{
		if(Dead==false)
		{
		if (other.tag =="Scene") 
		{
			inScene_on=false;
		}
		if (other.tag =="Track_Tip") 
		{
			Player.InSeeRot_on=false;
		}
		}
	}
	/// <summary>
	/// Refreshes the overlap flags on every physics step while the overlap lasts.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) 
	{
	   if(Dead==false)
		{
		if (other.tag =="Scene") 
		{
			inScene_on=true;
		}
		if (other.tag =="Track_Tip") 
		{
			Player.InSeeRot_on=true;
		}
		}
	}
	
	/// <summary>
	/// Clicking the boss makes it the locked target, but only when no UI is open and lock mode is
	/// on.
	/// </summary>
	void OnMouseDown ()
	{
		if(UI_fire.UI_open==false&&Player.Lock_Tag_UI_on==true&&Dead==false)
		{
			Game.Tag_npcTag_ID=MyTag_npc_ID;
		}
	}
}

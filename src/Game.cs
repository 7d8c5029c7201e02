using UnityEngine;

/// <summary>
/// Central game state. One instance lives in the main scene "playing". It loads the saved counters
/// and flags in Awake (before any Start reads them), resets the session state, and every frame
/// counts down the boss respawn timers, adds play time, follows day and night, carries out a
/// transfer to an exit point, applies pause and bullet time, and tracks the locked target. It saves
/// what it owns (Gold, Game_timer, boss timers) every 3 seconds.
/// </summary>
public class Game : MonoBehaviour {

	/// <summary>
	/// "Absent" sentinel, far outside every map: hidden objects are parked here and a free
	/// companion slot or an empty target holds it. Same value as the placeholder at Player.cs:211.
	/// </summary>
	public static readonly Vector3 Null_V3 = new Vector3(0, -100000000, 0);

	/// <summary>
	/// Set from outside (e.g. after sleeping) to save Game's own fields at once; Update clears it.
	/// </summary>
	public static bool ReTurn;

	// ==============================================
	// 常量
	//==============================================
	/// <summary>
	/// Defence constant in d/(Game_Def+d); must stay positive. 700 as in Player.cs:486.
	/// </summary>
	public static int Game_Def = 700;
	/// <summary>
	/// Flat damage added after the defence reduction. 10 as in Npc_Nina.cs:682 and
	/// Npc_Boss_Artillery_power.cs:303.
	/// </summary>
	public static int Player_AtkDef = 10;
	/// <summary>
	/// Radius within which NPCs run their AI. Must exceed 45 so the "snap home beyond 30" branches
	/// (Npc_Amoeba_2.cs:255) and Npc_ant_1.cs:136 (SeeOut - 15) can run.
	/// </summary>
	public static float SeeOut = 50f;
	/// <summary>
	/// Leash radius from the spawn point. No comment gives one: 30, the distance beyond which an
	/// idle NPC snaps home (Npc_Amoeba_2.cs:255); bosses 50, the SeeOut radius.
	/// </summary>
	public static float Npc_toStartMax = 30f;
	public static float Boss_toStartMax = 50f;
	/// <summary>
	/// Seconds a wreck stays: "几分钟后NPC尸体消失" (Npc_Boss_gemasiTank.cs:371), so 2 minutes.
	/// </summary>
	public static float Npc_DestroyTimer = 120f;
	/// <summary>
	/// Amount healed on touching an object with the tag of the same name; no comment gives one.
	/// </summary>
	public static int Npc_buff_hpup = 100;
	public static int Npc_buff_spup = 100;
	public static int Apc_buff_hpup = 100;
	public static int Apc_buff_spup = 100;

	// ==============================================
	// 存档 (Game saves these itself, key = field name)
	//==============================================
	public static int Gold;
	/// <summary>
	/// Play time in seconds; sleeping adds to it (UI_2Jdk.Hotel.cs:156).
	/// </summary>
	public static float Game_timer;
	// Boss respawn timers in seconds: set to 3600 on a kill, counted down to 0 here.
	public static float Boss_Amoeba_Timer;
	public static float Boss_Apostle9_Timer;
	public static float Boss_Apostle9_eyes_Timer;
	public static float Boss_Artillery_Timer;
	public static float Boss_DeathTruck_Timer;
	public static float Boss_DesertCrocodile_Timer;
	public static float Boss_GarbageLord_Timer;
	public static float Boss_GeminiShark_Timer;
	public static float Boss_MachineCrab_Timer;
	public static float Boss_RageTank_Timer;
	public static float Boss_StarAnt_Timer;
	public static float Boss_StoneRover_Timer;
	public static float Boss_Ufo_Timer;
	public static float Boss_gemasiTank_Timer;

	// ==============================================
	// 读档 (callers write these keys; Game loads them, key = field name)
	//==============================================
	// 击杀数
	public static int Kill_AlarmRobot;
	public static int Kill_Amoeba_1;
	public static int Kill_Amoeba_2;
	public static int Kill_Boss_All;
	public static int Kill_Boss_Amoeba;
	public static int Kill_Boss_Apostle9;
	public static int Kill_Boss_Apostle9_eyes;
	public static int Kill_Boss_Artillery;
	public static int Kill_Boss_DeathTruck;
	public static int Kill_Boss_DesertCrocodile;
	public static int Kill_Boss_GarbageLord;
	public static int Kill_Boss_GeminiShark;
	public static int Kill_Boss_MachineCrab;
	public static int Kill_Boss_RageTank;
	public static int Kill_Boss_StarAnt;
	public static int Kill_Boss_StoneRover;
	public static int Kill_Boss_Ufo;
	public static int Kill_Boss_gemasiTank;
	public static int Kill_DesertCrocodile;
	public static int Kill_LittleCrab;
	public static int Kill_MarauderTank;
	public static int Kill_Predator_1;
	public static int Kill_Rover_1;
	public static int Kill_WarDog;
	public static int Kill_ant_1;
	public static int Kill_ant_2;
	public static int Kill_ant_3;
	public static int Kill_cow;
	public static int Kill_gemasixiao;
	public static int Kill_paotai_1;
	public static int Kill_tank_1;
	public static int Kill_tank_2;
	public static int Kill_tank_3;
	public static int Kill_tank_4;
	public static int Kill_tank_5;
	// 任务击杀数
	public static int TaskKill_AlarmRobot;
	public static int TaskKill_Amoeba_1;
	public static int TaskKill_Amoeba_2;
	public static int TaskKill_Boss_Amoeba;
	public static int TaskKill_Boss_Apostle9;
	public static int TaskKill_Boss_Apostle9_eyes;
	public static int TaskKill_Boss_Artillery;
	public static int TaskKill_Boss_DeathTruck;
	public static int TaskKill_Boss_DesertCrocodile;
	public static int TaskKill_Boss_GarbageLord;
	public static int TaskKill_Boss_GeminiShark;
	public static int TaskKill_Boss_MachineCrab;
	public static int TaskKill_Boss_RageTank;
	public static int TaskKill_Boss_StarAnt;
	public static int TaskKill_Boss_StoneRover;
	public static int TaskKill_Boss_Ufo;
	public static int TaskKill_Boss_gemasiTank;
	public static int TaskKill_DesertCrocodile;
	public static int TaskKill_LittleCrab;
	public static int TaskKill_MarauderTank;
	public static int TaskKill_Predator_1;
	public static int TaskKill_Rover_1;
	public static int TaskKill_WarDog;
	public static int TaskKill_ant_1;
	public static int TaskKill_ant_2;
	public static int TaskKill_ant_3;
	public static int TaskKill_cow;
	public static int TaskKill_gemasixiao;
	public static int TaskKill_paotai_1;
	public static int TaskKill_tank_1;
	public static int TaskKill_tank_2;
	public static int TaskKill_tank_3;
	public static int TaskKill_tank_4;
	public static int TaskKill_tank_5;
	// 赏金首
	public static int Boss_Amoeba_Kill;
	public static int Boss_Apostle9_Kill;
	public static int Boss_Apostle9_eyes_Kill;
	public static int Boss_Artillery_Kill;
	public static int Boss_DeathTruck_Kill;
	public static int Boss_DesertCrocodile_Kill;
	public static int Boss_GarbageLord_Kill;
	public static int Boss_GeminiShark_Kill;
	public static int Boss_MachineCrab_Kill;
	public static int Boss_Nina_Kill;
	public static int Boss_RageTank_Kill;
	public static int Boss_StarAnt_Kill;
	public static int Boss_StoneRover_Kill;
	public static int Boss_Ufo_Kill;
	public static int Boss_gemasiTank_Kill;
	// 赏金领取
	public static int Boss_Amoeba_WantedSave;
	public static int Boss_DeathTruck_WantedSave;
	public static int Boss_DesertCrocodile_WantedSave;
	public static int Boss_GarbageLord_WantedSave;
	public static int Boss_GeminiShark_WantedSave;
	public static int Boss_MachineCrab_WantedSave;
	public static int Boss_RageTank_WantedSave;
	public static int Boss_StarAnt_WantedSave;
	public static int Boss_StoneRover_WantedSave;
	public static int Boss_Ufo_WantedSave;
	public static int Boss_gemasiTank_WantedSave;
	// 镇子存档 (Town_Save_Lado 0 = new game)
	public static int Town_Save_Aola;
	public static int Town_Save_Beaubourg;
	public static int Town_Save_Fog;
	public static int Town_Save_Lado;
	public static int Town_Save_MacaVillage;
	public static int Town_Save_Rock;
	public static int Town_Save_UR;
	/// <summary>
	/// Deaths; callers increment the loaded value and save it.
	/// </summary>
	public static int GameOver_save;
	// 战车停放
	public static float save_Tank_x;
	public static float save_Tank_y;
	public static float save_Tank_rot;
	public static float save_Tank_PaotaiRot;
	public static int save_Tank_mapID;
	public static string save_Tank_mapName = "";
	/// <summary>
	/// One character per hidden box (index This_Num): '1' means picked. Longer than any This_Num.
	/// </summary>
	public static string Save_Items_Hide_Num = "";
	/// <summary>
	/// Game_timer at the last manual save.
	/// </summary>
	public static float Save_timer;
	public static int Scene_fuben_Seasideruins_1F_Save;

	// ==============================================
	// 局内状态
	//==============================================
	// 我方车辆槽位: a slot is free while its V3 equals Null_V3
	public static Vector3 Apc1_V3;
	public static Vector3 Apc2_V3;
	public static Vector3 Apc3_V3;
	public static string Apc1_name = "";
	public static string Apc2_name = "";
	public static string Apc3_name = "";
	// 目标
	/// <summary>
	/// Shared counter; NPCs and lock markers pre-increment it, so IDs start at 1 and 0 means none.
	/// </summary>
	public static int Tag_npc_ID;
	/// <summary>
	/// ID of the locked target; its object is named "Npc_" + ID.
	/// </summary>
	public static int Tag_npcTag_ID;
	/// <summary>
	/// ID of the nearest (tracked) NPC, with its position in Tag_npc_v3.
	/// </summary>
	public static int Tag_npcTrack_ID;
	public static Vector3 Tag_npc_v3;
	/// <summary>
	/// Position of the locked target, kept by Update; Null_V3 when there is none.
	/// </summary>
	public static Vector3 TagID_v3;
	public static Vector3 Tag_Lock_Track_v3;
	/// <summary>
	/// Smallest player distance claimed by an NPC this round; 100000000 means none.
	/// </summary>
	public static float near_Npc_v3;
	// 流程
	/// <summary>
	/// 0 = tank, 1 = on foot. Tank_Or_Human copies it every frame.
	/// </summary>
	public static int User_Num;
	public static int Tank_Or_Human;
	/// <summary>
	/// Pause: timeScale is 0 while true.
	/// </summary>
	public static bool Stop;
	/// <summary>
	/// Set at a boss's or the player's death; Update consumes it and slows time for a moment.
	/// </summary>
	public static bool BulletTime_on;
	public static bool Boss_on;
	public static bool Dead;
	public static int Dead_save;
	public static bool InTown;
	public static bool InLift_on;
	public static bool PlayGame_on;
	public static bool OutDian_on;
	public static bool ToOutDian_Off;
	public static int Nuoa_on;
	// 地图 (Update sets InNight_on; nothing in src sets the other flags: they are the maps' part)
	public static bool InNight_on;
	public static bool InSide_on;
	public static bool Safe_on;
	public static bool Seaside_on;
	public static int UI_Town_Num;
	public static int OutDian_Num;
	public static int Town_Num_tank;
	public static int Town_Num_human;
	public static int OutDian_Num_tank;
	public static int OutDian_Num_human;
	public static string Game_date = "";
	// 设置
	/// <summary>
	/// 0 = tap to move, 1 = joystick.
	/// </summary>
	public static int KeyCode_Num;
	public static int User_Dog_On;

	// ==============================================
	// 伤害 (rolled by shells, read by whoever is hit)
	//==============================================
	public static int Player_Atk;
	public static int Npc_Atk;
	public static int Apc_Atk;
	/// <summary>
	/// Crit chance in percent; a roll of 0..100 at or below it crits.
	/// </summary>
	public static int Crit;
	/// <summary>
	/// Experience of the last kill, the input to ExpUp.
	/// </summary>
	public static int Player_ExpUp;

	// ==============================================
	// 玩家属性 (published by Player, Player_1 and the parts)
	//==============================================
	public static Vector3 Player_V3;
	public static int Player_HP;
	public static int Player_HP_max;
	public static int Player_SP;
	public static int Player_SP_max;
	public static string Player_Name = "";
	public static int Player_Crit;
	public static int Player_Def;
	public static int Player_Nw;
	public static int Player_Max;
	public static int Player_Di;
	public static int Player_Kill;
	public static float Player_MoveSpeed;
	public static float Player_RotSpeed;
	public static int Player_human_Hp;
	public static int Player_human_HpMax;
	//主炮
	public static string Player_zhupao_Name = "";
	public static int Player_zhupao_Atk;
	public static float Player_zhupao_HitCD;
	public static int Player_zhupao_Def;
	public static string Player_zhupao_Bullet = "";
	public static string Player_zhupao_Bullet_max = "";
	public static int Player_zhupao_Weight;
	public static int Player_zhupao_Naijiu;
	public static bool Player_zhupao_OK;
	//副炮
	public static string Player_fupao_Name = "";
	public static int Player_fupao_Atk;
	public static float Player_fupao_HitCD;
	public static int Player_fupao_Def;
	public static int Player_fupao_Bullet;
	public static int Player_fupao_Bullet_max;
	public static int Player_fupao_Weight;
	public static int Player_fupao_Naijiu;
	public static bool Player_fupao_OK;
	//S-E
	public static string Player_se_Name = "";
	public static int Player_se_Atk;
	public static float Player_se_HitCD;
	public static int Player_se_Def;
	public static string Player_se_Bullet = "";
	public static string Player_se_Bullet_max = "";
	public static int Player_se_Weight;
	public static int Player_se_Naijiu;
	public static bool Player_se_OK;
	//处理器
	public static string Player_cpu_Name = "";
	public static int Player_cpu_Def;
	public static int Player_cpu_Weight;
	public static int Player_cpu_Naijiu;
	public static float Player_cpu_RotSpeed;
	public static bool Player_cpu_OK;
	//引擎
	public static string Player_power_Name = "";
	public static int Player_power_Def;
	public static int Player_power_Max;
	public static int Player_power_Weight;
	public static int Player_power_Naijiu;
	public static float Player_power_Speed;
	public static bool Player_power_OK;
	//底盘
	public static string Player_chassis_Name = "";
	public static string Player_chassis_TX = "";
	public static int Player_chassis_Def;
	public static int Player_chassis_Weight;
	public static int Player_UseExp;
	public static int Player_UseExpNextLv;
	public static float Player_UseTime;
	public static int USEexp_Lv;

	/// <summary>
	/// Seconds since the last periodic save.
	/// </summary>
	float timer;
	/// <summary>
	/// Unscaled seconds of bullet time left.
	/// </summary>
	float BulletTime_timer;

	/// <summary>
	/// Runs before every Start, which read the loaded values. Statics survive a scene reload, so
	/// the session state is reset here too.
	/// </summary>
	void Awake () {
		Load();

		Apc1_V3 = Null_V3;
		Apc2_V3 = Null_V3;
		Apc3_V3 = Null_V3;
		Apc1_name = "";
		Apc2_name = "";
		Apc3_name = "";
		Tag_npc_v3 = Null_V3;
		TagID_v3 = Null_V3;
		Tag_Lock_Track_v3 = Null_V3;
		near_Npc_v3 = 100000000f;
		Tag_npc_ID = 0;
		Tag_npcTag_ID = 0;
		Tag_npcTrack_ID = 0;

		Stop = false;
		BulletTime_on = false;
		Boss_on = false;
		InTown = false;
		InLift_on = false;
		PlayGame_on = false;
		// A scene starts with the player in place.
		OutDian_on = true;
		ToOutDian_Off = false;
		Nuoa_on = 0;
		// A load restarts in the tank.
		User_Num = 0;

		timer = 0;
		BulletTime_timer = 0;
		Time.timeScale = 1;
	}

	void Update () {
		// 赏金首重生倒计时
		Boss_Amoeba_Timer = CountDown(Boss_Amoeba_Timer);
		Boss_Apostle9_Timer = CountDown(Boss_Apostle9_Timer);
		Boss_Apostle9_eyes_Timer = CountDown(Boss_Apostle9_eyes_Timer);
		Boss_Artillery_Timer = CountDown(Boss_Artillery_Timer);
		Boss_DeathTruck_Timer = CountDown(Boss_DeathTruck_Timer);
		Boss_DesertCrocodile_Timer = CountDown(Boss_DesertCrocodile_Timer);
		Boss_GarbageLord_Timer = CountDown(Boss_GarbageLord_Timer);
		Boss_GeminiShark_Timer = CountDown(Boss_GeminiShark_Timer);
		Boss_MachineCrab_Timer = CountDown(Boss_MachineCrab_Timer);
		Boss_RageTank_Timer = CountDown(Boss_RageTank_Timer);
		Boss_StarAnt_Timer = CountDown(Boss_StarAnt_Timer);
		Boss_StoneRover_Timer = CountDown(Boss_StoneRover_Timer);
		Boss_Ufo_Timer = CountDown(Boss_Ufo_Timer);
		Boss_gemasiTank_Timer = CountDown(Boss_gemasiTank_Timer);
		Game_timer += Time.deltaTime;
		// 昼夜: a day is 3600 s of game time; its second half is night.
		InNight_on = Game_timer % 3600f >= 1800f;

		// 传送: the one in control (tagged "Player") goes to the exit point "OutDian_" + OutDian_Num;
		// an exit point that the scene lacks leaves it where it stands.
		if (!OutDian_on) {
			GameObject player_obj = GameObject.FindWithTag("Player");
			GameObject outDian_obj = GameObject.Find("OutDian_" + OutDian_Num);
			if (player_obj != null && outDian_obj != null) {
				player_obj.transform.position = outDian_obj.transform.position;
			}
			OutDian_on = true;
			InLift_on = UI_Town_Num == 30;
		}

		// 暂停 / 子弹时间: Stop wins; bullet time runs on unscaled time so it ends on its own.
		if (BulletTime_on) {
			BulletTime_on = false;
			BulletTime_timer = 1f;
		}
		if (Stop) {
			Time.timeScale = 0;
		} else if (BulletTime_timer > 0) {
			BulletTime_timer -= Time.unscaledDeltaTime;
			Time.timeScale = 0.3f;
		} else {
			Time.timeScale = 1;
		}

		// 锁定目标: follow the object named "Npc_" + Tag_npcTag_ID; drop the lock once it is gone.
		if (Tag_npcTag_ID == 0) {
			TagID_v3 = Null_V3;
		} else {
			GameObject tag_obj = GameObject.Find("Npc_" + Tag_npcTag_ID);
			if (tag_obj == null) {
				Tag_npcTag_ID = 0;
				TagID_v3 = Null_V3;
			} else {
				TagID_v3 = tag_obj.transform.position;
			}
		}
		Tag_Lock_Track_v3 = TagID_v3;

		Tank_Or_Human = User_Num;

		// 存档
		if (ReTurn) {
			ReTurn = false;
			timer = 0;
			Save();
		}
		if ((timer += Time.deltaTime) >= 3) {
			timer = 0;
			Save();
		}
	}

	void OnApplicationPause (bool pause) {
		Save();
		PlayerPrefs.Save();
	}

	void OnApplicationQuit () {
		Save();
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Counts a boss timer down by this frame's time, stopping at 0.
	/// </summary>
	static float CountDown (float t) {
		t -= Time.deltaTime;
		if (t < 0) {
			t = 0;
		}
		return t;
	}

	/// <summary>
	/// Loads the keys the callers write (key = field name) and the ones Game saves itself.
	/// </summary>
	static void Load () {
		Gold = PlayerPrefs.GetInt("Gold", 0);
		Game_timer = PlayerPrefs.GetFloat("Game_timer", 0f);
		Boss_Amoeba_Timer = PlayerPrefs.GetFloat("Boss_Amoeba_Timer", 0f);
		Boss_Apostle9_Timer = PlayerPrefs.GetFloat("Boss_Apostle9_Timer", 0f);
		Boss_Apostle9_eyes_Timer = PlayerPrefs.GetFloat("Boss_Apostle9_eyes_Timer", 0f);
		Boss_Artillery_Timer = PlayerPrefs.GetFloat("Boss_Artillery_Timer", 0f);
		Boss_DeathTruck_Timer = PlayerPrefs.GetFloat("Boss_DeathTruck_Timer", 0f);
		Boss_DesertCrocodile_Timer = PlayerPrefs.GetFloat("Boss_DesertCrocodile_Timer", 0f);
		Boss_GarbageLord_Timer = PlayerPrefs.GetFloat("Boss_GarbageLord_Timer", 0f);
		Boss_GeminiShark_Timer = PlayerPrefs.GetFloat("Boss_GeminiShark_Timer", 0f);
		Boss_MachineCrab_Timer = PlayerPrefs.GetFloat("Boss_MachineCrab_Timer", 0f);
		Boss_RageTank_Timer = PlayerPrefs.GetFloat("Boss_RageTank_Timer", 0f);
		Boss_StarAnt_Timer = PlayerPrefs.GetFloat("Boss_StarAnt_Timer", 0f);
		Boss_StoneRover_Timer = PlayerPrefs.GetFloat("Boss_StoneRover_Timer", 0f);
		Boss_Ufo_Timer = PlayerPrefs.GetFloat("Boss_Ufo_Timer", 0f);
		Boss_gemasiTank_Timer = PlayerPrefs.GetFloat("Boss_gemasiTank_Timer", 0f);
		Kill_AlarmRobot = PlayerPrefs.GetInt("Kill_AlarmRobot", 0);
		Kill_Amoeba_1 = PlayerPrefs.GetInt("Kill_Amoeba_1", 0);
		Kill_Amoeba_2 = PlayerPrefs.GetInt("Kill_Amoeba_2", 0);
		Kill_Boss_All = PlayerPrefs.GetInt("Kill_Boss_All", 0);
		Kill_Boss_Amoeba = PlayerPrefs.GetInt("Kill_Boss_Amoeba", 0);
		Kill_Boss_Apostle9 = PlayerPrefs.GetInt("Kill_Boss_Apostle9", 0);
		Kill_Boss_Apostle9_eyes = PlayerPrefs.GetInt("Kill_Boss_Apostle9_eyes", 0);
		Kill_Boss_Artillery = PlayerPrefs.GetInt("Kill_Boss_Artillery", 0);
		Kill_Boss_DeathTruck = PlayerPrefs.GetInt("Kill_Boss_DeathTruck", 0);
		Kill_Boss_DesertCrocodile = PlayerPrefs.GetInt("Kill_Boss_DesertCrocodile", 0);
		Kill_Boss_GarbageLord = PlayerPrefs.GetInt("Kill_Boss_GarbageLord", 0);
		Kill_Boss_GeminiShark = PlayerPrefs.GetInt("Kill_Boss_GeminiShark", 0);
		Kill_Boss_MachineCrab = PlayerPrefs.GetInt("Kill_Boss_MachineCrab", 0);
		Kill_Boss_RageTank = PlayerPrefs.GetInt("Kill_Boss_RageTank", 0);
		Kill_Boss_StarAnt = PlayerPrefs.GetInt("Kill_Boss_StarAnt", 0);
		Kill_Boss_StoneRover = PlayerPrefs.GetInt("Kill_Boss_StoneRover", 0);
		Kill_Boss_Ufo = PlayerPrefs.GetInt("Kill_Boss_Ufo", 0);
		Kill_Boss_gemasiTank = PlayerPrefs.GetInt("Kill_Boss_gemasiTank", 0);
		Kill_DesertCrocodile = PlayerPrefs.GetInt("Kill_DesertCrocodile", 0);
		Kill_LittleCrab = PlayerPrefs.GetInt("Kill_LittleCrab", 0);
		Kill_MarauderTank = PlayerPrefs.GetInt("Kill_MarauderTank", 0);
		Kill_Predator_1 = PlayerPrefs.GetInt("Kill_Predator_1", 0);
		Kill_Rover_1 = PlayerPrefs.GetInt("Kill_Rover_1", 0);
		Kill_WarDog = PlayerPrefs.GetInt("Kill_WarDog", 0);
		Kill_ant_1 = PlayerPrefs.GetInt("Kill_ant_1", 0);
		Kill_ant_2 = PlayerPrefs.GetInt("Kill_ant_2", 0);
		Kill_ant_3 = PlayerPrefs.GetInt("Kill_ant_3", 0);
		Kill_cow = PlayerPrefs.GetInt("Kill_cow", 0);
		Kill_gemasixiao = PlayerPrefs.GetInt("Kill_gemasixiao", 0);
		Kill_paotai_1 = PlayerPrefs.GetInt("Kill_paotai_1", 0);
		Kill_tank_1 = PlayerPrefs.GetInt("Kill_tank_1", 0);
		Kill_tank_2 = PlayerPrefs.GetInt("Kill_tank_2", 0);
		Kill_tank_3 = PlayerPrefs.GetInt("Kill_tank_3", 0);
		Kill_tank_4 = PlayerPrefs.GetInt("Kill_tank_4", 0);
		Kill_tank_5 = PlayerPrefs.GetInt("Kill_tank_5", 0);
		TaskKill_AlarmRobot = PlayerPrefs.GetInt("TaskKill_AlarmRobot", 0);
		TaskKill_Amoeba_1 = PlayerPrefs.GetInt("TaskKill_Amoeba_1", 0);
		TaskKill_Amoeba_2 = PlayerPrefs.GetInt("TaskKill_Amoeba_2", 0);
		TaskKill_Boss_Amoeba = PlayerPrefs.GetInt("TaskKill_Boss_Amoeba", 0);
		TaskKill_Boss_Apostle9 = PlayerPrefs.GetInt("TaskKill_Boss_Apostle9", 0);
		TaskKill_Boss_Apostle9_eyes = PlayerPrefs.GetInt("TaskKill_Boss_Apostle9_eyes", 0);
		TaskKill_Boss_Artillery = PlayerPrefs.GetInt("TaskKill_Boss_Artillery", 0);
		TaskKill_Boss_DeathTruck = PlayerPrefs.GetInt("TaskKill_Boss_DeathTruck", 0);
		TaskKill_Boss_DesertCrocodile = PlayerPrefs.GetInt("TaskKill_Boss_DesertCrocodile", 0);
		TaskKill_Boss_GarbageLord = PlayerPrefs.GetInt("TaskKill_Boss_GarbageLord", 0);
		TaskKill_Boss_GeminiShark = PlayerPrefs.GetInt("TaskKill_Boss_GeminiShark", 0);
		TaskKill_Boss_MachineCrab = PlayerPrefs.GetInt("TaskKill_Boss_MachineCrab", 0);
		TaskKill_Boss_RageTank = PlayerPrefs.GetInt("TaskKill_Boss_RageTank", 0);
		TaskKill_Boss_StarAnt = PlayerPrefs.GetInt("TaskKill_Boss_StarAnt", 0);
		TaskKill_Boss_StoneRover = PlayerPrefs.GetInt("TaskKill_Boss_StoneRover", 0);
		TaskKill_Boss_Ufo = PlayerPrefs.GetInt("TaskKill_Boss_Ufo", 0);
		TaskKill_Boss_gemasiTank = PlayerPrefs.GetInt("TaskKill_Boss_gemasiTank", 0);
		TaskKill_DesertCrocodile = PlayerPrefs.GetInt("TaskKill_DesertCrocodile", 0);
		TaskKill_LittleCrab = PlayerPrefs.GetInt("TaskKill_LittleCrab", 0);
		TaskKill_MarauderTank = PlayerPrefs.GetInt("TaskKill_MarauderTank", 0);
		TaskKill_Predator_1 = PlayerPrefs.GetInt("TaskKill_Predator_1", 0);
		TaskKill_Rover_1 = PlayerPrefs.GetInt("TaskKill_Rover_1", 0);
		TaskKill_WarDog = PlayerPrefs.GetInt("TaskKill_WarDog", 0);
		TaskKill_ant_1 = PlayerPrefs.GetInt("TaskKill_ant_1", 0);
		TaskKill_ant_2 = PlayerPrefs.GetInt("TaskKill_ant_2", 0);
		TaskKill_ant_3 = PlayerPrefs.GetInt("TaskKill_ant_3", 0);
		TaskKill_cow = PlayerPrefs.GetInt("TaskKill_cow", 0);
		TaskKill_gemasixiao = PlayerPrefs.GetInt("TaskKill_gemasixiao", 0);
		TaskKill_paotai_1 = PlayerPrefs.GetInt("TaskKill_paotai_1", 0);
		TaskKill_tank_1 = PlayerPrefs.GetInt("TaskKill_tank_1", 0);
		TaskKill_tank_2 = PlayerPrefs.GetInt("TaskKill_tank_2", 0);
		TaskKill_tank_3 = PlayerPrefs.GetInt("TaskKill_tank_3", 0);
		TaskKill_tank_4 = PlayerPrefs.GetInt("TaskKill_tank_4", 0);
		TaskKill_tank_5 = PlayerPrefs.GetInt("TaskKill_tank_5", 0);
		Boss_Amoeba_Kill = PlayerPrefs.GetInt("Boss_Amoeba_Kill", 0);
		Boss_Apostle9_Kill = PlayerPrefs.GetInt("Boss_Apostle9_Kill", 0);
		Boss_Apostle9_eyes_Kill = PlayerPrefs.GetInt("Boss_Apostle9_eyes_Kill", 0);
		Boss_Artillery_Kill = PlayerPrefs.GetInt("Boss_Artillery_Kill", 0);
		Boss_DeathTruck_Kill = PlayerPrefs.GetInt("Boss_DeathTruck_Kill", 0);
		Boss_DesertCrocodile_Kill = PlayerPrefs.GetInt("Boss_DesertCrocodile_Kill", 0);
		Boss_GarbageLord_Kill = PlayerPrefs.GetInt("Boss_GarbageLord_Kill", 0);
		Boss_GeminiShark_Kill = PlayerPrefs.GetInt("Boss_GeminiShark_Kill", 0);
		Boss_MachineCrab_Kill = PlayerPrefs.GetInt("Boss_MachineCrab_Kill", 0);
		Boss_Nina_Kill = PlayerPrefs.GetInt("Boss_Nina_Kill", 0);
		Boss_RageTank_Kill = PlayerPrefs.GetInt("Boss_RageTank_Kill", 0);
		Boss_StarAnt_Kill = PlayerPrefs.GetInt("Boss_StarAnt_Kill", 0);
		Boss_StoneRover_Kill = PlayerPrefs.GetInt("Boss_StoneRover_Kill", 0);
		Boss_Ufo_Kill = PlayerPrefs.GetInt("Boss_Ufo_Kill", 0);
		Boss_gemasiTank_Kill = PlayerPrefs.GetInt("Boss_gemasiTank_Kill", 0);
		Boss_Amoeba_WantedSave = PlayerPrefs.GetInt("Boss_Amoeba_WantedSave", 0);
		Boss_DeathTruck_WantedSave = PlayerPrefs.GetInt("Boss_DeathTruck_WantedSave", 0);
		Boss_DesertCrocodile_WantedSave = PlayerPrefs.GetInt("Boss_DesertCrocodile_WantedSave", 0);
		Boss_GarbageLord_WantedSave = PlayerPrefs.GetInt("Boss_GarbageLord_WantedSave", 0);
		Boss_GeminiShark_WantedSave = PlayerPrefs.GetInt("Boss_GeminiShark_WantedSave", 0);
		Boss_MachineCrab_WantedSave = PlayerPrefs.GetInt("Boss_MachineCrab_WantedSave", 0);
		Boss_RageTank_WantedSave = PlayerPrefs.GetInt("Boss_RageTank_WantedSave", 0);
		Boss_StarAnt_WantedSave = PlayerPrefs.GetInt("Boss_StarAnt_WantedSave", 0);
		Boss_StoneRover_WantedSave = PlayerPrefs.GetInt("Boss_StoneRover_WantedSave", 0);
		Boss_Ufo_WantedSave = PlayerPrefs.GetInt("Boss_Ufo_WantedSave", 0);
		Boss_gemasiTank_WantedSave = PlayerPrefs.GetInt("Boss_gemasiTank_WantedSave", 0);
		Town_Save_Aola = PlayerPrefs.GetInt("Town_Save_Aola", 0);
		Town_Save_Beaubourg = PlayerPrefs.GetInt("Town_Save_Beaubourg", 0);
		Town_Save_Fog = PlayerPrefs.GetInt("Town_Save_Fog", 0);
		Town_Save_Lado = PlayerPrefs.GetInt("Town_Save_Lado", 0);
		Town_Save_MacaVillage = PlayerPrefs.GetInt("Town_Save_MacaVillage", 0);
		Town_Save_Rock = PlayerPrefs.GetInt("Town_Save_Rock", 0);
		Town_Save_UR = PlayerPrefs.GetInt("Town_Save_UR", 0);
		GameOver_save = PlayerPrefs.GetInt("GameOver_save", 0);
		save_Tank_x = PlayerPrefs.GetFloat("save_Tank_x", 0f);
		save_Tank_y = PlayerPrefs.GetFloat("save_Tank_y", 0f);
		save_Tank_rot = PlayerPrefs.GetFloat("save_Tank_rot", 0f);
		save_Tank_PaotaiRot = PlayerPrefs.GetFloat("save_Tank_PaotaiRot", 0f);
		save_Tank_mapID = PlayerPrefs.GetInt("save_Tank_mapID", 0);
		save_Tank_mapName = PlayerPrefs.GetString("save_Tank_mapName", "");
		// Padded so Substring(This_Num, 1) never runs past the end (Items_Hide_GetBox.cs:20).
		Save_Items_Hide_Num = PlayerPrefs.GetString("Save_Items_Hide_Num", "").PadRight(1000, '0');
		Save_timer = PlayerPrefs.GetFloat("Save_timer", 0f);
		Scene_fuben_Seasideruins_1F_Save = PlayerPrefs.GetInt("Scene_fuben_Seasideruins_1F_Save", 0);
	}

	/// <summary>
	/// Saves what Game owns; the callers save their own keys.
	/// </summary>
	static void Save () {
		PlayerPrefs.SetInt("Gold", Gold);
		PlayerPrefs.SetFloat("Game_timer", Game_timer);
		PlayerPrefs.SetFloat("Boss_Amoeba_Timer", Boss_Amoeba_Timer);
		PlayerPrefs.SetFloat("Boss_Apostle9_Timer", Boss_Apostle9_Timer);
		PlayerPrefs.SetFloat("Boss_Apostle9_eyes_Timer", Boss_Apostle9_eyes_Timer);
		PlayerPrefs.SetFloat("Boss_Artillery_Timer", Boss_Artillery_Timer);
		PlayerPrefs.SetFloat("Boss_DeathTruck_Timer", Boss_DeathTruck_Timer);
		PlayerPrefs.SetFloat("Boss_DesertCrocodile_Timer", Boss_DesertCrocodile_Timer);
		PlayerPrefs.SetFloat("Boss_GarbageLord_Timer", Boss_GarbageLord_Timer);
		PlayerPrefs.SetFloat("Boss_GeminiShark_Timer", Boss_GeminiShark_Timer);
		PlayerPrefs.SetFloat("Boss_MachineCrab_Timer", Boss_MachineCrab_Timer);
		PlayerPrefs.SetFloat("Boss_RageTank_Timer", Boss_RageTank_Timer);
		PlayerPrefs.SetFloat("Boss_StarAnt_Timer", Boss_StarAnt_Timer);
		PlayerPrefs.SetFloat("Boss_StoneRover_Timer", Boss_StoneRover_Timer);
		PlayerPrefs.SetFloat("Boss_Ufo_Timer", Boss_Ufo_Timer);
		PlayerPrefs.SetFloat("Boss_gemasiTank_Timer", Boss_gemasiTank_Timer);
	}

	/// <summary>
	/// An NPC that dies or leaves combat gives up the shared slots it holds. An ID that matches
	/// neither slot changes nothing.
	/// </summary>
	public static void ReTurnNpcV3 (int id) {
		if (Tag_npcTrack_ID == id) {
			Tag_npcTrack_ID = 0;
			Tag_npc_v3 = Null_V3;
			near_Npc_v3 = 100000000f;
		}
		if (Tag_npcTag_ID == id) {
			Tag_npcTag_ID = 0;
			TagID_v3 = Null_V3;
		}
	}

	/// <summary>
	/// 所有还原: asks every part to refresh and save, then saves Game's own fields at once so a
	/// manual save that follows includes them.
	/// </summary>
	public static void Game_AllReTurn () {
		Player.ReTurn = true;
		Player_1.ReTurn = true;
		Player_Zhupao.ReTurn = true;
		Player_Fupao.ReTurn = true;
		Player_SE.ReTurn = true;
		Player_Cpu.ReTurn = true;
		Player_Power.ReTurn = true;
		Player_Chassis.ReTurn = true;
		ZB_All.ReTurn = true;
		Game_Items.ReTurn = true;
		Game_Hunter.ReTurn = true;
		Map_Apc_Open.ReTurn = true;
		SpecificObject_all.ReTurn = true;
		Npc_Boss_Apostle9.ReTurn = true;
		Save();
	}

	/// <summary>
	/// Credits the kill's experience (Player_ExpUp) to the hunter; Player_1 levels up on its
	/// refresh with its own formula and cap.
	/// </summary>
	public static void ExpUp () {
		Player_1.Hunter_exp += Player_ExpUp;
		Player_ExpUp = 0;
		Player_1.Hunter_KillNum++;
		Player_1.ReTurn = true;
		Game_Hunter.ReTurn = true;
	}

	/// <summary>
	/// Requests one rewarded video unless an ad is already running (the button's own busy test).
	/// </summary>
	public static void Game_OpenADS () {
		if (!UnityAdsExample.on && !TGSDK_obj.on) {
			UnityAdsExample.on = true;
		}
	}

	/// <summary>
	/// End of an ad: clears every ad flag and the pause.
	/// </summary>
	public static void Game_CloseADS () {
		UnityAdsExample.on = false;
		TGSDK_obj.on = false;
		UI_button_ads.on = false;
		Stop = false;
	}
}

/*
 * Keeps the saved state of seven player chassis in static fields: for each one an upgrade level,
 * an ownership flag, and a use-experience level, experience count and accumulated use time. Start
 * loads these from PlayerPrefs. When ReTurn is set, LateUpdate writes them back and recomputes
 * each chassis's current and next-level HP, defence and weight from fixed base values. Every frame
 * it then copies the chassis chosen by Chassis_Num into the static fields of Game and Player, and
 * while Game.User_Num is 0 it adds use time and experience to that chassis and levels it up. Raw
 * values are saved on each ReTurn pass and about every three seconds, and Chassis_Num is saved
 * every frame.
 */
using UnityEngine;

public class Player_Chassis : MonoBehaviour {

	/// <summary>
	/// Index of the selected chassis. Values 0 to 6 select the Chassis1 to Chassis7 fields. Start
	/// loads it with default 0, and LateUpdate writes it back to PlayerPrefs every frame.
	/// </summary>
	public static int Chassis_Num;

	/// <summary>
	/// When true, the next LateUpdate saves and recomputes derived stats for all seven chassis,
	/// then clears the flag. Within this class only Start sets it, so later level changes show in
	/// HpMax, Def and Weight only after it is set again.
	/// </summary>
	public static bool ReTurn = true;

	/// <summary>
	/// Seconds counted toward the next experience point. One field serves every chassis, so a
	/// partial second carries over when Chassis_Num changes. Any time past one second is dropped
	/// when it resets.
	/// </summary>
	float Exp_timer=0.0f;

	//-----------------------
	//Chassis1_第一战机参数
	public static int Chassis1_Lv;
	/// <summary>
	/// Base stats of the first chassis. Every level formula in LateUpdate scales from these through
	/// integer division by 5 and 10.
	/// </summary>
	int Chassis1_HpMax_Value=1500;
	int Chassis1_Def_Value=150;
	int Chassis1_Weight_Value=1300;
	/// <summary>
	/// Starts at the base weight so it is not 0 before the first ReTurn pass, which overwrites it
	/// with the level-scaled value.
	/// </summary>
	public static int Chassis1_Weight=1300;
	public static string Chassis1_Name;
	public static int Chassis1_HpMax;
	public static int Chassis1_Def;
	public static string Chassis1_TX;
	/// <summary>
	/// Owned by default. Unlike the Have flags of chassis 2 to 7, it is not loaded from PlayerPrefs
	/// in Start.
	/// </summary>
	public static int Chassis1_Have=1;
	
	/// <summary>
	/// Stats at Lv+1 with the current use-experience level, computed in the same pass as the
	/// current stats.
	/// </summary>
	public static int NextLv_Chassis1_HpMax;
	public static int NextLv_Chassis1_Def;
	public static int NextLv_Chassis1_Weight;
	//-----------
	//Chassis1_超能量 属性
	public static int USEexp1_Lv=1;
	/// <summary>
	/// Points gained at one per second of use. Each level-up subtracts the threshold, so any
	/// surplus carries into the next level.
	/// </summary>
	public static int USEexp1_exp;
	/// <summary>
	/// Threshold for the next use level. It stays 0 until this chassis is selected on a frame with
	/// Game.User_Num 0, because only the switch in LateUpdate computes it.
	/// </summary>
	public static int USEexp1_expNext;
	/// <summary>
	/// Total seconds this chassis has been selected while Game.User_Num is 0, saved as a float.
	/// </summary>
	public static float USEtimer1_Num;

	//-----------------------
	//Chassis2_第二战机参数
	public static int Chassis2_Lv;
	/// <summary>
	/// Base stats of the second chassis. They feed the same formulas as the first.
	/// </summary>
	int Chassis2_HpMax_Value=2200;
	int Chassis2_Def_Value=240;
	int Chassis2_Weight_Value=1800;
	public static string Chassis2_Name;
	public static int Chassis2_HpMax;
	public static int Chassis2_Def;
	public static string Chassis2_TX;
	public static int Chassis2_Weight;
	/// <summary>
	/// Loaded in Start with default 0. Save does not write this or any other Have flag.
	/// </summary>
	public static int Chassis2_Have;
	
	public static int NextLv_Chassis2_HpMax;
	public static int NextLv_Chassis2_Def;
	public static int NextLv_Chassis2_Weight;
	//-----------
	//Chassis2_超能量 属性
	public static int USEexp2_Lv=1;
	public static int USEexp2_exp;
	public static int USEexp2_expNext;
	public static float USEtimer2_Num;

	//-----------------------
	//Chassis3_第三战机参数
	public static int Chassis3_Lv;
	int Chassis3_HpMax_Value=1800;
	int Chassis3_Def_Value=320;
	int Chassis3_Weight_Value=2600;
	public static string Chassis3_Name;
	public static int Chassis3_HpMax;
	public static int Chassis3_Def;
	public static string Chassis3_TX;
	public static int Chassis3_Weight;
	public static int Chassis3_Have;
	
	public static int NextLv_Chassis3_HpMax;
	public static int NextLv_Chassis3_Def;
	public static int NextLv_Chassis3_Weight;
	//-----------
	//Chassis3_超能量 属性
	public static int USEexp3_Lv=1;
	public static int USEexp3_exp;
	public static int USEexp3_expNext;
	public static float USEtimer3_Num;


	//-----------------------
	//Chassis4_第四战机参数
	public static int Chassis4_Lv;
	/// <summary>
	/// The highest base HP and the lowest base defence of the seven chassis.
	/// </summary>
	int Chassis4_HpMax_Value=6500;
	int Chassis4_Def_Value=80;
	int Chassis4_Weight_Value=1900;
	public static string Chassis4_Name;
	public static int Chassis4_HpMax;
	public static int Chassis4_Def;
	public static string Chassis4_TX;
	public static int Chassis4_Weight;
	public static int Chassis4_Have;
	
	public static int NextLv_Chassis4_HpMax;
	public static int NextLv_Chassis4_Def;
	public static int NextLv_Chassis4_Weight;
	//-----------
	//Chassis4_超能量 属性
	public static int USEexp4_Lv=1;
	public static int USEexp4_exp;
	public static int USEexp4_expNext;
	public static float USEtimer4_Num;


	//-----------------------
	//Chassis5_第五战机参数
	public static int Chassis5_Lv;
	int Chassis5_HpMax_Value=2000;
	int Chassis5_Def_Value=480;
	int Chassis5_Weight_Value=3600;
	/// <summary>
	/// Like Chassis1_Weight, it starts at its base value before the first recompute.
	/// </summary>
	public static int Chassis5_Weight=3600;
	public static string Chassis5_Name;
	public static int Chassis5_HpMax;
	public static int Chassis5_Def;
	public static string Chassis5_TX;
	public static int Chassis5_Have;
	
	public static int NextLv_Chassis5_HpMax;
	public static int NextLv_Chassis5_Def;
	public static int NextLv_Chassis5_Weight;
	//-----------
	//Chassis5_超能量 属性
	public static int USEexp5_Lv=1;
	public static int USEexp5_exp;
	public static int USEexp5_expNext;
	public static float USEtimer5_Num;


	//-----------------------
	//Chassis6_第六战机参数
	public static int Chassis6_Lv;
	int Chassis6_HpMax_Value=2700;
	int Chassis6_Def_Value=260;
	int Chassis6_Weight_Value=2400;
	public static string Chassis6_Name;
	public static int Chassis6_HpMax;
	public static int Chassis6_Def;
	public static string Chassis6_TX;
	public static int Chassis6_Weight;
	public static int Chassis6_Have;
	
	public static int NextLv_Chassis6_HpMax;
	public static int NextLv_Chassis6_Def;
	public static int NextLv_Chassis6_Weight;
	//-----------
	//Chassis6_超能量 属性
	public static int USEexp6_Lv=1;
	public static int USEexp6_exp;
	public static int USEexp6_expNext;
	public static float USEtimer6_Num;

	//-----------------------
	//Chassis7_第七战机参数
	public static int Chassis7_Lv;
	int Chassis7_HpMax_Value=2350;
	int Chassis7_Def_Value=260;
	int Chassis7_Weight_Value=2130;
	public static string Chassis7_Name;
	public static int Chassis7_HpMax;
	public static int Chassis7_Def;
	public static string Chassis7_TX;
	public static int Chassis7_Weight;
	public static int Chassis7_Have;
	
	public static int NextLv_Chassis7_HpMax;
	public static int NextLv_Chassis7_Def;
	public static int NextLv_Chassis7_Weight;
	//-----------
	//Chassis7_超能量 属性
	public static int USEexp7_Lv=1;
	public static int USEexp7_exp;
	public static int USEexp7_expNext;
	public static float USEtimer7_Num;
	
	/// <summary>
	/// Starts at 3, so the periodic check in the first LateUpdate passes at once and saves.
	/// </summary>
	float timer=3.0f;
	
	/// <summary>
	/// Loads each chassis's level (default 0), use level (default 1), experience and use time.
	/// Setting ReTurn makes the first LateUpdate compute every derived stat. The static fields
	/// outlive this component, so each new instance forces a fresh recompute.
	/// </summary>
	void Start()
	{
		ReTurn=true;
		timer=3.0f;
		Chassis_Num=PlayerPrefs.GetInt("Chassis_Num",0);

		Chassis1_Lv=PlayerPrefs.GetInt("Chassis1_Lv",0);
		USEexp1_Lv=PlayerPrefs.GetInt("USEexp1_Lv",1);
		USEexp1_exp=PlayerPrefs.GetInt("USEexp1_exp",0);
		USEtimer1_Num=PlayerPrefs.GetFloat ("USEtimer1_Num",0.0f);
		
		Chassis2_Lv=PlayerPrefs.GetInt("Chassis2_Lv",0);
		USEexp2_Lv=PlayerPrefs.GetInt("USEexp2_Lv",1);
		USEexp2_exp=PlayerPrefs.GetInt("USEexp2_exp",0);
		USEtimer2_Num=PlayerPrefs.GetFloat ("USEtimer2_Num",0.0f);
		Chassis2_Have=PlayerPrefs.GetInt("Chassis2_Have",0);
		
		Chassis3_Lv=PlayerPrefs.GetInt("Chassis3_Lv",0);
		USEexp3_Lv=PlayerPrefs.GetInt("USEexp3_Lv",1);
		USEexp3_exp=PlayerPrefs.GetInt("USEexp3_exp",0);
		USEtimer3_Num=PlayerPrefs.GetFloat ("USEtimer3_Num",0.0f);
		Chassis3_Have=PlayerPrefs.GetInt("Chassis3_Have",0);

		Chassis4_Lv=PlayerPrefs.GetInt("Chassis4_Lv",0);
		USEexp4_Lv=PlayerPrefs.GetInt("USEexp4_Lv",1);
		USEexp4_exp=PlayerPrefs.GetInt("USEexp4_exp",0);
		USEtimer4_Num=PlayerPrefs.GetFloat ("USEtimer4_Num",0.0f);
		Chassis4_Have=PlayerPrefs.GetInt("Chassis4_Have",0);

		Chassis5_Lv=PlayerPrefs.GetInt("Chassis5_Lv",0);
		USEexp5_Lv=PlayerPrefs.GetInt("USEexp5_Lv",1);
		USEexp5_exp=PlayerPrefs.GetInt("USEexp5_exp",0);
		USEtimer5_Num=PlayerPrefs.GetFloat ("USEtimer5_Num",0.0f);
		Chassis5_Have=PlayerPrefs.GetInt("Chassis5_Have",0);

		Chassis6_Lv=PlayerPrefs.GetInt("Chassis6_Lv",0);
		USEexp6_Lv=PlayerPrefs.GetInt("USEexp6_Lv",1);
		USEexp6_exp=PlayerPrefs.GetInt("USEexp6_exp",0);
		USEtimer6_Num=PlayerPrefs.GetFloat ("USEtimer6_Num",0.0f);
		Chassis6_Have=PlayerPrefs.GetInt("Chassis6_Have",0);

		Chassis7_Lv=PlayerPrefs.GetInt("Chassis7_Lv",0);
		USEexp7_Lv=PlayerPrefs.GetInt("USEexp7_Lv",1);
		USEexp7_exp=PlayerPrefs.GetInt("USEexp7_exp",0);
		USEtimer7_Num=PlayerPrefs.GetFloat ("USEtimer7_Num",0.0f);
		Chassis7_Have=PlayerPrefs.GetInt("Chassis7_Have",0);
	}
	
	/// <summary>
	/// Writes level, use level, experience and use time for all seven chassis. The Have flags and
	/// thresholds are not written, and Chassis_Num is written separately every frame in LateUpdate.
	/// </summary>
	void Save()
	{
		PlayerPrefs.SetInt("Chassis1_Lv",Chassis1_Lv);
		PlayerPrefs.SetInt("USEexp1_Lv",USEexp1_Lv);
		PlayerPrefs.SetInt("USEexp1_exp",USEexp1_exp);
		PlayerPrefs.SetFloat ("USEtimer1_Num",USEtimer1_Num);
		
		PlayerPrefs.SetInt("Chassis2_Lv",Chassis2_Lv);
		PlayerPrefs.SetInt("USEexp2_Lv",USEexp2_Lv);
		PlayerPrefs.SetInt("USEexp2_exp",USEexp2_exp);
		PlayerPrefs.SetFloat ("USEtimer2_Num",USEtimer2_Num);

		PlayerPrefs.SetInt("Chassis3_Lv",Chassis3_Lv);
		PlayerPrefs.SetInt("USEexp3_Lv",USEexp3_Lv);
		PlayerPrefs.SetInt("USEexp3_exp",USEexp3_exp);
		PlayerPrefs.SetFloat ("USEtimer3_Num",USEtimer3_Num);

		PlayerPrefs.SetInt("Chassis4_Lv",Chassis4_Lv);
		PlayerPrefs.SetInt("USEexp4_Lv",USEexp4_Lv);
		PlayerPrefs.SetInt("USEexp4_exp",USEexp4_exp);
		PlayerPrefs.SetFloat ("USEtimer4_Num",USEtimer4_Num);

		PlayerPrefs.SetInt("Chassis5_Lv",Chassis5_Lv);
		PlayerPrefs.SetInt("USEexp5_Lv",USEexp5_Lv);
		PlayerPrefs.SetInt("USEexp5_exp",USEexp5_exp);
		PlayerPrefs.SetFloat ("USEtimer5_Num",USEtimer5_Num);

		PlayerPrefs.SetInt("Chassis6_Lv",Chassis6_Lv);
		PlayerPrefs.SetInt("USEexp6_Lv",USEexp6_Lv);
		PlayerPrefs.SetInt("USEexp6_exp",USEexp6_exp);
		PlayerPrefs.SetFloat ("USEtimer6_Num",USEtimer6_Num);

		PlayerPrefs.SetInt("Chassis7_Lv",Chassis7_Lv);
		PlayerPrefs.SetInt("USEexp7_Lv",USEexp7_Lv);
		PlayerPrefs.SetInt("USEexp7_exp",USEexp7_exp);
		PlayerPrefs.SetFloat ("USEtimer7_Num",USEtimer7_Num);
	}

	/// <summary>
	/// Each frame this runs the optional ReTurn pass, saves Chassis_Num, runs the three-second
	/// save, and then pushes the selected chassis into Game and Player.
	/// </summary>
	void LateUpdate () {

		if(ReTurn)
		{
			ReTurn=false;

			// Save writes only raw values, which the recompute below leaves unchanged, so saving
			// first stores the same data.
			Save();

			//--------------------------
			Chassis1_Name="RLA";
			// HP = base + Lv*(base/5) + UseLv*(Lv+1)*(base/10) + UseLv*(base/5). At Lv 0 and UseLv
			// 1: 1500 + 0 + 150 + 300 = 1950.
			Chassis1_HpMax=Chassis1_HpMax_Value+(Chassis1_Lv*(Chassis1_HpMax_Value/5))+USEexp1_Lv*(Chassis1_Lv+1)*(Chassis1_HpMax_Value/10)+USEexp1_Lv*(Chassis1_HpMax_Value/5);
			// Each upgrade level adds a tenth of base defence and each use level adds 2. At Lv 0
			// and UseLv 1: 150 + 0 + 2 = 152.
			Chassis1_Def=Chassis1_Def_Value+Chassis1_Lv*(Chassis1_Def_Value/10)+USEexp1_Lv*2;
			// Weight grows by a tenth of base per upgrade level and ignores the use level. At Lv 0
			// this is 1300, and at Lv 1 it is 1430.
			Chassis1_Weight=Chassis1_Weight_Value+Chassis1_Lv*(Chassis1_Weight_Value/10);
			// The numbers in this text match the crit and attack values that case 0 sets on
			// Player, so change both together.
			Chassis1_TX="+20%暴击率";

			// This is the HP formula with Lv+1, so the use term's factor becomes Lv+2. At Lv 0 and
			// UseLv 1: 1500 + 300 + 300 + 300 = 2400, which is 450 more than the current 1950.
			NextLv_Chassis1_HpMax=Chassis1_HpMax_Value+((Chassis1_Lv+1)*(Chassis1_HpMax_Value/5))+USEexp1_Lv*(Chassis1_Lv+2)*(Chassis1_HpMax_Value/10)+USEexp1_Lv*(Chassis1_HpMax_Value/5);
			// At Lv 0 and UseLv 1: 150 + 15 + 2 = 167.
			NextLv_Chassis1_Def=Chassis1_Def_Value+((Chassis1_Lv+1)*(Chassis1_Def_Value/10))+USEexp1_Lv*2;
			NextLv_Chassis1_Weight=Chassis1_Weight_Value+((Chassis1_Lv+1)*(Chassis1_Weight_Value/10));

			//--------------------------
			Chassis2_Name="M-次元机械";
			Chassis2_HpMax=Chassis2_HpMax_Value+Chassis2_Lv*(Chassis2_HpMax_Value/5)+USEexp2_Lv*(Chassis2_Lv+1)*(Chassis2_HpMax_Value/10)+USEexp2_Lv*(Chassis2_HpMax_Value/5);
			Chassis2_Def=Chassis2_Def_Value+Chassis2_Lv*(Chassis2_Def_Value/10)+USEexp2_Lv*2;
			Chassis2_Weight=Chassis2_Weight_Value+Chassis2_Lv*(Chassis2_Weight_Value/10);
			Chassis2_TX="+20%暴击率,50攻击";

			NextLv_Chassis2_HpMax=Chassis2_HpMax_Value+((Chassis2_Lv+1)*(Chassis2_HpMax_Value/5))+USEexp2_Lv*(Chassis2_Lv+2)*(Chassis2_HpMax_Value/10)+USEexp2_Lv*(Chassis2_HpMax_Value/5);
			NextLv_Chassis2_Def=Chassis2_Def_Value+((Chassis2_Lv+1)*(Chassis2_Def_Value/10))+USEexp2_Lv*2;
			NextLv_Chassis2_Weight=Chassis2_Weight_Value+((Chassis2_Lv+1)*(Chassis2_Weight_Value/10));

			//--------------------------
			Chassis3_Name="守护者";
			Chassis3_HpMax=Chassis3_HpMax_Value+Chassis3_Lv*(Chassis3_HpMax_Value/5)+USEexp3_Lv*(Chassis3_Lv+1)*(Chassis3_HpMax_Value/10)+USEexp3_Lv*(Chassis3_HpMax_Value/5);
			Chassis3_Def=Chassis3_Def_Value+Chassis3_Lv*(Chassis3_Def_Value/10)+USEexp3_Lv*2;
			Chassis3_Weight=Chassis3_Weight_Value+Chassis3_Lv*(Chassis3_Weight_Value/10);
			Chassis3_TX="+5%暴击率";
			
			NextLv_Chassis3_HpMax=Chassis3_HpMax_Value+((Chassis3_Lv+1)*(Chassis3_HpMax_Value/5))+USEexp3_Lv*(Chassis3_Lv+2)*(Chassis3_HpMax_Value/10)+USEexp3_Lv*(Chassis3_HpMax_Value/5);
			NextLv_Chassis3_Def=Chassis3_Def_Value+((Chassis3_Lv+1)*(Chassis3_Def_Value/10))+USEexp3_Lv*2;
			NextLv_Chassis3_Weight=Chassis3_Weight_Value+((Chassis3_Lv+1)*(Chassis3_Weight_Value/10));

			//--------------------------
			Chassis4_Name="生物融合体";
			// At Lv 0 and UseLv 1: 6500 + 0 + 650 + 1300 = 8450.
			Chassis4_HpMax=Chassis4_HpMax_Value+Chassis4_Lv*(Chassis4_HpMax_Value/5)+USEexp4_Lv*(Chassis4_Lv+1)*(Chassis4_HpMax_Value/10)+USEexp4_Lv*(Chassis4_HpMax_Value/5);
			Chassis4_Def=Chassis4_Def_Value+Chassis4_Lv*(Chassis4_Def_Value/10)+USEexp4_Lv*2;
			Chassis4_Weight=Chassis4_Weight_Value+Chassis4_Lv*(Chassis4_Weight_Value/10);
			Chassis4_TX="+50%暴击率";
			
			NextLv_Chassis4_HpMax=Chassis4_HpMax_Value+((Chassis4_Lv+1)*(Chassis4_HpMax_Value/5))+USEexp4_Lv*(Chassis4_Lv+2)*(Chassis4_HpMax_Value/10)+USEexp4_Lv*(Chassis4_HpMax_Value/5);
			NextLv_Chassis4_Def=Chassis4_Def_Value+((Chassis4_Lv+1)*(Chassis4_Def_Value/10))+USEexp4_Lv*2;
			NextLv_Chassis4_Weight=Chassis4_Weight_Value+((Chassis4_Lv+1)*(Chassis4_Weight_Value/10));

			//--------------------------
			Chassis5_Name="领域重甲";
			Chassis5_HpMax=Chassis5_HpMax_Value+Chassis5_Lv*(Chassis5_HpMax_Value/5)+USEexp5_Lv*(Chassis5_Lv+1)*(Chassis5_HpMax_Value/10)+USEexp5_Lv*(Chassis5_HpMax_Value/5);
			Chassis5_Def=Chassis5_Def_Value+Chassis5_Lv*(Chassis5_Def_Value/10)+USEexp5_Lv*2;
			Chassis5_Weight=Chassis5_Weight_Value+Chassis5_Lv*(Chassis5_Weight_Value/10);
			Chassis5_TX="无";
			
			NextLv_Chassis5_HpMax=Chassis5_HpMax_Value+((Chassis5_Lv+1)*(Chassis5_HpMax_Value/5))+USEexp5_Lv*(Chassis5_Lv+2)*(Chassis5_HpMax_Value/10)+USEexp5_Lv*(Chassis5_HpMax_Value/5);
			NextLv_Chassis5_Def=Chassis5_Def_Value+((Chassis5_Lv+1)*(Chassis5_Def_Value/10))+USEexp5_Lv*2;
			NextLv_Chassis5_Weight=Chassis5_Weight_Value+((Chassis5_Lv+1)*(Chassis5_Weight_Value/10));

			//--------------------------
			Chassis6_Name="远古战神";
			Chassis6_HpMax=Chassis6_HpMax_Value+Chassis6_Lv*(Chassis6_HpMax_Value/5)+USEexp6_Lv*(Chassis6_Lv+1)*(Chassis6_HpMax_Value/10)+USEexp6_Lv*(Chassis6_HpMax_Value/5);
			Chassis6_Def=Chassis6_Def_Value+Chassis6_Lv*(Chassis6_Def_Value/10)+USEexp6_Lv*2;
			Chassis6_Weight=Chassis6_Weight_Value+Chassis6_Lv*(Chassis6_Weight_Value/10);
			Chassis6_TX="+30%暴击率,80攻击";
			
			NextLv_Chassis6_HpMax=Chassis6_HpMax_Value+((Chassis6_Lv+1)*(Chassis6_HpMax_Value/5))+USEexp6_Lv*(Chassis6_Lv+2)*(Chassis6_HpMax_Value/10)+USEexp6_Lv*(Chassis6_HpMax_Value/5);
			NextLv_Chassis6_Def=Chassis6_Def_Value+((Chassis6_Lv+1)*(Chassis6_Def_Value/10))+USEexp6_Lv*2;
			NextLv_Chassis6_Weight=Chassis6_Weight_Value+((Chassis6_Lv+1)*(Chassis6_Weight_Value/10));

			//--------------------------
			Chassis7_Name="G-次元机械";
			Chassis7_HpMax=Chassis7_HpMax_Value+Chassis7_Lv*(Chassis7_HpMax_Value/5)+USEexp7_Lv*(Chassis7_Lv+1)*(Chassis7_HpMax_Value/10)+USEexp7_Lv*(Chassis7_HpMax_Value/5);
			Chassis7_Def=Chassis7_Def_Value+Chassis7_Lv*(Chassis7_Def_Value/10)+USEexp7_Lv*2;
			Chassis7_Weight=Chassis7_Weight_Value+Chassis7_Lv*(Chassis7_Weight_Value/10);
			Chassis7_TX="免疫破甲攻击";
			
			NextLv_Chassis7_HpMax=Chassis7_HpMax_Value+((Chassis7_Lv+1)*(Chassis7_HpMax_Value/5))+USEexp7_Lv*(Chassis7_Lv+2)*(Chassis7_HpMax_Value/10)+USEexp7_Lv*(Chassis7_HpMax_Value/5);
			NextLv_Chassis7_Def=Chassis7_Def_Value+((Chassis7_Lv+1)*(Chassis7_Def_Value/10))+USEexp7_Lv*2;
			NextLv_Chassis7_Weight=Chassis7_Weight_Value+((Chassis7_Lv+1)*(Chassis7_Weight_Value/10));
		}

		// Written every frame, whether or not ReTurn or the timer triggered a save.
		PlayerPrefs.SetInt("Chassis_Num",Chassis_Num);

		// Adds this frame's time before comparing. Resetting to 0 rather than subtracting 3 drops
		// the excess, so saves come at least three seconds apart.
		if(( timer += Time.deltaTime)>=3.0f)
		{
			timer=0.0f;
			Save();
		}

		// Chassis_Num is 0-based, so case 0 maps to the Chassis1_* fields. Any index outside 0..6
		// matches no case, and nothing else is pushed to Game or Player that frame.
		Player.Immune_def_on=false;
		// Only the selected chassis accrues time and experience. The others keep their values
		// until they are selected.
		switch(Chassis_Num){
		case 0:
			Game.Player_chassis_Name=Chassis1_Name;
			Player.Hp_max=Chassis1_HpMax;
			Game.Player_chassis_Def=Chassis1_Def;
			// These two are copied before this frame's experience update, so they lag one frame
			// behind, while Game.USEexp_Lv below is copied after the update.
			Game.Player_UseExp=USEexp1_exp;
			Game.Player_UseExpNextLv=USEexp1_expNext;
			Game.Player_UseTime=USEtimer1_Num;
			Game.Player_chassis_TX=Chassis1_TX;
			// Crit and attack bonuses that match the numbers in Chassis1_TX.
			Player.Crit_temp_chassis=20;
			Player.Atk_temp_chassis=0;

			// Use time and experience accrue only while Game.User_Num is 0. Otherwise the
			// chassis's values are still published but stay frozen.
			if(Game.User_Num==0)
			{
				USEtimer1_Num+=Time.deltaTime;
				
				// Awards one point each time the accumulated frame time reaches a second. At 60
				// frames per second this is about one point per 60 frames.
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp1_exp+=1;
				}
				// Threshold = 30*(Lv³+1)+350: 410 at level 1, 620 at level 2, 30380 at level 10,
				// and 30000380 at level 100, which fits in an int.
				USEexp1_expNext=30*(USEexp1_Lv*USEexp1_Lv*USEexp1_Lv+1)+350;
				
				// Allows at most one level per frame. At level 100 the check fails, so the level
				// stays at 100 while experience keeps growing.
				if(USEexp1_exp>=USEexp1_expNext&&USEexp1_Lv<100)
				{
					USEexp1_exp-=USEexp1_expNext;
					USEexp1_Lv+=1;		
				}
			}

			// Copied after the level-up, so Game sees the new level on the same frame.
			Game.USEexp_Lv=USEexp1_Lv;
			Game.Player_chassis_Weight=Chassis1_Weight;

		break;
		case 1:
			Game.Player_chassis_Name=Chassis2_Name;
			Player.Hp_max=Chassis2_HpMax;
			Game.Player_chassis_Def=Chassis2_Def;
			Game.Player_UseExp=USEexp2_exp;
			Game.Player_UseExpNextLv=USEexp2_expNext;
			Game.Player_UseTime=USEtimer2_Num;
			Game.Player_chassis_TX=Chassis2_TX;
			Player.Crit_temp_chassis=20;
			// The second chassis adds 50 attack on top of crit, as its TX text states.
			Player.Atk_temp_chassis=50;
			
			if(Game.User_Num==0)
			{
				USEtimer2_Num+=Time.deltaTime;
				
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp2_exp+=1;
				}
				USEexp2_expNext=30*(USEexp2_Lv*USEexp2_Lv*USEexp2_Lv+1)+350;
				
				if(USEexp2_exp>=USEexp2_expNext&&USEexp2_Lv<100)
				{
					USEexp2_exp-=USEexp2_expNext;
					USEexp2_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp2_Lv;
			Game.Player_chassis_Weight=Chassis2_Weight;
		break;
		case 2:
			Game.Player_chassis_Name=Chassis3_Name;
			Player.Hp_max=Chassis3_HpMax;
			Game.Player_chassis_Def=Chassis3_Def;
			Game.Player_UseExp=USEexp3_exp;
			Game.Player_UseExpNextLv=USEexp3_expNext;
			Game.Player_UseTime=USEtimer3_Num;
			Game.Player_chassis_TX=Chassis3_TX;
			// Crit of 5 and no attack bonus, matching Chassis3_TX.
			Player.Crit_temp_chassis=5;
			Player.Atk_temp_chassis=0;
			
			if(Game.User_Num==0)
			{
				USEtimer3_Num+=Time.deltaTime;
				
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp3_exp+=1;
				}
				USEexp3_expNext=30*(USEexp3_Lv*USEexp3_Lv*USEexp3_Lv+1)+350;
				
				if(USEexp3_exp>=USEexp3_expNext&&USEexp3_Lv<100)
				{
					USEexp3_exp-=USEexp3_expNext;
					USEexp3_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp3_Lv;
			Game.Player_chassis_Weight=Chassis3_Weight;
		break;
		case 3:
			Game.Player_chassis_Name=Chassis4_Name;
			Player.Hp_max=Chassis4_HpMax;
			Game.Player_chassis_Def=Chassis4_Def;
			Game.Player_UseExp=USEexp4_exp;
			Game.Player_UseExpNextLv=USEexp4_expNext;
			Game.Player_UseTime=USEtimer4_Num;
			Game.Player_chassis_TX=Chassis4_TX;
			// Crit of 50, matching Chassis4_TX.
			Player.Crit_temp_chassis=50;
			Player.Atk_temp_chassis=0;
			
			if(Game.User_Num==0)
			{
				USEtimer4_Num+=Time.deltaTime;
				
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp4_exp+=1;
				}
				USEexp4_expNext=30*(USEexp4_Lv*USEexp4_Lv*USEexp4_Lv+1)+350;
				
				if(USEexp4_exp>=USEexp4_expNext&&USEexp4_Lv<100)
				{
					USEexp4_exp-=USEexp4_expNext;
					USEexp4_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp4_Lv;
			Game.Player_chassis_Weight=Chassis4_Weight;
		break;
		case 4:
			Game.Player_chassis_Name=Chassis5_Name;
			Player.Hp_max=Chassis5_HpMax;
			Game.Player_chassis_Def=Chassis5_Def;
			Game.Player_UseExp=USEexp5_exp;
			Game.Player_UseExpNextLv=USEexp5_expNext;
			Game.Player_UseTime=USEtimer5_Num;
			Game.Player_chassis_TX=Chassis5_TX;
			// No crit or attack bonus, matching Chassis5_TX.
			Player.Crit_temp_chassis=0;
			Player.Atk_temp_chassis=0;
			
			if(Game.User_Num==0)
			{
				USEtimer5_Num+=Time.deltaTime;
				
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp5_exp+=1;
				}
				USEexp5_expNext=30*(USEexp5_Lv*USEexp5_Lv*USEexp5_Lv+1)+350;
				
				if(USEexp5_exp>=USEexp5_expNext&&USEexp5_Lv<100)
				{
					USEexp5_exp-=USEexp5_expNext;
					USEexp5_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp5_Lv;
			Game.Player_chassis_Weight=Chassis5_Weight;
		break;
		case 5:
			Game.Player_chassis_Name=Chassis6_Name;
			Player.Hp_max=Chassis6_HpMax;
			Game.Player_chassis_Def=Chassis6_Def;
			Game.Player_UseExp=USEexp6_exp;
			Game.Player_UseExpNextLv=USEexp6_expNext;
			Game.Player_UseTime=USEtimer6_Num;
			Game.Player_chassis_TX=Chassis6_TX;
			// Crit of 30 and attack of 80, matching Chassis6_TX.
			Player.Crit_temp_chassis=30;
			Player.Atk_temp_chassis=80;
			
			if(Game.User_Num==0)
			{
				USEtimer6_Num+=Time.deltaTime;
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp6_exp+=1;
				}
				USEexp6_expNext=30*(USEexp6_Lv*USEexp6_Lv*USEexp6_Lv+1)+350;
				if(USEexp6_exp>=USEexp6_expNext&&USEexp6_Lv<100)
				{
					USEexp6_exp-=USEexp6_expNext;
					USEexp6_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp6_Lv;
			Game.Player_chassis_Weight=Chassis6_Weight;
		break;
		case 6:
			Game.Player_chassis_Name=Chassis7_Name;
			Player.Hp_max=Chassis7_HpMax;
			Game.Player_chassis_Def=Chassis7_Def;
			Game.Player_UseExp=USEexp7_exp;
			Game.Player_UseExpNextLv=USEexp7_expNext;
			Game.Player_UseTime=USEtimer7_Num;
			Game.Player_chassis_TX=Chassis7_TX;
			// No crit or attack bonus. This chassis's effect is the Immune_def_on flag below, as
			// its TX text describes.
			Player.Crit_temp_chassis=0;
			Player.Atk_temp_chassis=0;
			// Only this case sets Immune_def_on to true; it is cleared above for the others.
			Player.Immune_def_on=true;
			
			if(Game.User_Num==0)
			{
				USEtimer7_Num+=Time.deltaTime;
				
				if((Exp_timer +=Time.deltaTime)>=1.0f)
				{
					Exp_timer=0.0f;
					USEexp7_exp+=1;
				}
				USEexp7_expNext=30*(USEexp7_Lv*USEexp7_Lv*USEexp7_Lv+1)+350;
				
				// The same threshold and cap rule as the other six chassis, applied to this
				// chassis's own counters.
				if(USEexp7_exp>=USEexp7_expNext&&USEexp7_Lv<100)
				{
					USEexp7_exp-=USEexp7_expNext;
					USEexp7_Lv+=1;	
				}
			}
			
			Game.USEexp_Lv=USEexp7_Lv;
			// Weight is pushed from the last ReTurn pass and does not change with use-level gains
			// in between.
			Game.Player_chassis_Weight=Chassis7_Weight;
		break;
		}
	}
}

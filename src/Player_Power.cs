/*
 * Keeps seven engine records in static fields. Start loads each level and Naijiu, plus the Have
 * values for engines 2 to 7, from PlayerPrefs. Whenever the static ReTurn flag is set, LateUpdate
 * saves, then rebuilds every record's name, current-level and next-level stats from the private
 * base values, and clamps Naijiu. Every LateUpdate also stores Power_Num, saves levels and Naijiu
 * every 3 seconds, and copies the record picked by Power_Num (0 to 6) into Game and Player
 * statics. A level change reaches the derived stats only after ReTurn is set again.
 */
using UnityEngine;

public class Player_Power : MonoBehaviour {

	/// <summary>
	/// Starts true, and Start sets it again, so the first LateUpdate after each load computes all
	/// stats before the switch reads them.
	/// </summary>
	public static bool ReTurn = true;

	/// <summary>
	/// Power1_Have starts at 1 and is never loaded or written in this class. Power2_Have to
	/// Power7_Have start at 0 and read 0 when their keys are missing.
	/// </summary>
	public static int 
	Power_Num,
	Power1_Lv,
	Power1_Naijiu = 100,
	Power1_Have = 1;
	
	public static string 
	Power1_Name;
	
	/// <summary>
	/// The MoveSpeed, Def, Max and Weight fields, and their NextLv copies, are written only in the
	/// ReTurn block of LateUpdate. Until that runs they hold 0 and the names are null.
	/// </summary>
	public static float 
	Power1_MoveSpeed,
	NextLv_Power1_MoveSpeed;
	
	public static int 	
	Power1_Def,
	Power1_Max,
	Power1_Weight,
	NextLv_Power1_Def,
	NextLv_Power1_Max,
	NextLv_Power1_Weight;
	
	public static int 
	Power2_Lv,
	Power2_Naijiu = 100;
	
	public static string 
	Power2_Name;
	
	public static float 
	Power2_MoveSpeed,
	NextLv_Power2_MoveSpeed;
	
	public static int 	
	Power2_Def,
	Power2_Max,
	Power2_Weight,
	Power2_Have,
	NextLv_Power2_Def,
	NextLv_Power2_Max,
	NextLv_Power2_Weight;
	
	public static int 
	Power3_Lv,
	Power3_Naijiu = 100;
	
	public static string 
	Power3_Name;
	
	public static float 
	Power3_MoveSpeed,
	NextLv_Power3_MoveSpeed;
	
	public static int 	
	Power3_Def,
	Power3_Max,
	Power3_Weight,
	Power3_Have,
	NextLv_Power3_Def,
	NextLv_Power3_Max,
	NextLv_Power3_Weight;
	
	public static int 
	Power4_Lv,
	Power4_Naijiu = 100;
	
	public static string 
	Power4_Name;
	
	public static float 
	Power4_MoveSpeed,
	NextLv_Power4_MoveSpeed;
	
	public static int 	
	Power4_Def,
	Power4_Max,
	Power4_Weight,
	Power4_Have,
	NextLv_Power4_Def,
	NextLv_Power4_Max,
	NextLv_Power4_Weight;
	
	public static int 
	Power5_Lv,
	Power5_Naijiu = 100;
	
	public static string 
	Power5_Name;
	
	public static float 
	Power5_MoveSpeed,
	NextLv_Power5_MoveSpeed;
	
	public static int 	
	Power5_Def,
	Power5_Max,
	Power5_Weight,
	Power5_Have,
	NextLv_Power5_Def,
	NextLv_Power5_Max,
	NextLv_Power5_Weight;
	
	public static int 
	Power6_Lv,
	Power6_Naijiu = 100;
	
	public static string 
	Power6_Name;
	
	public static float 
	Power6_MoveSpeed,
	NextLv_Power6_MoveSpeed;
	
	public static int 	
	Power6_Def,
	Power6_Max,
	Power6_Weight,
	Power6_Have,
	NextLv_Power6_Def,
	NextLv_Power6_Max,
	NextLv_Power6_Weight;
	
	public static int 
	Power7_Lv,
	Power7_Naijiu = 100;
	
	public static string 
	Power7_Name;
	
	public static float 
	Power7_MoveSpeed,
	NextLv_Power7_MoveSpeed;
	
	public static int 	
	Power7_Def,
	Power7_Max,
	Power7_Weight,
	Power7_Have,
	NextLv_Power7_Def,
	NextLv_Power7_Max,
	NextLv_Power7_Weight;
	
	
	/// <summary>
	/// Counts seconds toward the periodic save. Start resets it to 3, so the first LateUpdate saves
	/// at once.
	/// </summary>
	private float timer = 3;
	
	
	//标准
	private float Power1_MoveSpeed_Value = 1.2f;
	/// <summary>
	/// Level-0 stats for each engine; each level adds a tenth of the base. Every int base here is a
	/// multiple of 10, so the integer division Value / 10 loses nothing; a base of 125 would step
	/// by 12, not 12.5. MoveSpeed divides by 10f, so it stays fractional.
	/// </summary>
	private int 	
	Power1_Def_Value = 100,
	Power1_Max_Value = 4500,
	Power1_Weight_Value = 70;
	
	private float Power2_MoveSpeed_Value = 1.6f;
	private int 	
	Power2_Def_Value = 150,
	Power2_Max_Value = 8200,
	Power2_Weight_Value = 120;
	
	private float Power3_MoveSpeed_Value = 1.3f;
	private int 	
	Power3_Def_Value = 120,
	Power3_Max_Value = 6500,
	Power3_Weight_Value = 80;
	
	private float Power4_MoveSpeed_Value = 1f;
	private int 	
	Power4_Def_Value = 560,
	Power4_Max_Value = 7500,
	Power4_Weight_Value = 200;
	
	private float Power5_MoveSpeed_Value = 1.7f;
	private int 	
	Power5_Def_Value = 120,
	Power5_Max_Value = 6800,
	Power5_Weight_Value = 60;
	
	private float Power6_MoveSpeed_Value = 1.5f;
	private int 	
	Power6_Def_Value = 200,
	Power6_Max_Value = 9800,
	Power6_Weight_Value = 160;
	
	
	private float Power7_MoveSpeed_Value = 1.5f;
	private int 	
	Power7_Def_Value = 150,
	Power7_Max_Value = 7400,
	Power7_Weight_Value = 180;


	



	
	/// <summary>
	/// Missing keys give level 0, Naijiu 100 and Have 0.
	/// </summary>
	void Start(){
		
		ReTurn = true;
		
		timer = 3;
		
		//读取 Power
		
		Power_Num 				= PlayerPrefs.GetInt("Power_Num", 0);
		
		Power1_Lv 				= PlayerPrefs.GetInt("Power1_Lv", 0);
		Power1_Naijiu 			= PlayerPrefs.GetInt("Power1_Naijiu", 100);

		Power2_Lv 				= PlayerPrefs.GetInt("Power2_Lv", 0);
		Power2_Naijiu 			= PlayerPrefs.GetInt("Power2_Naijiu", 100);
		Power2_Have 			= PlayerPrefs.GetInt("Power2_Have", 0);
		
		Power3_Lv 				= PlayerPrefs.GetInt("Power3_Lv", 0);
		Power3_Naijiu 			= PlayerPrefs.GetInt("Power3_Naijiu", 100);
		Power3_Have 			= PlayerPrefs.GetInt("Power3_Have", 0);
		
		Power4_Lv 				= PlayerPrefs.GetInt("Power4_Lv", 0);
		Power4_Naijiu 			= PlayerPrefs.GetInt("Power4_Naijiu", 100);
		Power4_Have 			= PlayerPrefs.GetInt("Power4_Have", 0);
		
		Power5_Lv 				= PlayerPrefs.GetInt("Power5_Lv", 0);
		Power5_Naijiu 			= PlayerPrefs.GetInt("Power5_Naijiu", 100);
		Power5_Have 			= PlayerPrefs.GetInt("Power5_Have", 0);
		
		Power6_Lv 				= PlayerPrefs.GetInt("Power6_Lv", 0);
		Power6_Naijiu 			= PlayerPrefs.GetInt("Power6_Naijiu", 100);
		Power6_Have 			= PlayerPrefs.GetInt("Power6_Have", 0);
		
		Power7_Lv 				= PlayerPrefs.GetInt("Power7_Lv", 0);
		Power7_Naijiu 			= PlayerPrefs.GetInt("Power7_Naijiu", 100);
		Power7_Have 			= PlayerPrefs.GetInt("Power7_Have", 0);
		
		
		
		// When Game.Town_Save_Lado is 0, the loaded Power1_Naijiu is replaced with 100; the other
		// engines keep their loaded values.
		if(Game.Town_Save_Lado == 0){//世界第一次运行游戏
			Power1_Naijiu = 100;
		}

	}
	
	//保存
	private void Save(){

		// Writes only level and Naijiu for all seven engines. Power_Num is written separately
		// every frame, and Have is read in Start but not written here. Called from the ReTurn
		// block and from the 3-second timer.
		PlayerPrefs.SetInt("Power1_Lv", Power1_Lv);
		PlayerPrefs.SetInt("Power1_Naijiu", Power1_Naijiu);
		
		PlayerPrefs.SetInt("Power2_Lv", Power2_Lv);
		PlayerPrefs.SetInt("Power2_Naijiu", Power2_Naijiu);
		
		PlayerPrefs.SetInt("Power3_Lv", Power3_Lv);
		PlayerPrefs.SetInt("Power3_Naijiu", Power3_Naijiu);
		
		PlayerPrefs.SetInt("Power4_Lv", Power4_Lv);
		PlayerPrefs.SetInt("Power4_Naijiu", Power4_Naijiu);
		
		PlayerPrefs.SetInt("Power5_Lv", Power5_Lv);
		PlayerPrefs.SetInt("Power5_Naijiu", Power5_Naijiu);
		
		PlayerPrefs.SetInt("Power6_Lv", Power6_Lv);
		PlayerPrefs.SetInt("Power6_Naijiu", Power6_Naijiu);
		
		PlayerPrefs.SetInt("Power7_Lv", Power7_Lv);
		PlayerPrefs.SetInt("Power7_Naijiu", Power7_Naijiu);

	}
	

	void LateUpdate(){
		
		
		// The flag is cleared first, so the block runs once per request. It rebuilds all seven
		// records, not just the selected one.
		if(ReTurn == true){
			ReTurn = false;
			
			Save();
			
			//机械1
			Power1_Name = "OHC";
			
			// Current-level stats use base + Lv × base/10. For engine 1 at Lv 2: MoveSpeed 1.2 + 2
			// × 0.12 = 1.44, Def 100 + 2 × 10 = 120, Max 4500 + 2 × 450 = 5400, Weight 70 + 2 × 7
			// = 84.
			Power1_MoveSpeed = Power1_MoveSpeed_Value + (Power1_Lv * (Power1_MoveSpeed_Value / 10f));
			Power1_Def = Power1_Def_Value + (Power1_Lv * (Power1_Def_Value / 10));
			Power1_Max = Power1_Max_Value + (Power1_Lv * (Power1_Max_Value / 10));
			Power1_Weight = Power1_Weight_Value + (Power1_Lv * (Power1_Weight_Value / 10));
			
			// Naijiu is bounded to 0–100 only at this point. A value changed elsewhere between
			// recomputes is passed to Game as it is until ReTurn is set again.
			Power1_Naijiu = Mathf.Clamp(Power1_Naijiu, 0, 100);
			
			//机械1 NextLv
			NextLv_Power1_MoveSpeed = Power1_MoveSpeed_Value + ((Power1_Lv +1) * (Power1_MoveSpeed_Value / 10f));
			// NextLv uses Lv + 1 in the same formula, giving current plus one step: engine 1 at Lv
			// 2 gives Def 130 and Max 5850.
			NextLv_Power1_Def = Power1_Def_Value + ((Power1_Lv +1) * (Power1_Def_Value / 10));
			NextLv_Power1_Max = Power1_Max_Value + ((Power1_Lv +1) * (Power1_Max_Value / 10));
			NextLv_Power1_Weight = Power1_Weight_Value + ((Power1_Lv +1) * (Power1_Weight_Value / 10));
			

			
			//机械2
			Power2_Name = "M-次元引擎";
			
			Power2_MoveSpeed = Power2_MoveSpeed_Value + (Power2_Lv * (Power2_MoveSpeed_Value / 10f));
			// For engine 2 each level adds 0.16 MoveSpeed, 15 Def, 820 Max and 12 Weight.
			Power2_Def = Power2_Def_Value + (Power2_Lv * (Power2_Def_Value / 10));
			Power2_Max = Power2_Max_Value + (Power2_Lv * (Power2_Max_Value / 10));
			Power2_Weight = Power2_Weight_Value + (Power2_Lv * (Power2_Weight_Value / 10));
			
			Power2_Naijiu = Mathf.Clamp(Power2_Naijiu, 0, 100);
			
			//机械2 NextLv
			NextLv_Power2_MoveSpeed = Power2_MoveSpeed_Value + ((Power2_Lv +1) * (Power2_MoveSpeed_Value / 10f));
			NextLv_Power2_Def = Power2_Def_Value + ((Power2_Lv +1) * (Power2_Def_Value / 10));
			NextLv_Power2_Max = Power2_Max_Value + ((Power2_Lv +1) * (Power2_Max_Value / 10));
			NextLv_Power2_Weight = Power2_Weight_Value + ((Power2_Lv +1) * (Power2_Weight_Value / 10));
			

			
			//机械3
			Power3_Name = "V100";
			
			Power3_MoveSpeed = Power3_MoveSpeed_Value + (Power3_Lv * (Power3_MoveSpeed_Value / 10f));
			Power3_Def = Power3_Def_Value + (Power3_Lv * (Power3_Def_Value / 10));
			Power3_Max = Power3_Max_Value + (Power3_Lv * (Power3_Max_Value / 10));
			Power3_Weight = Power3_Weight_Value + (Power3_Lv * (Power3_Weight_Value / 10));
			
			Power3_Naijiu = Mathf.Clamp(Power3_Naijiu, 0, 100);
			
			//机械3 NextLv
			NextLv_Power3_MoveSpeed = Power3_MoveSpeed_Value + ((Power3_Lv +1) * (Power3_MoveSpeed_Value / 10f));
			NextLv_Power3_Def = Power3_Def_Value + ((Power3_Lv +1) * (Power3_Def_Value / 10));
			NextLv_Power3_Max = Power3_Max_Value + ((Power3_Lv +1) * (Power3_Max_Value / 10));
			NextLv_Power3_Weight = Power3_Weight_Value + ((Power3_Lv +1) * (Power3_Weight_Value / 10));
			

			
			//机械4
			Power4_Name = "雷龙引擎";
			
			Power4_MoveSpeed = Power4_MoveSpeed_Value + (Power4_Lv * (Power4_MoveSpeed_Value / 10f));
			// Engine 4's Def base of 560 steps by 56, so Lv 1 gives 616 and its NextLv 672.
			Power4_Def = Power4_Def_Value + (Power4_Lv * (Power4_Def_Value / 10));
			Power4_Max = Power4_Max_Value + (Power4_Lv * (Power4_Max_Value / 10));
			Power4_Weight = Power4_Weight_Value + (Power4_Lv * (Power4_Weight_Value / 10));
			
			Power4_Naijiu = Mathf.Clamp(Power4_Naijiu, 0, 100);
			
			//机械4 NextLv
			NextLv_Power4_MoveSpeed = Power4_MoveSpeed_Value + ((Power4_Lv +1) * (Power4_MoveSpeed_Value / 10f));
			NextLv_Power4_Def = Power4_Def_Value + ((Power4_Lv +1) * (Power4_Def_Value / 10));
			NextLv_Power4_Max = Power4_Max_Value + ((Power4_Lv +1) * (Power4_Max_Value / 10));
			NextLv_Power4_Weight = Power4_Weight_Value + ((Power4_Lv +1) * (Power4_Weight_Value / 10));
			

			
			//机械5
			Power5_Name = "核能推动机";
			
			Power5_MoveSpeed = Power5_MoveSpeed_Value + (Power5_Lv * (Power5_MoveSpeed_Value / 10f));
			Power5_Def = Power5_Def_Value + (Power5_Lv * (Power5_Def_Value / 10));
			Power5_Max = Power5_Max_Value + (Power5_Lv * (Power5_Max_Value / 10));
			Power5_Weight = Power5_Weight_Value + (Power5_Lv * (Power5_Weight_Value / 10));
			
			Power5_Naijiu = Mathf.Clamp(Power5_Naijiu, 0, 100);
			
			//机械5 NextLv
			NextLv_Power5_MoveSpeed = Power5_MoveSpeed_Value + ((Power5_Lv +1) * (Power5_MoveSpeed_Value / 10f));
			NextLv_Power5_Def = Power5_Def_Value + ((Power5_Lv +1) * (Power5_Def_Value / 10));
			NextLv_Power5_Max = Power5_Max_Value + ((Power5_Lv +1) * (Power5_Max_Value / 10));
			NextLv_Power5_Weight = Power5_Weight_Value + ((Power5_Lv +1) * (Power5_Weight_Value / 10));
			

			
			//机械6
			Power6_Name = "远古机械";
			
			Power6_MoveSpeed = Power6_MoveSpeed_Value + (Power6_Lv * (Power6_MoveSpeed_Value / 10f));
			Power6_Def = Power6_Def_Value + (Power6_Lv * (Power6_Def_Value / 10));
			Power6_Max = Power6_Max_Value + (Power6_Lv * (Power6_Max_Value / 10));
			Power6_Weight = Power6_Weight_Value + (Power6_Lv * (Power6_Weight_Value / 10));
			
			Power6_Naijiu = Mathf.Clamp(Power6_Naijiu, 0, 100);
			
			//机械6 NextLv
			NextLv_Power6_MoveSpeed = Power6_MoveSpeed_Value + ((Power6_Lv +1) * (Power6_MoveSpeed_Value / 10f));
			NextLv_Power6_Def = Power6_Def_Value + ((Power6_Lv +1) * (Power6_Def_Value / 10));
			NextLv_Power6_Max = Power6_Max_Value + ((Power6_Lv +1) * (Power6_Max_Value / 10));
			NextLv_Power6_Weight = Power6_Weight_Value + ((Power6_Lv +1) * (Power6_Weight_Value / 10));
			

			
			//机械7
			Power7_Name = "G-次元引擎";
			
			// Engines 6 and 7 share the MoveSpeed base 1.5, so at equal levels their speeds match.
			Power7_MoveSpeed = Power7_MoveSpeed_Value + (Power7_Lv * (Power7_MoveSpeed_Value / 10f));
			Power7_Def = Power7_Def_Value + (Power7_Lv * (Power7_Def_Value / 10));
			Power7_Max = Power7_Max_Value + (Power7_Lv * (Power7_Max_Value / 10));
			Power7_Weight = Power7_Weight_Value + (Power7_Lv * (Power7_Weight_Value / 10));
			
			Power7_Naijiu = Mathf.Clamp(Power7_Naijiu, 0, 100);
			
			//机械7 NextLv
			NextLv_Power7_MoveSpeed = Power7_MoveSpeed_Value + ((Power7_Lv +1) * (Power7_MoveSpeed_Value / 10f));
			NextLv_Power7_Def = Power7_Def_Value + ((Power7_Lv +1) * (Power7_Def_Value / 10));
			NextLv_Power7_Max = Power7_Max_Value + ((Power7_Lv +1) * (Power7_Max_Value / 10));
			NextLv_Power7_Weight = Power7_Weight_Value + ((Power7_Lv +1) * (Power7_Weight_Value / 10));
			

		}
		
		//保存
		PlayerPrefs.SetInt("Power_Num", Power_Num);
		
		// Power_Num is stored every frame, outside the timer. The timer adds frame time, saves
		// once it reaches 3 seconds, then restarts from 0, dropping any excess over 3.
		if((timer += Time.deltaTime) >= 3){
			timer = 0;
			Save();
		}
		
		
		Player.Immune_move_on = false;
		// Copies the selected record into the Game and Player statics every frame, so a change to
		// Power_Num takes effect on the next frame without ReTurn. Power_Num 0 selects engine 1
		// and 6 selects engine 7. Any other value matches no case: Game keeps its previous values
		// and Immune_move_on stays false.
		switch(Power_Num){
			
		case 0:
			
			Game.Player_power_Name 		= Power1_Name;
			Player.Move_Speed_temp 		= Power1_MoveSpeed;//替换
			Game.Player_power_Def 		= Power1_Def;
			Game.Player_power_Max 		= Power1_Max;
			Game.Player_power_Naijiu 	= Power1_Naijiu;
			Game.Player_power_Weight 	= Power1_Weight;
		
			// Player_power_OK follows Naijiu: true above 0, false at 0 or below. Every case
			// repeats this pair of checks for its own engine.
			if(Power1_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power1_Naijiu <= 0){ Game.Player_power_OK = false; }
		
		break;//机械1
		
			
		case 1:
			
			Game.Player_power_Name 		= Power2_Name;
			Player.Move_Speed_temp 		= Power2_MoveSpeed;
			Game.Player_power_Def 		= Power2_Def;
			Game.Player_power_Max 		= Power2_Max;
			Game.Player_power_Naijiu 	= Power2_Naijiu;
			Game.Player_power_Weight 	= Power2_Weight;
			
			if(Power2_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power2_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械2
		
			
		case 2:
			
			Game.Player_power_Name 		= Power3_Name;
			Player.Move_Speed_temp 		= Power3_MoveSpeed;
			Game.Player_power_Def 		= Power3_Def;
			Game.Player_power_Max 		= Power3_Max;
			Game.Player_power_Naijiu 	= Power3_Naijiu;
			Game.Player_power_Weight 	= Power3_Weight;
			
			if(Power3_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power3_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械3
		
			
		case 3:
			
			Game.Player_power_Name 		= Power4_Name;
			Player.Move_Speed_temp 		= Power4_MoveSpeed;
			Game.Player_power_Def 		= Power4_Def;
			Game.Player_power_Max 		= Power4_Max;
			Game.Player_power_Naijiu 	= Power4_Naijiu;
			Game.Player_power_Weight 	= Power4_Weight;
			
			if(Power4_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power4_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械4
		
			
		case 4:
			
			Game.Player_power_Name 		= Power5_Name;
			Player.Move_Speed_temp 		= Power5_MoveSpeed;
			Game.Player_power_Def 		= Power5_Def;
			Game.Player_power_Max 		= Power5_Max;
			Game.Player_power_Naijiu 	= Power5_Naijiu;
			Game.Player_power_Weight 	= Power5_Weight;
			
			if(Power5_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power5_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械5
		
			
		case 5:
			
			Game.Player_power_Name 		= Power6_Name;
			Player.Move_Speed_temp 		= Power6_MoveSpeed;
			Game.Player_power_Def 		= Power6_Def;
			Game.Player_power_Max 		= Power6_Max;
			Game.Player_power_Naijiu 	= Power6_Naijiu;
			Game.Player_power_Weight 	= Power6_Weight;
			
			if(Power6_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power6_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械6

			
		case 6:
			
			Game.Player_power_Name 		= Power7_Name;
			Player.Move_Speed_temp 		= Power7_MoveSpeed;
			Game.Player_power_Def 		= Power7_Def;
			Game.Player_power_Max 		= Power7_Max;
			Game.Player_power_Naijiu 	= Power7_Naijiu;
			Game.Player_power_Weight 	= Power7_Weight;

			// Only engine 7 turns this immunity on; it is cleared above for the others.
			Player.Immune_move_on 		= true;
			
			if(Power7_Naijiu > 0){ Game.Player_power_OK = true; }
			if(Power7_Naijiu <= 0){ Game.Player_power_OK = false; }
			
		break;//机械7
			
			
			
		}
		
	}

}

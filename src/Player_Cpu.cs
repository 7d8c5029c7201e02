/*
 * Keeps the levels and durability of seven CPU parts in static fields, loads them from PlayerPrefs
 * in Start, and writes them back whenever ReTurn triggers a recompute and again on a three-second
 * timer. When ReTurn is true, LateUpdate rebuilds each part's rotation speed, defense and weight
 * as a base value plus a tenth of that base per level, clamps durability to 0..100, and works out
 * the stats for the next level. Every frame it then copies the part picked by Cpu_Num into shared
 * static fields on Game and Player, with flat attack and crit bonuses and a usable flag. Because
 * ReTurn is public and static, any code that changes a level can set it to true to get the stats
 * rebuilt once on the next LateUpdate.
 */
using UnityEngine;

public class Player_Cpu : MonoBehaviour
{
		
		/// <summary>
		/// Starts true so the first LateUpdate builds every part's stats; the branch clears it
		/// again, so one request gives exactly one recompute.
		/// </summary>
		public static bool ReTurn = true;
		
		/// <summary>
		/// Index of the equipped part, 0 to 6. The switch in LateUpdate has no default, so any
		/// other value leaves the Game and Player fields holding whatever they last had.
		/// </summary>
		public static int Cpu_Num;

		/// <summary>
		/// Level of the first part; each level adds a tenth of the base stat, and the computed
		/// stats are only refreshed while ReTurn is true.
		/// </summary>
		public static int Cpu1_Lv;
		public static int Cpu1_Naijiu = 100;
		/// <summary>
		/// Starts at 1 and, unlike the other Have fields, is neither loaded in Start nor written by
		/// Save.
		/// </summary>
		public static int Cpu1_Have = 1;
		public static string Cpu1_Name;
		public static int Cpu1_RotSpeed;
		public static int Cpu1_Def;
		public static int Cpu1_Weight;
		/// <summary>
		/// Stats this part would have at level Cpu1_Lv + 1, using the same formula as the current
		/// stats.
		/// </summary>
		public static int NextLv_Cpu1_RotSpeed;
		public static int NextLv_Cpu1_Def;
		public static int NextLv_Cpu1_Weight;
		
		public static int Cpu2_Lv;
		public static int Cpu2_Naijiu = 100;
		public static string Cpu2_Name;
		public static int Cpu2_RotSpeed;
		public static int Cpu2_Def;
		public static int Cpu2_Weight;
		/// <summary>
		/// Loaded from PlayerPrefs in Start but not written back by Save.
		/// </summary>
		public static int Cpu2_Have;
		public static int NextLv_Cpu2_RotSpeed;
		public static int NextLv_Cpu2_Def;
		public static int NextLv_Cpu2_Weight;
		
		public static int Cpu3_Lv;
		public static int Cpu3_Naijiu = 100;
		public static string Cpu3_Name;
		public static int Cpu3_RotSpeed;
		public static int Cpu3_Def;
		public static int Cpu3_Weight;
		public static int Cpu3_Have;
		public static int NextLv_Cpu3_RotSpeed;
		public static int NextLv_Cpu3_Def;
		public static int NextLv_Cpu3_Weight;
		
		public static int Cpu4_Lv;
		public static int Cpu4_Naijiu = 100;
		public static string Cpu4_Name;
		public static int Cpu4_RotSpeed;
		public static int Cpu4_Def;
		public static int Cpu4_Weight;
		public static int Cpu4_Have;
		public static int NextLv_Cpu4_RotSpeed;
		public static int NextLv_Cpu4_Def;
		public static int NextLv_Cpu4_Weight;
		
		public static int Cpu5_Lv;
		public static int Cpu5_Naijiu = 100;
		public static string Cpu5_Name;
		public static int Cpu5_RotSpeed;
		public static int Cpu5_Def;
		public static int Cpu5_Weight;
		public static int Cpu5_Have;
		public static int NextLv_Cpu5_RotSpeed;
		public static int NextLv_Cpu5_Def;
		public static int NextLv_Cpu5_Weight;
		
		public static int Cpu6_Lv;
		public static int Cpu6_Naijiu = 100;
		public static string Cpu6_Name;
		public static int Cpu6_RotSpeed;
		public static int Cpu6_Def;
		public static int Cpu6_Weight;
		public static int Cpu6_Have;
		public static int NextLv_Cpu6_RotSpeed;
		public static int NextLv_Cpu6_Def;
		public static int NextLv_Cpu6_Weight;

		public static int Cpu7_Lv;
		public static int Cpu7_Naijiu = 100;
		public static string Cpu7_Name;
		public static int Cpu7_RotSpeed;
		public static int Cpu7_Def;
		public static int Cpu7_Weight;
		public static int Cpu7_Have;
		public static int NextLv_Cpu7_RotSpeed;
		public static int NextLv_Cpu7_Def;
		public static int NextLv_Cpu7_Weight;
		
		/// <summary>
		/// Starting at 3 makes the timer check in the first LateUpdate pass at once, so an autosave
		/// happens on the first frame.
		/// </summary>
		private float timer = 3f;

		/// <summary>
		/// Per-part base stats. The per-level step is the base divided by 10 in integer arithmetic,
		/// so 90 gives 9 per level and any remainder is dropped.
		/// </summary>
		private int Cpu1_RotSpeed_Value = 90;
		private int Cpu1_Def_Value = 190;
		private int Cpu1_Weight_Value = 200;
		
		private int Cpu2_RotSpeed_Value = 120;
		private int Cpu2_Def_Value = 260;
		private int Cpu2_Weight_Value = 350;

		private int Cpu3_RotSpeed_Value = 90;
		private int Cpu3_Def_Value = 350;
		private int Cpu3_Weight_Value = 420;

		private int Cpu4_RotSpeed_Value = 250;
		private int Cpu4_Def_Value = 120;
		private int Cpu4_Weight_Value = 380;

		private int Cpu5_RotSpeed_Value = 100;
		private int Cpu5_Def_Value = 230;
		private int Cpu5_Weight_Value = 450;
		
		private int Cpu6_RotSpeed_Value = 150;
		private int Cpu6_Def_Value = 250;
		private int Cpu6_Weight_Value = 580;

		private int Cpu7_RotSpeed_Value = 100;
		private int Cpu7_Def_Value = 280;
		private int Cpu7_Weight_Value = 460;
		
		/// <summary>
		/// Runs before the first LateUpdate, so the stat recompute that ReTurn triggers there uses
		/// the loaded levels rather than the field defaults.
		/// </summary>
		void Start ()
		{
			ReTurn = true;
			timer = 3f;
			
			// Missing keys fall back to the second argument: level 0, durability 100, and 0 for
			// the Have flags.
			Player_Cpu.Cpu_Num = PlayerPrefs.GetInt("Cpu_Num",0);

			Player_Cpu.Cpu1_Lv = PlayerPrefs.GetInt("Cpu1_Lv",0);
			Player_Cpu.Cpu1_Naijiu = PlayerPrefs.GetInt("Cpu1_Naijiu",100);
			
			Player_Cpu.Cpu2_Lv = PlayerPrefs.GetInt("Cpu2_Lv" , 0);
			Player_Cpu.Cpu2_Naijiu = PlayerPrefs.GetInt("Cpu2_Naijiu" , 100);
			Player_Cpu.Cpu2_Have = PlayerPrefs.GetInt("Cpu2_Have" , 0);
			
			Player_Cpu.Cpu3_Lv = PlayerPrefs.GetInt("Cpu3_Lv" , 0);
			Player_Cpu.Cpu3_Naijiu = PlayerPrefs.GetInt("Cpu3_Naijiu" , 100);
			Player_Cpu.Cpu3_Have = PlayerPrefs.GetInt("Cpu3_Have" , 0);
		
			Player_Cpu.Cpu4_Lv = PlayerPrefs.GetInt("Cpu4_Lv" , 0);
			Player_Cpu.Cpu4_Naijiu = PlayerPrefs.GetInt("Cpu4_Naijiu" , 100);
			Player_Cpu.Cpu4_Have = PlayerPrefs.GetInt("Cpu4_Have" , 0);
			
			Player_Cpu.Cpu5_Lv = PlayerPrefs.GetInt("Cpu5_Lv" , 0);
			Player_Cpu.Cpu5_Naijiu = PlayerPrefs.GetInt("Cpu5_Naijiu" , 100);
			Player_Cpu.Cpu5_Have = PlayerPrefs.GetInt("Cpu5_Have" , 0);
			
			Player_Cpu.Cpu6_Lv = PlayerPrefs.GetInt("Cpu6_Lv" , 0);
			Player_Cpu.Cpu6_Naijiu = PlayerPrefs.GetInt("Cpu6_Naijiu" , 100);
			Player_Cpu.Cpu6_Have = PlayerPrefs.GetInt("Cpu6_Have" , 0);
			
			Player_Cpu.Cpu7_Lv = PlayerPrefs.GetInt("Cpu7_Lv" , 0);
			Player_Cpu.Cpu7_Naijiu = PlayerPrefs.GetInt("Cpu7_Naijiu" , 100);
			Player_Cpu.Cpu7_Have = PlayerPrefs.GetInt("Cpu7_Have" , 0);
			
			
			// When Game.Town_Save_Lado is 0, the first part's durability is set back to full,
			// overriding the loaded value.
			if(Game.Town_Save_Lado == 0)
			{
				Player_Cpu.Cpu1_Naijiu = 100;
			}
			
		}
		
		/// <summary>
		/// Writes level and durability for all seven parts. Cpu_Num is written separately in
		/// LateUpdate, and none of the Have flags are written here.
		/// </summary>
		void Save()
		{
			PlayerPrefs.SetInt("Cpu1_Lv" , Player_Cpu.Cpu1_Lv);
			PlayerPrefs.SetInt("Cpu1_Naijiu" , Player_Cpu.Cpu1_Naijiu);
			
			PlayerPrefs.SetInt("Cpu2_Lv" , Player_Cpu.Cpu2_Lv);
			PlayerPrefs.SetInt("Cpu2_Naijiu" , Player_Cpu.Cpu2_Naijiu);
			
			PlayerPrefs.SetInt("Cpu3_Lv" , Player_Cpu.Cpu3_Lv);
			PlayerPrefs.SetInt("Cpu3_Naijiu" , Player_Cpu.Cpu3_Naijiu);

			PlayerPrefs.SetInt("Cpu4_Lv" , Player_Cpu.Cpu4_Lv);
			PlayerPrefs.SetInt("Cpu4_Naijiu" , Player_Cpu.Cpu4_Naijiu);

			PlayerPrefs.SetInt("Cpu5_Lv" , Player_Cpu.Cpu5_Lv);
			PlayerPrefs.SetInt("Cpu5_Naijiu" , Player_Cpu.Cpu5_Naijiu);
			
			PlayerPrefs.SetInt("Cpu6_Lv" , Player_Cpu.Cpu6_Lv);
			PlayerPrefs.SetInt("Cpu6_Naijiu" , Player_Cpu.Cpu6_Naijiu);
			
			PlayerPrefs.SetInt("Cpu7_Lv" , Player_Cpu.Cpu7_Lv);
			PlayerPrefs.SetInt("Cpu7_Naijiu" , Player_Cpu.Cpu7_Naijiu);
		}
		
		/// <summary>
		/// Recomputes stats only when asked, but autosaves and republishes the equipped part's
		/// values on every frame.
		/// </summary>
		void LateUpdate ()
		{
			if(ReTurn == true)
			{
				ReTurn = false;
				// Saves before the clamp below, so a durability outside 0..100 is stored as it
				// stands until a later save writes the clamped value.
				Save();
				
				//----------------------------
				
				Cpu1_Name = "SOLOMON 2";
				
				// Example at Cpu1_Lv 3: rotation speed 90 + 3 * 9 = 117, defense 190 + 3 * 19 =
				// 247, weight 200 + 3 * 20 = 260.
				Cpu1_RotSpeed = Cpu1_RotSpeed_Value + Cpu1_Lv * (Cpu1_RotSpeed_Value/10);
				Cpu1_Def = Cpu1_Def_Value + Cpu1_Lv * (Cpu1_Def_Value/10);
				Cpu1_Weight = Cpu1_Weight_Value + Cpu1_Lv * (Cpu1_Weight_Value/10);
				
				// Keeps durability within 0..100 whatever was loaded or set elsewhere.
				Cpu1_Naijiu = Mathf.Clamp(Cpu1_Naijiu, 0, 100);
				
				// At Cpu1_Lv 3 this uses level 4: 90 + 4 * 9 = 126, a rise of one 9-point step.
				NextLv_Cpu1_RotSpeed = Cpu1_RotSpeed_Value + (Cpu1_Lv+1) * (Cpu1_RotSpeed_Value/10);
				NextLv_Cpu1_Def = Cpu1_Def_Value + (Cpu1_Lv+1) * (Cpu1_Def_Value/10);
				NextLv_Cpu1_Weight = Cpu1_Weight_Value + (Cpu1_Lv+1) * (Cpu1_Weight_Value/10);
				
				//----------------------------
				
				Cpu2_Name = "M-次元系统";
				
				// Steps for this part are 12, 26 and 35 per level, from bases of 120, 260 and 350.
				Cpu2_RotSpeed = Cpu2_RotSpeed_Value + Cpu2_Lv * (Cpu2_RotSpeed_Value/10);
				Cpu2_Def = Cpu2_Def_Value + Cpu2_Lv * (Cpu2_Def_Value/10);
				Cpu2_Weight = Cpu2_Weight_Value + Cpu2_Lv * (Cpu2_Weight_Value/10);
				
				Cpu2_Naijiu = Mathf.Clamp(Cpu2_Naijiu, 0, 100);
				
				NextLv_Cpu2_RotSpeed = Cpu2_RotSpeed_Value + (Cpu2_Lv+1) * (Cpu2_RotSpeed_Value/10);
				NextLv_Cpu2_Def = Cpu2_Def_Value + (Cpu2_Lv+1) * (Cpu2_Def_Value/10);
				NextLv_Cpu2_Weight = Cpu2_Weight_Value + (Cpu2_Lv+1) * (Cpu2_Weight_Value/10);
				
				//----------------------------
				
				Cpu3_Name = "装甲核心";
				
				// Defense grows by 35 per level here, so level 2 gives 350 + 2 * 35 = 420.
				Cpu3_RotSpeed = Cpu3_RotSpeed_Value + Cpu3_Lv * (Cpu3_RotSpeed_Value/10);
				Cpu3_Def = Cpu3_Def_Value + Cpu3_Lv * (Cpu3_Def_Value/10);
				Cpu3_Weight = Cpu3_Weight_Value + Cpu3_Lv * (Cpu3_Weight_Value/10);
				
				Cpu3_Naijiu = Mathf.Clamp(Cpu3_Naijiu, 0, 100);
				
				NextLv_Cpu3_RotSpeed = Cpu3_RotSpeed_Value + (Cpu3_Lv+1) * (Cpu3_RotSpeed_Value/10);
				NextLv_Cpu3_Def = Cpu3_Def_Value + (Cpu3_Lv+1) * (Cpu3_Def_Value/10);
				NextLv_Cpu3_Weight = Cpu3_Weight_Value + (Cpu3_Lv+1) * (Cpu3_Weight_Value/10);
				
				//----------------------------
				
				Cpu4_Name = "阻击系统";
				
				// This part has the fastest rotation base. At level 1 its speed is 250 + 25 = 275,
				// while its defense is only 120 + 12 = 132.
				Cpu4_RotSpeed = Cpu4_RotSpeed_Value + Cpu4_Lv * (Cpu4_RotSpeed_Value/10);
				Cpu4_Def = Cpu4_Def_Value + Cpu4_Lv * (Cpu4_Def_Value/10);
				Cpu4_Weight = Cpu4_Weight_Value + Cpu4_Lv * (Cpu4_Weight_Value/10);
				
				Cpu4_Naijiu = Mathf.Clamp(Cpu4_Naijiu, 0, 100);
				
				NextLv_Cpu4_RotSpeed = Cpu4_RotSpeed_Value + (Cpu4_Lv+1) * (Cpu4_RotSpeed_Value/10);
				NextLv_Cpu4_Def = Cpu4_Def_Value + (Cpu4_Lv+1) * (Cpu4_Def_Value/10);
				NextLv_Cpu4_Weight = Cpu4_Weight_Value + (Cpu4_Lv+1) * (Cpu4_Weight_Value/10);
				
				//----------------------------
				
				Cpu5_Name = "攻击核心";
				
				// Weight steps by 45 per level from a base of 450.
				Cpu5_RotSpeed = Cpu5_RotSpeed_Value + Cpu5_Lv * (Cpu5_RotSpeed_Value/10);
				Cpu5_Def = Cpu5_Def_Value + Cpu5_Lv * (Cpu5_Def_Value/10);
				Cpu5_Weight = Cpu5_Weight_Value + Cpu5_Lv * (Cpu5_Weight_Value/10);
				
				Cpu5_Naijiu = Mathf.Clamp(Cpu5_Naijiu, 0, 100);
				
				NextLv_Cpu5_RotSpeed = Cpu5_RotSpeed_Value + (Cpu5_Lv+1) * (Cpu5_RotSpeed_Value/10);
				NextLv_Cpu5_Def = Cpu5_Def_Value + (Cpu5_Lv+1) * (Cpu5_Def_Value/10);
				NextLv_Cpu5_Weight = Cpu5_Weight_Value + (Cpu5_Lv+1) * (Cpu5_Weight_Value/10);
				
				//----------------------------
				
				Cpu6_Name = "诺亚改";
				
				// Its weight base of 580 is the largest of the seven; at level 2 it is 580 + 2 *
				// 58 = 696.
				Cpu6_RotSpeed = Cpu6_RotSpeed_Value + Cpu6_Lv * (Cpu6_RotSpeed_Value/10);
				Cpu6_Def = Cpu6_Def_Value + Cpu6_Lv * (Cpu6_Def_Value/10);
				Cpu6_Weight = Cpu6_Weight_Value + Cpu6_Lv * (Cpu6_Weight_Value/10);
				
				Cpu6_Naijiu = Mathf.Clamp(Cpu6_Naijiu, 0, 100);
				
				NextLv_Cpu6_RotSpeed = Cpu6_RotSpeed_Value + (Cpu6_Lv+1) * (Cpu6_RotSpeed_Value/10);
				NextLv_Cpu6_Def = Cpu6_Def_Value + (Cpu6_Lv+1) * (Cpu6_Def_Value/10);
				NextLv_Cpu6_Weight = Cpu6_Weight_Value + (Cpu6_Lv+1) * (Cpu6_Weight_Value/10);
				
				//----------------------------
				
				Cpu7_Name = "G-次元系统";
				
				// Steps are 10, 28 and 46 per level for speed, defense and weight.
				Cpu7_RotSpeed = Cpu7_RotSpeed_Value + Cpu7_Lv * (Cpu7_RotSpeed_Value/10);
				Cpu7_Def = Cpu7_Def_Value + Cpu7_Lv * (Cpu7_Def_Value/10);
				Cpu7_Weight = Cpu7_Weight_Value + Cpu7_Lv * (Cpu7_Weight_Value/10);
				
				Cpu7_Naijiu = Mathf.Clamp(Cpu7_Naijiu, 0, 100);
				
				NextLv_Cpu7_RotSpeed = Cpu7_RotSpeed_Value + (Cpu7_Lv+1) * (Cpu7_RotSpeed_Value/10);
				NextLv_Cpu7_Def = Cpu7_Def_Value + (Cpu7_Lv+1) * (Cpu7_Def_Value/10);
				NextLv_Cpu7_Weight = Cpu7_Weight_Value + (Cpu7_Lv+1) * (Cpu7_Weight_Value/10);
			}
		
			
			// Stores the equipped index on every frame, apart from the throttled Save.
			PlayerPrefs.SetInt("Cpu_Num" , Player_Cpu.Cpu_Num);
			
			// Adds frame time and autosaves once 3 seconds have built up. Resetting to 0 drops any
			// overshoot, so saves drift a little later than every 3 seconds.
			if ((timer += Time.deltaTime) >= 3f)
        	{
            	timer = 0f;
				Save();
			}
			

			// Copies the equipped part into Game and Player on every frame, so a change to Cpu_Num
			// shows on the next LateUpdate. Durability is re-read each frame, while speed, defense
			// and weight keep their values from the last ReTurn recompute.
			switch(Player_Cpu.Cpu_Num)
			{
			case 0://SOLOMON 2
			
			Game.Player_cpu_Name = Player_Cpu.Cpu1_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu1_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu1_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu1_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu1_Weight;
			// The attack and crit bonuses are fixed per part and do not scale with level. For the
			// part in case 0 both are 0.
			Player.Atk_temp_cpu = 0;
			Player.Crit_temp_cpu = 0;
			
			// Together these two checks cover every value: the part counts as usable only while
			// its durability is above 0.
			if(Player_Cpu.Cpu1_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu1_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 1://M-次元系统
			
			Game.Player_cpu_Name = Player_Cpu.Cpu2_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu2_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu2_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu2_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu2_Weight;
			Player.Atk_temp_cpu = 0;
			// This part gives a crit bonus of 10 and no attack bonus.
			Player.Crit_temp_cpu = 10;
			
			if(Player_Cpu.Cpu2_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu2_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 2://装甲核心
			
			Game.Player_cpu_Name = Player_Cpu.Cpu3_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu3_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu3_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu3_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu3_Weight;
			// No attack or crit bonus for this part.
			Player.Atk_temp_cpu = 0;
			Player.Crit_temp_cpu = 0;
			
			if(Player_Cpu.Cpu3_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu3_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 3://阻击系统
			
			Game.Player_cpu_Name = Player_Cpu.Cpu4_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu4_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu4_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu4_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu4_Weight;
			// No attack or crit bonus for this part.
			Player.Atk_temp_cpu = 0;
			Player.Crit_temp_cpu = 0;
			
			if(Player_Cpu.Cpu4_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu4_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 4://攻击核心
			
			Game.Player_cpu_Name = Player_Cpu.Cpu5_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu5_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu5_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu5_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu5_Weight;
			// The only part that sets an attack bonus, 100, and it gives no crit bonus.
			Player.Atk_temp_cpu = 100;
			Player.Crit_temp_cpu = 0;
			
			if(Player_Cpu.Cpu5_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu5_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 5://诺亚改
			
			Game.Player_cpu_Name = Player_Cpu.Cpu6_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu6_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu6_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu6_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu6_Weight;
			Player.Atk_temp_cpu = 0;
			// Gives the largest crit bonus of the seven, 30, and no attack bonus.
			Player.Crit_temp_cpu = 30;
			
			if(Player_Cpu.Cpu6_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu6_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			case 6://G-次元系统
			
			// Last case; the stats come from the seventh set of fields, and it gives no attack or
			// crit bonus.
			Game.Player_cpu_Name = Player_Cpu.Cpu7_Name;
			Player.Rot_Speed_temp = Player_Cpu.Cpu7_RotSpeed;
			Game.Player_cpu_Def = Player_Cpu.Cpu7_Def;
			Game.Player_cpu_Naijiu = Player_Cpu.Cpu7_Naijiu;
			Game.Player_cpu_Weight = Player_Cpu.Cpu7_Weight;
			Player.Atk_temp_cpu = 0;
			Player.Crit_temp_cpu = 0;
			
			if(Player_Cpu.Cpu7_Naijiu > 0)
			{
				Game.Player_cpu_OK = true;
			}
				
			if(Player_Cpu.Cpu7_Naijiu <= 0)
			{
				Game.Player_cpu_OK = false;
			}
			
			break;
			
			
			}
			
		}
}

/*
 * Keeps the stats of seven switchable auxiliary weapons in static fields. Start loads each
 * weapon's level, Naijiu and bullet count from PlayerPrefs, and Save writes them back. Whenever
 * ReTurn is set, LateUpdate rebuilds every weapon's derived stats from the private base values at
 * the bottom and the current level. It also saves every three seconds, and each frame it copies
 * the weapon picked by Fupao_Num into Game and Player fields. Because the fields are static, level
 * changes or Player cpu/chassis bonuses reach the derived stats only after ReTurn is set true
 * again.
 */
using UnityEngine;

public class Player_Fupao : MonoBehaviour 
{
	/// <summary>
	/// Index of the selected weapon, 0 for weapon 1 through 6 for weapon 7. LateUpdate writes it to
	/// PlayerPrefs every frame. A value outside 0 to 6 matches no switch case, so the Game fields
	/// keep whatever they last held.
	/// </summary>
	public  static int		Fupao_Num;
	
	/// <summary>
	/// Dirty flag. While it is true, the next LateUpdate saves, recomputes all derived stats and
	/// then clears it. Start sets it true, so the names and stats are filled on the first frame
	/// before the switch copies them out.
	/// </summary>
	public static bool		ReTurn = true;
	
	public  static int		Fupao1_Lv;
	/// <summary>
	/// Clamped to 0..100 on each recompute, and the selected weapon counts as usable only while
	/// this is above zero.
	/// </summary>
	public static int		Fupao1_Naijiu = 100;
	/// <summary>
	/// Weapon 1 starts owned. Start does not load this field and Save does not write it, so it
	/// keeps this initializer.
	/// </summary>
	public static int		Fupao1_Have = 1;
	public  static string   Fupao1_Name;
	public  static int		Fupao1_Atk;
	public  static int		Fupao1_Def;
	public  static float    Fupao1_HitCD;
	public  static int		Fupao1_Bullet;
	public  static int		Fupao1_BulletMax;
	public  static int		Fupao1_Weight;
	/// <summary>
	/// The NextLv_ values use the same formulas with Lv+1, giving a one-level-up preview next to
	/// the current stats.
	/// </summary>
	public  static int		NextLv_Fupao1_Atk;
	public  static int		NextLv_Fupao1_Def;
	public  static int		NextLv_Fupao1_BulletMax;
	public  static int		NextLv_Fupao1_Weight;
	
	public  static int		Fupao2_Lv;
	public	static int		Fupao2_Naijiu = 100;
	public  static string   Fupao2_Name;
	public  static int		Fupao2_Atk;
	public  static int		Fupao2_Def;
	public  static float    Fupao2_HitCD;
	public  static int		Fupao2_Bullet;
	public  static int		Fupao2_BulletMax;
	public  static int		Fupao2_Weight;
	public	static int		Fupao2_Have;
	public  static int		NextLv_Fupao2_Atk;
	public  static int		NextLv_Fupao2_Def;
	public  static int		NextLv_Fupao2_BulletMax;
	public  static int		NextLv_Fupao2_Weight;
	
	public  static int		Fupao3_Lv;
	public	static int		Fupao3_Naijiu = 100;
	public  static string   Fupao3_Name;
	public  static int		Fupao3_Atk;
	public  static int		Fupao3_Def;
	public  static float    Fupao3_HitCD;
	public  static int		Fupao3_Bullet;
	public  static int		Fupao3_BulletMax;
	public  static int		Fupao3_Weight;
	public	static int		Fupao3_Have;
	public  static int		NextLv_Fupao3_Atk;
	public  static int		NextLv_Fupao3_Def;
	public  static int		NextLv_Fupao3_BulletMax;
	public  static int		NextLv_Fupao3_Weight;
	
	public  static int		Fupao4_Lv;
	public	static int		Fupao4_Naijiu = 100;
	public  static string   Fupao4_Name;
	public  static int		Fupao4_Atk;
	public  static int		Fupao4_Def;
	public  static float    Fupao4_HitCD;
	public  static int		Fupao4_Bullet;
	public  static int		Fupao4_BulletMax;
	public  static int		Fupao4_Weight;
	public	static int		Fupao4_Have;
	public  static int		NextLv_Fupao4_Atk;
	public  static int		NextLv_Fupao4_Def;
	public  static int		NextLv_Fupao4_BulletMax;
	public  static int		NextLv_Fupao4_Weight;
	
	public  static int		Fupao5_Lv;
	public	static int		Fupao5_Naijiu = 100;
	public  static string   Fupao5_Name;
	public  static int		Fupao5_Atk;
	public  static int		Fupao5_Def;
	public  static float    Fupao5_HitCD;
	public  static int		Fupao5_Bullet;
	public  static int		Fupao5_BulletMax;
	public  static int		Fupao5_Weight;
	public	static int		Fupao5_Have;
	public  static int		NextLv_Fupao5_Atk;
	public  static int		NextLv_Fupao5_Def;
	public  static int		NextLv_Fupao5_BulletMax;
	public  static int		NextLv_Fupao5_Weight;
	
	public  static int		Fupao6_Lv;
	public	static int		Fupao6_Naijiu = 100;
	public  static string   Fupao6_Name;
	public  static int		Fupao6_Atk;
	public  static int		Fupao6_Def;
	public  static float    Fupao6_HitCD;
	public  static int		Fupao6_Bullet;
	public  static int		Fupao6_BulletMax;
	public  static int		Fupao6_Weight;
	public	static int		Fupao6_Have;
	public  static int		NextLv_Fupao6_Atk;
	public  static int		NextLv_Fupao6_Def;
	public  static int		NextLv_Fupao6_BulletMax;
	public  static int		NextLv_Fupao6_Weight;
	
	public  static int		Fupao7_Lv;
	public	static int		Fupao7_Naijiu = 100;
	public  static string   Fupao7_Name;
	public  static int		Fupao7_Atk;
	public  static int		Fupao7_Def;
	public  static float    Fupao7_HitCD;
	public  static int		Fupao7_Bullet;
	public  static int		Fupao7_BulletMax;
	public  static int		Fupao7_Weight;
	public	static int		Fupao7_Have;
	public  static int		NextLv_Fupao7_Atk;
	public  static int		NextLv_Fupao7_Def;
	public  static int		NextLv_Fupao7_BulletMax;
	public  static int		NextLv_Fupao7_Weight;
	
	/// <summary>
	/// Seconds since the last periodic save. Starting at 3 means the first LateUpdate's check
	/// passes at once, so a save also happens on the first frame.
	/// </summary>
	float timer = 3f;
	
	/// <summary>
	/// Restores the saved state. Missing keys fall back to level 0 and Naijiu 100. For bullets,
	/// weapon 1 falls back to 560 and weapons 2 to 7 to 999999, which the clamp in LateUpdate cuts
	/// to each weapon's BulletMax, so a fresh weapon starts full.
	/// </summary>
	void Start()
	{
		ReTurn = true;
		timer = 3f;
		
		Fupao_Num = 		 PlayerPrefs.GetInt("Fupao_Num", 0);
		
		Fupao1_Lv = 		 PlayerPrefs.GetInt("Fupao1_Lv", 0);
		Fupao1_Naijiu = 	 PlayerPrefs.GetInt("Fupao1_Naijiu", 100);
		Fupao1_Bullet = 	 PlayerPrefs.GetInt("Fupao1_Bullet", 560);
		
		Fupao2_Lv = 		 PlayerPrefs.GetInt("Fupao2_Lv", 0);
		Fupao2_Naijiu = 	 PlayerPrefs.GetInt("Fupao2_Naijiu", 100);
		Fupao2_Bullet = 	 PlayerPrefs.GetInt("Fupao2_Bullet", 999999);
		// The Have values for weapons 2 to 7 are read here, but Save never writes the Have keys.
		Fupao2_Have =		 PlayerPrefs.GetInt("Fupao2_Have", 0);
		
		Fupao3_Lv = 		 PlayerPrefs.GetInt("Fupao3_Lv", 0);
		Fupao3_Naijiu =		 PlayerPrefs.GetInt("Fupao3_Naijiu", 100);
		Fupao3_Bullet = 	 PlayerPrefs.GetInt("Fupao3_Bullet", 999999);
		Fupao3_Have =		 PlayerPrefs.GetInt("Fupao3_Have", 0);
		
		Fupao4_Lv = 		 PlayerPrefs.GetInt("Fupao4_Lv", 0);
		Fupao4_Naijiu = 	 PlayerPrefs.GetInt("Fupao4_Naijiu", 100);
		Fupao4_Bullet = 	 PlayerPrefs.GetInt("Fupao4_Bullet", 999999);
		Fupao4_Have =		 PlayerPrefs.GetInt("Fupao4_Have", 0);
		
		Fupao5_Lv = 		 PlayerPrefs.GetInt("Fupao5_Lv", 0);
		Fupao5_Naijiu = 	 PlayerPrefs.GetInt("Fupao5_Naijiu", 100);
		Fupao5_Bullet = 	 PlayerPrefs.GetInt("Fupao5_Bullet", 999999);
		Fupao5_Have =		 PlayerPrefs.GetInt("Fupao5_Have", 0);
		
		Fupao6_Lv = 		 PlayerPrefs.GetInt("Fupao6_Lv", 0);
		Fupao6_Naijiu = 	 PlayerPrefs.GetInt("Fupao6_Naijiu", 100);
		Fupao6_Bullet = 	 PlayerPrefs.GetInt("Fupao6_Bullet", 999999);
		Fupao6_Have =		 PlayerPrefs.GetInt("Fupao6_Have", 0);
		
		Fupao7_Lv = 		 PlayerPrefs.GetInt("Fupao7_Lv", 0);
		Fupao7_Naijiu = 	 PlayerPrefs.GetInt("Fupao7_Naijiu", 100);
		Fupao7_Bullet = 	 PlayerPrefs.GetInt("Fupao7_Bullet", 999999);
		Fupao7_Have =		 PlayerPrefs.GetInt("Fupao7_Have", 0);
		
		// When Game.Town_Save_Lado is 0, weapon 1's loaded Naijiu and Bullet are replaced by 100
		// and 560. Its level and all other weapons keep their loaded values.
		if(Game.Town_Save_Lado == 0)
		{
			Fupao1_Naijiu = 100;
			Fupao1_Bullet = 560;
		}
	}
	
	/// <summary>
	/// Writes level, Naijiu and Bullet for all seven weapons, but not the Have values or Fupao_Num.
	/// LateUpdate calls it from the ReTurn branch and from the three-second timer.
	/// </summary>
	void Save()
	{
		PlayerPrefs.SetInt("Fupao1_Lv", Fupao1_Lv);
		PlayerPrefs.SetInt("Fupao1_Naijiu", Fupao1_Naijiu);
		PlayerPrefs.SetInt("Fupao1_Bullet", Fupao1_Bullet);
		
		PlayerPrefs.SetInt("Fupao2_Lv", Fupao2_Lv);
		PlayerPrefs.SetInt("Fupao2_Naijiu", Fupao2_Naijiu);
		PlayerPrefs.SetInt("Fupao2_Bullet", Fupao2_Bullet);
		
		PlayerPrefs.SetInt("Fupao3_Lv", Fupao3_Lv);
		PlayerPrefs.SetInt("Fupao3_Naijiu", Fupao3_Naijiu);
		PlayerPrefs.SetInt("Fupao3_Bullet", Fupao3_Bullet);
		
		PlayerPrefs.SetInt("Fupao4_Lv", Fupao4_Lv);
		PlayerPrefs.SetInt("Fupao4_Naijiu", Fupao4_Naijiu);
		PlayerPrefs.SetInt("Fupao4_Bullet", Fupao4_Bullet);
		
		PlayerPrefs.SetInt("Fupao5_Lv", Fupao5_Lv);
		PlayerPrefs.SetInt("Fupao5_Naijiu", Fupao5_Naijiu);
		PlayerPrefs.SetInt("Fupao5_Bullet", Fupao5_Bullet);
		
		PlayerPrefs.SetInt("Fupao6_Lv", Fupao6_Lv);
		PlayerPrefs.SetInt("Fupao6_Naijiu", Fupao6_Naijiu);
		PlayerPrefs.SetInt("Fupao6_Bullet", Fupao6_Bullet);
		
		PlayerPrefs.SetInt("Fupao7_Lv", Fupao7_Lv);
		PlayerPrefs.SetInt("Fupao7_Naijiu", Fupao7_Naijiu);
		PlayerPrefs.SetInt("Fupao7_Bullet", Fupao7_Bullet);
	}
	
	/// <summary>
	/// LateUpdate runs after every Update of the frame, so level, bullet or Naijiu changes made in
	/// Update are seen here before the values are copied out.
	/// </summary>
	void LateUpdate()
	{
		if(ReTurn)
		{
			ReTurn = false;
			// This save runs before the recompute, so it stores values as they were before
			// clamping. The timer save, at the latest three seconds later and on the first frame
			// within the same LateUpdate, stores the clamped ones.
			Save();
			//15机关炮
			Fupao1_Name = "15机关炮";
			// Each level adds a tenth of the base, using integer division, and the cpu and chassis
			// bonuses from Player are added on top. Example: base 80 at Lv 3 gives 80 + 3*8 = 104
			// before bonuses.
			Fupao1_Atk 	= 		 Fupao1_Atk_Value   + Fupao1_Lv*(Fupao1_Atk_Value/10)     + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			Fupao1_HitCD =       0.2f;
			// The tenth is truncated. Base 28 gives 28/10 = 2, so Lv 3 yields 28 + 6 = 34.
			Fupao1_Def	=		 Fupao1_Def_Value   + Fupao1_Lv*(Fupao1_Def_Value/10);
			Fupao1_BulletMax =	 Fupao1_BulletMax_Value 	+ Fupao1_Lv*(Fupao1_BulletMax_Value/10);
			// The clamp comes after BulletMax is recomputed, so it uses the current cap. A count
			// above the cap is cut down to it and a negative count becomes 0.
			Fupao1_Bullet = 	 Mathf.Clamp(Fupao1_Bullet, 0, Fupao1_BulletMax);
			Fupao1_Weight =		 Fupao1_Weight_Value + Fupao1_Lv*(Fupao1_Weight_Value/10);
			// Naijiu values outside 0..100 are only corrected when this branch runs, so until then
			// they pass through the switch unchanged.
			Fupao1_Naijiu = (int)Mathf.Clamp(Fupao1_Naijiu, 0, 100);
			
			// The attack preview includes the current Player bonuses, just like the current
			// attack.
			NextLv_Fupao1_Atk = 	  	 Fupao1_Atk_Value   + (Fupao1_Lv+1)*(Fupao1_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao1_Def =	 		 Fupao1_Def_Value   + (Fupao1_Lv+1)*(Fupao1_Def_Value/10);
			NextLv_Fupao1_BulletMax =  	 Fupao1_BulletMax_Value 	+ (Fupao1_Lv+1)*(Fupao1_BulletMax_Value/10);
			NextLv_Fupao1_Weight =	 	 Fupao1_Weight_Value+ (Fupao1_Lv+1)*(Fupao1_Weight_Value/10);
			
			//M-次元机枪
			Fupao2_Name = "M-次元机枪";
			// Weapons 2 to 7 repeat weapon 1's formulas, each with its own base values and a fixed
			// HitCD.
			Fupao2_Atk = 		 Fupao2_Atk_Value 	+ Fupao2_Lv*(Fupao2_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			Fupao2_HitCD = 		 0.16f;
			Fupao2_Def =		 Fupao2_Def_Value 	+ Fupao2_Lv*(Fupao2_Def_Value/10);
			Fupao2_BulletMax =	 Fupao2_BulletMax_Value 	+ Fupao2_Lv*(Fupao2_BulletMax_Value/10);
			// A fresh weapon 2 loads 999999 bullets, which this clamp reduces to 9200 at Lv 0, or
			// to 9200 + 920 = 10120 at Lv 1.
			Fupao2_Bullet = 	 Mathf.Clamp(Fupao2_Bullet, 0, Fupao2_BulletMax);
			Fupao2_Weight =		 Fupao2_Weight_Value + Fupao2_Lv*(Fupao2_Weight_Value/10);
			Fupao2_Naijiu = (int)Mathf.Clamp(Fupao2_Naijiu, 0, 100);
			
			NextLv_Fupao2_Atk = 		 Fupao2_Atk_Value 	+(Fupao2_Lv+1)*(Fupao2_Atk_Value/10)     + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao2_Def =	 		 Fupao2_Def_Value 	+(Fupao2_Lv+1)*(Fupao2_Def_Value/10);
			NextLv_Fupao2_BulletMax =  	 Fupao2_BulletMax_Value 	+(Fupao2_Lv+1)*(Fupao2_BulletMax_Value/10);
			NextLv_Fupao2_Weight =	 	 Fupao2_Weight_Value+(Fupao2_Lv+1)*(Fupao2_Weight_Value/10);
			
			
			//爆射机关枪
			Fupao3_Name = "爆射机关枪";
			Fupao3_Atk = 		 Fupao3_Atk_Value 	+ Fupao3_Lv*(Fupao3_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			Fupao3_HitCD = 		 0.2f;
			Fupao3_Def =		 Fupao3_Def_Value 	+ Fupao3_Lv*(Fupao3_Def_Value/10);
			Fupao3_BulletMax =	 Fupao3_BulletMax_Value 	+ Fupao3_Lv*(Fupao3_BulletMax_Value/10);
			Fupao3_Bullet = 	 Mathf.Clamp(Fupao3_Bullet, 0, Fupao3_BulletMax);
			Fupao3_Weight =		 Fupao3_Weight_Value + Fupao3_Lv*(Fupao3_Weight_Value/10);
			Fupao3_Naijiu = (int)Mathf.Clamp(Fupao3_Naijiu, 0, 100);
			
			NextLv_Fupao3_Atk = 	  	 Fupao3_Atk_Value   + (Fupao3_Lv+1)*(Fupao3_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao3_Def =	 		 Fupao3_Def_Value   + (Fupao3_Lv+1)*(Fupao3_Def_Value/10);
			NextLv_Fupao3_BulletMax =  	 Fupao3_BulletMax_Value 	+ (Fupao3_Lv+1)*(Fupao3_BulletMax_Value/10);
			NextLv_Fupao3_Weight =	 	 Fupao3_Weight_Value+ (Fupao3_Lv+1)*(Fupao3_Weight_Value/10);
			
			//火焰发射器
			Fupao4_Name = "火焰发射器";
			Fupao4_Atk = 		 Fupao4_Atk_Value 	+ Fupao4_Lv*(Fupao4_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			// At 0.1 this is the shortest HitCD among the seven weapons.
			Fupao4_HitCD = 		 0.1f;
			Fupao4_Def =		 Fupao4_Def_Value 	+ Fupao4_Lv*(Fupao4_Def_Value/10);
			Fupao4_BulletMax =	 Fupao4_BulletMax_Value 	+ Fupao4_Lv*(Fupao4_BulletMax_Value/10);
			Fupao4_Bullet = 	 Mathf.Clamp(Fupao4_Bullet, 0, Fupao4_BulletMax);
			Fupao4_Weight =		 Fupao4_Weight_Value + Fupao4_Lv*(Fupao4_Weight_Value/10);
			Fupao4_Naijiu = (int)Mathf.Clamp(Fupao4_Naijiu, 0, 100);
			
			NextLv_Fupao4_Atk = 	  	 Fupao4_Atk_Value   + (Fupao4_Lv+1)*(Fupao4_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao4_Def =	 		 Fupao4_Def_Value   + (Fupao4_Lv+1)*(Fupao4_Def_Value/10);
			NextLv_Fupao4_BulletMax =  	 Fupao4_BulletMax_Value 	+ (Fupao4_Lv+1)*(Fupao4_BulletMax_Value/10);
			NextLv_Fupao4_Weight =	 	 Fupao4_Weight_Value+ (Fupao4_Lv+1)*(Fupao4_Weight_Value/10);
			
			//电光之翼
			Fupao5_Name = "电光之翼";
			Fupao5_Atk = 		 Fupao5_Atk_Value 	+ Fupao5_Lv*(Fupao5_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			Fupao5_HitCD = 		 0.18f;
			Fupao5_Def =		 Fupao5_Def_Value 	+ Fupao5_Lv*(Fupao5_Def_Value/10);
			Fupao5_BulletMax =	 Fupao5_BulletMax_Value 	+ Fupao5_Lv*(Fupao5_BulletMax_Value/10);
			Fupao5_Bullet = 	 Mathf.Clamp(Fupao5_Bullet, 0, Fupao5_BulletMax);
			Fupao5_Weight =		 Fupao5_Weight_Value + Fupao5_Lv*(Fupao5_Weight_Value/10);
			Fupao5_Naijiu = (int)Mathf.Clamp(Fupao5_Naijiu, 0, 100);
			
			NextLv_Fupao5_Atk = 	  	 Fupao5_Atk_Value   + (Fupao5_Lv+1)*(Fupao5_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao5_Def =	 		 Fupao5_Def_Value   + (Fupao5_Lv+1)*(Fupao5_Def_Value/10);
			NextLv_Fupao5_BulletMax =  	 Fupao5_BulletMax_Value 	+ (Fupao5_Lv+1)*(Fupao5_BulletMax_Value/10);
			NextLv_Fupao5_Weight =	 	 Fupao5_Weight_Value+ (Fupao5_Lv+1)*(Fupao5_Weight_Value/10);
			
			//T暴龙导弹
			Fupao6_Name = "T暴龙导弹";
			Fupao6_Atk = 		 Fupao6_Atk_Value 	+ Fupao6_Lv*(Fupao6_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			// At 1 this is the longest HitCD among the seven weapons, against 0.1 to 0.2 for the
			// others.
			Fupao6_HitCD = 		 1f;
			Fupao6_Def =		 Fupao6_Def_Value 	+ Fupao6_Lv*(Fupao6_Def_Value/10);
			Fupao6_BulletMax =	 Fupao6_BulletMax_Value 	+ Fupao6_Lv*(Fupao6_BulletMax_Value/10);
			// With a base cap of 480, growing by 48 per level, weapon 6 has by far the smallest
			// magazine. It is also the only weapon whose bullet count decides usability in the
			// switch below.
			Fupao6_Bullet = 	 Mathf.Clamp(Fupao6_Bullet, 0, Fupao6_BulletMax);
			Fupao6_Weight =		 Fupao6_Weight_Value + Fupao6_Lv*(Fupao6_Weight_Value/10);
			Fupao6_Naijiu = (int)Mathf.Clamp(Fupao6_Naijiu, 0, 100);
			
			NextLv_Fupao6_Atk = 	  	 Fupao6_Atk_Value   + (Fupao6_Lv+1)*(Fupao6_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao6_Def =	 		 Fupao6_Def_Value   + (Fupao6_Lv+1)*(Fupao6_Def_Value/10);
			NextLv_Fupao6_BulletMax =  	 Fupao6_BulletMax_Value 	+ (Fupao6_Lv+1)*(Fupao6_BulletMax_Value/10);
			NextLv_Fupao6_Weight =	 	 Fupao6_Weight_Value+ (Fupao6_Lv+1)*(Fupao6_Weight_Value/10);
			
			//G-次元浮游炮
			Fupao7_Name = "G-次元浮游炮";
			Fupao7_Atk = 		 Fupao7_Atk_Value 	+ Fupao7_Lv*(Fupao7_Atk_Value/10) 	    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			Fupao7_HitCD = 		 0.2f;
			Fupao7_Def =		 Fupao7_Def_Value 	+ Fupao7_Lv*(Fupao7_Def_Value/10);
			Fupao7_BulletMax =	 Fupao7_BulletMax_Value 	+ Fupao7_Lv*(Fupao7_BulletMax_Value/10);
			Fupao7_Bullet = 	 Mathf.Clamp(Fupao7_Bullet, 0, Fupao7_BulletMax);
			Fupao7_Weight =		 Fupao7_Weight_Value + Fupao7_Lv*(Fupao7_Weight_Value/10);
			Fupao7_Naijiu = (int)Mathf.Clamp(Fupao7_Naijiu, 0, 100);
			
			NextLv_Fupao7_Atk = 	  	 Fupao7_Atk_Value   + (Fupao7_Lv+1)*(Fupao7_Atk_Value/10)    + Player.Atk_temp_cpu + Player.Atk_temp_chassis;
			NextLv_Fupao7_Def =	 		 Fupao7_Def_Value   + (Fupao7_Lv+1)*(Fupao7_Def_Value/10);
			NextLv_Fupao7_BulletMax =  	 Fupao7_BulletMax_Value 	+ (Fupao7_Lv+1)*(Fupao7_BulletMax_Value/10);
			NextLv_Fupao7_Weight =	 	 Fupao7_Weight_Value+ (Fupao7_Lv+1)*(Fupao7_Weight_Value/10);
		}
		// Written every frame, independently of ReTurn and the timer, so the selection is stored
		// even though Save does not include it.
		PlayerPrefs.SetInt("Fupao_Num", Fupao_Num);
		
		// Adds frame time and saves once three seconds have built up. Resetting to 0 rather than
		// subtracting 3 drops any overshoot.
		if((timer += Time.deltaTime)>=3f)
		{
			timer = 0;
			Save();
		}
		
		// Copies the selected weapon's stats into Game and Player every frame.
		// Game.Player_fupao_Bullet and Game.Player_fupao_Naijiu are overwritten from the Fupao
		// fields each time, so the Fupao fields hold the lasting values.
		switch (Fupao_Num)
		{
			case 0:
			Game.Player_fupao_Name = Fupao1_Name;
			// Player.Atk_Fupao_bullet and Game.Player_fupao_Atk both get the attack, which already
			// includes the cpu and chassis bonuses.
			Player.Atk_Fupao_bullet = Fupao1_Atk;
			Game.Player_fupao_Atk = Fupao1_Atk;
			Game.Player_fupao_HitCD = Fupao1_HitCD;
			Game.Player_fupao_Def = Fupao1_Def;
			Game.Player_fupao_Bullet = Fupao1_Bullet;
			Game.Player_fupao_Bullet_max = Fupao1_BulletMax;
			Game.Player_fupao_Naijiu = Fupao1_Naijiu;
			Game.Player_fupao_Weight = Fupao1_Weight;
			// The two checks are exclusive, so Player_fupao_OK ends true exactly when Naijiu is
			// above 0, whatever the bullet count.
			if(Fupao1_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao1_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			case 1:
			Game.Player_fupao_Name = Fupao2_Name;
			Player.Atk_Fupao_bullet = Fupao2_Atk;
			Game.Player_fupao_Atk = Fupao2_Atk;
			Game.Player_fupao_HitCD = Fupao2_HitCD;
			Game.Player_fupao_Def = Fupao2_Def;
			Game.Player_fupao_Bullet = Fupao2_Bullet;
			Game.Player_fupao_Bullet_max = Fupao2_BulletMax;
			Game.Player_fupao_Naijiu = Fupao2_Naijiu;
			Game.Player_fupao_Weight = Fupao2_Weight;
			if(Fupao2_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao2_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			case 2:
			Game.Player_fupao_Name = Fupao3_Name;
			Player.Atk_Fupao_bullet = Fupao3_Atk;
			Game.Player_fupao_Atk = Fupao3_Atk;
			Game.Player_fupao_HitCD = Fupao3_HitCD;
			Game.Player_fupao_Def = Fupao3_Def;
			Game.Player_fupao_Bullet = Fupao3_Bullet;
			Game.Player_fupao_Bullet_max = Fupao3_BulletMax;
			Game.Player_fupao_Naijiu = Fupao3_Naijiu;
			Game.Player_fupao_Weight = Fupao3_Weight;
			if(Fupao3_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao3_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			case 3:
			Game.Player_fupao_Name = Fupao4_Name;
			Player.Atk_Fupao_bullet = Fupao4_Atk;
			Game.Player_fupao_Atk = Fupao4_Atk;
			Game.Player_fupao_HitCD = Fupao4_HitCD;
			Game.Player_fupao_Def = Fupao4_Def;
			Game.Player_fupao_Bullet = Fupao4_Bullet;
			Game.Player_fupao_Bullet_max = Fupao4_BulletMax;
			Game.Player_fupao_Naijiu = Fupao4_Naijiu;
			Game.Player_fupao_Weight = Fupao4_Weight;
			if(Fupao4_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao4_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			case 4:
			Game.Player_fupao_Name = Fupao5_Name;
			Player.Atk_Fupao_bullet = Fupao5_Atk;
			Game.Player_fupao_Atk = Fupao5_Atk;
			Game.Player_fupao_HitCD = Fupao5_HitCD;
			Game.Player_fupao_Def = Fupao5_Def;
			Game.Player_fupao_Bullet = Fupao5_Bullet;
			Game.Player_fupao_Bullet_max = Fupao5_BulletMax;
			Game.Player_fupao_Naijiu = Fupao5_Naijiu;
			Game.Player_fupao_Weight = Fupao5_Weight;
			if(Fupao5_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao5_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			
			case 5:
			Game.Player_fupao_Name = Fupao6_Name;
			Player.Atk_Fupao_bullet = Fupao6_Atk;
			Game.Player_fupao_Atk = Fupao6_Atk;
			Game.Player_fupao_HitCD = Fupao6_HitCD;
			Game.Player_fupao_Def = Fupao6_Def;
			Game.Player_fupao_Bullet = Fupao6_Bullet;
			Game.Player_fupao_Bullet_max = Fupao6_BulletMax;
			Game.Player_fupao_Naijiu = Fupao6_Naijiu;
			Game.Player_fupao_Weight = Fupao6_Weight;
			// Only weapon 6 also needs bullets left. For example, Naijiu 50 with Bullet 0 gives
			// false, and Naijiu 0 gives false whatever the bullets.
			if(Fupao6_Naijiu > 0 && Fupao6_Bullet > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao6_Naijiu <= 0 || Fupao6_Bullet <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
			
			case 6:
			Game.Player_fupao_Name = Fupao7_Name;
			Player.Atk_Fupao_bullet = Fupao7_Atk;
			Game.Player_fupao_Atk = Fupao7_Atk;
			Game.Player_fupao_HitCD = Fupao7_HitCD;
			Game.Player_fupao_Def = Fupao7_Def;
			Game.Player_fupao_Bullet = Fupao7_Bullet;
			Game.Player_fupao_Bullet_max = Fupao7_BulletMax;
			Game.Player_fupao_Naijiu = Fupao7_Naijiu;
			Game.Player_fupao_Weight = Fupao7_Weight;
			if(Fupao7_Naijiu > 0)
			{
				Game.Player_fupao_OK = true;
			}
			if(Fupao7_Naijiu <= 0)
			{
				Game.Player_fupao_OK = false;
			}
			break;
		}
	}
	
	/// <summary>
	/// Level-0 base stats per weapon. Each level adds a tenth of each, truncated. They are instance
	/// fields while the results are static, so they take effect only through this component's
	/// LateUpdate.
	/// </summary>
	private int Fupao1_Atk_Value = 80;
	private int Fupao1_Def_Value = 28;
	private int Fupao1_BulletMax_Value = 6000;
	private int Fupao1_Weight_Value = 110;
	
	private int Fupao2_Atk_Value = 110;
	private int Fupao2_Def_Value = 45;
	private int Fupao2_BulletMax_Value = 9200;
	private int Fupao2_Weight_Value = 200;
	
	private int Fupao3_Atk_Value = 120;
	private int Fupao3_Def_Value = 40;
	private int Fupao3_BulletMax_Value = 7800;
	private int Fupao3_Weight_Value = 350;
	
	/// <summary>
	/// Weapon 4 has the largest bullet cap, 20000, which grows by 2000 per level. Its attack grows
	/// by 7 per level.
	/// </summary>
	private int Fupao4_Atk_Value = 70;
	private int Fupao4_Def_Value = 60;
	private int Fupao4_BulletMax_Value = 20000;
	private int Fupao4_Weight_Value = 300;
	
	private int Fupao5_Atk_Value = 100;
	private int Fupao5_Def_Value = 90;
	private int Fupao5_BulletMax_Value = 9800;
	private int Fupao5_Weight_Value = 460;
	
	/// <summary>
	/// Weapon 6 trades a high base attack, growing by 45 per level, for the heaviest weight,
	/// growing by 65 per level.
	/// </summary>
	private int Fupao6_Atk_Value = 450;
	private int Fupao6_Def_Value = 30;
	private int Fupao6_BulletMax_Value = 480;
	private int Fupao6_Weight_Value = 650;
	
	/// <summary>
	/// Weapon 7 is the lightest, and its weight grows by only 4 per level.
	/// </summary>
	private int Fupao7_Atk_Value = 80;
	private int Fupao7_Def_Value = 25;
	private int Fupao7_BulletMax_Value = 3200;
	private int Fupao7_Weight_Value = 40;
}

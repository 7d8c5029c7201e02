/*
 * Tracks the player's main guns: it loads saved levels, ammo and durability from PlayerPrefs,
 * derives each gun's stats from its level, and publishes the selected gun's stats to the Game and
 * Player statics. Seven guns are fully handled here, numbered 1 to 7 in field names and 0 to 6 in
 * Zhupao_Num. Start loads the state once. LateUpdate then recomputes stats whenever ReTurn is set,
 * and on every frame it saves and copies the selected gun's values into the shared fields other
 * scripts read. All gun state is public static, so any script can change it between frames.
 */
using UnityEngine;

public class Player_Zhupao : MonoBehaviour {
	/// <summary>
	/// One-shot refresh flag. While true, the next LateUpdate recomputes every gun's stats and then
	/// clears the flag, so other code sets it to true after changing a level or a Player attack
	/// bonus.
	/// </summary>
	public static bool ReTurn = true;
	/// <summary>
	/// Zero-based index of the selected gun: 0 selects the Zhupao1 fields and 6 selects the Zhupao7
	/// fields. LateUpdate has no case for 7 or higher, so such values leave the Game fields at
	/// whatever they last held.
	/// </summary>
	public static int Zhupao_Num = 0;
	//主炮1属性
	public static int Zhupao1_Lv=0;
	public static  string Zhupao1_Name;
	public static  int Zhupao1_Atk;
	public static  float Zhupao1_HitCD;
	public static  int Zhupao1_Def;
	/// <summary>
	/// Current ammo. LateUpdate clamps it to the range 0 to Zhupao1_BulletMax, and Start resets it
	/// to 3 when Game.Town_Save_Lado is 0.
	/// </summary>
	public static  int Zhupao1_Bullet=3;
	public static  int Zhupao1_BulletMax;
	public static  int Zhupao1_Weight;
	/// <summary>
	/// Durability, clamped to 0..100 on each refresh. The gun counts as usable only while this
	/// value and the ammo are both above zero.
	/// </summary>
	public static  int Zhupao1_Naijiu=100;
	/// <summary>
	/// Start does not read this flag from PlayerPrefs, unlike the Have flags of guns 2 to 7, so it
	/// keeps this initial value unless other code changes it.
	/// </summary>
	public static  int Zhupao1_Have=1;
	/// <summary>
	/// The NextLv_ fields hold the stats the gun would have one level higher, computed with the
	/// same formula using Lv+1.
	/// </summary>
	public static int NextLv_Zhupao1_Atk;
	public static int NextLv_Zhupao1_Def;
	public static int NextLv_Zhupao1_BulletMax;
	public static int NextLv_Zhupao1_Weight;
	//主炮2属性
	public static int Zhupao2_Lv=0;
	public static  string Zhupao2_Name;
	public static  int Zhupao2_Atk;
	public static  float Zhupao2_HitCD;
	public static  int Zhupao2_Def;
	public static  int Zhupao2_Bullet;
	public static  int Zhupao2_BulletMax;
	public static  int Zhupao2_Weight;
	public static  int Zhupao2_Naijiu=100;
	public static  int Zhupao2_Have=0;
	public static int NextLv_Zhupao2_Atk;
	public static int NextLv_Zhupao2_Def;
	public static int NextLv_Zhupao2_BulletMax;
	public static int NextLv_Zhupao2_Weight;
	//主炮3属性
	public static int Zhupao3_Lv=0;
	public static  string Zhupao3_Name;
	public static  int Zhupao3_Atk;
	public static  float Zhupao3_HitCD;
	public static  int Zhupao3_Def;
	public static  int Zhupao3_Bullet;
	public static  int Zhupao3_BulletMax;
	public static  int Zhupao3_Weight;
	public static  int Zhupao3_Naijiu=100;
	public static  int Zhupao3_Have=0;
	public static int NextLv_Zhupao3_Atk;
	public static int NextLv_Zhupao3_Def;
	public static int NextLv_Zhupao3_BulletMax;
	public static int NextLv_Zhupao3_Weight;
	//主炮4属性
	public static int Zhupao4_Lv=0;
	public static  string Zhupao4_Name;
	public static  int Zhupao4_Atk;
	public static  float Zhupao4_HitCD;
	public static  int Zhupao4_Def;
	public static  int Zhupao4_Bullet;
	public static  int Zhupao4_BulletMax;
	public static  int Zhupao4_Weight;
	public static  int Zhupao4_Naijiu=100;
	public static  int Zhupao4_Have=0;
	public static int NextLv_Zhupao4_Atk;
	public static int NextLv_Zhupao4_Def;
	public static int NextLv_Zhupao4_BulletMax;
	public static int NextLv_Zhupao4_Weight;
	//主炮5属性
	public static int Zhupao5_Lv=0;
	public static  string Zhupao5_Name;
	public static  int Zhupao5_Atk;
	public static  float Zhupao5_HitCD;
	public static  int Zhupao5_Def;
	public static  int Zhupao5_Bullet;
	public static  int Zhupao5_BulletMax;
	public static  int Zhupao5_Weight;
	public static  int Zhupao5_Naijiu=100;
	public static  int Zhupao5_Have=0;
	public static int NextLv_Zhupao5_Atk;
	public static int NextLv_Zhupao5_Def;
	public static int NextLv_Zhupao5_BulletMax;
	public static int NextLv_Zhupao5_Weight;
	//主炮6属性
	public static int Zhupao6_Lv=0;
	public static  string Zhupao6_Name;
	public static  int Zhupao6_Atk;
	public static  float Zhupao6_HitCD;
	public static  int Zhupao6_Def;
	public static  int Zhupao6_Bullet;
	public static  int Zhupao6_BulletMax;
	public static  int Zhupao6_Weight;
	public static  int Zhupao6_Naijiu=100;
	public static  int Zhupao6_Have=0;
	public static int NextLv_Zhupao6_Atk;
	public static int NextLv_Zhupao6_Def;
	public static int NextLv_Zhupao6_BulletMax;
	public static int NextLv_Zhupao6_Weight;
	//主炮7属性
	public static int Zhupao7_Lv=0;
	public static  string Zhupao7_Name;
	public static  int Zhupao7_Atk;
	public static  float Zhupao7_HitCD;
	public static  int Zhupao7_Def;
	/// <summary>
	/// Start overwrites this initializer with the saved value or 999999, and the refresh then
	/// clamps it down to the level-based maximum.
	/// </summary>
	public static  int Zhupao7_Bullet=62;
	public static  int Zhupao7_BulletMax=62;
	public static  int Zhupao7_Weight;
	public static  int Zhupao7_Naijiu=100;
	public static  int Zhupao7_Have=0;
	public static int NextLv_Zhupao7_Atk;
	public static int NextLv_Zhupao7_Def;
	public static int NextLv_Zhupao7_BulletMax;
	public static int NextLv_Zhupao7_Weight;
	//主炮8属性
	public static int Zhupao8_Lv=0;
	/// <summary>
	/// Gun 8's fields are not loaded, saved, recomputed or selectable in the code of this class, so
	/// they keep their initializers unless other code sets them.
	/// </summary>
	public static  string Zhupao8_Name;
	public static  int Zhupao8_Atk;
	public static  float Zhupao8_HitCD;
	public static  int Zhupao8_Def;
	public static  int Zhupao8_Bullet=48;
	public static  int Zhupao8_BulletMax=48;
	public static  int Zhupao8_Weight;
	public static  int Zhupao8_Naijiu=100;
	public static  int Zhupao8_Have=0;
	public static int NextLv_Zhupao8_Atk;
	public static int NextLv_Zhupao8_Def;
	public static int NextLv_Zhupao8_BulletMax;
	public static int NextLv_Zhupao8_Weight;

	/// <summary>
	/// Seconds since the last timed save. It starts at 3, so the first LateUpdate reaches the
	/// threshold and saves at once.
	/// </summary>
	float timer=3;
	//------------------------
	//主炮1参数
	//------------------------
	int Zhupao1_Atk_Value = 920;
	/// <summary>
	/// The _Value fields are per-instance level-0 base stats. Each level adds a tenth of the base,
	/// using integer division.
	/// </summary>
	int Zhupao1_Def_Value = 58;
	int Zhupao1_BulletMax_Value = 62;
	int Zhupao1_Weight_Value = 360;

	//------------------------
	//主炮2参数
	//------------------------
	int Zhupao2_Atk_Value = 1250;
	int Zhupao2_Def_Value = 105;
	int Zhupao2_BulletMax_Value = 62;
	int Zhupao2_Weight_Value = 200;

	//------------------------
	//主炮3参数
	//------------------------
	int Zhupao3_Atk_Value = 950;
	int Zhupao3_Def_Value = 150;
	int Zhupao3_BulletMax_Value = 128;
	int Zhupao3_Weight_Value = 850;

	//------------------------
	//主炮4参数
	//------------------------
	int Zhupao4_Atk_Value = 1050;
	int Zhupao4_Def_Value = 80;
	int Zhupao4_BulletMax_Value = 82;
	int Zhupao4_Weight_Value = 450;

	//------------------------
	//主炮5参数
	//------------------------
	int Zhupao5_Atk_Value = 1100;
	int Zhupao5_Def_Value = 95;
	int Zhupao5_BulletMax_Value = 48;
	int Zhupao5_Weight_Value = 420;

	//------------------------
	//主炮6参数
	//------------------------
	int Zhupao6_Atk_Value = 2450;
	int Zhupao6_Def_Value = 120;
	int Zhupao6_BulletMax_Value = 32;
	int Zhupao6_Weight_Value = 1260;

	//------------------------
	//主炮7参数
	//------------------------
	int Zhupao7_Atk_Value = 920;
	int Zhupao7_Def_Value = 150;
	int Zhupao7_BulletMax_Value = 62;
	int Zhupao7_Weight_Value = 360;


	//------------------------
	//主炮8参数
	//------------------------
	int Zhupao8_Atk_Value = 1600;
	int Zhupao8_Def_Value = 80;
	int Zhupao8_BulletMax_Value = 48;
	int Zhupao8_Weight_Value = 540;



	/// <summary>
	/// Restores persisted state at scene start. Level, ammo and durability are loaded for guns 1 to
	/// 7, and the Have flag for guns 2 to 7. The missing-key defaults match the field initializers,
	/// except the ammo default for guns 2 to 7.
	/// </summary>
	void Start () {
		// Forces a full stat refresh on the first LateUpdate after loading, so clamping and
		// derived stats reflect the loaded levels.
		ReTurn=true;
		timer=3;
		Zhupao_Num = PlayerPrefs.GetInt("Zhupao_Num",0);
		//主炮1属性
		Zhupao1_Lv = PlayerPrefs.GetInt("Zhupao1_Lv",0);
		Zhupao1_Bullet = PlayerPrefs.GetInt("Zhupao1_Bullet",3);
		Zhupao1_Naijiu = PlayerPrefs.GetInt("Zhupao1_Naijiu",100);
		//主炮2属性
		Zhupao2_Lv = PlayerPrefs.GetInt("Zhupao2_Lv",0);
		// The 999999 default stands for no saved ammo. The first refresh clamps it to BulletMax,
		// e.g. 62 for gun 2 at level 0, so a new gun starts with a full magazine.
		Zhupao2_Bullet = PlayerPrefs.GetInt("Zhupao2_Bullet",999999);
		Zhupao2_Naijiu = PlayerPrefs.GetInt("Zhupao2_Naijiu",100);
		Zhupao2_Have = PlayerPrefs.GetInt("Zhupao2_Have",0);
		//主炮3属性
		Zhupao3_Lv = PlayerPrefs.GetInt("Zhupao3_Lv",0);
		Zhupao3_Bullet = PlayerPrefs.GetInt("Zhupao3_Bullet",999999);
		Zhupao3_Naijiu = PlayerPrefs.GetInt("Zhupao3_Naijiu",100);
		Zhupao3_Have = PlayerPrefs.GetInt("Zhupao3_Have",0);
		//主炮4属性
		Zhupao4_Lv = PlayerPrefs.GetInt("Zhupao4_Lv",0);
		Zhupao4_Bullet = PlayerPrefs.GetInt("Zhupao4_Bullet",999999);
		Zhupao4_Naijiu = PlayerPrefs.GetInt("Zhupao4_Naijiu",100);
		Zhupao4_Have = PlayerPrefs.GetInt("Zhupao4_Have",0);
		//主炮5属性
		Zhupao5_Lv = PlayerPrefs.GetInt("Zhupao5_Lv",0);
		Zhupao5_Bullet = PlayerPrefs.GetInt("Zhupao5_Bullet",999999);
		Zhupao5_Naijiu = PlayerPrefs.GetInt("Zhupao5_Naijiu",100);
		Zhupao5_Have = PlayerPrefs.GetInt("Zhupao5_Have",0);
		//主炮6属性
		Zhupao6_Lv = PlayerPrefs.GetInt("Zhupao6_Lv",0);
		Zhupao6_Bullet = PlayerPrefs.GetInt("Zhupao6_Bullet",999999);
		Zhupao6_Naijiu = PlayerPrefs.GetInt("Zhupao6_Naijiu",100);
		Zhupao6_Have = PlayerPrefs.GetInt("Zhupao6_Have",0);
		//主炮7属性
		Zhupao7_Lv = PlayerPrefs.GetInt("Zhupao7_Lv",0);
		Zhupao7_Bullet = PlayerPrefs.GetInt("Zhupao7_Bullet",999999);
		Zhupao7_Naijiu = PlayerPrefs.GetInt("Zhupao7_Naijiu",100);
		Zhupao7_Have = PlayerPrefs.GetInt("Zhupao7_Have",0);
		//开局礼包
		if(Game.Town_Save_Lado == 0){
			Zhupao1_Naijiu = 100;
			Zhupao1_Bullet = 3;
		}
	}
	
	/// <summary>
	/// Writes level, ammo and durability of guns 1 to 7 to PlayerPrefs under the same keys Start
	/// reads. Have flags and Zhupao_Num are not written here; Zhupao_Num is saved every frame in
	/// LateUpdate instead.
	/// </summary>
	void Save(){
		//主炮1属性
		PlayerPrefs.SetInt("Zhupao1_Lv",Zhupao1_Lv);
		PlayerPrefs.SetInt("Zhupao1_Bullet",Zhupao1_Bullet);
		PlayerPrefs.SetInt("Zhupao1_Naijiu",Zhupao1_Naijiu);
		//主炮2属性
		PlayerPrefs.SetInt("Zhupao2_Lv",Zhupao2_Lv);
		PlayerPrefs.SetInt("Zhupao2_Bullet",Zhupao2_Bullet);
		PlayerPrefs.SetInt("Zhupao2_Naijiu",Zhupao2_Naijiu);
		//主炮3属性
		PlayerPrefs.SetInt("Zhupao3_Lv",Zhupao3_Lv);
		PlayerPrefs.SetInt("Zhupao3_Bullet",Zhupao3_Bullet);
		PlayerPrefs.SetInt("Zhupao3_Naijiu",Zhupao3_Naijiu);
		//主炮4属性
		PlayerPrefs.SetInt("Zhupao4_Lv",Zhupao4_Lv);
		PlayerPrefs.SetInt("Zhupao4_Bullet",Zhupao4_Bullet);
		PlayerPrefs.SetInt("Zhupao4_Naijiu",Zhupao4_Naijiu);
		//主炮5属性
		PlayerPrefs.SetInt("Zhupao5_Lv",Zhupao5_Lv);
		PlayerPrefs.SetInt("Zhupao5_Bullet",Zhupao5_Bullet);
		PlayerPrefs.SetInt("Zhupao5_Naijiu",Zhupao5_Naijiu);
		//主炮6属性
		PlayerPrefs.SetInt("Zhupao6_Lv",Zhupao6_Lv);
		PlayerPrefs.SetInt("Zhupao6_Bullet",Zhupao6_Bullet);
		PlayerPrefs.SetInt("Zhupao6_Naijiu",Zhupao6_Naijiu);
		//主炮7属性
		PlayerPrefs.SetInt("Zhupao7_Lv",Zhupao7_Lv);
		PlayerPrefs.SetInt("Zhupao7_Bullet",Zhupao7_Bullet);
		PlayerPrefs.SetInt("Zhupao7_Naijiu",Zhupao7_Naijiu);
	}


	/// <summary>
	/// Runs every frame after Update. The first part recomputes stats once per ReTurn request. The
	/// rest saves Zhupao_Num every frame, saves gun state every 3 seconds, and copies the selected
	/// gun's stats into Game and Player.
	/// </summary>
	void LateUpdate () {
		//强刷一次属性
		if(ReTurn){
			ReTurn = false;
			// Save runs before the recompute below, so this write stores values as they were
			// before clamping. The clamped values reach PlayerPrefs at the next timed save.
			Save();
			//主炮1属性
			Zhupao1_Name="165T型炮";
			// Attack = base + Lv × (base/10) + CPU bonus + chassis bonus. For example, at level 3:
			// 920 + 3×92 = 1196, plus the two Player bonuses. Those bonuses are read only here, so
			// a change to them shows up only after ReTurn is set again.
			Zhupao1_Atk = Zhupao1_Atk_Value+Zhupao1_Lv*(Zhupao1_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Zhupao1_HitCD=3;
			// Integer division drops the remainder: 58/10 = 5, so level 2 gives 58 + 10 = 68
			// defense.
			Zhupao1_Def = Zhupao1_Def_Value+Zhupao1_Lv*(Zhupao1_Def_Value/10);
			// The maximum ammo grows with level the same way: 62 + Lv×6. The clamp on the next
			// line relies on this being computed first.
			Zhupao1_BulletMax =Zhupao1_BulletMax_Value+Zhupao1_Lv*(Zhupao1_BulletMax_Value/10);
			// Keeps the stored ammo within 0..BulletMax. Ammo above a freshly computed maximum,
			// such as the 999999 default, is cut down to the maximum.
			Zhupao1_Bullet = Mathf.Clamp(Zhupao1_Bullet,0,Zhupao1_BulletMax);
			Zhupao1_Weight = Zhupao1_Weight_Value+Zhupao1_Lv*(Zhupao1_Weight_Value/10);
			Zhupao1_Naijiu = Mathf.Clamp(Zhupao1_Naijiu,0,100);
			// This preview repeats the current-level formula with Lv+1, including the Player
			// bonuses, so the difference from Zhupao1_Atk is exactly 92.
			NextLv_Zhupao1_Atk = Zhupao1_Atk_Value+(Zhupao1_Lv+1)*(Zhupao1_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao1_Def = Zhupao1_Def_Value+(Zhupao1_Lv+1)*(Zhupao1_Def_Value/10);
			NextLv_Zhupao1_BulletMax =Zhupao1_BulletMax_Value+(Zhupao1_Lv+1)*(Zhupao1_BulletMax_Value/10);
			NextLv_Zhupao1_Weight = Zhupao1_Weight_Value+(Zhupao1_Lv+1)*(Zhupao1_Weight_Value/10);
			//主炮2属性
			Zhupao2_Name="M-次元主炮";
			// Gun 2 uses the same formulas with its own base values. 1250/10 = 125 attack per
			// level, and 62/10 = 6 extra ammo per level.
			Zhupao2_Atk = Zhupao2_Atk_Value+Zhupao2_Lv*(Zhupao2_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Zhupao2_HitCD=2;
			Zhupao2_Def = Zhupao2_Def_Value+Zhupao2_Lv*(Zhupao2_Def_Value/10);
			Zhupao2_BulletMax =Zhupao2_BulletMax_Value+Zhupao2_Lv*(Zhupao2_BulletMax_Value/10);
			Zhupao2_Bullet = Mathf.Clamp(Zhupao2_Bullet,0,Zhupao2_BulletMax);
			Zhupao2_Weight = Zhupao2_Weight_Value+Zhupao2_Lv*(Zhupao2_Weight_Value/10);
			Zhupao2_Naijiu = Mathf.Clamp(Zhupao2_Naijiu, 0, 100);
			NextLv_Zhupao2_Atk = Zhupao2_Atk_Value+(Zhupao2_Lv+1)*(Zhupao2_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao2_Def = Zhupao2_Def_Value+(Zhupao2_Lv+1)*(Zhupao2_Def_Value/10);
			NextLv_Zhupao2_BulletMax =Zhupao2_BulletMax_Value+(Zhupao2_Lv+1)*(Zhupao2_BulletMax_Value/10);
			NextLv_Zhupao2_Weight = Zhupao2_Weight_Value+(Zhupao2_Lv+1)*(Zhupao2_Weight_Value/10);
			//主炮3属性
			Zhupao3_Name="装甲破坏炮";
			// For gun 3, 950/10 = 95 attack per level and 128/10 = 12 ammo per level. Its ammo
			// maximum at level 0 is 128.
			Zhupao3_Atk = Zhupao3_Atk_Value+Zhupao3_Lv*(Zhupao3_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Zhupao3_HitCD=3;
			Zhupao3_Def = Zhupao3_Def_Value+Zhupao3_Lv*(Zhupao3_Def_Value/10);
			Zhupao3_BulletMax =Zhupao3_BulletMax_Value+Zhupao3_Lv*(Zhupao3_BulletMax_Value/10);
			Zhupao3_Bullet = Mathf.Clamp(Zhupao3_Bullet,0,Zhupao3_BulletMax);
			Zhupao3_Weight = Zhupao3_Weight_Value+Zhupao3_Lv*(Zhupao3_Weight_Value/10);
			Zhupao3_Naijiu = Mathf.Clamp(Zhupao3_Naijiu, 0, 100);
			NextLv_Zhupao3_Atk = Zhupao3_Atk_Value+(Zhupao3_Lv+1)*(Zhupao3_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao3_Def = Zhupao3_Def_Value+(Zhupao3_Lv+1)*(Zhupao3_Def_Value/10);
			NextLv_Zhupao3_BulletMax =Zhupao3_BulletMax_Value+(Zhupao3_Lv+1)*(Zhupao3_BulletMax_Value/10);
			NextLv_Zhupao3_Weight = Zhupao3_Weight_Value+(Zhupao3_Lv+1)*(Zhupao3_Weight_Value/10);
			//主炮4属性
			Zhupao4_Name="T-榴弹炮";
			Zhupao4_Atk = Zhupao4_Atk_Value+Zhupao4_Lv*(Zhupao4_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			// The hit cooldown is a fixed constant per gun and does not scale with level.
			Zhupao4_HitCD=4;
			Zhupao4_Def = Zhupao4_Def_Value+Zhupao4_Lv*(Zhupao4_Def_Value/10);
			Zhupao4_BulletMax =Zhupao4_BulletMax_Value+Zhupao4_Lv*(Zhupao4_BulletMax_Value/10);
			Zhupao4_Bullet = Mathf.Clamp(Zhupao4_Bullet,0,Zhupao4_BulletMax);
			Zhupao4_Weight = Zhupao4_Weight_Value+Zhupao4_Lv*(Zhupao4_Weight_Value/10);
			Zhupao4_Naijiu = Mathf.Clamp(Zhupao4_Naijiu, 0, 100);
			NextLv_Zhupao4_Atk = Zhupao4_Atk_Value+(Zhupao4_Lv+1)*(Zhupao4_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao4_Def = Zhupao4_Def_Value+(Zhupao4_Lv+1)*(Zhupao4_Def_Value/10);
			NextLv_Zhupao4_BulletMax =Zhupao4_BulletMax_Value+(Zhupao4_Lv+1)*(Zhupao4_BulletMax_Value/10);
			NextLv_Zhupao4_Weight = Zhupao4_Weight_Value+(Zhupao4_Lv+1)*(Zhupao4_Weight_Value/10);
			//主炮5属性
			Zhupao5_Name="轨道激光炮";
			Zhupao5_Atk = Zhupao5_Atk_Value+Zhupao5_Lv*(Zhupao5_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			// For gun 5, 1100/10 = 110 attack per level and 48/10 = 4 ammo per level, over the
			// base of 48.
			Zhupao5_HitCD=7;
			Zhupao5_Def = Zhupao5_Def_Value+Zhupao5_Lv*(Zhupao5_Def_Value/10);
			Zhupao5_BulletMax =Zhupao5_BulletMax_Value+Zhupao5_Lv*(Zhupao5_BulletMax_Value/10);
			Zhupao5_Bullet = Mathf.Clamp(Zhupao5_Bullet,0,Zhupao5_BulletMax);
			Zhupao5_Weight = Zhupao5_Weight_Value+Zhupao5_Lv*(Zhupao5_Weight_Value/10);
			Zhupao5_Naijiu = Mathf.Clamp(Zhupao5_Naijiu, 0, 100);
			NextLv_Zhupao5_Atk = Zhupao5_Atk_Value+(Zhupao5_Lv+1)*(Zhupao5_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao5_Def = Zhupao5_Def_Value+(Zhupao5_Lv+1)*(Zhupao5_Def_Value/10);
			NextLv_Zhupao5_BulletMax =Zhupao5_BulletMax_Value+(Zhupao5_Lv+1)*(Zhupao5_BulletMax_Value/10);
			NextLv_Zhupao5_Weight = Zhupao5_Weight_Value+(Zhupao5_Lv+1)*(Zhupao5_Weight_Value/10);
			//主炮6属性
			Zhupao6_Name="极限爆射炮";
			Zhupao6_Atk = Zhupao6_Atk_Value+Zhupao6_Lv*(Zhupao6_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			// Gun 6 has the shortest cooldown, 0.5, and the largest base attack and weight.
			// 2450/10 gives 245 attack per level.
			Zhupao6_HitCD=0.5f;
			Zhupao6_Def = Zhupao6_Def_Value+Zhupao6_Lv*(Zhupao6_Def_Value/10);
			Zhupao6_BulletMax =Zhupao6_BulletMax_Value+Zhupao6_Lv*(Zhupao6_BulletMax_Value/10);
			Zhupao6_Bullet = Mathf.Clamp(Zhupao6_Bullet,0,Zhupao6_BulletMax);
			Zhupao6_Weight = Zhupao6_Weight_Value+Zhupao6_Lv*(Zhupao6_Weight_Value/10);
			Zhupao6_Naijiu = Mathf.Clamp(Zhupao6_Naijiu, 0, 100);
			NextLv_Zhupao6_Atk = Zhupao6_Atk_Value+(Zhupao6_Lv+1)*(Zhupao6_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao6_Def = Zhupao6_Def_Value+(Zhupao6_Lv+1)*(Zhupao6_Def_Value/10);
			NextLv_Zhupao6_BulletMax =Zhupao6_BulletMax_Value+(Zhupao6_Lv+1)*(Zhupao6_BulletMax_Value/10);
			NextLv_Zhupao6_Weight = Zhupao6_Weight_Value+(Zhupao6_Lv+1)*(Zhupao6_Weight_Value/10);
			//主炮7属性
			Zhupao7_Name="G-次元主炮";
			// Gun 7 shares gun 1's attack, ammo and weight bases but has 150 defense. That means
			// 15 defense per level versus gun 1's 5.
			Zhupao7_Atk = Zhupao7_Atk_Value+Zhupao7_Lv*(Zhupao7_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Zhupao7_HitCD=3.5f;
			Zhupao7_Def = Zhupao7_Def_Value+Zhupao7_Lv*(Zhupao7_Def_Value/10);
			Zhupao7_BulletMax =Zhupao7_BulletMax_Value+Zhupao7_Lv*(Zhupao7_BulletMax_Value/10);
			Zhupao7_Bullet = Mathf.Clamp(Zhupao7_Bullet,0,Zhupao7_BulletMax);
			Zhupao7_Weight = Zhupao7_Weight_Value+Zhupao7_Lv*(Zhupao7_Weight_Value/10);
			Zhupao7_Naijiu = Mathf.Clamp(Zhupao7_Naijiu, 0, 100);
			NextLv_Zhupao7_Atk = Zhupao7_Atk_Value+(Zhupao7_Lv+1)*(Zhupao7_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Zhupao7_Def = Zhupao7_Def_Value+(Zhupao7_Lv+1)*(Zhupao7_Def_Value/10);
			NextLv_Zhupao7_BulletMax =Zhupao7_BulletMax_Value+(Zhupao7_Lv+1)*(Zhupao7_BulletMax_Value/10);
			NextLv_Zhupao7_Weight = Zhupao7_Weight_Value+(Zhupao7_Lv+1)*(Zhupao7_Weight_Value/10);
		}
		//----------------
		//炮塔编号保存
		PlayerPrefs.SetInt("Zhupao_Num",Zhupao_Num);
		//数值保存
		if((timer+=Time.deltaTime)>=3){
			timer=0;
			Save();
		}
		//*********
		//炮塔判断
		//*********
		switch(Zhupao_Num){
		// Each case publishes the selected gun's current stats. The Game fields are overwritten
		// every frame, so values other scripts write there do not last past the next LateUpdate.
		case 0:
			Game.Player_zhupao_Name=Zhupao1_Name;
			Player.Atk_Zhupao_bullet =Zhupao1_Atk;
			Game.Player_zhupao_Atk =Zhupao1_Atk;
			Game.Player_zhupao_HitCD =Zhupao1_HitCD;
			Game.Player_zhupao_Def =Zhupao1_Def;
			// Ammo and maximum are published as strings, while the other stats stay numeric.
			Game.Player_zhupao_Bullet =Zhupao1_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao1_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao1_Naijiu;
			Game.Player_zhupao_Weight=Zhupao1_Weight;
			// The two checks cover all cases: the gun is usable only with durability and ammo both
			// above zero. If either reaches 0, Game.Player_zhupao_OK becomes false in the same
			// frame.
			if(Zhupao1_Naijiu>0&&Zhupao1_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao1_Naijiu<=0||Zhupao1_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		case 1:
			Game.Player_zhupao_Name=Zhupao2_Name;
			// Player.Atk_Zhupao_bullet and Game.Player_zhupao_Atk both receive the same attack
			// value, which already includes the Player bonuses from the last refresh.
			Player.Atk_Zhupao_bullet =Zhupao2_Atk;
			Game.Player_zhupao_Atk =Zhupao2_Atk;
			Game.Player_zhupao_HitCD =Zhupao2_HitCD;
			Game.Player_zhupao_Def =Zhupao2_Def;
			Game.Player_zhupao_Bullet =Zhupao2_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao2_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao2_Naijiu;
			Game.Player_zhupao_Weight=Zhupao2_Weight;
			if(Zhupao2_Naijiu>0&&Zhupao2_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao2_Naijiu<=0||Zhupao2_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		// Case 2 selects gun 3. The case label is always one less than the digit in the field
		// names.
		case 2:
			Game.Player_zhupao_Name=Zhupao3_Name;
			Player.Atk_Zhupao_bullet =Zhupao3_Atk;
			Game.Player_zhupao_Atk =Zhupao3_Atk;
			Game.Player_zhupao_HitCD =Zhupao3_HitCD;
			Game.Player_zhupao_Def =Zhupao3_Def;
			Game.Player_zhupao_Bullet =Zhupao3_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao3_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao3_Naijiu;
			Game.Player_zhupao_Weight=Zhupao3_Weight;
			if(Zhupao3_Naijiu>0&&Zhupao3_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao3_Naijiu<=0||Zhupao3_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		case 3:
			Game.Player_zhupao_Name=Zhupao4_Name;
			Player.Atk_Zhupao_bullet =Zhupao4_Atk;
			Game.Player_zhupao_Atk =Zhupao4_Atk;
			Game.Player_zhupao_HitCD =Zhupao4_HitCD;
			Game.Player_zhupao_Def =Zhupao4_Def;
			Game.Player_zhupao_Bullet =Zhupao4_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao4_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao4_Naijiu;
			Game.Player_zhupao_Weight=Zhupao4_Weight;
			if(Zhupao4_Naijiu>0&&Zhupao4_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao4_Naijiu<=0||Zhupao4_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		// Case 4 selects gun 5, whose 7-second cooldown is the longest among the seven guns.
		case 4:
			Game.Player_zhupao_Name=Zhupao5_Name;
			Player.Atk_Zhupao_bullet =Zhupao5_Atk;
			Game.Player_zhupao_Atk =Zhupao5_Atk;
			Game.Player_zhupao_HitCD =Zhupao5_HitCD;
			Game.Player_zhupao_Def =Zhupao5_Def;
			Game.Player_zhupao_Bullet =Zhupao5_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao5_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao5_Naijiu;
			Game.Player_zhupao_Weight=Zhupao5_Weight;
			if(Zhupao5_Naijiu>0&&Zhupao5_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao5_Naijiu<=0||Zhupao5_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		case 5:
			Game.Player_zhupao_Name=Zhupao6_Name;
			Player.Atk_Zhupao_bullet =Zhupao6_Atk;
			Game.Player_zhupao_Atk =Zhupao6_Atk;
			Game.Player_zhupao_HitCD =Zhupao6_HitCD;
			Game.Player_zhupao_Def =Zhupao6_Def;
			Game.Player_zhupao_Bullet =Zhupao6_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao6_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao6_Naijiu;
			Game.Player_zhupao_Weight=Zhupao6_Weight;
			if(Zhupao6_Naijiu>0&&Zhupao6_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			if(Zhupao6_Naijiu<=0||Zhupao6_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		// Case 6 selects gun 7, the last selectable gun. Zhupao_Num values outside 0..6 match no
		// case and publish nothing.
		case 6:
			Game.Player_zhupao_Name=Zhupao7_Name;
			Player.Atk_Zhupao_bullet =Zhupao7_Atk;
			Game.Player_zhupao_Atk =Zhupao7_Atk;
			Game.Player_zhupao_HitCD =Zhupao7_HitCD;
			Game.Player_zhupao_Def =Zhupao7_Def;
			Game.Player_zhupao_Bullet =Zhupao7_Bullet.ToString();
			Game.Player_zhupao_Bullet_max =Zhupao7_BulletMax.ToString();
			Game.Player_zhupao_Naijiu =Zhupao7_Naijiu;
			Game.Player_zhupao_Weight=Zhupao7_Weight;
			if(Zhupao7_Naijiu>0&&Zhupao7_Bullet>0){
				Game.Player_zhupao_OK=true;
			}
			// A durability or ammo of 0 or below marks the gun unusable. The clamps during a
			// refresh keep both values from going under 0.
			if(Zhupao7_Naijiu<=0||Zhupao7_Bullet<=0){
				Game.Player_zhupao_OK=false;
			}
			break;
		}
	}
}

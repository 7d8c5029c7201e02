/*
 * Keeps the stats of seven numbered Se slots in public static fields, loading levels, bullet
 * counts, Naijiu and ownership from PlayerPrefs in Start and writing them back through Save. On
 * the first LateUpdate after ReTurn is set, it rebuilds each slot's name, attack, defence, bullet
 * capacity, weight and next-level values from fixed per-slot base numbers and the level, then
 * clamps bullets and Naijiu. Every LateUpdate it also stores Se_Num, saves about every three
 * seconds, and copies the slot chosen by Se_Num into Game and Player static fields. Because all
 * stat fields are static, other scripts read and write the same values this component computes.
 */
using UnityEngine;
using UnityEngine.Advertisements; 


/// <summary>
/// Saving, the recompute and the copy into Game fields all happen only in this component's
/// LateUpdate, so it must sit on an active object for any of them to run.
/// </summary>
public class Player_SE : MonoBehaviour {

	/// <summary>
	/// Requests one full recompute of all seven slots; LateUpdate clears it after that pass, so
	/// code that changes a level or the Player attack bonuses must set it true again for the
	/// derived stats to follow.
	/// </summary>
	public static bool ReTurn=true;


	/// <summary>
	/// Zero-based index of the active slot: 0 selects the Se1 fields and 6 the Se7 fields, while
	/// any other value leaves the Game fields as they were, since the switch has no default case.
	/// </summary>
	public static int Se_Num;

	/// <summary>
	/// Each slot keeps the same group of fields: level and bullet count come from PlayerPrefs,
	/// while name, attack, HitCD, defence, BulletMax and weight are rebuilt in LateUpdate from the
	/// level.
	/// </summary>
	public static int Se1_Lv;
	public static string Se1_Name;
	public static int Se1_Atk;
	public static float Se1_HitCD;
	public static int Se1_Def;
	public static int Se1_Bullet;
	public static int Se1_BulletMax;
	public static int Se1_Weight;
	/// <summary>
	/// Kept between 0 and 100 by the clamp in LateUpdate; together with a bullet count above zero
	/// it decides Game.Player_se_OK.
	/// </summary>
	public static int Se1_Naijiu=100;
	/// <summary>
	/// Slot 1 starts owned; the Have flags of slots 2 to 7 are read in Start with a default of 0.
	/// </summary>
	public static int Se1_Have=1;

	/// <summary>
	/// Computed with the same formula as the current stats but with Lv+1, so after each recompute
	/// they are exactly one level step ahead of the values above.
	/// </summary>
	public static int NextLv_Se1_Atk;
	public static int NextLv_Se1_Def;
	public static int NextLv_Se1_BulletMax;
	public static int NextLv_Se1_Weight;


	public static int Se2_Lv;
	public static string Se2_Name;
	public static int Se2_Atk;
	public static float Se2_HitCD;
	public static int Se2_Def;
	public static int Se2_Bullet;
	public static int Se2_BulletMax;
	public static int Se2_Weight;
	public static int Se2_Naijiu=100;
	public static int Se2_Have;

	public static int NextLv_Se2_Atk;
	public static int NextLv_Se2_Def;
	public static int NextLv_Se2_BulletMax;
	public static int NextLv_Se2_Weight;


	public static int Se3_Lv;
	public static string Se3_Name;
	public static int Se3_Atk;
	public static float Se3_HitCD;
	public static int Se3_Def;
	public static int Se3_Bullet;
	public static int Se3_BulletMax;
	public static int Se3_Weight;
	public static int Se3_Naijiu=100;
	public static int Se3_Have;

	public static int NextLv_Se3_Atk;
	public static int NextLv_Se3_Def;
	public static int NextLv_Se3_BulletMax;
	public static int NextLv_Se3_Weight;


	public static int Se4_Lv;
	public static string Se4_Name;
	public static int Se4_Atk;
	public static float Se4_HitCD;
	public static int Se4_Def;
	public static int Se4_Bullet;
	public static int Se4_BulletMax;
	public static int Se4_Weight;
	public static int Se4_Naijiu=100;
	public static int Se4_Have;

	public static int NextLv_Se4_Atk;
	public static int NextLv_Se4_Def;
	public static int NextLv_Se4_BulletMax;
	public static int NextLv_Se4_Weight;


	public static int Se5_Lv;
	public static string Se5_Name;
	public static int Se5_Atk;
	public static float Se5_HitCD;
	public static int Se5_Def;
	public static int Se5_Bullet;
	public static int Se5_BulletMax;
	public static int Se5_Weight;
	public static int Se5_Naijiu=100;
	public static int Se5_Have;

	public static int NextLv_Se5_Atk;
	public static int NextLv_Se5_Def;
	public static int NextLv_Se5_BulletMax;
	public static int NextLv_Se5_Weight;


	public static int Se6_Lv;
	public static string Se6_Name;
	public static int Se6_Atk;
	public static float Se6_HitCD;
	public static int Se6_Def;
	public static int Se6_Bullet;
	public static int Se6_BulletMax;
	public static int Se6_Weight;
	public static int Se6_Naijiu=100;
	public static int Se6_Have;

	public static int NextLv_Se6_Atk;
	public static int NextLv_Se6_Def;
	public static int NextLv_Se6_BulletMax;
	public static int NextLv_Se6_Weight;


	public static int Se7_Lv;
	public static string Se7_Name;
	public static int Se7_Atk;
	public static float Se7_HitCD;
	public static int Se7_Def;
	public static int Se7_Bullet;
	public static int Se7_BulletMax;
	public static int Se7_Weight;
	public static int Se7_Naijiu=100;
	public static int Se7_Have;

	public static int NextLv_Se7_Atk;
	public static int NextLv_Se7_Def;
	public static int NextLv_Se7_BulletMax;
	public static int NextLv_Se7_Weight;


	/// <summary>
	/// Seconds since the last periodic save; starting at 3 makes the first LateUpdate save at once.
	/// </summary>
	float timer = 3f;

	/// <summary>
	/// Per-slot level-0 base values. Each level adds a tenth of the base, truncated by integer
	/// division, so a base of 32 bullets grows by 3 per level and a base of 24 by 2.
	/// </summary>
	int Se1_Atk_Value=760;
	int Se1_Def_Value=600;
	int Se1_BulletMax_Value=32;
	int Se1_Weight_Value=1100;

	int Se2_Atk_Value=3500;
	int Se2_Def_Value=720;
	int Se2_BulletMax_Value=62;
	int Se2_Weight_Value=1350;

	int Se3_Atk_Value=480;
	int Se3_Def_Value=650;
	int Se3_BulletMax_Value=32;
	int Se3_Weight_Value=1800;

	int Se4_Atk_Value=2800;
	int Se4_Def_Value=810;
	int Se4_BulletMax_Value=32;
	int Se4_Weight_Value=1600;

	int Se5_Atk_Value=460;
	int Se5_Def_Value=540;
	int Se5_BulletMax_Value=32;
	int Se5_Weight_Value=2100;

	int Se6_Atk_Value=850;
	int Se6_Def_Value=680;
	int Se6_BulletMax_Value=24;
	int Se6_Weight_Value=2400;

	int Se7_Atk_Value=870;
	int Se7_Def_Value=750;
	int Se7_BulletMax_Value=62;
	int Se7_Weight_Value=1650;


	// Use this for initialization
	void Start () {
		// Forces a recompute on the next LateUpdate so the values loaded below are turned into
		// derived stats.
		ReTurn = true;
		
		// timer is an instance field, so restarting the component also restarts the save cycle
		// with an immediate save.
		timer=3f;


		// The default of 0 selects slot 1 when no value is stored.
		Se_Num = PlayerPrefs.GetInt("Se_Num",0);

		Se1_Lv = PlayerPrefs.GetInt("Se1_Lv",0);
		// Slot 1 falls back to one bullet, while slots 2 to 7 fall back to 999999, which the clamp
		// in LateUpdate cuts down to that slot's BulletMax, so an unsaved slot starts full.
		Se1_Bullet = PlayerPrefs.GetInt("Se1_Bullet",1);
		Se1_Naijiu = PlayerPrefs.GetInt("Se1_Naijiu",100);

		Se2_Lv = PlayerPrefs.GetInt("Se2_Lv",0);
		Se2_Bullet = PlayerPrefs.GetInt("Se2_Bullet",999999);
		Se2_Naijiu = PlayerPrefs.GetInt("Se2_Naijiu",100);
		Se2_Have= PlayerPrefs.GetInt("Se2_Have",0);

		Se3_Lv = PlayerPrefs.GetInt("Se3_Lv",0);
		Se3_Bullet = PlayerPrefs.GetInt("Se3_Bullet",999999);
		Se3_Naijiu = PlayerPrefs.GetInt("Se3_Naijiu",100);
		Se3_Have= PlayerPrefs.GetInt("Se3_Have",0);

		Se4_Lv = PlayerPrefs.GetInt("Se4_Lv",0);
		Se4_Bullet = PlayerPrefs.GetInt("Se4_Bullet",999999);
		Se4_Naijiu = PlayerPrefs.GetInt("Se4_Naijiu",100);
		Se4_Have= PlayerPrefs.GetInt("Se4_Have",0);

		Se5_Lv = PlayerPrefs.GetInt("Se5_Lv",0);
		Se5_Bullet = PlayerPrefs.GetInt("Se5_Bullet",999999);
		Se5_Naijiu = PlayerPrefs.GetInt("Se5_Naijiu",100);
		Se5_Have= PlayerPrefs.GetInt("Se5_Have",0);

		Se6_Lv = PlayerPrefs.GetInt("Se6_Lv",0);
		Se6_Bullet = PlayerPrefs.GetInt("Se6_Bullet",999999);
		Se6_Naijiu = PlayerPrefs.GetInt("Se6_Naijiu",100);
		Se6_Have= PlayerPrefs.GetInt("Se6_Have",0);

		Se7_Lv = PlayerPrefs.GetInt("Se7_Lv",0);
		Se7_Bullet = PlayerPrefs.GetInt("Se7_Bullet",999999);
		Se7_Naijiu = PlayerPrefs.GetInt("Se7_Naijiu",100);
		Se7_Have= PlayerPrefs.GetInt("Se7_Have",0);


		//新游戏子弹初始化
		if(Game.Town_Save_Lado==0){
			// When Game.Town_Save_Lado is 0, slot 1 is reset to full Naijiu and one bullet,
			// overriding what was loaded above; the other slots keep their loaded values.
			Se1_Naijiu=100;
			Se1_Bullet=1;
		}
			

	}

	/// <summary>
	/// Writes level, bullet count and Naijiu of all seven slots under the same keys Start reads;
	/// the Have flags and Se_Num are not written here.
	/// </summary>
	void Save(){

		PlayerPrefs.SetInt("Se1_Lv", Se1_Lv);
		PlayerPrefs.SetInt("Se1_Bullet", Se1_Bullet);
		PlayerPrefs.SetInt("Se1_Naijiu", Se1_Naijiu);

		PlayerPrefs.SetInt("Se2_Lv", Se2_Lv);
		PlayerPrefs.SetInt("Se2_Bullet", Se2_Bullet);
		PlayerPrefs.SetInt("Se2_Naijiu", Se2_Naijiu);

		PlayerPrefs.SetInt("Se3_Lv", Se3_Lv);
		PlayerPrefs.SetInt("Se3_Bullet", Se3_Bullet);
		PlayerPrefs.SetInt("Se3_Naijiu", Se3_Naijiu);

		PlayerPrefs.SetInt("Se4_Lv", Se4_Lv);
		PlayerPrefs.SetInt("Se4_Bullet", Se4_Bullet);
		PlayerPrefs.SetInt("Se4_Naijiu", Se4_Naijiu);

		PlayerPrefs.SetInt("Se5_Lv", Se5_Lv);
		PlayerPrefs.SetInt("Se5_Bullet", Se5_Bullet);
		PlayerPrefs.SetInt("Se5_Naijiu", Se5_Naijiu);

		PlayerPrefs.SetInt("Se6_Lv", Se6_Lv);
		PlayerPrefs.SetInt("Se6_Bullet", Se6_Bullet);
		PlayerPrefs.SetInt("Se6_Naijiu", Se6_Naijiu);

		PlayerPrefs.SetInt("Se7_Lv", Se7_Lv);
		PlayerPrefs.SetInt("Se7_Bullet", Se7_Bullet);
		PlayerPrefs.SetInt("Se7_Naijiu", Se7_Naijiu);
	}


	/// <summary>
	/// Unity calls LateUpdate after every Update of the frame, so changes other scripts make to
	/// these statics in Update are seen by the copy at the end in the same frame.
	/// </summary>
	void LateUpdate () {

		if(ReTurn==true){

			ReTurn = false;

			// Save runs before the recompute below, so on this pass the stored bullet and Naijiu
			// values are the ones from before clamping; the next timed save stores the clamped
			// ones.
			Save();

			Se1_Name="托卢";
			// Attack is base plus level times a tenth of the base plus the two Player bonuses;
			// level 2 gives 760 + 2*76 = 912 plus those bonuses. Defence, BulletMax and weight use
			// the same step without the bonuses.
			Se1_Atk=Se1_Atk_Value+Se1_Lv*(Se1_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se1_HitCD=6f;
			Se1_Def=Se1_Def_Value+Se1_Lv*(Se1_Def_Value/10);
			// With base 32, level 0 gives 32 bullets and level 3 gives 32 + 3*3 = 41.
			Se1_BulletMax=Se1_BulletMax_Value+Se1_Lv*(Se1_BulletMax_Value/10);
			// Clamped only after BulletMax is known, so a count loaded from a higher level or the
			// 999999 default never exceeds the current capacity and never drops below 0.
			Se1_Bullet=Mathf.Clamp(Se1_Bullet,0,Se1_BulletMax);
			Se1_Weight=Se1_Weight_Value+Se1_Lv*(Se1_Weight_Value/10);
			Se1_Naijiu=Mathf.Clamp(Se1_Naijiu,0,100);

			// Same formula with Lv+1, so it includes the current Player bonuses too; level 2 gives
			// 760 + 3*76 = 988 plus bonuses.
			NextLv_Se1_Atk=Se1_Atk_Value+(Se1_Lv+1)*(Se1_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se1_Def=Se1_Def_Value+(Se1_Lv+1)*(Se1_Def_Value/10);
			NextLv_Se1_BulletMax=Se1_BulletMax_Value+(Se1_Lv+1)*(Se1_BulletMax_Value/10);
			NextLv_Se1_Weight=Se1_Weight_Value+(Se1_Lv+1)*(Se1_Weight_Value/10);


			// Slots 2 to 7 repeat the slot 1 steps with their own base values, names and HitCD,
			// which ranges from 6 for slot 1 up to 24 for slot 6.
			Se2_Name="M-次元导弹";
			Se2_Atk=Se2_Atk_Value+Se2_Lv*(Se2_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se2_HitCD=8f;
			Se2_Def=Se2_Def_Value+Se2_Lv*(Se2_Def_Value/10);
			Se2_BulletMax=Se2_BulletMax_Value+Se2_Lv*(Se2_BulletMax_Value/10);
			Se2_Bullet=Mathf.Clamp(Se2_Bullet,0,Se2_BulletMax);
			Se2_Weight=Se2_Weight_Value+Se2_Lv*(Se2_Weight_Value/10);
			Se2_Naijiu=Mathf.Clamp(Se2_Naijiu,0,100);

			NextLv_Se2_Atk=Se2_Atk_Value+(Se2_Lv+1)*(Se2_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se2_Def=Se2_Def_Value+(Se2_Lv+1)*(Se2_Def_Value/10);
			NextLv_Se2_BulletMax=Se2_BulletMax_Value+(Se2_Lv+1)*(Se2_BulletMax_Value/10);
			NextLv_Se2_Weight=Se2_Weight_Value+(Se2_Lv+1)*(Se2_Weight_Value/10);


			Se3_Name="ATM绯牡丹";
			Se3_Atk=Se3_Atk_Value+Se3_Lv*(Se3_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se3_HitCD=8f;
			Se3_Def=Se3_Def_Value+Se3_Lv*(Se3_Def_Value/10);
			Se3_BulletMax=Se3_BulletMax_Value+Se3_Lv*(Se3_BulletMax_Value/10);
			Se3_Bullet=Mathf.Clamp(Se3_Bullet,0,Se3_BulletMax);
			Se3_Weight=Se3_Weight_Value+Se3_Lv*(Se3_Weight_Value/10);
			Se3_Naijiu=Mathf.Clamp(Se3_Naijiu,0,100);

			NextLv_Se3_Atk=Se3_Atk_Value+(Se3_Lv+1)*(Se3_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se3_Def=Se3_Def_Value+(Se3_Lv+1)*(Se3_Def_Value/10);
			NextLv_Se3_BulletMax=Se3_BulletMax_Value+(Se3_Lv+1)*(Se3_BulletMax_Value/10);
			NextLv_Se3_Weight=Se3_Weight_Value+(Se3_Lv+1)*(Se3_Weight_Value/10);



			Se4_Name="量子爆弹";
			Se4_Atk=Se4_Atk_Value+Se4_Lv*(Se4_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se4_HitCD=12f;
			Se4_Def=Se4_Def_Value+Se4_Lv*(Se4_Def_Value/10);
			Se4_BulletMax=Se4_BulletMax_Value+Se4_Lv*(Se4_BulletMax_Value/10);
			Se4_Bullet=Mathf.Clamp(Se4_Bullet,0,Se4_BulletMax);
			Se4_Weight=Se4_Weight_Value+Se4_Lv*(Se4_Weight_Value/10);
			Se4_Naijiu=Mathf.Clamp(Se4_Naijiu,0,100);

			NextLv_Se4_Atk=Se4_Atk_Value+(Se4_Lv+1)*(Se4_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se4_Def=Se4_Def_Value+(Se4_Lv+1)*(Se4_Def_Value/10);
			NextLv_Se4_BulletMax=Se4_BulletMax_Value+(Se4_Lv+1)*(Se4_BulletMax_Value/10);
			NextLv_Se4_Weight=Se4_Weight_Value+(Se4_Lv+1)*(Se4_Weight_Value/10);



			Se5_Name="赤星激光炮";
			Se5_Atk=Se5_Atk_Value+Se5_Lv*(Se5_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se5_HitCD=18f;
			Se5_Def=Se5_Def_Value+Se5_Lv*(Se5_Def_Value/10);
			Se5_BulletMax=Se5_BulletMax_Value+Se5_Lv*(Se5_BulletMax_Value/10);
			Se5_Bullet=Mathf.Clamp(Se5_Bullet,0,Se5_BulletMax);
			Se5_Weight=Se5_Weight_Value+Se5_Lv*(Se5_Weight_Value/10);
			Se5_Naijiu=Mathf.Clamp(Se5_Naijiu,0,100);

			NextLv_Se5_Atk=Se5_Atk_Value+(Se5_Lv+1)*(Se5_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se5_Def=Se5_Def_Value+(Se5_Lv+1)*(Se5_Def_Value/10);
			NextLv_Se5_BulletMax=Se5_BulletMax_Value+(Se5_Lv+1)*(Se5_BulletMax_Value/10);
			NextLv_Se5_Weight=Se5_Weight_Value+(Se5_Lv+1)*(Se5_Weight_Value/10);



			Se6_Name="死神导弹";
			Se6_Atk=Se6_Atk_Value+Se6_Lv*(Se6_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se6_HitCD=24f;
			Se6_Def=Se6_Def_Value+Se6_Lv*(Se6_Def_Value/10);
			Se6_BulletMax=Se6_BulletMax_Value+Se6_Lv*(Se6_BulletMax_Value/10);
			Se6_Bullet=Mathf.Clamp(Se6_Bullet,0,Se6_BulletMax);
			Se6_Weight=Se6_Weight_Value+Se6_Lv*(Se6_Weight_Value/10);
			Se6_Naijiu=Mathf.Clamp(Se6_Naijiu,0,100);

			NextLv_Se6_Atk=Se6_Atk_Value+(Se6_Lv+1)*(Se6_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se6_Def=Se6_Def_Value+(Se6_Lv+1)*(Se6_Def_Value/10);
			NextLv_Se6_BulletMax=Se6_BulletMax_Value+(Se6_Lv+1)*(Se6_BulletMax_Value/10);
			NextLv_Se6_Weight=Se6_Weight_Value+(Se6_Lv+1)*(Se6_Weight_Value/10);



			Se7_Name="G-次元磁爆网";
			Se7_Atk=Se7_Atk_Value+Se7_Lv*(Se7_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			Se7_HitCD=12f;
			Se7_Def=Se7_Def_Value+Se7_Lv*(Se7_Def_Value/10);
			Se7_BulletMax=Se7_BulletMax_Value+Se7_Lv*(Se7_BulletMax_Value/10);
			Se7_Bullet=Mathf.Clamp(Se7_Bullet,0,Se7_BulletMax);
			Se7_Weight=Se7_Weight_Value+Se7_Lv*(Se7_Weight_Value/10);
			Se7_Naijiu=Mathf.Clamp(Se7_Naijiu,0,100);

			NextLv_Se7_Atk=Se7_Atk_Value+(Se7_Lv+1)*(Se7_Atk_Value/10)+Player.Atk_temp_cpu+Player.Atk_temp_chassis;
			NextLv_Se7_Def=Se7_Def_Value+(Se7_Lv+1)*(Se7_Def_Value/10);
			NextLv_Se7_BulletMax=Se7_BulletMax_Value+(Se7_Lv+1)*(Se7_BulletMax_Value/10);
			NextLv_Se7_Weight=Se7_Weight_Value+(Se7_Lv+1)*(Se7_Weight_Value/10);



		}


		// Se_Num is written every frame rather than in Save, so a change of the active slot is
		// stored on the next LateUpdate.
		PlayerPrefs.SetInt("Se_Num",Se_Num);






		// Adds the frame time first and then compares, so the save fires on the first frame at
		// which 3 seconds have built up; resetting to 0 drops any overshoot beyond 3.
		if((timer+=Time.deltaTime)>=3f){

			timer=0;

			Save();

		}



		// Runs every frame, not only after a recompute, so the Game and Player fields follow
		// bullet and Naijiu changes made to the static fields at any time.
		switch(Se_Num){
		case 0:
			Game.Player_se_Name = Se1_Name;
			// Player.Atk_SE_bullet and Game.Player_se_Atk receive the same attack value.
			Player.Atk_SE_bullet = Se1_Atk;
			Game.Player_se_Atk = Se1_Atk;
			Game.Player_se_HitCD = Se1_HitCD;
			Game.Player_se_Def = Se1_Def;
			// Bullet counts are handed over as strings, while Naijiu and weight stay integers.
			Game.Player_se_Bullet = Se1_Bullet.ToString();
			Game.Player_se_Bullet_max = Se1_BulletMax.ToString();
			Game.Player_se_Naijiu = Se1_Naijiu;
			Game.Player_se_Weight = Se1_Weight;
			// The two tests are exact opposites, so exactly one runs and Player_se_OK is true only
			// when both Naijiu and bullets are above 0; 100 Naijiu with 0 bullets gives false.
			if(Se1_Naijiu>0&&Se1_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se1_Naijiu<=0||Se1_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		// Cases 1 to 6 repeat case 0 field by field for slots 2 to 7.
		case 1:
			Game.Player_se_Name = Se2_Name;
			Player.Atk_SE_bullet = Se2_Atk;
			Game.Player_se_Atk = Se2_Atk;
			Game.Player_se_HitCD = Se2_HitCD;
			Game.Player_se_Def = Se2_Def;
			Game.Player_se_Bullet = Se2_Bullet.ToString();
			Game.Player_se_Bullet_max = Se2_BulletMax.ToString();
			Game.Player_se_Naijiu = Se2_Naijiu;
			Game.Player_se_Weight = Se2_Weight;
			if(Se2_Naijiu>0&&Se2_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se2_Naijiu<=0||Se2_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		case 2:
			Game.Player_se_Name = Se3_Name;
			Player.Atk_SE_bullet = Se3_Atk;
			Game.Player_se_Atk = Se3_Atk;
			Game.Player_se_HitCD = Se3_HitCD;
			Game.Player_se_Def = Se3_Def;
			Game.Player_se_Bullet = Se3_Bullet.ToString();
			Game.Player_se_Bullet_max = Se3_BulletMax.ToString();
			Game.Player_se_Naijiu = Se3_Naijiu;
			Game.Player_se_Weight = Se3_Weight;
			if(Se3_Naijiu>0&&Se3_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se3_Naijiu<=0||Se3_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		case 3:
			Game.Player_se_Name = Se4_Name;
			Player.Atk_SE_bullet = Se4_Atk;
			Game.Player_se_Atk = Se4_Atk;
			Game.Player_se_HitCD = Se4_HitCD;
			Game.Player_se_Def = Se4_Def;
			Game.Player_se_Bullet = Se4_Bullet.ToString();
			Game.Player_se_Bullet_max = Se4_BulletMax.ToString();
			Game.Player_se_Naijiu = Se4_Naijiu;
			Game.Player_se_Weight = Se4_Weight;
			if(Se4_Naijiu>0&&Se4_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se4_Naijiu<=0||Se4_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		case 4:
			Game.Player_se_Name = Se5_Name;
			Player.Atk_SE_bullet = Se5_Atk;
			Game.Player_se_Atk = Se5_Atk;
			Game.Player_se_HitCD = Se5_HitCD;
			Game.Player_se_Def = Se5_Def;
			Game.Player_se_Bullet = Se5_Bullet.ToString();
			Game.Player_se_Bullet_max = Se5_BulletMax.ToString();
			Game.Player_se_Naijiu = Se5_Naijiu;
			Game.Player_se_Weight = Se5_Weight;
			if(Se5_Naijiu>0&&Se5_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se5_Naijiu<=0||Se5_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		case 5:
			Game.Player_se_Name = Se6_Name;
			Player.Atk_SE_bullet = Se6_Atk;
			Game.Player_se_Atk = Se6_Atk;
			Game.Player_se_HitCD = Se6_HitCD;
			Game.Player_se_Def = Se6_Def;
			Game.Player_se_Bullet = Se6_Bullet.ToString();
			Game.Player_se_Bullet_max = Se6_BulletMax.ToString();
			Game.Player_se_Naijiu = Se6_Naijiu;
			Game.Player_se_Weight = Se6_Weight;
			if(Se6_Naijiu>0&&Se6_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se6_Naijiu<=0||Se6_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		case 6:
			Game.Player_se_Name = Se7_Name;
			Player.Atk_SE_bullet = Se7_Atk;
			Game.Player_se_Atk = Se7_Atk;
			Game.Player_se_HitCD = Se7_HitCD;
			Game.Player_se_Def = Se7_Def;
			Game.Player_se_Bullet = Se7_Bullet.ToString();
			Game.Player_se_Bullet_max = Se7_BulletMax.ToString();
			Game.Player_se_Naijiu = Se7_Naijiu;
			Game.Player_se_Weight = Se7_Weight;
			if(Se7_Naijiu>0&&Se7_Bullet>0){
				Game.Player_se_OK=true;
			}
			if(Se7_Naijiu<=0||Se7_Bullet<=0){
				Game.Player_se_OK=false;
			}
			break;
		}


	}
}

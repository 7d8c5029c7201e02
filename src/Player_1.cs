/*
 * Runs the player character in a Unity 2D scene. Joystick events move and turn it, and FixedUpdate
 * plays animations and spawns skill bullets from static flags set elsewhere. LateUpdate runs short
 * state timers, recomputes stats from level, title and power bonuses, and saves progress to
 * PlayerPrefs. Most state is public static, so other scripts read values such as Human_Hp, Def_all
 * or Autoing and set flags such as Skill_1_on, Flying or ReTurn. The object acts as the player
 * only while Game.User_Num is 1; otherwise LateUpdate retags it and parks it at Game.Null_V3.
 */
using UnityEngine;
 
public class Player_1 : MonoBehaviour {
	/// <summary>
	/// When true, the next LateUpdate recomputes all stats at once instead of waiting for the
	/// 3-second timer. LateUpdate clears it, and Start sets it so the first frame has valid stats.
	/// </summary>
	public static bool ReTurn;
	public Animator Player_an;
	public GameObject Player_obj;
	public static Vector3 Tag_move_v3;
	public static Vector3 Tag_npc_v3;
	public static Vector3 Tag_Lock_Track_v3;
	public static Vector3 Tag_Lock_Tag_v3;
	public static Vector3 My_v3;
	public static bool Autoing;
	/// <summary>
	/// Planar distance to Tag_npc_v3, compared with See_Num to switch Autoing on or off.
	/// </summary>
	private float See_temp;
	public static int See_Num;
	public static int Hunter_exp;
	public static int Hunter_expNext;
	public static int Hunter_KillNum;
	public static int Human_Hp;
	public static int Human_HpMax;
	public static float Human_Mp;
	/// <summary>
	/// Raw defence before the Game.Game_Def ratio is applied: 400 + 50 per level plus power and
	/// title bonuses, halved while the defence debuff lasts.
	/// </summary>
	private float Def_all_temp;
	public static int Hunter_GaE;
	private int Human_Power_MpUp;
	private int Human_Power_Atk;
	private int Human_Power_Def;
	private float Human_Power_MoveSpeed;
	public static int Human_Atk;
	/// <summary>
	/// Fraction of NPC damage blocked. It stays in [0,1) while Def_all_temp and Game.Game_Def are
	/// positive, and hits are scaled by 1 - Def_all.
	/// </summary>
	public static float Def_all;
	public static int Human_Def;
	public static int Human_Crit;
	public static float Human_MoveSpeed;
	public static bool Dead;
	private int Behit_Crit_temp;
	public static bool Running;
	public static bool Firing;
	/// <summary>
	/// Counts up while Firing is set; Firing clears 0.3 s after skill code last set it.
	/// </summary>
	private float Firing_timer;
	public static bool Flying;
	public GameObject Flying_obj;
	public GameObject Flying_canying;
	private bool Canying_on;
	/// <summary>
	/// Spawn interval accumulator for Flying_canying copies while Canying_on is set.
	/// </summary>
	private float Canying_cd;
	/// <summary>
	/// Total time Canying_on has run; the effect stops after 0.25 s.
	/// </summary>
	private float Canying_timer;
	public static bool Skill_1_on;
	public static float Skill_1_on_cd;
	public GameObject Bullet_1;
	public Animator Skill_1_an;
	public GameObject Skill_1_hitdian;
	public static bool Skill_2_on;
	public GameObject Bullet_2;
	public Animator Skill_2_an;
	public GameObject Skill_2_hitdian;
	public static bool Skill_3_on;
	public GameObject Bullet_3;
	public Animator Skill_3_an;
	public GameObject Skill_3_hitdian;
	public static bool Behitting;
	private float Behitting_timer;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	private Vector3 Behit_num_v3;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	public GameObject Tip_map_player;
	private float OutSide_timer;
	public static bool Auto_on;
	/// <summary>
	/// Z rotation, in degrees, that turns Player_obj's up axis toward Tag_npc_v3. FixedUpdate
	/// writes it and the skill and joystick code read it.
	/// </summary>
	private float Auto_rot_z;
	private bool InTown_on;
	public static int Title_ID;
	private int Title_Atk;
	private int Title_Def;
	private float Title_Speed;
	private int Title_HpMax;
	private int Title_HpUp;
	public static int Title_MpMax;
	private int Title_MpUp;
	public static float Title_SkillCD;
	private int Title_Crit;
	/// <summary>
	/// Starts at 3, so the refresh condition already holds on the first LateUpdate.
	/// </summary>
	private float timer = 3f;
	public static int Hunter_Lv = 1;
 

	// Use this for initialization
	void Start () {

		See_Num = 18;
		Human_Hp = 99999;
		Human_HpMax = 99999;
		Human_Mp = 99999;
		Human_Power_MpUp = 1;

		Tag_npc_v3 = Game.Null_V3;
		// Kept non-kinematic so the velocity set when Flying fires actually moves the body.
		GetComponent<Rigidbody2D> ().isKinematic = false;

		Dead = false;
		Game.Dead = false;
		ShakeCamera.Zhendong = false;
		Autoing = false;
		Auto_on = true;

		// The saved HP replaces the 99999 set above. Any larger value, including the default, is
		// cut to Human_HpMax at the first stat refresh.
		Human_Hp = PlayerPrefs.GetInt ("Human_Hp", 9999999);
		Hunter_Lv = PlayerPrefs.GetInt ("Hunter_Lv", 1);
		Hunter_exp = PlayerPrefs.GetInt ("Hunter_exp", 0); 
		Hunter_KillNum = PlayerPrefs.GetInt("Hunter_KillNum",0);
		Hunter_GaE = PlayerPrefs.GetInt ("Hunter_GaE", 0);

		ReTurn = true;
	}

	void LateUpdate () {

		// Open dialogs and panels end running, so FixedUpdate falls back to the idle animation.
		if (UI_fire.UI_open || 	UI_2Jdk.on || UI_3Jdk_Tip.on || UI_NpcSay.NpcSay_on) {
			Running = false;
		}

		// While another user number is active, the object is hidden by moving it to Game.Null_V3
		// and tagging it "Scene" instead of "Player".
		if(Game.User_Num!=1)
		{
			tag = "Scene";
			transform.position = Game.Null_V3;
			Tip_map_player.SetActive (false);
			Autoing = false;
		}

		if(Game.User_Num==1)
		{
			tag = "Player";
			Game.Player_V3 = transform.position;
			Tag_npc_v3 = Game.Tag_npc_v3;
			Tag_Lock_Track_v3 = Game.Tag_Lock_Track_v3;
			Tip_map_player.SetActive (true);
			Game.Crit = Human_Crit;
			Behit_num_v3 = new Vector3 (transform.position.x,transform.position.y,-50f);
			// Euclidean distance in the XY plane only; z is ignored.
			See_temp = Mathf.Sqrt ((Tag_npc_v3.x-transform.position.x) * (Tag_npc_v3.x-transform.position.x)
				+(Tag_npc_v3.y-transform.position.y) * (Tag_npc_v3.y-transform.position.y));
		}
		// Copied every frame, even when dead or inactive, so Game always holds the latest HP.
		Game.Player_human_Hp = Human_Hp; Game.Player_human_HpMax = Human_HpMax;

		if (!Dead&&Game.User_Num==1) {


			// Example with See_Num 18: a target 12 units away turns Autoing on, and one 20 units
			// away turns it off.
			if (See_temp <= See_Num) {
				Autoing = true;
			}
			if (See_temp > See_Num) {
				Autoing = false;
				Game.near_Npc_v3 = See_Num;
			}
			// InTown_on makes each town transition run only once. Entering town makes the body
			// kinematic and stops running and auto-aim; leaving restores physics.
			if (Game.InTown&&InTown_on==false) {
				GetComponent<Rigidbody2D> ().isKinematic = true;
				InTown_on = true;
				Running = false;
				Autoing = false;
			}

			if (!Game.InTown&&InTown_on==true) {
				GetComponent<Rigidbody2D> ().isKinematic = false;
				InTown_on = false;
				Autoing = false;
			}
			#region//---------------[ 基本状态 ]------
			if (Firing) {
				Firing_timer = Firing_timer + Time.deltaTime;
				if(Firing_timer>=0.3f)
				{
					Firing_timer = 0;
					Firing = false;

				}
			}
			// The effect keeps Player_obj facing the last joystick angle and spawns a copy at most
			// once per frame, because 0.01 s is shorter than a frame.
			if (Canying_on) {
				Player_obj.transform.rotation = Quaternion.Euler(0,0,angle);
				Canying_cd = Canying_cd + Time.deltaTime;
				if(Canying_cd >= 0.01f)
				{
					Instantiate(Flying_canying,transform.position,transform.rotation);
					Canying_cd = 0;
				}
				Canying_timer = Canying_timer + Time.deltaTime;
				if(Canying_timer>=0.25f)
				{
					Canying_timer = 0;
					Canying_on = false;
				}
			}
			// The hit state lasts 0.1 s, which blocks joystick movement and the run and idle
			// animations.
			if (Behitting) {
				Behitting_timer = Behitting_timer + Time.deltaTime;
				if(Behitting_timer>=0.1f)
				{
					Behitting_timer = 0;
					Behitting = false;	
				}
			}
			// This runs only once per death, because Dead now fails the enclosing check. It
			// triggers Game.Game_AllReTurn, stops physics, zeroes MP and saves a death flag and an
			// incremented game-over count.
			if (Human_Hp <= 0) {
				Game.BulletTime_on = true;
				Player_an.Play ("Dead");
				Dead = true;
				Game.Game_AllReTurn ();
				Game.Dead = true;
				Human_Mp = 0;
				GetComponent<Rigidbody2D> ().isKinematic = true;
				Game.Dead_save = 1;PlayerPrefs.SetInt("Dead_save", 1);
				Game.GameOver_save++;PlayerPrefs.SetInt("GameOver_save", Game.GameOver_save);
			}
		}

			// This and the code below run every frame, whether the player is dead or User_Num is
			// 1.
			if (Debuff_def_on) {
				// The sum is integer arithmetic, so halving truncates. At level 1 with no bonuses
				// this gives 225 instead of 450. Setting Debuff_def_on again while it is active
				// does not restart the 5 s timer.
				Def_all_temp = (400 + Hunter_Lv * 50+Human_Power_Def+Title_Def)/2;
				Debuff_def_timer = Debuff_def_timer + Time.deltaTime;
				if(Debuff_def_timer>=5)
				{
					Debuff_def_timer = 0;
					Debuff_def_on = false;
				}
			}
			if (!Debuff_def_on) {
				Def_all_temp = 400 + Hunter_Lv * 50+Human_Power_Def+Title_Def;
			}
			#endregion

			#region//----------[ power / 状态 ]----------
			// Power mode bonuses are re-read every frame but only reach Human_Atk and Def_all at
			// the next stat refresh.
			if (UI_fire.Human_Power_on)
			{
				Human_Power_MpUp = 5;
				Human_Power_Atk = 60;
				Human_Power_Def = 100;
				Human_Power_MoveSpeed = 1f;
			}
			if (!UI_fire.Human_Power_on) {
				Human_Power_MpUp = 1;
				Human_Power_Atk = 0;
				Human_Power_Def = 0;
				Human_Power_MoveSpeed = 0;
			}
			#endregion

			#region//-----------[ title ]----
			timer = timer + Time.deltaTime;
			// Refresh happens every 3 s, every frame while UI_fire.UI_open is set, or once when
			// ReTurn is raised.
			if (timer>=3f||UI_fire.UI_open||ReTurn) {
				ReTurn = false;
				timer=0.0f;
				// Each title ID sets every bonus field. Unknown IDs, including 0, fall to default
				// and clear all bonuses. Title_Def may be negative, which lowers Def_all_temp.
				switch(Title_ID)
				{
				case 101:
					Title_Atk = 4 ;
					Title_Def = 20 ;
					Title_HpMax = 50 ;
					Title_HpUp =0 ;
					Title_MpMax =0 ;
					Title_MpUp = 0;
					Title_SkillCD = 0 ;
					Title_Speed = 0 ;
					Title_Crit = 0;
					break;
					
				case 102:
					Title_Atk = 5 ;
					Title_Def = 24 ;
					Title_HpMax = 80 ;
					Title_HpUp =0 ;
					Title_MpMax =0 ;
					Title_MpUp = 0;
					Title_SkillCD = 0 ;
					Title_Speed = 0 ;
					Title_Crit = 5;
					break;
				case 103:
					Title_Atk = 5 ;
					Title_Def = 24 ;
					Title_HpMax = 200 ;
					Title_HpUp = 0;
					Title_MpMax =0 ;
					Title_MpUp = 0;
					Title_SkillCD =0 ;
					Title_Speed = 0;
					Title_Crit =5;
					break;
				case 104:
					Title_Atk =5;
					Title_Def =24 ;
					Title_HpMax = 400 ;
					Title_HpUp =1 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0.1f ;
					Title_Crit =15;
					break;
				case 105:
					Title_Atk =5;
					Title_Def =30;
					Title_HpMax =800 ;
					Title_HpUp =1 ;
					Title_MpMax = 20;
					Title_MpUp = 0;
					Title_SkillCD =0;
					Title_Speed =0.2f ;
					Title_Crit =15;
					break;
				case 106:
					Title_Atk =10 ;
					Title_Def =40 ;
					Title_HpMax =2000 ;
					Title_HpUp =3 ;
					Title_MpMax =30;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0.5f ;
					Title_Crit =20;
					break;
				case 107:
					Title_Atk =20;
					Title_Def =50;
					Title_HpMax =2800 ;
					Title_HpUp =3 ;
					Title_MpMax =30;
					Title_MpUp =1 ;
					Title_SkillCD =0 ;
					Title_Speed =1.0f ;
					Title_Crit =30;
					break;
					
				case 201:
					Title_Atk =0;
					Title_Def =24 ;
					Title_HpMax =100 ;
					Title_HpUp =0 ;
					Title_MpMax =0 ;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0 ;
					Title_Crit =5;
					break;
				case 202:
					Title_Atk =0;
					Title_Def =24 ;
					Title_HpMax =400 ;
					Title_HpUp =2;
					Title_MpMax =10;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0;
					Title_Crit =5;
					break;
				case 203:
					Title_Atk =0;
					Title_Def =30 ;
					Title_HpMax =1000 ;
					Title_HpUp =3 ;
					Title_MpMax =10 ;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0 ;
					Title_Crit =10;
					break;
				case 204:
					Title_Atk =0;
					Title_Def =40 ;
					Title_HpMax =2000 ;
					Title_HpUp =5 ;
					Title_MpMax=20 ;
					Title_MpUp=0 ;
					Title_SkillCD =0 ;
					Title_Speed =0 ;
					Title_Crit =15;
					break;
				case 205:
					Title_Atk =0;
					Title_Def =80;
					Title_HpMax =3500 ;
					Title_HpUp =6 ;
					Title_MpMax =30 ;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0 ;
					Title_Crit =20;
					break;
				case 206:
					Title_Atk =0;
					Title_Def =150 ;
					Title_HpMax =4000 ;
					Title_HpUp =8 ;
					Title_MpMax =40 ;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0 ;
					Title_Crit =30;
					break;
				case 207:
					Title_Atk =0;
					Title_Def =200 ;
					Title_HpMax =5600 ;
					Title_HpUp =9 ;
					Title_MpMax =50;
					Title_MpUp =0 ;
					Title_SkillCD =0 ;
					Title_Speed =0.3f ;
					Title_Crit =50;
					break;
					
				case 301:
					Title_Atk =12;
					Title_Def =0 ;
					Title_HpMax =50 ;
					Title_HpUp =0 ;
					Title_MpMax =0 ;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0.1f ;
					Title_Crit =3;
					break;
				case 302:
					Title_Atk =20;
					Title_Def =-10 ;
					Title_HpMax =60 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0.1f ;
					Title_Crit =3;
					break;
				case 303:
					Title_Atk =40;
					Title_Def =-30 ;
					Title_HpMax =80 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0.1f ;
					Title_Crit =5;
					break;
				case 304:
					Title_Atk =80;
					Title_Def =-50 ;
					Title_HpMax =80 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0.1f ;
					Title_Speed =0.1f ;
					Title_Crit =5;
					break;
				case 305:
					Title_Atk =120;
					Title_Def =-60 ;
					Title_HpMax =150 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0.1f ;
					Title_Speed =0.1f ;
					Title_Crit =10;
					break;
				case 306:
					Title_Atk =150;
					Title_Def =-80 ;
					Title_HpMax =300 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0.3f ;
					Title_Speed =0.3f ;
					Title_Crit =15;
					break;
				case 307:
					Title_Atk =180;
					Title_Def =-90 ;
					Title_HpMax =420 ;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0.5f ;
					Title_Speed =0.5f ;
					Title_Crit =20;
					break;
				default :
					Title_Atk =0;
					Title_Def =0 ;
					Title_HpMax =0;
					Title_HpUp =0 ;
					Title_MpMax =0;
					Title_MpUp =0;
					Title_SkillCD =0 ;
					Title_Speed =0;
					Title_Crit =0;
					break;
				}
				// HP cap grows with the square of the level. Level 1 gives 3000 + 255 = 3255, and
				// level 10 gives 28500, before the title bonus.
				Human_HpMax = 3000 + Hunter_Lv*Hunter_Lv*255 + Title_HpMax;
				Human_Atk = (120 + Hunter_Lv*30) + Human_Power_Atk + Title_Atk;
				// Clamping happens only here, so regeneration or heal buffs can leave HP above the
				// cap for up to 3 s.
				Human_Hp = Mathf.Clamp (Human_Hp, 0, Human_HpMax);

				// The MP cap is 100 plus the title bonus; MP gained between refreshes is trimmed
				// here.
				Human_Mp = Mathf.Clamp (Human_Mp, 0, 100 + Title_MpMax);
				Human_Crit = Title_Crit;

				// Level 1 needs 150 × 2 + 1200 = 1500 exp; level 2 needs 150 × 17 + 1200 = 3750.
				Hunter_expNext = 150 * (Hunter_Lv * Hunter_Lv * Hunter_Lv * Hunter_Lv +1) + 1200;

				if(!Game.Safe_on)
				{//[ 战斗 ]
					Human_MoveSpeed = 1.5f + Human_Power_MoveSpeed + Title_Speed;
				}
				if(Game.Safe_on)
				{
					Human_MoveSpeed = 0.5f;
				}
				// At most one level is gained per refresh, and the leftover exp carries over. The
				// clamp below holds the level at 10 even if this increments past it.
				if (Hunter_exp >= Hunter_expNext && Hunter_Lv <= 10){
					Hunter_exp = Hunter_exp - Hunter_expNext;
					Hunter_Lv++;
				}
				Hunter_Lv = Mathf.Clamp (Hunter_Lv, 1, 10);Hunter_GaE = Mathf.Clamp (Hunter_GaE, -100, 100);

				// With Def_all_temp 450 and a Game_Def of 1000, Def_all is 450 / 1450 ≈ 0.31, so
				// hits deal about 69%.
				Def_all = Def_all_temp / (Game.Game_Def + Def_all_temp);
				// This reduces to Def_all_temp² / Game.Game_Def: 450² / 1000 = 202.5, truncated to
				// 202.
				Human_Def = (int)(Def_all_temp / (1-Def_all) - Def_all_temp);

				// Progress is written to PlayerPrefs on every refresh, so at most about 3 s of
				// change is lost.
				PlayerPrefs.SetInt ("Hunter_Lv", Hunter_Lv);PlayerPrefs.SetInt ("Human_Hp", Human_Hp);PlayerPrefs.SetInt ("Hunter_exp", Hunter_exp);PlayerPrefs.SetInt ("Hunter_KillNum", Hunter_KillNum);
				PlayerPrefs.SetInt("Hunter_GaE",Hunter_GaE);
			}
			// Regeneration applies inside, or when User_Num is 0. It shares OutSide_timer with the
			// drain in FixedUpdate.
			if (Game.InSide_on||Game.User_Num==0) {
				if (!Dead) {
					OutSide_timer = OutSide_timer + Time.deltaTime;
					if (OutSide_timer >= 1) {
						// Each second restores 1/500 of max HP, truncated, plus the title bonus.
						// For 3255 max HP that is 6 per second.
						Human_Hp = (Human_Hp + (int)(Human_HpMax / 500f) + Title_HpUp);
						OutSide_timer = 0;
						Human_Mp = Human_Mp + Human_Power_MpUp+Title_MpUp;
					}
				}
			}
			#endregion
	}

	void Update () {

	}
	


	void FixedUpdate () {
		
		if (!Dead&&Game.User_Num==1) {
			// Outside, each second drains 1/1000 of max HP (3 per second for 3255) but still adds
			// MP. FixedUpdate's Time.deltaTime is the fixed step, so this stays near one tick per
			// second.
			if (Game.InSide_on==false) {
				OutSide_timer = OutSide_timer + Time.deltaTime;
				if (OutSide_timer >= 1) {
					OutSide_timer = 0;
					// Skips the HP drain when Game.UI_Town_Num is 54.
					if(Game.UI_Town_Num!=54)
					{
						Human_Hp = Human_Hp -  (int)(Human_HpMax / 1000f);
					}
					Human_Mp = Human_Mp + Human_Power_MpUp+Title_MpUp;
				}
			}
			#region//-----------[自动跟踪]----
			if (Autoing&&Auto_on) {
				// 57.29578 converts radians to degrees. Atan gives -90..90, so ±90 picks the side:
				// a target directly to the right gives 0 − 90 = −90, turning up to +x.
				Auto_rot_z = 57.29578f*Mathf.Atan((transform.position.y - Tag_npc_v3.y)/(transform.position.x - Tag_npc_v3.x));
				if(transform.position.x - Tag_npc_v3.x<0)
				{
					Auto_rot_z = Auto_rot_z - 90f;
				}
				else
				{
					Auto_rot_z = Auto_rot_z + 90f;
				}
				if(Firing)
				{
					Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
				}
			}
			#endregion

			#region//-------[ 技能 ]-------
			if (!Game.Safe_on) {
				// Skill 1 is held: it fires every FixedUpdate while its flag stays on and no other
				// skill is set, and it keeps Firing true.
				if (Skill_1_on && !Skill_2_on && !Skill_3_on &&!Flying) {
					
					Player_an.Play("Fire");
					Skill_1_an.Play ("fire");	
					Skill_1_on_cd=Skill_1_on_cd + Time.deltaTime;
					// Running resets Skill_1_on_cd to 1, so the first shot after moving fires at
					// once; after that, shots come every 0.15 s.
					if(Skill_1_on_cd>=0.15f)
					{
						Skill_1_on_cd = 0;
						if (Autoing&&Auto_on) {
							Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
						}
						Instantiate(Bullet_1,
						            Skill_1_hitdian.transform.position,
						    Skill_1_hitdian.transform.rotation);
					}
					Firing = true;
				}
				// Skills 2 and 3 are one-shot. They wait until Firing has timed out, then fire
				// once and clear their own flag.
				if (Skill_2_on && !Skill_1_on   &&   !Skill_3_on && !Firing &&!Flying ) {
					Player_an.Play("Fire1");
					Skill_2_an.Play ("fire");	
					Firing = true;
					if (Autoing &&Auto_on) {
						Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
					}
					Instantiate(Bullet_2,
					            Skill_2_hitdian.transform.position,
					            Skill_2_hitdian.transform.rotation);
					Skill_2_on = false;
				}
				if (Skill_3_on && !Skill_1_on && !Skill_2_on &&   !Firing &&!Flying) {
					Player_an.Play("Fire2");
					Skill_3_an.Play ("fire");
					Firing = true;
					if (Autoing &&Auto_on) {
						Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
					}
					Instantiate(Bullet_3,
					            Skill_3_hitdian.transform.position,
					            Skill_3_hitdian.transform.rotation);
					Skill_3_on = false;
				}
				// Flying is consumed in one step. It launches the body along transform.up at 10
				// units/s, starts the Canying_on effect and cancels all skill and running flags.
				if (Flying) {
					Player_an.Play("Fly");
					Firing = true;
					Canying_on = true;
					Player_obj.transform.rotation = Quaternion.Euler(0,0,angle);
					GetComponent<Rigidbody2D>().velocity = transform.up * 10f;
					Instantiate(Flying_obj,transform.position,transform.rotation);
					Skill_1_on = false;
					Skill_2_on = false;
					Skill_3_on =false;
					Running = false;
					Flying = false;
				}
			}

			#endregion
			#region//-[ 状态 ]---==
			// Running resets the skill 1 timer so the next burst starts immediately; the animation
			// depends on Game.Safe_on.
			if (!Skill_1_on && !Skill_2_on && !Skill_3_on &&!Firing && !Behitting && Running &&!Flying) {
				Skill_1_on_cd = 1f;
				if(!Game.Safe_on)
				{
					Player_an.Play("Run");
				}
				if(Game.Safe_on)
				{
					Player_an.Play("Move");
				}
			}
			if (!Skill_1_on && !Skill_2_on && !Skill_3_on && !Firing 
			    && !Behitting && !Running &&!Flying) {
				Player_an.Play ("Wait");
			}
			// While idle with a target in range, the model keeps turning toward it.
			if (Autoing&&Auto_on && !Firing && !Running && !Skill_1_on) {
					Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
			}
			#endregion
		
		}
	}
//--------visual-摇杆相关---funtion---------

	void OnEnable () {
		// Handlers are removed in OnDisable and again in OnDestroy, so a destroyed object stays
		// off the static joystick events.
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
	}
	void OnDisable () {
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}

	// Unsubscribe all registred functions
	void OnDestroy () {
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
	}
	float angle;
	void On_JoystickMove (MovingJoystick move) {
		if(!Dead&&Game.User_Num==1&&UI_NpcSay.NpcSay_on==false)
		{//----------------------------------------------[存活 && 在场景 && ！在对话]----
			// The root transform takes the stick angle, so Translate along up moves in the stick's
			// direction. angle is also kept for the flying and Canying_on rotation.
			angle = move.Axis2Angle(true);
			transform.rotation = Quaternion.Euler(0,0,angle);
			#region//-------[ 攻击移动 ]---------
			if (Skill_1_on && !Skill_2_on && !Skill_3_on &&!Flying) {
				if(!Auto_on&&!Autoing)
				{
					Player_obj.transform.rotation = Quaternion.Euler(0,0,angle);
				}
				// While skill 1 fires, movement is at a third of Human_MoveSpeed, scaled by how
				// far the stick is pushed.
				transform.Translate(Vector3.up * move.joystickValue.magnitude * Time.deltaTime * Human_MoveSpeed/3f);
			}
			#endregion

			#region//--------------[ 移动 ]----
			// Normal movement and Running are blocked by any skill, an active Firing window, a hit
			// or Flying.
			if (!Skill_1_on && !Skill_2_on && !Skill_3_on && !Firing &&
				 !Behitting &&!Flying) {
					transform.Translate (Vector3.up * move.joystickValue.magnitude * Time.deltaTime * Human_MoveSpeed);
				
				Running = true;
			}
			#endregion

			#region//--[ 面向 ]-----
			if ( !Firing&&!Skill_1_on) {
				Player_obj.transform.rotation = Quaternion.Euler(0,0,angle);
			}
			#endregion
		}
	}

	/// <summary>
	/// Releasing the stick faces the model toward the target when auto-aim applies, or else toward
	/// the last stick angle.
	/// </summary>
	void On_JoystickMoveEnd (MovingJoystick move) {
		Running = false;


		if (Autoing&&Auto_on && !Firing) {
			Player_obj.transform.rotation = Quaternion.Euler(0,0,Auto_rot_z);
		}
		if (!Autoing||!Auto_on) {
			Player_obj.transform.rotation = Quaternion.Euler(0,0,angle);
		}
	}



	void OnTriggerEnter2D(Collider2D other)
	{
		if(!Dead&&Game.User_Num==1)
		{//----------------------------------------------[存活 && 在场景 ]--------

			if(other.tag =="Npc_Zhupao_Hit"||other.tag == "Npc_Fupao_Hit"||other.tag == "Npc_Se_Hit")
			{
				// Random.Range on ints excludes the upper bound, so this draws 0..100. The values
				// 0–9 give a 10-in-101 chance of a 1.5× hit.
				Behit_Crit_temp = Random.Range(0,101);

				if (Behit_Crit_temp>=10) {
					// Damage is at least 1 whatever the defence. For example, Npc_Atk 1000 with
					// Def_all 0.31 gives 690, and a 1.5× hit gives 1035.
					Behit_atk = Mathf.Clamp ((int)((Game.Npc_Atk)*(1-Def_all)),1,99999999);
					Human_Hp = Human_Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
				}
				if (Behit_Crit_temp<10) {
					Behit_atk=Mathf.Clamp ((int)((Game.Npc_Atk * 1.5)*(1-Def_all)),1,99999999);
					Human_Hp = Human_Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,1/1.25f,0.3f);
				}

				Behit_num.GetComponent<TextMesh>().text = "-"+Behit_atk;
				// Behit_num is edited in place and then cloned, so each spawned number copies the
				// text and colour set just before.
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);

				// Hits taken while firing still deal damage but play no hit animation and start no
				// hit window.
				if(!Firing){
					Player_an.Play ("Behit");
					Behitting = true;
				}
			}

			if(other.tag == "Npc_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				// The defence debuff takes effect in LateUpdate, which halves Def_all_temp for 5
				// s.
				Debuff_def_on = true;
			}

			if(other.tag == "Apc_buff_hpup")
			{
				// Healing is not capped here; the next stat refresh clamps HP to Human_HpMax.
				Human_Hp = Human_Hp + Game.Apc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);
				Behit_num.GetComponent<TextMesh>().text = "耐久恢复："+Game.Apc_buff_hpup;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
			}
		}
	}
}

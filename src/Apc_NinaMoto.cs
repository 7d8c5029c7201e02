/*
 * Drives one allied vehicle that follows the player, fights, and keeps a persistent HP value.
 * LateUpdate runs once per frame: it claims and reports a team slot through the shared Game and
 * Game_Team statics, counts down the status timers, saves HP each second, and handles defeat.
 * FixedUpdate uses those flags to steer. With autoplay off it follows the player; with autoplay on
 * it approaches, circles or backs away from the target and fires. The OnTrigger callbacks set the
 * flags that both update methods read: hits, debuffs, obstacle contact and dodges.
 */
using UnityEngine;

public class Apc_NinaMoto : MonoBehaviour {

	private float toPlayer_V3;
	private float RotV3_z_temp;
	/// <summary>
	/// Engagement radius, set each frame in LateUpdate to 12, or to 16 when Game.Boss_on is set.
	/// FixedUpdate divides it with integer division, so the band limits are 6 and 4 for 12, and 8
	/// and 5 for 16.
	/// </summary>
	private int 哪个范围内;
	private Vector3 被瞄定;
	private float To被瞄定_V3;
	private float 坦克角度z;
	private float 坦克角度z_temp;
	public GameObject Paotai_1;
	public GameObject Paotai_2;
	private float 炮台角度z;
	private float 速度;
	private bool 是否闪移;
	/// <summary>
	/// Side selector that is only ever 0 or 1. It picks the sign of the ±30° reverse angle, the
	/// ±120° strafe angle and the sideways dash. OnTriggerEnter2D flips it once per obstacle
	/// contact.
	/// </summary>
	private int 闪移时_temp;
	private bool 进行闪移;
	
	private bool 是否绕开;
	private float 闪移时;
	private float 闪移时_2;
	private float 闪移时_3;
	
	public GameObject Effect_track;
	private float 移动集_1时;
	public GameObject Effect_track2;
	
	
	
	private bool 播放火_1;//攻击中正在攻击
	private float 射击间隔_1;
	
	public Animator fire1_an;
	public Animator fire2_an;
	public Animator fire3_an;
	public Animator fire4_an;
	public Animator fireSE_an;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Hitdian_3;
	public GameObject Hitdian_4;
	public GameObject Bullet_1;//制造炮弹
	public GameObject Bullet_2;
	/// <summary>
	/// Starts at 0.2 rather than 0. The first gun therefore already passes its 0.15 s check on the
	/// first frame that allows firing.
	/// </summary>
	private float 射击间隔1 = 0.2f;
	private float 射击间隔2;
	private float 射击间隔1_2;
	private float 射击间隔2_2;
	
	public GameObject Hitdian_se_1;
	public GameObject Hitdian_se_2;
	public GameObject Hitdian_se_3;
	public GameObject Hitdian_se_4;
	public GameObject Bullet_se_1;
	public GameObject Bullet_se_2;
	public GameObject Bullet_se_3;
	private float 发射间隔1_SE;
	private string 名前;
	/// <summary>
	/// Static, so every instance of this component shares one HP value, and other scripts can read
	/// it without a reference.
	/// </summary>
	public static int Hp;
	public static int Hp_max;
	private float 攻防;
	private int 攻防_temp;
	private float 自动存储时;
	private int 受击_暴击率;
	private int 受击_伤害;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 受击数字_V3;
	

	private bool 降攻防中;
	private float 降攻防弹持续时;
	private bool 速度异常中;
	private float 速度异常弹持续时;
	
	private int MotoMiss;
	private float 移动0F时;
	private float 移动1F时;
	private float 移动2F时;
	private float 移动3F时;
	private bool 被击中_移动;
	private float 被击中_移动时;
	private bool 闪现_on;
	public GameObject di;
	private float 闪现时;
	
	
	public GameObject Canying_obj;
	
	private bool 被击中_开火;
	private float 被击中_开火时;
	
	private bool 逃跑中;
	private float 逃跑中时;
	private int 逃跑中时_temp;
	
	public GameObject Effect_dead;
	private bool 死亡中;
	private float 死亡中时;
	
	private bool 被击中喊话;
	private float 被击中喊话时;
	/// <summary>
	/// Copy of the team slot number. FixedUpdate uses it as the half-width of the square around the
	/// player inside which the vehicle stops following, so slot 1 parks closer than slot 3.
	/// </summary>
	private float 小队靠近_ON;
	/// <summary>
	/// Team slot. 0 means unclaimed; 1 to 3 are the Game.Apc1..Apc3 slots.
	/// </summary>
	private int 有几个;
	private bool 小队技_on;
	// Use this for initialization
	void Start () 
	{
		名前 = "尼娜";
		Hp_max = 18000;
		// Restores HP saved under this key. A first run has no saved value and starts at full HP.
		Hp = PlayerPrefs.GetInt("Apc_NinaMoto_Hp", Hp_max);
		
		// Integer Random.Range excludes the upper bound, so this gives 1 or 2 seconds, and the
		// next line gives 0 or 1.
		闪移时_2 = Random.Range(1, 3);
		闪移时_temp = Random.Range(0, 2);
		
		播放火_1 = false;
		
		是否闪移 = false;
		进行闪移 = false;
		是否绕开 = false;
		死亡中 = false;
		闪现_on = false;
		
		被击中_开火 = false;
		逃跑中 = false;
		
		被击中喊话 = false;
		被击中喊话时 = 0;
		
		Effect_track2.SetActive(false);
		
		有几个 = 0;
		// Game_Team.ReTurnV3 is called here and again on defeat, around any change in team
		// membership.
		Game_Team.ReTurnV3();
		
	}
	void LateUpdate ()
	{
		// Planar distance to the player, ignoring z. When it reaches 50 in manual play, the
		// vehicle teleports back to the player.
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));//跟玩家距离
		To被瞄定_V3  = Mathf.Sqrt((被瞄定.x - transform.position.x) * (被瞄定.x - transform.position.x) + (被瞄定.y - transform.position.y) * (被瞄定.y - transform.position.y));//跟目标距离
		
		// Floating text is spawned at z -50 so it renders in front of the vehicle.
		受击数字_V3 = new Vector3(transform.position.x, transform.position.y, -50);
		
		switch(有几个)
		{
			// An occupied slot writes its position and HP to the team UI every frame, and takes
			// the one-shot squad-skill request from that slot. If another name now owns the slot,
			// 有几个 drops to 0 and the default case claims a slot again next frame.
			case 1:
				
			if(Game.Apc1_name == 名前)
			{
				Game.Apc1_V3 = transform.position;
				Game_Team.UI_apc1_name = 名前;
				Game_Team.UI_apc1_hp = Hp;
				Game_Team.UI_apc1_hpMax = Hp_max;
				if(Game_Team.UI_apc1_skill_on)
				{
					小队技_on = true;
					Game_Team.UI_apc1_skill_on = false;
				}
			}
			if(Game.Apc1_name != 名前)
			{
				有几个 = 0;
			}
			break;
			
			case 2:
			if(Game.Apc2_name == 名前)
			{
				Game.Apc2_V3 = transform.position;
				Game_Team.UI_apc2_name = 名前;
				Game_Team.UI_apc2_hp = Hp;
				Game_Team.UI_apc2_hpMax = Hp_max;
				if(Game_Team.UI_apc2_skill_on)
				{
					小队技_on = true;
					Game_Team.UI_apc2_skill_on = false;
				}
			}
			if(Game.Apc2_name != 名前)
			{
				有几个 = 0;
			}
			break;
			
			case 3:
			if(Game.Apc3_name == 名前)
			{
				Game.Apc3_V3 = transform.position;
				Game_Team.UI_apc3_name = 名前;
				Game_Team.UI_apc3_hp = Hp;
				Game_Team.UI_apc3_hpMax = Hp_max;
				if(Game_Team.UI_apc3_skill_on)
				{
					小队技_on = true;
					Game_Team.UI_apc3_skill_on = false;
				}
			}
			if(Game.Apc3_name != 名前)
			{
				有几个 = 0;
			}
			break;
			
			default:
			// A slot counts as free when its stored position equals Game.Null_V3, or when it
			// already holds 名前. The checks run 3, then 2, then 1, so the lowest free slot ends in
			// 有几个. Every free slot checked along the way also gets 名前 written to its name.
			if(Game.Apc3_V3 == Game.Null_V3 || Game.Apc3_name == 名前)
			{
				有几个 = 3;
				Game.Apc3_name = 名前;
			}
			if(Game.Apc2_V3 == Game.Null_V3 || Game.Apc2_name == 名前)
			{
				有几个 = 2;
				Game.Apc2_name = 名前;
			}
			if(Game.Apc1_V3 == Game.Null_V3 || Game.Apc1_name == 名前)
			{
				有几个 = 1;
				Game.Apc1_name = 名前;
			}
			break;
		}
		
		
		
		
		if(!死亡中)
		{
			// While 是否绕开 stays set by obstacle contact, after 1 or 2 seconds 是否闪移 turns on for one
			// second. During that second FixedUpdate reverses at an angle to get clear.
			if(是否绕开)
			{
				闪移时 += Time.deltaTime;
				if(闪移时 >= 闪移时_2)
				{
					闪移时 = 0;
					是否闪移 = true;
					是否绕开 = false;
					闪移时_2 = Random.Range(1, 3);
				}
			}
			
			if(是否闪移)
			{
					闪移时_3 += Time.deltaTime;
					if(闪移时_3 >= 1)
					{
						闪移时_3 = 0;
						是否闪移 = false;
					}
			}
			
			自动存储时 += Time.deltaTime;
			// HP is written to PlayerPrefs at most once per second, not on every hit.
			if(自动存储时 >= 1)
			{
				自动存储时 = 0;
				PlayerPrefs.SetInt("Apc_NinaMoto_Hp", Hp);
			}
			// While the recall flag is on, the vehicle is held at the recall point, its trail is
			// off and its slot is released. Game_Team.Apc_ComeBack_Temp is incremented on each
			// such frame.
			if(Game_Team.Apc_ComeBack_on)
			{
				有几个 = 0;
				di.GetComponent<TrailRenderer>().enabled = false;
				transform.position = new Vector3(Game_Team.Apc_ComeBack_V3.x - 0.1f, Game_Team.Apc_ComeBack_V3.y + 0.1f, 0);
				transform.localEulerAngles = new Vector3(0, 0, 坦克角度z);
				Game_Team.Apc_ComeBack_Temp ++;
			}
			
			// Outside autoplay, a squad-skill request or drifting 50 or more units away teleports
			// the vehicle next to the player and frees its slot. In autoplay the request is
			// discarded unused.
			if(Player.Autoing == false && Player_1.Autoing == false)
			{
				if(小队技_on || toPlayer_V3 >= 50)
				{
					UI_fire.Little_Tip(Game.Player_V3, "跟上");
					
					小队技_on = false;

					有几个 = 0;
					transform.position = new Vector3(Game.Player_V3.x - 0.1f, Game.Player_V3.y + 0.1f, 0);
				}	
			}
			if(Player.Autoing || Player_1.Autoing)
			{
				if(小队技_on)
				{
					小队技_on = false;
				}
			}
			
			小队靠近_ON = 有几个;
			
		}
		
		
		
		
		// Clamping before the defeat check also caps heals from Apc_buff_spup, which can push HP
		// above Hp_max in OnTriggerEnter2D.
		Hp = Mathf.Clamp(Hp, 0, Hp_max);
		
		// Damage reduction ratio. For example, if Game.Game_Def were 1000, normal 攻防_temp 1000
		// gives 0.5. The armor-break value of 500 gives 500/1500 ≈ 0.33, so more damage gets
		// through.
		攻防 = (float)攻防_temp / ((float)Game.Game_Def + (float)攻防_temp);
		
		// On defeat, HP is saved at full for the next spawn. The vehicle leaves the team,
		// Apc_Nina_feel drops by 5 and is saved, and the GameObject is deactivated instead of
		// destroyed.
		if(Hp <= 0)
		{
			
			Hp = Hp_max;
			PlayerPrefs.SetInt("Apc_NinaMoto_Hp", Hp_max);	
			Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
			
			Game_Team.ReTurnV3();
			
			ShakeCamera.Zhendong = true;
			Behit_Get.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
			Behit_Get.GetComponent<TextMesh>().text = 名前 + "：撤退！";
			Instantiate(Behit_Get, 受击数字_V3, Behit_Get.transform.rotation);
			
			Game_Team.Apc_Nina_on = 0;
			PlayerPrefs.SetInt("Apc_Nina_on", 0);	
			
			
			Game_Team.Apc_Nina_feel -= 5;
			PlayerPrefs.SetInt("Apc_Nina_feel", Game_Team.Apc_Nina_feel);	
			
			
			gameObject.SetActive(false);		
			
			
			
		}
		if(Game.Boss_on == false)
		{
			哪个范围内 = 12;
		}
		if(Game.Boss_on)
		{
			哪个范围内 = 16;
		}
		
		
		// A volley of special shots sets 被击中_开火. That blocks steering, movement and the dash for
		// 0.5 s and hides the track effect.
		if(被击中_开火)
		{
			Effect_track2.SetActive(false);
			被击中_开火时 += Time.deltaTime;
			if(被击中_开火时 >= 0.5f)
			{
				被击中_开火时 = 0;
				被击中_开火 = false;
			}
		}
		
		
		// Armor break lasts 5 s. 攻防_temp is re-set every frame, so the change shows up through 攻防
		// on the next frame.
		if(降攻防中)
		{
			攻防_temp = 500;
			降攻防弹持续时 += Time.deltaTime;
			if(降攻防弹持续时 >= 5)
			{
				降攻防弹持续时 = 0;
				降攻防中 = false;
			}
		}
		if(!降攻防中)
		{
			攻防_temp = 1000;
		}
		
		
		if(速度异常中)
		{
			速度异常弹持续时 += Time.deltaTime;
			if(速度异常弹持续时 >= 5)
			{
				速度异常弹持续时 = 0;
				速度异常中 = false;
				
			}
		}
		
		
		if(被击中喊话)
		{
			被击中喊话时 += Time.deltaTime;
			if(被击中喊话时 >= 2)
			{
				被击中喊话时 = 0;
				被击中喊话 = false;
				
			}
		}
		
		
		
		// While 被击中_移动 is on, 播放火_1 is forced off, so a dodged hit suppresses gunfire for 0.5 s.
		if(被击中_移动)
		{
			播放火_1 = false;
			被击中_移动时 += Time.deltaTime;
			if(被击中_移动时 >= 0.5)
			{
				被击中_移动时 = 0;
				被击中_移动 = false;
			}
		}
		
		
		// 逃跑中 toggles on and off every 1 or 2 seconds. Its timer limit starts at 0, so it switches
		// on in the first frame. In autoplay, 播放火_1 is only set while 逃跑中 is on.
		if(逃跑中)
		{
			逃跑中时 += Time.deltaTime;
			if(逃跑中时 >= 逃跑中时_temp)
			{
				逃跑中时_temp = Random.Range(1, 3);
				逃跑中时 = 0f;
				逃跑中 = false;
			}
		}
		if(!逃跑中)
		{
			逃跑中时 += Time.deltaTime;
			if(逃跑中时 >= 逃跑中时_temp)
			{
				逃跑中时_temp = Random.Range(1, 3);
				逃跑中时 = 0f;
				逃跑中 = true;
			}
		}
	}
	
	void FixedUpdate()
	{
		if(!死亡中)
		{
			// Manual-play following checks only the player object selected by Game.User_Num. It
			// moves only when the vehicle is outside the square set by 小队靠近_ON.
			if(Game.User_Num == 0 && Player.Autoing == false || Game.User_Num == 1 && Player_1.Autoing == false)
			{
				
				if(transform.position.x > Game.Player_V3.x + 小队靠近_ON || transform.position.y > Game.Player_V3.y + 小队靠近_ON || transform.position.x < Game.Player_V3.x - 小队靠近_ON  || transform.position.y < Game.Player_V3.y - 小队靠近_ON)
				{
					

					// Atan of dy/dx gives the line angle, and ±90 turns it into a z rotation whose
					// local up points at the player. For example, with the player directly to the
					// right, dx < 0, Atan gives 0, and 0 − 90 = −90, which points up along +x.
					坦克角度z_temp = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - Game.Player_V3.y)/(transform.position.x - Game.Player_V3.x));//我与玩家角度 
							
					if (transform.position.x - Game.Player_V3.x < 0)
					{
						坦克角度z_temp = 坦克角度z_temp - 90;//玩家后面
					}
					else
					{
						坦克角度z_temp = 坦克角度z_temp + 90;  //玩家前面 
					}
					
					
					if(!是否闪移)
					{
						速度 = 1.8f;
						坦克角度z = 坦克角度z_temp;
					}
					if(是否闪移)
					{
						速度 = -0.8f;
						if(闪移时_temp == 0)
						{
							坦克角度z = 坦克角度z_temp + 30;
						}
						if(闪移时_temp == 1)
						{
							坦克角度z = 坦克角度z_temp - 30;
						}
					}
					
					if(速度异常中 == false && 被击中_开火 == false)
					{
						// Turns at most 300 degrees per second, so large angle changes take
						// several physics steps.
						transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, 坦克角度z, 300*Time.deltaTime));//转向
						transform.Translate(Vector3.up * Time.deltaTime * 速度);//移动
						
						Effect_track2.SetActive(true);
						
					}
					
				}
				else
				{
					
					Effect_track2.SetActive(false);	
					
				}
				
			}
			
			if(Game.User_Num == 0 && Player.Autoing || Game.User_Num == 1 && Player_1.Autoing)
			{
				// A nonzero Game.Tag_npcTag_ID selects Game.TagID_v3 as the target; otherwise
				// Game.Tag_npc_v3 is used.
				if(Game.Tag_npcTag_ID != 0)
				{
					被瞄定 = Game.TagID_v3;
				}
				else
				{
					被瞄定 = Game.Tag_npc_v3;
				}
				
				
				坦克角度z_temp = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - 被瞄定.y)/(transform.position.x - 被瞄定.x));//我与目标角度 
					
				if (transform.position.x - 被瞄定.x < 0)
				{
					坦克角度z_temp = 坦克角度z_temp - 90;//目标后面
				}
				else
				{
					坦克角度z_temp = 坦克角度z_temp + 90;  //目标前面 
				}
				
				// Each range band below waits until its own timer reaches 1 s and then zeroes the
				// other two. Heading changes therefore happen at most about once per second, not
				// every step.
				移动1F时 += Time.deltaTime;
				移动2F时 += Time.deltaTime;
				移动3F时 += Time.deltaTime;
				
				if(!是否闪移)
				{
					速度 = 1.8f;
					
					// Range bands in autoplay. Beyond 哪个范围内 it drives straight at the target.
					// Beyond half the radius it also approaches and may fire. Between half and a
					// third it strafes at ±120°. Inside a third it turns 180° and moves away.
					if(To被瞄定_V3 > 哪个范围内)
					{	
						坦克角度z = 坦克角度z_temp;
					}
					
					
					if(To被瞄定_V3 > 哪个范围内/2 && 移动1F时 >= 1)
					{
						坦克角度z = 坦克角度z_temp;
						if(!被击中_移动 && 逃跑中)
						{
							播放火_1 = true;
						}
						if(!逃跑中)
						{
							播放火_1 = false;
						}
						
						移动2F时 = 0;
						移动3F时 = 0;
						
					}
					if(To被瞄定_V3 <= 哪个范围内/2 && To被瞄定_V3 > 哪个范围内/3 && 移动2F时 >= 1)
					{
						播放火_1 = false;
						if(闪移时_temp == 0)
						{
							坦克角度z = 坦克角度z_temp + 120;
						}
						if(闪移时_temp == 1)
						{
							坦克角度z = 坦克角度z_temp - 120;
						}
						
						移动1F时 = 0;
						移动3F时 = 0;
					}
					if(To被瞄定_V3 <= 哪个范围内/3 && 移动3F时 >= 1)
					{
						坦克角度z = 坦克角度z_temp + 180;
						播放火_1 = false;
						
						移动1F时 = 0;
						移动2F时 = 0;
					}
					
					
					
				}
				
				
				// The reverse-dodge overrides the band logic. It stops firing and clears the band
				// timers, so the bands restart when it ends.
				if(是否闪移)
				{
					速度 = -0.8f;
					
					移动1F时 = 0;
					移动2F时 = 0;
					移动3F时 = 0;
					
					播放火_1 = false;
					if(闪移时_temp == 0)
					{
						坦克角度z = 坦克角度z_temp + 30;
					}
					if(闪移时_temp == 1)
					{
						坦克角度z = 坦克角度z_temp - 30;
					}
					
				}
				
				
				if(速度异常中 == false && 被击中_开火 == false)
				{
					transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.localEulerAngles.z, 坦克角度z, 300*Time.deltaTime));//转向
					transform.Translate(Vector3.up * Time.deltaTime * 速度);//移动
					
					Effect_track2.SetActive(true);	
					
				}
				else
				{
					
					Effect_track2.SetActive(false);	
					
				}
				
				
				// Gunfire needs 播放火_1 and a heading within 30° of the target bearing. The two 0.15
				// s guns fire at any distance. The two 0.2 s Bullet_2 guns only fire within 哪个范围内.
				if(坦克角度z >= 坦克角度z_temp - 30 && 坦克角度z <= 坦克角度z_temp + 30 && 播放火_1)
				{
					if((射击间隔1 += Time.deltaTime) >= 0.15)
					{
						Instantiate(Bullet_1, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
						fire1_an.Play("fire");
						射击间隔1 = 0f;
					}
						
					if((射击间隔2 += Time.deltaTime) >= 0.15)
					{
						Instantiate(Bullet_1, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
						fire2_an.Play("fire");
						射击间隔2 = 0f;
					}
					
					if((射击间隔1_2 += Time.deltaTime) >= 0.2 && To被瞄定_V3 <= 哪个范围内)
					{
						Instantiate(Bullet_2, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
						fire3_an.Play("fire");
						射击间隔1_2 = 0f;
					}
					
					if((射击间隔2_2 += Time.deltaTime) >= 0.2 && To被瞄定_V3 <= 哪个范围内)
					{
						Instantiate(Bullet_2, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
						fire4_an.Play("fire");
						射击间隔2_2 = 0f;
					}
				}
				
				// The timer is added before the && check, so it keeps running. Once past 15 s, the
				// volley waits for the next step with 播放火_1 on. The volley fires all three special
				// prefabs from each of the four points, 12 shots, and then pauses movement through
				// 被击中_开火.
				if((发射间隔1_SE += Time.deltaTime) >= 15 && 播放火_1)
				{
					发射间隔1_SE = 0f;
					
					被击中_开火 = true;
					
					Instantiate(Bullet_se_1, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate(Bullet_se_1, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate(Bullet_se_1, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate(Bullet_se_1, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
					
					Instantiate(Bullet_se_2, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate(Bullet_se_2, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate(Bullet_se_2, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate(Bullet_se_2, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
										
					Instantiate(Bullet_se_3, Hitdian_se_1.transform.position, Hitdian_se_1.transform.rotation);
					Instantiate(Bullet_se_3, Hitdian_se_2.transform.position, Hitdian_se_2.transform.rotation);
					Instantiate(Bullet_se_3, Hitdian_se_3.transform.position, Hitdian_se_3.transform.rotation);
					Instantiate(Bullet_se_3, Hitdian_se_4.transform.position, Hitdian_se_4.transform.rotation);
					
				}
				
				
				//记录角度和转换炮台角度
				炮台角度z = Mathf.Rad2Deg * Mathf.Atan((transform.position.y - 被瞄定.y)/(transform.position.x - 被瞄定.x));//我与目标角度 
					
				if (transform.position.x - 被瞄定.x < 0)
				{
					炮台角度z = 炮台角度z - 90;//目标后面
				}
				else
				{
					炮台角度z = 炮台角度z + 90;  //目标前面 
				}
				
				
				// A dash sets a sideways Rigidbody2D velocity of 3 along transform.right, signed
				// by 闪移时_temp. It also leaves a Canying_obj copy and enables the trail. The trail
				// turns off again after 2 s or when a volley starts.
				if(闪现_on && !被击中_开火)
				{
					if(闪移时_temp == 0)
					{
						GetComponent<Rigidbody2D>().velocity = transform.right * 3f;
					}
					if(闪移时_temp == 1)
					{
						GetComponent<Rigidbody2D>().velocity = transform.right * -3f;
					}
					
					Instantiate(Canying_obj, transform.position, transform.rotation);
					
					di.GetComponent<TrailRenderer>().enabled = true;
					闪现时 = 0;
					闪现_on = false;
				}
				
				
				
				闪现时 += Time.deltaTime;
				if(闪现时 >= 2 || 被击中_开火)
				{
					di.GetComponent<TrailRenderer>().enabled = false;
				}
				
				
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(!死亡中)
		{
		
			// Objects tagged Tip trigger a dash in the next autoplay FixedUpdate.
			if (other.tag == "Tip")
			{
				闪现_on = true;
			}
			
			// Player shots do no damage here. They only refresh the NPC HP bar and produce a
			// remark, at most once per 2-second window.
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				if(被击中喊话 == false)
				{
					被击中喊话 = true;
					Behit_Get.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
					Behit_Get.GetComponent<TextMesh>().text = 名前 + "：专心战斗！";
					Instantiate(Behit_Get, 受击数字_V3, Behit_Get.transform.rotation);
					
				}
				
				UI_fire.Npc_Hp_on_retrun = true;
				
				UI_fire.Npc_Name = 名前;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
			}
			
			if (other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
				降攻防中 = true;
			}
			if (other.tag == "Player_debuff_move")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
				Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
				Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
				速度异常中 = true;
			}
			
			
			// Touching scenery or another unit starts the avoidance timer. OnTriggerStay2D keeps
			// it set, and OnTriggerExit2D clears it.
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
			{
				是否绕开 = true;
				
			}
			
			
			
			if(other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
			{
				
				// The roll is 0 to 100 inclusive. A roll of 0–10 runs both miss branches, dashing
				// and pausing gunfire. A roll of 11–30 only pauses gunfire. Rolls above 30 take
				// damage.
				MotoMiss = UnityEngine.Random.Range(0, 101);
					
				if(MotoMiss <= 10)
				{
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
					闪现_on = true;
				}
				
				if(MotoMiss <= 30)
				{
					Behit_num.GetComponent<TextMesh>().text = "Miss";
					Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
					被击中_移动 = true;
				}
				
				if(MotoMiss > 30)
				{
					受击_暴击率 = UnityEngine.Random.Range(0, 101);
				
					// A crit roll of 0–30 deals 1.5 times damage. For example, with Game.Npc_Atk
					// 200 and 攻防 0.5, a normal hit deals 100 and a crit 150. The clamp keeps every
					// landed hit at 1 or more.
					if(受击_暴击率 > 30)
					{
						受击_伤害 = Mathf.Clamp((int)(Game.Npc_Atk * (1f - 攻防)), 1, 99999999);
						
						
						Hp -= 受击_伤害;
						Behit_num.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
					}
						
					if(受击_暴击率 <= 30)
					{
						受击_伤害 = Mathf.Clamp((int)(Game.Npc_Atk * 1.5 * (1f - 攻防)), 1, 99999999);
						
						Hp -= 受击_伤害;
						Behit_num.GetComponent<TextMesh>().color = new Color(1f,0.8f,0.3f);
					}
					
					Behit_num.GetComponent<TextMesh>().text = "-" + 受击_伤害;
					Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
					
					
					if(other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
					{
						if(被击中喊话 == false)
						{
							被击中喊话 = true;
							Behit_Get.GetComponent<TextMesh>().color = new Color(1f,1f,1f);
							Behit_Get.GetComponent<TextMesh>().text = 名前 + "：被击中！";
							Instantiate(Behit_Get, 受击数字_V3, Behit_Get.transform.rotation);
							
						}
					}
					
				}
				
			}
			
			if (other.tag == "Npc_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
				降攻防中 = true;
			}
			if (other.tag == "Npc_debuff_move")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1f,0f,0f);
				Behit_num.GetComponent<TextMesh>().text = "引擎损坏";
				Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
				速度异常中 = true;
			}
			
			// Runs for any trigger. The first enter after an exit flips the side selector once,
			// because 进行闪移 stays true until OnTriggerExit2D clears it.
			if(进行闪移 == false && 闪移时_temp == 0)
			{
				进行闪移 = true;
				闪移时_temp = 1;
			}
			if(进行闪移 == false && 闪移时_temp == 1)
			{
				进行闪移 = true;
				闪移时_temp = 0;
			}
			
			
			
			if(other.tag == "Apc_buff_spup")
			{
				// Healing can exceed Hp_max until the clamp in the next LateUpdate.
				Hp += Game.Apc_buff_spup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0f,1f,0f);
				Behit_num.GetComponent<TextMesh>().text = "装甲恢复：" + Game.Apc_buff_spup;
				Instantiate(Behit_num, 受击数字_V3, Behit_num.transform.rotation);
			}
			
		}
	}
		
		
		
		
	void OnTriggerExit2D(Collider2D other)
	{
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
		{
			是否绕开 = false;
			闪移时 = 0;
			进行闪移 = false;
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")
		{
			是否绕开 = true;
		}
	}
		
		
	void OnMouseDown()
	{
		// Clicking opens dialogue entry 9045 only when no UI is open and autoplay is off; during
		// autoplay it only shows a tip.
		if(UI_fire.UI_open == false)
		{
			if(Player.Autoing == false && Player_1.Autoing == false)
			{
				
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9045;
				
			}
			if(Player.Autoing || Player_1.Autoing)
			{
				UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
			}
		}
		
	}
	
}

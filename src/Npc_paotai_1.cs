/*
 * Drives a stationary enemy turret with four launchers. LateUpdate measures the distance to the
 * player, competes for the shared nearest-enemy slot in Game, and latches whether the turret sees
 * the player. It also applies death and debuff timers. FixedUpdate reads that latched sight to
 * pick a target (the player or one of three Apc positions), turn the barrel and fire staggered
 * shots. Trigger callbacks apply damage, debuffs and heals, and LateUpdate turns Hp at or below
 * zero into a one-time death with rewards.
 */
using UnityEngine;

public class Npc_paotai_1 : MonoBehaviour 
{
	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	/// <summary>
	/// Starts at 1 so the first far-range frame recomputes distance at once; after that, far-range
	/// checks run once per second.
	/// </summary>
	private float timer = 1.0f;
	private float toPlayer_V3;
	/// <summary>
	/// Stays true after this turret has written itself as nearest or reset the shared slot, so the
	/// 100000000 reset runs once until this turret becomes nearest again.
	/// </summary>
	private bool toPlayer_Near_retrun;
	private bool SeeOut = true;
//爆击
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	
	public Animator fire1_an;
	public Animator fire2_an;
	public Animator fire3_an;
	public Animator fire4_an;	
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Hitdian_3;
	public GameObject Hitdian_4;
	public GameObject Bullet;
	private float Hit_cd_1;
	private float Hit_cd_2;
	private float Hit_cd_3;
	private float Hit_cd_4;
//属性
	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;
//受击
	public Animator Behit_di;
	public Animator Behit_top;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
//Debuff
	private bool Debuff_auto_on;
	private float Debuff_auto_timer;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
//死亡
	public GameObject Effect_dead;
	public GameObject Tank_di;
	public GameObject Tank_top;
	public GameObject Tank_dead_di;
	public GameObject Tank_dead_top;
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	private int MyTag_npc_ID;
//跟踪
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;

	void Start () 
	{
		Name = "NR导弹发射器";
		Hp_max = 2000;
		Hp = Hp_max;
		Exp = 1500;
		Gold = 350;
		See_Num = 24;
		Hit_cd_1 = 0;
		// Negative starts stagger the four launchers. Within one engagement they first fire at 10,
		// 13, 16 and 19 seconds, then keep those 3-second offsets on a 10-second cycle, because
		// the timers only advance while engaging.
		Hit_cd_2 = 0 - 3;
		Hit_cd_3 = 0 - 6;
		Hit_cd_4 = 0 - 9;
		GetComponent<Rigidbody2D>().isKinematic = true;
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun = false;
		Out_on = false;
		Dead = false;
		// Each turret takes the next global id; the name "Npc_<id>" and the tracking ids in Game
		// both rely on it.
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_"+MyTag_npc_ID;
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	
	void LateUpdate () 
	{
		// When far, distance is refreshed only once per second. Because the next check is a
		// separate if, a refresh that brings the turret into range is handled in the same frame.
		if (toPlayer_V3 > Game.SeeOut)
		{
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1.0f)
			{
				timer = 0;	
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+
				                        (Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50f);
			}
		}
		if (toPlayer_V3 <= Game.SeeOut)
		{
			SeeOut = false;
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+
			                         (Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50f);
			if (!Dead)
			{
				// Turrets compete through Game.near_Npc_v3: any turret at or below the recorded
				// distance claims the slot. A farther one resets the slot to a huge value so every
				// turret competes again on the next frame.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000.0f;
					toPlayer_Near_retrun = true;
				}
			
				// Seeing_on locks the result for 3 seconds, so sight of the player can change at
				// most once per lock period. A player who crosses See_Num (24) during a lock is
				// noticed only after it expires.
				if (toPlayer_V3 <= See_Num && !Seeing_on)
				{
					Seeing = true;
					Seeing_on = true;
				}
				// A dead player counts as out of sight, so the turret drops its target even at
				// close range.
				if (toPlayer_V3 > See_Num || Game.Dead)
				{
					if (!Seeing_on)
					{
						Seeing = false;
						Seeing_on = true;
					}
				}
				if (Seeing_on)
				{
					if ((Seeing_timer += Time.deltaTime) >= 3.0f)
					{
						Seeing_on = false;
						Seeing_timer = 0;
					}	
				}
				// Alive turrets keep the normal sprites opaque and the wreck sprites transparent;
				// the death block swaps these.
				Tank_di.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
				Tank_top.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
				Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color (0f,0f,0f,0f);
				Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color (0f,0f,0f,0f);
			}	
			// Hp is clamped only in the near branch, so a far turret can hold a negative Hp until
			// the death check below catches it.
			Hp = Mathf.Clamp(Hp, 0, Hp_max);
			// Defense ratio. For example, with Def_all_temp 450 and Game.Game_Def 450, Def_all =
			// 450 / 900 = 0.5, which halves non-flat damage. The armor-break debuff lowers the
			// ratio by lowering Def_all_temp to 225.
			Def_all = ((float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp));
		}
		//死亡
		if (Hp <= 0 && !Dead)
		{
			// Runs once because Dead is set at the end. Releasing the tracking id first keeps
			// other code from aiming at a dead turret.
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);
			Tank_di.GetComponent<SpriteRenderer>().color = new Color (0f,0f,0f,0f);
			Tank_top.GetComponent<SpriteRenderer>().color = new Color (0f,0f,0f,0f);
			Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
			Tank_dead_top.GetComponent<SpriteRenderer>().color = new Color (1f,1f,1f,1f);
			ShakeCamera.Zhendong = true;
			Game.Gold += Gold;
			Player.Kill_Num ++;	
			Game.Kill_paotai_1 ++;
			Game.TaskKill_paotai_1 ++;
			PlayerPrefs.SetInt("Kill_paotai_1", Game.Kill_paotai_1);
			PlayerPrefs.SetInt("TaskKill_paotai_1", Game.TaskKill_paotai_1);
			Game.Player_ExpUp = Exp;
			Game.ExpUp();
			// A tag other than the NPC one keeps later systems from treating the wreck as an
			// enemy.
			gameObject.tag = "Scene";
			//战斗状态
			Behit_Get.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
			Behit_Get.GetComponent<TextMesh>().text = "EXP "+Exp+" Gold "+Gold;
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			// The object stays for Game.Npc_DestroyTimer seconds so the wreck sprites and reward
			// text can show.
			Destroy(gameObject, Game.Npc_DestroyTimer);
		}
//Debuff
		//破甲
		if (Debuff_def_on)
		{
			// Armor break halves base defense to 225 for 5 seconds. Def_all_temp is rewritten
			// every frame, so it returns to 450 as soon as the flag clears.
			Def_all_temp = (int)450/2;		
			if ((Debuff_def_timer += Time.deltaTime) >= 5)
			{
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (!Debuff_def_on)
		{
			Def_all_temp = 450;
		}
		//零件损坏
		if (Debuff_auto_on)
		{
			if ((Debuff_auto_timer += Time.deltaTime) >= 3.0f)
			{
				Debuff_auto_timer = 0;
				Debuff_auto_on = false;
			}
		}
	}
	void FixedUpdate () 
	{
		// Does nothing while dead, during NPC dialogue, or while far from the player.
		if (!Dead && !UI_NpcSay.NpcSay_on && !SeeOut)
		{
			if (!Seeing || Game.Dead)
			{
				if (!Out_on)
				{
					Out_on = true;
					// When sight is lost, the turret releases its tracking id once; Out_on also
					// keeps it out of the nearest-enemy competition in LateUpdate.
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			if (Seeing && !Game.Dead)
			{
				Out_on = false;
				// Target 0 is the player. Targets 1 to 3 follow an Apc position, and each gone
				// Apc, marked by Game.Null_V3, passes to the next id, with 3 falling back to 0.
				// Tag_V3 keeps its old value during the frame in which it falls through.
				switch (Tag_Apc_ID)
				{
		    	case 1:
					if (Game.Apc1_V3 != Game.Null_V3)
					{
						Tag_V3 = Game.Apc1_V3;
					}
					if(Game.Apc1_V3 == Game.Null_V3)
					{
						Tag_Apc_ID = 2;
					}
					break;
				case 2:
					if (Game.Apc2_V3 != Game.Null_V3)
					{
						Tag_V3 = Game.Apc2_V3;
					}
					if(Game.Apc2_V3 == Game.Null_V3)
					{
						Tag_Apc_ID = 3;
					}
					break;
				case 3:
					if (Game.Apc3_V3 != Game.Null_V3)
					{
						Tag_V3 = Game.Apc3_V3;
					}
		    		if(Game.Apc3_V3 == Game.Null_V3)
					{			
						Tag_Apc_ID = 0;
					}
					break;
				default:
					Tag_V3 = Game.Player_V3;
					break;
				}
				//改变AI
				if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
				{
					// Integer Random.Range gives timer 0 to 9 and target 0 to 3, so the next
					// retarget comes 11 to 20 seconds later.
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
					Tag_Apc_ID = Random.Range(0, 4);
				}
				
				// The arctangent of the slope, converted from radians to degrees, is offset by ±90
				// depending on the side. For example, a target straight to the right gives 0 - 90
				// = -90.
				Paotai_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				if(transform.position.x-Tag_V3.x < 0) 
				{
					Paotai_rot_z = Paotai_rot_z-90;
				} 
				else 
				{
					Paotai_rot_z = Paotai_rot_z+90;
				}
				if (!Debuff_auto_on)
				{
					// Turns at most 300 degrees per second toward the aim angle; shots leave from
					// the Hitdian points, so they follow the current barrel heading.
					Paotai_rot.transform.rotation = Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z,Paotai_rot_z,300*Time.deltaTime));	
				}
					//开炮
				if ((Hit_cd_1 += Time.deltaTime) >= 10.0f)
				{
					Instantiate(Bullet, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
					fire1_an.Play("fire");
					Hit_cd_1 = 0;
				}		
				if ((Hit_cd_2 += Time.deltaTime) >= 10.0f)
				{
					Instantiate(Bullet, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
					fire2_an.Play("fire");
					Hit_cd_2 = 0;
				}
				if ((Hit_cd_3 += Time.deltaTime) >= 10.0f)
				{
					Instantiate(Bullet, Hitdian_3.transform.position, Hitdian_3.transform.rotation);
					fire3_an.Play("fire");
					Hit_cd_3 = 0;
				}
				if ((Hit_cd_4 += Time.deltaTime) >= 10.0f)
				{
					Instantiate(Bullet, Hitdian_4.transform.position, Hitdian_4.transform.rotation);
					fire4_an.Play("fire");
					Hit_cd_4 = 0;
				}
			}
		}
	}
//受击
	void OnTriggerEnter2D(Collider2D other)
	{
		if (!Dead)
		{
			if(other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				// Crit roll is 0 to 100 inclusive; a crit happens when it is at or below
				// Game.Crit, so Crit 20 gives 21 of 101 outcomes.
				Behit_crit = Random.Range(0, 101);
				if (Behit_crit > Game.Crit)
				{
					// Armor scales only Player_Atk; Player_AtkDef is added flat. Damage is at
					// least 1, and crits multiply both parts by 1.5.
					Behit_atk = Mathf.Clamp((int) (Game.Player_Atk*(1-Def_all)+Game.Player_AtkDef),1,99999999);
					Hp = Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
				}
				if (Behit_crit <= Game.Crit)
				{
					Behit_atk = Mathf.Clamp((int) (Game.Player_Atk*1.5*(1-Def_all)+Game.Player_AtkDef*1.5),1,99999999);
					Hp = Hp-(int)Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f,0.8f,0.3f);
				}
				Behit_num.GetComponent<TextMesh>().text = "-"+Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("Behit_top");
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			else if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				Behit_atk = Mathf.Clamp((int) (Game.Apc_Atk*(1-Def_all)),1,99999999);
				Hp = Hp-Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color (1f,1f,1f);
				Behit_num.GetComponent<TextMesh>().text = "-"+Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("BeHit_top");
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			else if(other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color (1f,0,0);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			else if(other.tag == "Player_debuff_auto")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color (1f,0,0);
				Behit_num.GetComponent<TextMesh>().text = "零件损坏";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_auto_on = true;
			}
			else if(other.tag == "Npc_buff_spup")
			{
				Hp = Hp+Game.Npc_buff_spup;	
				Behit_num.GetComponent<TextMesh>().color = new Color (0f,1f,0f);
				Behit_num.GetComponent<TextMesh>().text = "+"+Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("BeHit_top");
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	void OnTriggerExit2D(Collider2D other)
	{
		if(other.tag == "Track_Tip")
		{	
			Player.InSeeRot_on = false;
		}
	}
	void OnTriggerStay2D(Collider2D other)
	{
		if (!Dead)
		{
			if(other.tag == "Track_Tip")
			{	
				Player.InSeeRot_on = true;
			}	
		}
	}
	/// <summary>
	/// Sets this turret as the player's selected lock target when the lock UI is active and no
	/// other UI is open.
	/// </summary>
	void OnMouseDown() 
	{		
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on && !Dead)
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

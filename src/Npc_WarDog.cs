/*
 * Drives one enemy unit through its life. It tracks its distance to the player and to its spawn
 * point, decides whether to chase, turns its body and turret toward a target and fires, takes
 * damage from tagged triggers, and pays out rewards when Hp reaches zero. LateUpdate keeps the
 * distances, chase flags, timers, defence ratio and death check up to date. FixedUpdate reads
 * those flags to either walk home or chase and shoot. OnTriggerEnter2D sets timed flags that
 * LateUpdate later clears, and much of the state is shared through static fields on Game, UI_fire,
 * UI_NpcSay, MainCamera and Player.
 */
using UnityEngine;

public class Npc_WarDog : MonoBehaviour 
{
	/// <summary>
	/// Throttles distance updates to once per second while the player is far; it starts at 1 so the
	/// first far frame measures at once.
	/// </summary>
	private float timer = 1f;
	/// <summary>
	/// True while the player is beyond Game.SeeOut; FixedUpdate does nothing while it is set.
	/// </summary>
	private bool SeeOut = true;

	/// <summary>
	/// Spawn position; the unit walks back or snaps back here.
	/// </summary>
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float   RotV3_z_temp;
	/// <summary>
	/// Planar distance from spawn, compared against the leash toStart_V3_max taken from
	/// Game.Npc_toStartMax.
	/// </summary>
	private float  toStart_V3;
	private float  toStart_V3_max;


    /// <summary>
    /// Seeing means chasing. Seeing_on locks that decision for 3 seconds. See_Num is the sight
    /// radius.
    /// </summary>
    private bool Seeing;
    private float Seeing_timer;
    private bool Seeing_on;
    private int See_Num;
	
	/// <summary>
	/// Planar distance to Game.Player_V3, ignoring z.
	/// </summary>
	private float	toPlayer_V3;
	private bool	toPlayer_Near_retrun;
	
	private float	Tank_rot_z;
	public 	GameObject Paotai_rot;
	private float  Paotai_rot_z;
	
	
	private float 	Speed;
	public Animator fire_an;
	
	/// <summary>
	/// Melee cooldown: at most one Hit_obj per 0.2 s window.
	/// </summary>
	private bool  Firing;
	private float Firing_timer;
	
	public GameObject Hit_obj;
	public  GameObject Hitdian_hit;
	public  GameObject Hitdian;
	public  GameObject Bullet;
	/// <summary>
	/// Accumulates time between bullets; a bullet fires every 0.15 s.
	/// </summary>
	private float Hit_cd;
	
	
	private string Name;
	private int Hp;
	private int  Hp_max;
	
	//  def
	
	private int Def_all_temp;
	
	/// <summary>
	/// Fraction of incoming damage absorbed, from 0 to below 1.
	/// </summary>
	private float Def_all;
	
	
	public GameObject Effect_dead;
	
	
	/// <summary>
	/// True for 0.1 s after a hit, so the BeHit animation is not overwritten by Run.
	/// </summary>
	private bool BeHitting;
	private float BeHitting_timer;
	
	public Animator Npc_an;
	public Animator Behit_top;

	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	/// <summary>
	/// Spawn point for floating damage and reward text, at z = -50.
	/// </summary>
	private Vector3 Behit_num_v3;
	
    /// <summary>
    /// Aggro flag: while set (5 s after a hit) the unit may start chasing outside sight range and
    /// will not give up.
    /// </summary>
    private bool BeHit_InOut;
    private float BeHit_InOut_timer;

	
	//debuff
	private bool Debuff_auto_on;
	private float Debuff_auto_timer;
	
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	
	
	/// <summary>
	/// True once the unit has called Game.ReTurnNpcV3, so the call happens once per retreat;
	/// chasing clears it.
	/// </summary>
	private bool	Out_on ;
	
	
	
	private bool Dead ;
	private float Dead_timer ;
	
	private int Exp ;
	private int Gold ;
	
	private bool NpcSay_on ;
	
	
	private int MyTag_npc_ID ;
	
	
	/// <summary>
	/// 0 targets the player; 1 to 3 target the APC slots Game.Apc1_V3 to Apc3_V3.
	/// </summary>
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	
		
	private float Tag_Apc_ID_ReTurn_Timer ;

	private void Start () 
	{
		Name = "荒野战狗";
		
		Hp_max = 3000;
		Hp = Hp_max;
		
		Exp = 600;
		Gold = 350;
		
		See_Num = 15;

		
		
		
		Start_v3 = transform.position;
		// Random.Range with ints excludes the max, so this yields -100..99, and /100 gives
		// -1.00..0.99. That value is written as a raw quaternion component, not as degrees.
		RotV3_z_temp = Random.Range (-100,100);
		Start_Rotv3 = new Vector3 ( transform.rotation.x, transform.rotation.y, RotV3_z_temp /100 );
		transform.rotation = new Quaternion ( transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w );
		
		
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		
		
		toPlayer_Near_retrun = false;
		
		
		
		
		BeHit_InOut = false;
		
		
		Out_on = false;

		
		
		Dead = false;
		
		
		// Bumps the shared counter so each unit gets its own ID and name; for example, a counter
		// at 4 becomes 5 and the unit is named "Npc_5".
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID; 
		
		gameObject.name = "Npc_" + (int)MyTag_npc_ID;
		
		// Integer range 0..9, so the first retarget comes after 11 to 20 s of chasing.
		Tag_Apc_ID_ReTurn_Timer = Random.Range (0,10);
	}
	
	private void LateUpdate ()
	{
		
		
		// The near check below runs after this block, so a fresh distance at or under Game.SeeOut
		// takes effect in the same frame.
		if ( toPlayer_V3 > Game.SeeOut )
		{ 
			SeeOut = true;
			
			if ( ( timer	+=	Time.deltaTime ) >= 1 )
			{
				timer = 0;
				
				
				
				toStart_V3_max = Game.Npc_toStartMax;
				
				// Euclidean distance in x/y; a player at (3,4) with the unit at (0,0) gives 5.
				toPlayer_V3  = Mathf.Sqrt (	( Game.Player_V3.x - this.transform.position.x ) *	( Game.Player_V3.x - this.transform.position.x )	+	( Game.Player_V3.y - this.transform.position.y )	*	( Game.Player_V3.y - this.transform.position.y ) );
				
				toStart_V3 = Mathf.Sqrt (	( Start_v3.x - this.transform.position.x ) *	( Start_v3.x - this.transform.position.x )	+	( Start_v3.y - this.transform.position.y )	*	( Start_v3.y - this.transform.position.y ) );
				
				
				
				Behit_num_v3 = new Vector3 ( this.transform.position.x, this.transform.position.y, -50 );
				
				
			}
		}
		
		
		if ( toPlayer_V3 <= Game.SeeOut )
		{ 
			SeeOut = false;
			
			toStart_V3_max = Game.Npc_toStartMax;
			
			
			toPlayer_V3  = Mathf.Sqrt (	( Game.Player_V3.x - this.transform.position.x ) *	( Game.Player_V3.x - this.transform.position.x )	+	( Game.Player_V3.y - this.transform.position.y )	*	( Game.Player_V3.y - this.transform.position.y ) );
				
			toStart_V3 = Mathf.Sqrt (	( Start_v3.x - this.transform.position.x ) *	( Start_v3.x - this.transform.position.x )	+	( Start_v3.y - this.transform.position.y )	*	( Start_v3.y - this.transform.position.y ) );
			
			
			
			Behit_num_v3 = new Vector3 ( this.transform.position.x, this.transform.position.y, -50 );
				
				
				
			
				
			if ( Dead == false )
			{
				
				
				// Every living unit competes for Game.near_Npc_v3. A closer unit claims it and
				// becomes the tracked NPC.
				if (  toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false )
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = this.transform.position;
					
					
					
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					
					toPlayer_Near_retrun = false;
				}
			
				// Once this unit falls behind the record, it resets the record to a huge value so
				// all units compete again. toPlayer_Near_retrun limits this to once until the unit
				// claims the slot again.
				if (  toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false  )
				{
					Game.near_Npc_v3 = 100000000;
					
					toPlayer_Near_retrun = true;
				}
				
				
								
				
				Speed = 1.2f;
				
				
				// Start chasing when within See_Num (15) or recently hit, while inside the leash
				// and not locked by Seeing_on.
				if (	( toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false )
					||	( BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false ) )
				{
					
					Seeing  = true;
					Seeing_on = true;
				}
				
				
				
				// Give up when out of sight, past the leash, or when the player is dead, but only
				// if not locked and not recently hit.
				if ( toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true ) 
				{
					if ( Seeing_on == false && BeHit_InOut == false )
					{
						Seeing = false;
						Seeing_on = true;
					
					}
					
				}		
				
				
				
				if ( BeHit_InOut == true ) 
					if (( BeHit_InOut_timer += Time.deltaTime) >= 5 )
				{
					
					BeHit_InOut_timer = 0;
					
					BeHit_InOut = false;
					
				}
							
				
				
				if ( Game.InTown == true )
				{
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				
			    
				// Any chase decision sets Seeing_on, and 3 s must pass before either condition
				// above can change Seeing again.
				if ( Seeing_on == true )
				    if (( Seeing_timer += Time.deltaTime) >= 3 )
				{
					Seeing_on = false;
					Seeing_timer = 0;
					
				}
				
			}
			
			
			// Also pulls back heals above Hp_max, but only while the player is near.
			Hp = Mathf.Clamp (  Hp, 0, Hp_max );
			
			
			
			// Def_all = D / (Game_Def + D). With D = 480 and Game_Def = 480 this gives 0.5; when
			// debuffed, D = 240 gives 240/720 ≈ 0.33. Def_all_temp is assigned later in this
			// method, so the previous frame's value is used.
			Def_all  =  (float) Def_all_temp / (float) ( Game.Game_Def + Def_all_temp );
						
		}
		
		
		
		
		
		
		
		
		
		if ( BeHitting == true ) 
		if (( BeHitting_timer += Time.deltaTime) >= 0.1 )
		{
			
			BeHitting_timer = 0;
			
			BeHitting = false;
			
		}
		
		
		
		if ( Firing == true ) 
		if (( Firing_timer += Time.deltaTime) >= 0.2 )
		{
			Firing_timer = 0;
			
			Firing = false;
			
		}
		
		
		
		
		// Runs once, because Dead is set inside the block.
		if ( Hp <= 0 && Dead == false )
		{
			
			UI_NpcSay.NpcSay_on = true;
			UI_NpcSay.NpcSay_Num = 10004;
			
			Game.BulletTime_on = true;
			
			Instantiate ( Effect_dead, transform.position, Effect_dead.transform.rotation );
			
			Game.ReTurnNpcV3 ( MyTag_npc_ID );   
			
			Game.Gold += Gold;
			Player.Kill_Num ++;
			
			Game.Kill_WarDog ++;
			Game.TaskKill_WarDog ++;
			// Saves the kill counters so they persist across sessions.
			PlayerPrefs.SetInt ("Kill_WarDog", Game.Kill_WarDog );
			PlayerPrefs.SetInt ("TaskKill_WarDog", Game.TaskKill_WarDog );
			
			
			// The amount must be set before Game.ExpUp is called.
			Game.Player_ExpUp = Exp;
			Game.ExpUp ();
			
			
			
			gameObject.tag = "Scene";
			
			
			// Edits the prefab before cloning it, so the clone shows this text.
			Behit_Get.GetComponent<TextMesh> ().color = new Color ( 1 ,1,1 );
			Behit_Get.GetComponent<TextMesh> ().text = "EXP " +  Exp + " " + "Gold "  +  Gold;
			Instantiate ( Behit_Get, Behit_num_v3, Behit_Get.transform.rotation );
			
			
			UI_fire.Npc_Hp_on_retrun = true;
	          
			UI_fire.Npc_Name = Name;
			
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			
			
			Dead = true;
			
			Npc_an.Play ("Dead");
			Behit_top.Play ("Dead_top");
			
			
			// The object lingers for Game.Npc_DestroyTimer seconds so the death animations can
			// play.
			Destroy ( gameObject, (float) Game.Npc_DestroyTimer );
			
		}
		
		
		
		
		
		
		// Armour break halves the base defence (480 to 240) for 5 s. Another hit while it is
		// active does not restart the timer.
		if ( Debuff_def_on == true )
		{
			
			Def_all_temp = 240;
			
			
			
			if (( Debuff_def_timer += Time.deltaTime) >= 5 )
			{
				Debuff_def_timer = 0;
				
				Debuff_def_on = false;
			}
			
			
		}
		
		
		
		if ( Debuff_def_on == false )
		{
			Def_all_temp = 480;
		}
		
		
		
		// The parts debuff lasts 3 s and freezes the turret in FixedUpdate.
		if ( Debuff_auto_on == true )
		if (( Debuff_auto_timer += Time.deltaTime) >= 3 )
		{
			Debuff_auto_timer = 0;
			
			Debuff_auto_on = false;
			
		}
		
	}
	
	private void FixedUpdate ()
	{
		
		
		
			
		// All movement and firing need the unit to be alive, no NPC dialogue showing, and the
		// player near.
		if ( Dead == false && UI_NpcSay.NpcSay_on == false && SeeOut == false ) 
		{
		
			
			// Not chasing and the player past 30: teleport home and release tracking once.
			if  ( Seeing == false && toPlayer_V3  > 30 ) 
			{
				
				transform.position = Start_v3;
				
				transform.rotation = new Quaternion ( Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w );
				
				if ( Out_on == false)  
				{
					Out_on = true;
					
					Game.ReTurnNpcV3 ( MyTag_npc_ID );
				}
				
				
				
			}
			
			
			
			
			// Parsed as (not chasing and within 30) OR player dead, so a dead player makes even a
			// chasing unit walk home.
			if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true) 
			{
				if ( Out_on == false)  
				{
					Out_on = true;
					
					Game.ReTurnNpcV3 ( MyTag_npc_ID );
				}
				
				
				// Inside a 0.1 box around home, the unit idles.
				if ( transform.position.x <= Start_v3.x + 0.1 )
				if ( transform.position.y <= Start_v3.y + 0.1 ) 
					if ( transform.position.x >= Start_v3.x - 0.1 ) 
					if ( transform.position.y >= Start_v3.y - 0.1 ) 
				{
					Npc_an.Play("Wait");
					
				}
				
				
				if  ( transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1  ) 
				{
					// 57.29578 converts radians to degrees. Atan gives -90..90, and the ±90 offset
					// turns local up toward the point. For example, home directly to the right
					// gives dx < 0 and atan 0, so the heading is -90, which points up along +x.
					Tank_rot_z = 57.29578f * Mathf.Atan ( ( transform.position.y - Start_v3.y ) / ( transform.position.x - Start_v3.x ) );
					
					
					if (  ( transform.position.x - Start_v3.x ) < 0 )
					{
						Tank_rot_z =  Tank_rot_z  - 90;
					}
					else
					{
						Tank_rot_z =  Tank_rot_z  + 90;
					}
					
					// Turns the body at most 300 degrees per second.
					transform.localEulerAngles = new Vector3 ( 0, 0, Mathf.MoveTowardsAngle ( transform.eulerAngles.z , Tank_rot_z, 300 * Time.deltaTime ) );
				
					
					
					if ( BeHitting == false )
					{
						Npc_an.Play("Run");
					}
					
					transform.Translate (  Vector3.up  * Time.deltaTime * Speed, Space.Self);
					
				}
			}
			
			
			
			if  ( Seeing == true && Game.Dead == false )
			{
				Out_on = false;
				
				// An APC slot equal to Game.Null_V3 moves the ID on (1→2→3→0) for the next step;
				// Tag_V3 keeps its old value that step. Case 0 falls to default, which targets the
				// player.
				switch ( Tag_Apc_ID )
				{
					
					
					case 1:
						if ( Game.Apc1_V3 != Game.Null_V3 )
						{
							Tag_V3 = Game.Apc1_V3;
						}
						if ( Game.Apc1_V3 == Game.Null_V3 )
						{
							Tag_Apc_ID = 2;
						}
						break;
						
						
					case 2:
						
						if ( Game.Apc2_V3 != Game.Null_V3 )
						{
							Tag_V3 = Game.Apc2_V3;
						}
						if ( Game.Apc2_V3 == Game.Null_V3 )
						{
							Tag_Apc_ID = 3;
						}
						break;
						
						
					case 3:
						
						if ( Game.Apc3_V3 != Game.Null_V3 )
						{
							Tag_V3 = Game.Apc3_V3;
						}
						if ( Game.Apc3_V3 == Game.Null_V3 )
						{
							Tag_Apc_ID = 0;
						}
						break;
						
						
					default :
						
						Tag_V3 = Game.Player_V3;
						
						break;
						
						
				}
				
				
				
				// Every 11 to 20 s the unit picks a random target ID from 0 to 3.
				if (( Tag_Apc_ID_ReTurn_Timer += Time.deltaTime ) >= 20 )
				{
					Tag_Apc_ID_ReTurn_Timer = Random.Range (0,10);
					Tag_Apc_ID = Random.Range (0,4);
				}
				
				
				// NpcSay_on is only set here, so the unit shows dialogue 10003 and points the
				// camera at itself only on its first chase.
				if ( NpcSay_on == false )
				{
					NpcSay_on = true;
					
					
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 10003;
					
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					
					MainCamera.Tag_v3 = transform.position;
				}
				
				
				
				
				Tank_rot_z = 57.29578f * Mathf.Atan ( ( transform.position.y - Tag_V3.y ) / ( transform.position.x - Tag_V3.x ) );
				
				if (  ( transform.position.x - Tag_V3.x ) < 0 )
				{
					Tank_rot_z =  Tank_rot_z  - 90;
				}
				else
				{
					Tank_rot_z =  Tank_rot_z  + 90;
				}
				
				transform.localEulerAngles = new Vector3 ( 0, 0, Mathf.MoveTowardsAngle ( transform.eulerAngles.z , Tank_rot_z, 300 * Time.deltaTime ) );
				
				
				
				if ( BeHitting == false )
				{
					Npc_an.Play("Run");
				}
				
				transform.Translate (  Vector3.up * Time.deltaTime * Speed, Space.Self);
				
				
				
				// Same heading formula as the body, but for the turret.
				Paotai_rot_z = 57.29578f * Mathf.Atan ( ( transform.position.y - Tag_V3.y ) / ( transform.position.x - Tag_V3.x ) );
				
				if (  ( transform.position.x - Tag_V3.x ) < 0 )
				{
					Paotai_rot_z =  Paotai_rot_z  - 90;
				}
				else
				{
					Paotai_rot_z =  Paotai_rot_z  + 90;
				}
				
				
				
				
				if ( Debuff_auto_on == false )
				{
					// The turret turns at 120 degrees per second, slower than the body.
					Paotai_rot.transform.rotation =  Quaternion.Euler ( 0,0, Mathf.MoveTowardsAngle ( Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 120 * Time.deltaTime )  );
					
				}	
				
				
				
				
				if (( Hit_cd += Time.deltaTime ) >= 0.15 )
				{
					// Bullets spawn from Hitdian, which follows the turret.
					Instantiate ( Bullet, Hitdian.transform.position, Hitdian.transform.rotation );
					
					fire_an.Play("fire");
					
					Hit_cd = 0;
				}
			}
			
			
		}
		
		
	}
	
	
	private void OnTriggerEnter2D ( Collider2D other )
	{
		if ( Dead == false )
		{
			
			if ( other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit" )
			{
				
				BeHit_InOut = true;
				
				
				
				
				
				// Integer roll 0..100; a crit happens when the roll is at or below Game.Crit, so
				// Game.Crit = 20 crits on 21 of 101 rolls.
				Behit_crit = Random.Range ( 0, 101 );
				
				
				if ( Behit_crit > Game.Crit )
				{
					// The int cast truncates, and damage is at least 1. With Atk 1000, Def_all 0.5
					// and AtkDef 50 this gives 550; a crit gives 1000·1.5·0.5 + 75 = 825.
					Behit_atk = Mathf.Clamp ( (int) ( Game.Player_Atk * ( 1 - Def_all ) + Game.Player_AtkDef ), 1, 99999999 );
					Hp = Hp - Behit_atk;
					
					// Colours the prefab itself; the clone below copies it.
					Behit_num.GetComponent<TextMesh> ().color = new Color ( 1 ,1,1 );
				}
				
				if ( Behit_crit <= Game.Crit )
				{
					Behit_atk = Mathf.Clamp ( (int) ( Game.Player_Atk * 1.50 * ( 1 - Def_all ) + Game.Player_AtkDef * 1.50 ), 1, 99999999 );
					
					Hp = Hp - Behit_atk;
					
					Behit_num.GetComponent<TextMesh> ().color = new Color ( 1,0.8f ,0.3f );
				}
				
				
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				
				Instantiate ( Behit_num, Behit_num_v3, Behit_num.transform.rotation );
				
				
				
				Npc_an.Play("BeHit");
				BeHitting = true;
				
				Behit_top.Play("BeHit_top");
				
				
				UI_fire.Npc_Hp_on_retrun = true;
	          
				UI_fire.Npc_Name = Name;
				
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
				
			}	
			
			
			
			if ( other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit" )
			{
				BeHit_InOut = true;

				
				// APC hits never crit and add no flat AtkDef.
				Behit_atk = Mathf.Clamp ( (int) ( Game.Apc_Atk * ( 1 - Def_all )  ), 1, 99999999 );
					
				Hp = Hp - Behit_atk;
				
				Behit_num.GetComponent<TextMesh> ().color = new Color ( 1 ,1,1 );
				
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				
				Instantiate ( Behit_num, Behit_num_v3, Behit_num.transform.rotation );
				
				
				
				Npc_an.Play("BeHit");
				
				Behit_top.Play("BeHit_top");
				
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
	          
				UI_fire.Npc_Name = Name;
				
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}	
			

			
			
			
			
			if ( other.tag == "Player_debuff_def" )
			{
				Behit_num.GetComponent<TextMesh> ().color = new Color ( 1 ,0,0 );
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate ( Behit_num, Behit_num_v3, Behit_num.transform.rotation );
				
				Debuff_def_on = true;
			}
			
			
			
			if ( other.tag == "Player_debuff_auto" )
			{
				Behit_num.GetComponent<TextMesh> ().color = new Color ( 1 ,0,0 );
				Behit_num.GetComponent<TextMesh> ().text = "零件损坏";
				Instantiate ( Behit_num, Behit_num_v3, Behit_num.transform.rotation );
				
				Debuff_auto_on = true;
			}

				
			if ( other.tag == "Npc_buff_hpup" )
			{
				
				// No cap here, so the UI may show Hp above Hp_max until LateUpdate clamps it.
				Hp = Hp + Game.Npc_buff_hpup;
					
				Behit_num.GetComponent<TextMesh> ().color = new Color ( 0 ,1,0 );
				
				Behit_num.GetComponent<TextMesh> ().text = "+" + Game.Npc_buff_hpup;
				
				Instantiate ( Behit_num, Behit_num_v3, Behit_num.transform.rotation );
				
				
				
				Npc_an.Play("BeHit");
				
				Behit_top.Play("BeHit_top");
				
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
	          
				UI_fire.Npc_Name = Name;
				
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}	
			
		}
		
		
	}
	
	
	
	/// <summary>
	/// Paired with OnTriggerStay2D, which sets the flag while the unit is alive and overlapping the
	/// tip.
	/// </summary>
	private void OnTriggerExit2D ( Collider2D other )
	{
		if ( other.tag == "Track_Tip" )
		{
			Player.InSeeRot_on = false;
		}
		
		
	}
	
	private void OnTriggerStay2D ( Collider2D other )
	{
		if ( Dead == false )
		{
			if ( other.tag == "Player" || other.tag == "Apc" )
			{
				// Melee strikes are gated by the 0.2 s Firing window and suppressed during the hit
				// flinch.
				if ( Firing == false && BeHitting == false && Game.Dead == false )
					{
						Firing = true;
						
						Instantiate ( Hit_obj, Hitdian_hit.transform.position, Hitdian_hit.transform.rotation );
					}
			}
			
			
			
			if ( other.tag == "Track_Tip" )
			{
				Player.InSeeRot_on = true;
			}
			
			
		}
	}
	
	
	private void OnMouseDown () 
	{
		// Selects this unit as the locked target only when the fire UI is closed and lock mode is
		// on.
		if ( UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true )
		if ( Dead == false )
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
}

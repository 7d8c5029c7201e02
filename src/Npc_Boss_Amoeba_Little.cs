/*
 * Drives one short-lived split-off enemy that waits at its spawn, chases the player or an allied
 * unit once it sees them or is hit, explodes on contact, and removes itself when its health runs
 * out or after ten seconds of active time. LateUpdate measures distances to the player and to
 * spawn, runs the sighting state, takes part in a nearest-enemy contest through shared Game
 * fields, and handles death. FixedUpdate uses those results to turn and move. The trigger
 * callbacks apply damage, armor break and healing, and set flags that the next LateUpdate acts on.
 */
using UnityEngine;

public class Npc_Boss_Amoeba_Little : MonoBehaviour 
{
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	
	private float toStart_V3;
	private float toStart_V3_max;
	
	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	
	private int See_Num;
	
	public GameObject Hit_obj;
	
	private bool BeHitting;
	private float BeHitting_timer;
	
	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;
	private float Npc_rot_z;
	private float Rot_temp;
	private float Speed;
	private float Hit_cd;
	public Animator Npc_an;
	
	private string Name;
	private int Hp;
	private int Hp_max;
	
	private int Def_all_temp;
	private float Def_all;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;

	private bool Debuff_def_on;
	private float Debuff_def_timer;

	
	public GameObject Dead_obj;
	public GameObject DeBuff_obj; 
	private int Debuff_temp;
	
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	
	private int MyTag_npc_ID;
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	
	private float Tag_Apc_ID_ReTurn_Timer;
	
	private bool SeeOut=true;
	private float timer=1;

	void Start () 
    {
		Name="嗜血变形虫-分裂体";
		
		Hp_max=5500;
        Hp = Hp_max;
		// Random.Range with ints excludes the upper bound, so speed lies between 1.5 and just
		// under 3.25; a roll of 1000 gives 2.5.
		Speed=Random.Range(600, 1300)/1000f*2.5f;

		// Only rolls 0 to 2 retag the debuff object, so seven of ten rolls keep whatever tag the
		// object already has.
		Debuff_temp=Random.Range(0, 10);
		switch(Debuff_temp)
		{
		case 0:
			DeBuff_obj.tag="Npc_debuff_move";
			break;
		case 1:
			DeBuff_obj.tag="Npc_debuff_auto";
			break;
		case 2:
			DeBuff_obj.tag="Npc_debuff_def";
			break;
		}
		
		See_Num=50;
		
		Start_v3 = transform.position;
		// The roll from -100 to 99, divided by 100, is written straight into the quaternion's z
		// component, not an Euler angle; Start_Rotv3 keeps it so later resets restore the same
		// facing.
		RotV3_z_temp = Random.Range(-100, 100);
		Start_Rotv3 =new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp/100);
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		
		SeeOut=true;
		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun=false;
		BeHit_InOut=false;
		Out_on=false;
		Dead = false;

		// Game.Tag_npc_ID is a shared counter, so each instance takes the next number as its own
		// ID and carries it in its object name.
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		gameObject.name = "Npc_" + MyTag_npc_ID;
		
		// The 20-second retarget timer starts at 0 to 9, so the first new target pick comes after
		// 11 to 20 seconds of chasing.
		Tag_Apc_ID_ReTurn_Timer=Random.Range(0, 10);
    }

	void LateUpdate()
	{
		// Beyond Game.SeeOut the distances are refreshed only once a second; timer starts at 1, so
		// the first far frame refreshes at once.
		if((toPlayer_V3>Game.SeeOut))
		{
			SeeOut=true;
		
		
		    if((timer+=Time.deltaTime)>=1)
		    {
				timer=0;
				
				toStart_V3_max = Game.Boss_toStartMax;
				
				toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			    toStart_V3=Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
				Behit_num_v3=new Vector3(transform.position.x, transform.position.y, -50);
			
			}


		}
		// A separate if, not an else: when the far branch has just measured a distance within
		// range, this branch also runs in the same frame. Distances use only x and y.
		if((toPlayer_V3<=Game.SeeOut))
		{
			SeeOut=false;
			
			toStart_V3_max = Game.Boss_toStartMax;
			
			toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			toStart_V3=Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
			Behit_num_v3=new Vector3(transform.position.x, transform.position.y, -50);

			if(!Dead)
			{
				// Each instance compares itself with the shared Game.near_Npc_v3, and the closest
				// writes its position and ID. Out_on keeps a unit that has given up the chase from
				// claiming.
				if(toPlayer_V3<=Game.near_Npc_v3&&!Out_on)
				{
					Game.near_Npc_v3=toPlayer_V3;
					Game.Tag_npc_v3=transform.position;
					Game.Tag_npcTrack_ID=MyTag_npc_ID;
					toPlayer_Near_retrun=false;
				}
				// A unit that lost the contest resets the shared distance to 100000000 once, so
				// all instances compete afresh; toPlayer_Near_retrun stops further resets until it
				// wins again.
				if(toPlayer_V3>Game.near_Npc_v3&&!toPlayer_Near_retrun)
				{
					Game.near_Npc_v3=100000000;
					toPlayer_Near_retrun=true;
				}
				// Seeing_on locks Seeing for 3 seconds after each change. Sight starts when the
				// player is within See_Num (50) or after a recent hit, in both cases only inside
				// the leash toStart_V3_max from spawn.
				if(((toPlayer_V3<=See_Num)&&toStart_V3<toStart_V3_max)&&!Seeing_on||(BeHit_InOut&&toStart_V3<toStart_V3_max)&&!Seeing_on)
				{
					Seeing = true;
					Seeing_on = true;			
				}
				// Sight is lost past 50 units, past the leash or when the player is dead, but not
				// while the recent-hit flag is set.
				if((toPlayer_V3>See_Num)||toStart_V3>toStart_V3_max || Game.Dead)
				{
					if(!Seeing_on&&!BeHit_InOut)
					{
						Seeing = false;
						Seeing_on = true;
					}
				}
				if(BeHit_InOut)
				{
					// The hit flag clears once 5 seconds have accumulated; further hits in that
					// window do not restart the count.
					if((BeHit_InOut_timer+=Time.deltaTime)>=5)
					{
						BeHit_InOut_timer=0;
						BeHit_InOut=false;
					}
				}
				
				if(Game.InTown)
				{
					transform.position=Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}


				

				if(Seeing_on)
				{
					if((Seeing_timer+=Time.deltaTime)>=3)
					{
						Seeing_on=false;
						Seeing_timer=0;
					}
				}
			}

			// Heals can push Hp above the maximum; this clamp pulls it back, but only while the
			// player is within range.
			Hp=Mathf.Clamp(Hp, 0, Hp_max);
			// If Game.Game_Def were 100, normal armor 100 gives a reduction of 0.5 and broken
			// armor 50 gives 50/150, about 0.33.
			Def_all=(float)Def_all_temp/((float)Game.Game_Def+Def_all_temp);
		}

		
		
		if(BeHitting)
		{
			// BeHitting is a 0.2-second flinch during which the unit does not move and its contact
			// explosion is held back.
			if((BeHitting_timer+=Time.deltaTime)>=0.2f)
			{
				BeHitting_timer=0;
				BeHitting = false;
			}
		}
		
		// Destroy takes effect at the end of the frame, so Dead is set first to stop the trigger
		// and movement code from acting on the unit meanwhile.
		if(Hp<=0&&!Dead)
		{
			Game.ReTurnNpcV3(MyTag_npc_ID);
			
			gameObject.tag="Scene_bian";
			UI_fire.Npc_Hp_on_retrun=true;
			UI_fire.Npc_Name=Name;
			UI_fire.Npc_Hp_bar_Hp=Hp;
			UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			Dead = true;
			Instantiate(Dead_obj, transform.position, transform.rotation);
			Destroy(gameObject);
			
		}
		
		// Armor break lowers the armor value to 50 for 5 seconds; in the frame it expires, the
		// next if restores 100 at once. A new break while active does not extend it.
		if(Debuff_def_on)
		{
			Def_all_temp=50;
			if((Debuff_def_timer+=Time.deltaTime)>=5)
			{
				Debuff_def_timer=0;
				Debuff_def_on=false;
			}
		}
		if(!Debuff_def_on)
		{
			Def_all_temp=100;
		}
		


	}

	void FixedUpdate()
	{
		if(!Dead&&!UI_NpcSay.NpcSay_on&&!SeeOut)
		{
			// Rot_temp grows while the unit is active and is never reset, so turning speeds up:
			// after 5 seconds it turns at 30 + 20 = 50 degrees per second.
			Rot_temp+=Time.deltaTime*4;
			
			// Out of sight with the player beyond 30 units, the unit snaps back to spawn; Out_on
			// makes it release its nearest-enemy claim only once per return.
			if(Seeing==false&&toPlayer_V3>30)
			{
				transform.position=Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				
				if(!Out_on)
				{
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			
			if((Seeing==false&&toPlayer_V3<=30)||Game.Dead)
			{
				if(!Out_on)
				{
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				

				// Within 0.1 of spawn on both axes counts as home; this also keeps the angle
				// formula below from dividing zero by zero.
				if(!(transform.position.x>Start_v3.x+0.1f||transform.position.y>Start_v3.y+0.1f||transform.position.x<Start_v3.x-0.1f||transform.position.y<Start_v3.y-0.1f))
				{
					Npc_an.Play("Wait");
				}
				
				if((transform.position.x>Start_v3.x+0.1f||transform.position.y>Start_v3.y+0.1f||transform.position.x<Start_v3.x-0.1f||transform.position.y<Start_v3.y-0.1f))
				{
					// Points the local up axis, along which Translate moves, toward spawn. Spawn
					// (0,0) and unit (-3,0) give Atan(0) = 0, then -90, and z = -90 turns up
					// toward +x, back home.
					Npc_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Start_v3.y)/(transform.position.x-Start_v3.x));
					if(transform.position.x-Start_v3.x<0)
					{
						Npc_rot_z=Npc_rot_z-90;
					}
					else
					{
						Npc_rot_z=Npc_rot_z+90;
					}
				
					transform.localEulerAngles = new Vector3( 0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z, Npc_rot_z
					                                                                     ,(30+Rot_temp)*Time.deltaTime));
				
					if(BeHitting==false)
					{
						Npc_an.Play("Run");
						transform.Translate(Vector3.up*Time.deltaTime*Speed);
					}
				}
			}

			
			
			if(Seeing==true&&Game.Dead==false)
			{
				Out_on=false;

				// IDs 1 to 3 follow the matching allied unit; when its slot equals Game.Null_V3
				// the ID moves on (1, 2, 3, then 0) and Tag_V3 keeps its old value for this step.
				// Any other ID targets the player.
				switch(Tag_Apc_ID)
				{
				case 1:
					if(Game.Apc1_V3!=Game.Null_V3)
					{
						Tag_V3=Game.Apc1_V3;
					}
					if(Game.Apc1_V3==Game.Null_V3)
					{
						Tag_Apc_ID=2;
					}
					break;
				case 2:
					if(Game.Apc2_V3!=Game.Null_V3)
					{
						Tag_V3=Game.Apc2_V3;
					}
					if(Game.Apc2_V3==Game.Null_V3)
					{
						Tag_Apc_ID=3;
					}
					break;
				case 3:
					if(Game.Apc3_V3!=Game.Null_V3)
					{
						Tag_V3=Game.Apc3_V3;
					}
					if(Game.Apc3_V3==Game.Null_V3)
					{
						Tag_Apc_ID=0;
					}
					break;
				default:
					Tag_V3=Game.Player_V3;
					break;
				}

				// Every 20 seconds of chasing, a new target ID from 0 to 3 is picked and the timer
				// restarts at a random 0 to 9.
				if((Tag_Apc_ID_ReTurn_Timer+=Time.deltaTime)>=20)
				{
					Tag_Apc_ID_ReTurn_Timer=Random.Range(0, 10);
					Tag_Apc_ID=Random.Range(0, 4);
				}

				Npc_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				if(transform.position.x-Tag_V3.x<0)
				{
					Npc_rot_z=Npc_rot_z-90;
				}
				else
				{
					Npc_rot_z=Npc_rot_z+90;
				}

				transform.localEulerAngles = new Vector3( 0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z, Npc_rot_z
				                                                                     ,(30+Rot_temp)*Time.deltaTime));

				if(BeHitting==false)
				{
					Npc_an.Play("Run");
					transform.Translate(Vector3.up*Time.deltaTime*Speed);
				}
			}
			
			
			
			
			// After 10 seconds counted only while this block runs, Hp is set to 0 and LateUpdate
			// destroys the unit.
			if((Dead_timer+=Time.deltaTime)>=10)
			{
				Dead_timer=0;
				Hp=0;
			}
		}
	}
		
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		if(Dead==false)
		{
			if(other.tag=="Player_Zhupao_Hit"||other.tag=="Player_Fupao_Hit"||other.tag=="Player_Se_Hit")
			{
				BeHit_InOut=true;
				// The roll is 0 to 100 inclusive and crits when at most Game.Crit. Player_Atk 200,
				// Def_all 0.5 and Player_AtkDef 10 give 110 normal and 165 crit; damage never
				// drops below 1.
				Behit_crit=Random.Range(0, 101);
				if(Behit_crit>Game.Crit)
				{
					Behit_atk=Mathf.Clamp((int)(Game.Player_Atk*(1-Def_all)+Game.Player_AtkDef), 1, 99999999);
					Hp=Hp-Behit_atk;
					
					// Color and text are set on the Behit_num prefab itself and the copy
					// instantiated below carries them, at the position LateUpdate last stored.
					Behit_num.GetComponent<TextMesh>().color=new Color(1, 1, 1);
				}
				if(Behit_crit<=Game.Crit)
				{
					Behit_atk=Mathf.Clamp((int)(Game.Player_Atk*1.5*(1-Def_all)+Game.Player_AtkDef*1.5), 1, 99999999);
					Hp=Hp-Behit_atk;
					
					Behit_num.GetComponent<TextMesh>().color=new Color((float)1, (float)0.8, (float)0.3);
				}
				
				Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun=true;
			    UI_fire.Npc_Name=Name;
			    UI_fire.Npc_Hp_bar_Hp=Hp;
			    UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}
			if(other.tag=="Apc_Zhupao_Hit"||other.tag=="Apc_Fupao_Hit"||other.tag=="Apc_Se_Hit")
			{
				BeHit_InOut=true;
				// Allied hits cannot crit and add no flat bonus.
				Behit_atk=Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)), 1, 99999999);
				Hp=Hp-Behit_atk;
				
				Behit_num.GetComponent<TextMesh>().color=new Color(1, 1, 1);
				
				Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun=true;
			    UI_fire.Npc_Name=Name;
			    UI_fire.Npc_Hp_bar_Hp=Hp;
			    UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}
			
			if(other.tag=="Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color=new Color(1, 0, 0);
				Behit_num.GetComponent<TextMesh>().text="破甲";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				Debuff_def_on=true;
			}

			if(other.tag=="Npc_buff_hpup")
			{
				// Healing may exceed Hp_max until the next in-range LateUpdate clamps it.
				Hp=Hp+Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color=new Color(0, 1, 0);
				Behit_num.GetComponent<TextMesh>().text="+"+Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				BeHitting = true;
				UI_fire.Npc_Hp_on_retrun=true;
			    UI_fire.Npc_Name=Name;
			    UI_fire.Npc_Hp_bar_Hp=Hp;
			    UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}
		}
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		// Entering Track_Tip is handled in OnTriggerStay2D, and only while alive.
		if(other.tag=="Track_Tip")
		{
			Player.InSeeRot_on=false;
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if(Dead==false)
		{
			// Touching the player or an allied unit spawns Hit_obj and sets Hp to 0 so LateUpdate
			// destroys it, unless it is mid-flinch or the player is dead.
			if(other.tag=="Player"||other.tag=="Apc")
			{
				if(BeHitting==false&&!Game.Dead)
				{
					Instantiate(Hit_obj, transform.position, transform.rotation);
					Hp=0;
				}
			}

			if(other.tag=="Track_Tip")
			{
				Player.InSeeRot_on=true;
			}
		}
	}


	void OnMouseDown()
	{
		// Clicking selects this unit as Game.Tag_npcTag_ID when no UI window is open and the
		// player's lock mode is on.
		if(!UI_fire.UI_open&&Player.Lock_Tag_UI_on&&Dead==false)
		{
			Game.Tag_npcTag_ID=MyTag_npc_ID;
		}
	}


}

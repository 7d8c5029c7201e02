/*
 * Runs one enemy tank. LateUpdate measures distances to the player, the current target and the
 * spawn point, decides whether to chase, runs the reverse-on-contact and debuff timers, and
 * handles death rewards once. FixedUpdate uses those flags to snap or drive the tank home, or to
 * chase an APC or the player and fire. The trigger callbacks apply damage and debuffs and start
 * the reverse countdown. State is shared with the static Game, UI_fire and Player fields,
 * including the shared nearest-enemy slot.
 */
using UnityEngine;

public class Npc_tank_5 : MonoBehaviour 
{
	/// <summary>
	/// Starting at 1 makes the first far-range pass measure at once instead of waiting a second.
	/// </summary>
	private float timer=1f;
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	private float toStart_V3;
	private float toStart_V3_max;
	private bool SeeOut=true;
	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	
	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;

	private float toTag_V3;

	private float Tank_rot_z;
	private float Tank_rot_z_temp;
	private float Speed;
	private bool Speed_RD;
	private int Rot_temp;
	private bool Rot_temp_on;

	private bool RD_on;
	private float RD_on_timer;
	private float RD_on_timer2;
	private float RD_timer;

	public GameObject Effect_track;
	private float Track_timer;

	public Animator fire1_an;
	public GameObject Hitdian;
	public GameObject Bullet;
	private float Hit_cd;

	private string Name;
	private int Hp;
	private int Hp_max;

	private int Def_all_temp;
	private float Def_all;

	public Animator Behit_di;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private bool BeHit_InOut;
	private float BeHit_InOut_timer;

	bool Debuff_move_on;
	float Debuff_move_timer;
	bool Debuff_def_on;
	float Debuff_def_timer;

	public GameObject Effect_dead;
	public GameObject Tank_di;
	public GameObject Tank_dead_di;
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;

	private int Exp;
	private int Gold;

	private int MyTag_npc_ID;

	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;
	
	void Start()
	{
		Name="追猎者";
		Hp_max=8000;
		Hp = Hp_max;
		Exp=1000;
		Gold=200;
		See_Num=30;

		Start_v3 = transform.position;
		// The int overload gives -100..99, so after dividing by 100 the value written into the
		// rotation's z component lies between -1 and 0.99.
		RotV3_z_temp = Random.Range (-100,100);
		Start_Rotv3 = new Vector3(transform.rotation.x,transform.rotation.y,RotV3_z_temp/100);
		transform.rotation = new Quaternion(transform.rotation.x,transform.rotation.y,Start_Rotv3.z,transform.rotation.w);

		// The int overload gives 1 or 2: the seconds of contact before the tank backs up.
		RD_on_timer2 = Random.Range (1, 3);

		// 0 or 1, selecting which side the heading is offset to while reversing.
		Rot_temp =Random.Range (0, 2);

		SeeOut=true;
		Seeing=false;
		Seeing_on=false;
		toPlayer_Near_retrun = false;
		Speed_RD = false;
		Rot_temp_on=false;
		RD_on=false;
		BeHit_InOut=false;
		Out_on=false;
		Dead=false;

		// Each tank takes the next value of the shared counter as its ID and is renamed after it,
		// so ID 7 becomes "Npc_7"; ReTurnNpcV3 and click selection use this ID.
		Game.Tag_npc_ID++;
		MyTag_npc_ID=Game.Tag_npc_ID;
		name="Npc_"+MyTag_npc_ID;

		// The int overload gives a 0..9 second head start, so tanks re-pick targets at different
		// times.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	
	void LateUpdate()
	{
		// While the player is beyond Game.SeeOut, distances are refreshed only once a second. Once
		// the distance drops, the next block runs in the same frame.
		if (toPlayer_V3 > Game.SeeOut) 
		{
			SeeOut = true;
			if((timer+=Time.deltaTime)>=1f)
			{
				timer=0f;
				toStart_V3_max=Game.Npc_toStartMax+20;
				toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
				Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50f);
			}
		}

		if (toPlayer_V3 <= Game.SeeOut) 
		{
			SeeOut = false;
			toStart_V3_max=Game.Npc_toStartMax+20;
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toTag_V3 = Mathf.Sqrt ((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt ((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y));
			Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50f);

			if (!Dead)
			{
				// The tank claims the shared nearest-enemy slot when it is at least as close as
				// the recorded distance and not returning home. When it is farther, it resets the
				// slot to a huge value only once, letting the next closer tank claim it.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) 
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				if (toPlayer_V3 > Game.near_Npc_v3&&!toPlayer_Near_retrun) 
				{
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun=true;
				}

				// RD_on is set by trigger contact; after 1 or 2 seconds of contact the tank drives
				// backward at -0.6 for one second, then returns to 0.8.
				if(RD_on)
				{
					if((RD_on_timer+=Time.deltaTime)>=RD_on_timer2)
					{
						RD_on_timer=0f;
						Speed_RD=true;
						RD_on=false;
						RD_on_timer2 = Random.Range (1, 3);
					}
				}
				if(!Speed_RD)
				{
					Speed=0.8f;
				}
				if(Speed_RD)
				{
					Speed=-0.6f;
					if((RD_timer+=Time.deltaTime)>=1f)
					{
						RD_timer=0f;
						Speed_RD=false;
					}
				}

				// Chasing starts when the player is within See_Num or the tank was hit in the last
				// 5 seconds, provided it is inside its leash toStart_V3_max.
				if((toPlayer_V3 <= See_Num&&toStart_V3<toStart_V3_max&&!Seeing_on) || (BeHit_InOut&&toStart_V3<toStart_V3_max&&!Seeing_on))
				{
					Seeing=true;
					Seeing_on=true;		
				}
				// Chasing stops when out of range, past the leash or the player is dead, unless
				// the tank was recently hit.
				if(toPlayer_V3 > See_Num||toStart_V3>toStart_V3_max||Game.Dead)
				{
					if(!Seeing_on&&!BeHit_InOut)
					{
						Seeing=false;
						Seeing_on=true;		
					}
				}

				if(BeHit_InOut)
				{
					if((BeHit_InOut_timer+=Time.deltaTime)>=5f)
					{
						BeHit_InOut_timer=0f;
						BeHit_InOut=false;
					}
				}
				
				if(Game.InTown)
				{
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);	
				}
				
				// Seeing_on acts as a 3-second lock, so Seeing can change at most once per lock
				// period.
				if (Seeing_on) 
				{
					if((Seeing_timer+=Time.deltaTime)>=3f)
					{
						Seeing_on=false;
						Seeing_timer=0f;
					}
				}

				Tank_di.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
				Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
			}

			// With defense value D, Def_all = D/(Game_Def + D). For example, D=250 and
			// Game_Def=250 give 0.5, so half the player's attack gets through.
			Hp=Mathf.Clamp(Hp,0,Hp_max);
			Def_all=(float)Def_all_temp/(Game.Game_Def+Def_all_temp);
		}
		// The Dead flag makes this block run once: it frees the target slot, swaps the sprites,
		// pays rewards and saves the kill counters to PlayerPrefs.
		if (Hp <= 0&&!Dead) 
		{
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Instantiate(Effect_dead,transform.position,Effect_dead.transform.rotation);			
			
			Tank_di.GetComponent<SpriteRenderer>().color = new Color (0f, 0f, 0f, 0f);
			Tank_dead_di.GetComponent<SpriteRenderer>().color = new Color (1f, 1f, 1f, 1f);
			ShakeCamera.Zhendong=true;
			
			Game.Gold+=Gold;
			Player.Kill_Num+=1;
			Game.Kill_tank_5 += 1;
			Game.TaskKill_tank_5 += 1;
			PlayerPrefs.SetInt ("Kill_tank_5",Game.Kill_tank_5);
			PlayerPrefs.SetInt ("TaskKill_tank_5",Game.TaskKill_tank_5);
			Game.Player_ExpUp=Exp;
			Game.ExpUp();
			// Retagged as "Scene", the wreck makes other tanks of this type start their reverse
			// countdown on contact, as they do for scenery.
			tag="Scene";
			
			Behit_Get.GetComponent<TextMesh>().color = new Color (1f, 1f, 1f);
			Behit_Get.GetComponent<TextMesh>().text ="EXP "+Exp+" Gold "+Gold;
			Instantiate(Behit_Get,Behit_num_v3,Behit_Get.transform.rotation);

			// The int overload gives 0..39, so cases 0 to 2 drop one item with a combined chance
			// of 3 in 40.
			switch (Random.Range (0, 40)) 
			{
			case 0:
				Game_Items.Items_Screw+=1;
				Game_Items.GetItems(Game_Items.Items_Screw_name);break;
			case 1:
				Game_Items.Items_Scrap+=1;
				Game_Items.GetItems(Game_Items.Items_Scrap_name);break;
			case 2:
				Game_Items.Items_Gasoline+=1;
				Game_Items.GetItems(Game_Items.Items_Gasoline_name);break;
			}

			UI_fire.Npc_Hp_on_retrun= true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;

			Dead=true;
			// The delay keeps the wreck visible for Game.Npc_DestroyTimer seconds.
			Destroy(gameObject,Game.Npc_DestroyTimer);
		}

		// The defense value is rewritten every frame: 250 normally, and 125 for 5 seconds after an
		// armor-break hit, so in the example above Def_all falls to about 0.33.
		if(Debuff_def_on)
		{
			Def_all_temp=125;
			if((Debuff_def_timer+=Time.deltaTime)>=5f)
			{
				Debuff_def_timer=0f;
				Debuff_def_on=false;
			}
		}
		if(!Debuff_def_on)
		{
			Def_all_temp=250;
		}
		
		// While this is set, FixedUpdate skips all turning and moving.
		if(Debuff_move_on)
		{
			if((Debuff_move_timer+=Time.deltaTime)>=5f)
			{
				Debuff_move_timer=0f;
				Debuff_move_on=false;
			}
		}
	}

	void FixedUpdate()
	{
		// Movement runs only while the tank is alive, no NPC dialogue is open and the player is
		// within Game.SeeOut.
		if(!Dead&&!UI_NpcSay.NpcSay_on&&!SeeOut)
		{
			// A tank that is not chasing, with the player farther than 30, snaps straight home
			// instead of driving.
			if(!Seeing&&toPlayer_V3 >30f)
			{
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);
				if(!Out_on)
				{
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}

			// Because && binds tighter than ||, this reads as (not chasing and player within 30)
			// or player dead, and the tank then drives back visibly.
			if(!Seeing&&toPlayer_V3 <=30f || Game.Dead)
			{
				if(!Out_on)
				{
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				// A 0.1 margin around the spawn point stops it jittering once home.
				if (transform.position.x > Start_v3.x+0.1 || transform.position.y > Start_v3.y+0.1||transform.position.x < Start_v3.x-0.1 || transform.position.y < Start_v3.y-0.1)
				{
					// 57.29578 converts radians to degrees. Atan only covers -90..90, so ±90 picks
					// the side that aims transform.up at the goal. For a tank at (1,0) with home
					// at (0,0): atan(0)=0, dx>0 gives 90, and up then points toward -x.
					Tank_rot_z_temp = 57.29578f*Mathf.Atan((transform.position.y - Start_v3.y)/(transform.position.x - Start_v3.x));					
					if(transform.position.x -Start_v3.x<0)
					{
						Tank_rot_z_temp=Tank_rot_z_temp-90;
					}
					else
					{
						Tank_rot_z_temp=Tank_rot_z_temp+90;
					}
					

					// While reversing, the heading is offset 30 degrees to one side so the tank
					// backs out at an angle.
					if(!Speed_RD)
					{
						Tank_rot_z=Tank_rot_z_temp;
					}
					if(Speed_RD)
					{
						switch(Rot_temp)
						{
						case 0:
							Tank_rot_z=Tank_rot_z_temp+30;
							break;
						case 1:
							Tank_rot_z=Tank_rot_z_temp-30;
							break;
						}
					}
					
					if(!Debuff_move_on)
					{
						// MoveTowardsAngle handles wrap-around and turns at most 60 degrees per
						// second.
						transform.localEulerAngles = new Vector3(0f,0f,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Tank_rot_z,1f*60*Time.deltaTime));
						transform.Translate(Vector3.up*Time.deltaTime*Speed);	
						
						// Drops a track mark every 0.3 seconds of movement.
						if((Track_timer+=Time.deltaTime)>=0.3)
						{
							Track_timer=0;
							Instantiate(Effect_track,transform.position,transform.rotation);	
						}
					}
				}
			}

			if (Seeing&&!Game.Dead) 
			{
				Out_on=false;
				// IDs 1 to 3 target an APC. If that APC equals Game.Null_V3, the ID steps to the
				// next one each tick, and after 3 it falls to 0, which targets the player.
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
				default:Tag_V3 = Game.Player_V3;break;
				}

				// The timer restarts at 0..9 and fires at 20, so targets are re-picked every 11 to
				// 20 seconds, choosing 0..3 at random.
				if((Tag_Apc_ID_ReTurn_Timer+=Time.deltaTime)>=20)
				{
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
					Tag_Apc_ID = Random.Range(0, 4);
				}

				Tank_rot_z_temp = 57.29578f*Mathf.Atan((transform.position.y - Tag_V3.y)/(transform.position.x - Tag_V3.x));

				if(transform.position.x -Tag_V3.x<0)
				{
					Tank_rot_z_temp=Tank_rot_z_temp-90;
				}
				else
				{
					Tank_rot_z_temp=Tank_rot_z_temp+90;
				}

				// Within See_Num/2 of the target (integer division, 15 for 30) the tank starts a
				// one-second reverse, giving hit-and-back-off runs.
				if(!Speed_RD)
				{
					if(toTag_V3>See_Num/2)
					{
						Tank_rot_z=Tank_rot_z_temp;
					}
					if(toTag_V3<=See_Num/2)
					{
						Tank_rot_z=Tank_rot_z_temp;
						Speed_RD=true;
					}
				}
				if(Speed_RD)
				{
					switch(Rot_temp)
					{
					case 0:
						Tank_rot_z=Tank_rot_z_temp+10;
						break;
					case 1:
						Tank_rot_z=Tank_rot_z_temp-10;
						break;
					}
				}
				
				if(!Debuff_move_on)
				{
					// Chasing turns faster, at up to 150 degrees per second.
					transform.localEulerAngles = new Vector3(0f,0f,Mathf.MoveTowardsAngle(transform.eulerAngles.z,Tank_rot_z,1.5f*100*Time.deltaTime));
					transform.Translate(Vector3.up*Time.deltaTime*Speed);	
					
					if((Track_timer+=Time.deltaTime)>=0.3)
					{
						Track_timer=0;
						Instantiate(Effect_track,transform.position,transform.rotation);	
					}
				}
				
				// The timer only advances while chasing, so the first shot comes 7 seconds into a
				// chase and then every 7 seconds.
				if((Hit_cd+=Time.deltaTime)>=7)
				{
					Instantiate(Bullet,Hitdian.transform.position,Hitdian.transform.rotation);
					fire1_an.Play("fire");
					Hit_cd=0;
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (!Dead) 
		{
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") 
			{
				RD_on=true;
			}

			// Behit_crit is 0..100, and values at or below Game.Crit are crits. Damage is
			// Player_Atk*(1-Def_all)+Player_AtkDef, with a minimum of 1, and a crit scales both
			// parts by 1.5. For example, 1000 attack, Def_all 0.5 and bonus 50 give 550, or 825 on
			// a crit.
			if(other.tag=="Player_Zhupao_Hit"||other.tag=="Player_Fupao_Hit"||other.tag=="Player_Se_Hit")
			{
				UI_fire.Npc_Hp_on_retrun= true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;

				BeHit_InOut=true;
				Behit_crit=Random.Range(0,101);
				if(Behit_crit>Game.Crit)
				{
					Behit_atk= Mathf.Clamp((int)((Game.Player_Atk*(1-Def_all))+Game.Player_AtkDef),1,99999999);				
					Hp=Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f, 1f, 1f);
				}
				
				if(Behit_crit<=Game.Crit)
				{	
					Behit_atk= Mathf.Clamp((int)((Game.Player_Atk*1.5*(1-Def_all))+(Game.Player_AtkDef*1.5)),1,99999999);	
					Hp=Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color (1f, 0.8f, 0.3f);
				}
				
				Behit_num.GetComponent<TextMesh>().text ="-"+Behit_atk;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
			}
			// APC hits use Game.Apc_Atk with no crit and no flat bonus.
			if(other.tag=="Apc_Zhupao_Hit"||other.tag=="Apc_Fupao_Hit"||other.tag=="Apc_Se_Hit")
			{
				BeHit_InOut=true;
				Behit_atk= Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)),1,99999999);				
				Hp=Hp-Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color (1f, 1f, 1f);					
				Behit_num.GetComponent<TextMesh>().text ="-"+Behit_atk;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");

				UI_fire.Npc_Hp_on_retrun= true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if(other.tag=="Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color (1f, 0f, 0f);
				Behit_num.GetComponent<TextMesh>().text="破甲";
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Debuff_def_on=true;
			}
			if(other.tag=="Player_debuff_move")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color (1f, 0f, 0f);
				Behit_num.GetComponent<TextMesh>().text="引擎损坏";
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Debuff_move_on=true;
			}
			
			// Any overshoot above Hp_max is clamped in LateUpdate's near-range branch.
			if(other.tag=="Npc_buff_spup")
			{				
				Hp=Hp+Game.Npc_buff_spup;					
				Behit_num.GetComponent<TextMesh>().color = new Color (0f, 1f, 0f);					
				Behit_num.GetComponent<TextMesh>().text ="+"+Game.Npc_buff_hpup;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");

				UI_fire.Npc_Hp_on_retrun= true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;				
			}

			// Flips the reverse side once per contact. Rot_temp_on stops the second check from
			// flipping it straight back, and it blocks further flips until OnTriggerExit2D clears
			// it.
			if(!Rot_temp_on&&Rot_temp==0)
			{
				Rot_temp_on=true;
				Rot_temp=1;
			}
			if(!Rot_temp_on&&Rot_temp==1)
			{
				
				Rot_temp_on=true;
				Rot_temp=0;
			}
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		// Leaving an obstacle cancels any pending reverse countdown.
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") 
		{
			RD_on=false;
			RD_on_timer=0f;
			Rot_temp_on=false;
		}

		if (other.tag == "Track_Tip") 
		{
			Player.InSeeRot_on=false;			
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{
		if (!Dead) 
		{
			if (other.tag == "Track_Tip") 
			{
				Player.InSeeRot_on=true;			
			}
		}
	}
	
	/// <summary>
	/// Clicking makes this tank the player's selected target, but only while no fire UI is open and
	/// lock mode is on.
	/// </summary>
	void OnMouseDown()
	{
		if(!UI_fire.UI_open&&Player.Lock_Tag_UI_on&&!Dead)
		{
			Game.Tag_npcTag_ID=MyTag_npc_ID;
		}
	}
}

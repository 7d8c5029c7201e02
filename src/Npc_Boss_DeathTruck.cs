/*
 * Runs one boss tank enemy as a Unity component. Start sets its stats, records its spawn pose and
 * takes a unique NPC ID. LateUpdate measures distances, decides aggro, ticks reverse and debuff
 * timers, scales defense by remaining health and pays out death rewards once. FixedUpdate drives
 * the tank back to spawn or toward a chosen target while the turret aims and fires. The trigger
 * callbacks apply damage, debuffs and collision reversing. State is shared through static fields
 * on Game, UI_fire, Player and others, and the static BeHit_InOut and Dead flags are shared by
 * every instance of this class.
 */
using UnityEngine;

public class Npc_Boss_DeathTruck : MonoBehaviour {

	/// <summary>
	/// Static, so a hit on any instance counts for all of them; it is set by any damaging trigger
	/// and cleared after 5 seconds in LateUpdate.
	/// </summary>
	public static bool BeHit_InOut =false;

	Vector3 Start_v3;
	Vector3 Start_Rotv3;
	float RotV3_z_temp;
	float toStart_V3;
	float toStart_V3_max;

	/// <summary>
	/// Seeing means aggroed; Seeing_on is a 3-second lockout after a change, so aggro cannot flip
	/// every frame.
	/// </summary>
	bool Seeing;
	float Seeing_timer;
	bool Seeing_on;
	int See_Num;
	float toPlayer_V3;
	/// <summary>
	/// Makes the reset of the shared nearest-target distance happen once per departure instead of
	/// every frame.
	/// </summary>
	bool toPlayer_Near_retrun=false;

	float toTag_V3;

	float Tank_rot_z;
	float Tank_rot_z_temp;

	public GameObject Paotai_rot;
	float Paotai_rot_z;

	float Speed;
	bool Speed_RD;
	/// <summary>
	/// Picks the side for offsets: 0 adds degrees, 1 subtracts them.
	/// </summary>
	int Rot_temp;
	bool Rot_temp_on;
	bool RD_on;
	float RD_on_timer;
	float RD_on_timer2;
	float RD_timer;

	public GameObject Effect_track;
	float Track_timer;

	public Animator fire1_an ;
	public GameObject Hitdian;
	public GameObject Bullet;
	float Hit_cd;

	string Name;
	int Hp;
	int Hp_max;
	int Def_all_temp;
	float Def_all;
	public Animator Behit_di ;
	public Animator Behit_top ;
	int Behit_crit;
	int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;


	float BeHit_InOut_timer;




	int Debuff_temp;

	bool Debuff_move_on;
	float Debuff_move_timer;

	bool Debuff_auto_on;
	float Debuff_auto_timer;

	bool Debuff_def_on;
	float Debuff_def_timer;

	public GameObject Effect_dead;

	public GameObject Tank_di;
	public GameObject Tank_top;
	public GameObject Tank_dead_di;
	public GameObject Tank_dead_top;

	public static bool Dead;
	float Dead_timer;

	int Exp;
	int Gold;

	bool Out_on;

	float Boss_power;

	bool NpcSay_on;

	// Use this for initialization
	void Start () {
		Name="死亡卡车";
		Hp_max=16800;
		Hp=Hp_max;

		Exp=20000;
		Gold=1500;

		// Aggro radius; the chase uses integer thresholds derived from it, 20/2 = 10 and 20/3 = 6.
		See_Num=20;
		Start_v3=transform.position;
		// Random.Range with ints gives -100..99, so the stored z is -1.00..0.99 and is written as
		// the raw z component of the quaternion, not as an angle in degrees.
		RotV3_z_temp=Random.Range(-100,100);
		Start_Rotv3=new Vector3(transform.rotation.x,transform.rotation.y,RotV3_z_temp/100);
		transform.rotation=new Quaternion(transform.rotation.x,transform.rotation.y,Start_Rotv3.z,transform.rotation.w);
		// The int overload gives 1 or 2 seconds of contact before reversing.
		RD_on_timer2=Random.Range(1,3);
		Rot_temp=Random.Range(0,2);
		SeeOut=true;
		Seeing=false;
		Seeing_on=false;
		toPlayer_Near_retrun=false;
		Speed_RD=false;
		Rot_temp_on=false;
		RD_on=false;
		BeHit_InOut=false;
		Out_on=false;
		Dead=false;
		NpcSay_on=false;

		// The global counter gives each NPC a distinct ID, used for the nearest-target slot,
		// Game.ReTurnNpcV3 and click selection.
		Game.Tag_npc_ID++;
		MyTag_npc_ID=Game.Tag_npc_ID;
		gameObject.name="Npc_"+MyTag_npc_ID;

		// Staggers the first retarget with a 0..9 second head start.
		Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
	}
	


	bool SeeOut=true;
	float timer=1;
	void LateUpdate(){


		// A kill sets this timer to 3600, and while it stays positive any instance destroys
		// itself.
		if(Game.Boss_DeathTruck_Timer>0){
			Destroy(gameObject);
		}


		// When far, distances refresh only once per second; timer starts at 1 so the first far
		// frame measures at once.
		if(toPlayer_V3>Game.SeeOut){
			SeeOut=true;
			if((timer+=Time.deltaTime)>=1){
				timer=0;

				toStart_V3_max=Game.Boss_toStartMax;
				
				// Planar distance; z is ignored.
				toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
				toStart_V3=Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));					

				Behit_num_v3=new Vector3(transform.position.x,transform.position.y,-50);
			}
		}
		// When near, everything is measured every frame.
		if(toPlayer_V3<=Game.SeeOut){
			SeeOut=false;
			toStart_V3_max=Game.Boss_toStartMax;
			
			toPlayer_V3=Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			toTag_V3=Mathf.Sqrt((Tag_V3.x-transform.position.x)*(Tag_V3.x-transform.position.x)+(Tag_V3.y-transform.position.y)*(Tag_V3.y-transform.position.y));
			toStart_V3=Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));						
			Behit_num_v3=new Vector3(transform.position.x,transform.position.y,-50);

			if(!Dead){
			//近战目标
				if(toPlayer_V3<=Game.near_Npc_v3&&!Out_on){
					// Each NPC closer than the current best lowers the shared distance, so the
					// nearest one that is not retreating ends up holding the Tag_npc fields.
					Game.near_Npc_v3=toPlayer_V3;
					Game.Tag_npc_v3=transform.position;
					Game.Tag_npcTrack_ID=MyTag_npc_ID;
					toPlayer_Near_retrun=false;
				}

				// When this NPC is beyond the best distance, it resets the shared value to a huge
				// number once, so the others can compete again.
				if(toPlayer_V3>Game.near_Npc_v3&&!toPlayer_Near_retrun){
					Game.near_Npc_v3=100000000;
					toPlayer_Near_retrun=true;
				}
		//自动转弯
				if(RD_on){
					// RD_on is raised by contact in OnTriggerEnter2D; after 1-2 seconds of contact
					// the tank backs up at -1.2 for 2 seconds.
					if((RD_on_timer+=Time.deltaTime)>=RD_on_timer2){
						RD_on_timer=0;
						Speed_RD=true;
						RD_on=false;
						RD_on_timer2=Random.Range(1,3);
					}
				}


				if(!Speed_RD){
						Speed=0.8f;
				}
				if(Speed_RD){
					Speed=-1.2f;
					if((RD_timer+=Time.deltaTime)>=2){
						RD_timer=0;
						Speed_RD=false;
					}
				}

				

			//自动索敌

				if((toPlayer_V3<=See_Num&&toStart_V3<toStart_V3_max&&!Seeing_on)			
		   			||(BeHit_InOut&&toStart_V3<toStart_V3_max&&!Seeing_on)
		   		){Seeing=true;Seeing_on=true;}
				// Aggro starts when the player is within See_Num or a hit has landed, provided the
				// boss is inside its leash. It drops when the player is beyond See_Num and the
				// boss is past the leash, or when the player is dead, unless a hit landed
				// recently.
				if((toPlayer_V3>See_Num&&toStart_V3>toStart_V3_max)
			   		||(Game.Dead)
			   		){
					if(!Seeing_on&&!BeHit_InOut)
						{Seeing=false;Seeing_on=true;}
				}
				if(BeHit_InOut){
					if((BeHit_InOut_timer+=Time.deltaTime)>=5){BeHit_InOut_timer=0;BeHit_InOut=false;}
				}
				// In town the boss is pinned to its spawn pose every frame.
				if(Game.InTown){
					transform.position=Start_v3;
					transform.rotation=new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);
				}


				if(Seeing_on){
					if((Seeing_timer+=Time.deltaTime)>=3){
						Seeing_on=false;
						Seeing_timer=0;
					}

				}

				// While alive the normal sprites are shown and the wreck sprites hidden; death
				// swaps them.
				Tank_di.GetComponent<SpriteRenderer>().color =new Color(1,1,1,1);
				Tank_top.GetComponent<SpriteRenderer>().color =new Color(1,1,1,1);

				Tank_dead_di.GetComponent<SpriteRenderer>().color =new Color(0,0,0,0);
				Tank_dead_top.GetComponent<SpriteRenderer>().color =new Color(0,0,0,0);


			}


				//最大数值限定
				Hp=Mathf.Clamp(Hp,0,Hp_max);

				// Defense ratio D/(Game_Def+D); for example D = 1250 and Game_Def = 1250 gives
				// 0.5, which halves damage. D is set further down, so the previous frame's value
				// is used.
				Def_all=(float)Def_all_temp/((float)(Game.Game_Def+Def_all_temp));
		}





		// Phases with Hp_max 16800: at 8400 and above the power is 1, from 5600 to 8399 it is 1.8,
		// and below 5600 it is 2.6; the power multiplies defense.
		if(Hp>=Hp_max/2){Boss_power=1;}
		if(Hp<Hp_max/2&&Hp>=Hp_max/3){Boss_power=1.8f;}
		if(Hp<Hp_max/3){Boss_power=2.6f;}

			//死亡
				if (Hp<=0&&!Dead) {
					// Runs once, because Dead is set at the end of this block.
					Game.Boss_on=false;
					Game.Boss_DeathTruck_Timer=3600;

					UI_fire.Say_Defeat_on=true;

					Game.BulletTime_on=true;


					// The check runs before the kill flag is set. A first kill with the chassis
					// unowned grants the chassis. A first kill with the chassis owned, or any
					// later kill, grants the item.
					if(Game.Boss_DeathTruck_Kill==1||Player_Chassis.Chassis3_Have==1){
						UI_3Jdk_Tip.on=true;
						UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chassisNeed_name;
						Game_Items.Items_chassisNeed++;
					}

					if(Game.Boss_DeathTruck_Kill==0){
						PlayerPrefs.SetInt("Boss_DeathTruck_Kill",1);
						Game.Boss_DeathTruck_Kill=1;

						if(Player_Chassis.Chassis3_Have==0){
							UI_3Jdk_Tip.on=true;
							UI_3Jdk_Tip.Label_text="获得 "+Player_Chassis.Chassis3_Name;
							
							Player_Chassis.Chassis3_Have=1;
							PlayerPrefs.SetInt("Chassis3_Have",1);
						}
					}



					// Releases this NPC's target slot.
					Game.ReTurnNpcV3(MyTag_npc_ID);

					Instantiate(Effect_dead, transform.position, Effect_dead.transform.rotation);

					Tank_di.GetComponent<SpriteRenderer>().color =new Color(0,0,0,0);
					Tank_top.GetComponent<SpriteRenderer>().color =new Color(0,0,0,0);

					Tank_dead_di.GetComponent<SpriteRenderer>().color =new Color(1,1,1,1);
					Tank_dead_top.GetComponent<SpriteRenderer>().color =new Color(1,1,1,1);

					ShakeCamera.Zhendong=true;

					Game.Gold+=Gold;
					Player.Kill_Num+=1;
					
					Game.Kill_Boss_All+=1;
					PlayerPrefs.SetInt("Kill_Boss_All",Game.Kill_Boss_All);
					
					Game.Kill_Boss_DeathTruck+=1;
					Game.TaskKill_Boss_DeathTruck+=1;
					PlayerPrefs.SetInt("Kill_Boss_DeathTruck",Game.Kill_Boss_DeathTruck);
					PlayerPrefs.SetInt("TaskKill_Boss_DeathTruck",Game.TaskKill_Boss_DeathTruck);

					Game.Player_ExpUp=Exp;
					Game.ExpUp();

					gameObject.tag="Scene";

					Behit_Get.GetComponent<TextMesh>().color=new Color(1,1,1);
					Behit_Get.GetComponent<TextMesh>().text="EXP "+Exp+" Gold "+Gold;


					
					Instantiate(Behit_Get , Behit_num_v3, Behit_Get.transform.rotation);

				

					// The int range is 0..19, and only 0..3 drop an item, a 4 in 20 chance.
					switch(Random.Range(0,20)){
					case 0:
						Game_Items.Items_MemoryMetal+=1;
						Game_Items.GetItems(Game_Items.Items_MemoryMetal_name);
					break;
					case 1:
						Game_Items.Items_Gasoline+=1;
						Game_Items.GetItems(Game_Items.Items_Gasoline_name);
					break;
					case 2:
						Game_Items.Items_Scrap+=1;
						Game_Items.GetItems(Game_Items.Items_Scrap_name);
					break;
					case 3:
						Game_Items.Items_Goods+=1;
						Game_Items.GetItems(Game_Items.Items_Goods_name);
					break;
					}

					UI_fire.Npc_Hp_on_retrun=true;
					UI_fire.Npc_Name=Name;
					UI_fire.Npc_Hp_bar_Hp=Hp;
					UI_fire.Npc_Hp_bar_HpMax=Hp_max;

					Dead=true;
					// The wreck stays until the delay in Game.Npc_DestroyTimer runs out.
					Destroy(gameObject,Game.Npc_DestroyTimer);
				}


		//减益
			//防御
				if(Debuff_def_on){
					// Armor break halves defense for 5 s; in the 2.6 phase that is 1625 instead of
					// 3250.
					Def_all_temp=(int)(625*Boss_power);
					if((Debuff_def_timer+=Time.deltaTime)>=5){
						Debuff_def_timer=0;
						Debuff_def_on=false;
					}
				}
				if(!Debuff_def_on){
						Def_all_temp=(int)(1250*Boss_power);
				}


			//自动火炮
				if(Debuff_auto_on){
					// Holds the turret still for 3 seconds.
					if((Debuff_auto_timer+=Time.deltaTime)>=3){
						Debuff_auto_timer=0;
						Debuff_auto_on=false;
					}
				}
			//移动

				if(Debuff_move_on){
					// Stops all movement for 5 seconds.
					if((Debuff_move_timer+=Time.deltaTime)>=5){
						Debuff_move_timer=0;
						Debuff_move_on=false;
					}
				}
	}



	int MyTag_npc_ID;
	/// <summary>
	/// 0 targets the player; 1 to 3 target APC slots.
	/// </summary>
	int Tag_Apc_ID;
	Vector3 Tag_V3;
	float Tag_Apc_ID_ReTurn_Timer;
	void FixedUpdate(){

		// Movement runs only while alive, with no NPC dialog open, and with the player near.
		if(!Dead&&!UI_NpcSay.NpcSay_on&&!SeeOut){//路程
			// An idle boss with the player beyond 30 units teleports home. Out_on makes the
			// release of Boss_on and the target slot happen once.
			if(!Seeing&&toPlayer_V3>30){
				transform.position=Start_v3;
				transform.rotation=new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);
				if(!Out_on){
					Game.Boss_on=false;
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			// By precedence this reads (not Seeing and within 30) or the player is dead, and the
			// boss drives back to spawn.
			if(!Seeing&&toPlayer_V3<=30||Game.Dead){
				if(!Out_on){
					Game.Boss_on=false;
					Out_on=true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				// A tolerance box of 0.1 around the spawn stops jitter on arrival.
				if(transform.position.x>Start_v3.x+0.1||transform.position.y>Start_v3.y+0.1||

					transform.position.x<Start_v3.x-0.1||transform.position.y<Start_v3.y-0.1){
					// 57.29578 converts radians to degrees. Atan covers only ±90, so the ±90
					// offset makes the local up axis point toward the goal; spawn directly left
					// gives 0+90 = 90°, and up becomes (-1, 0).
					Tank_rot_z_temp=57.29578f*Mathf.Atan((transform.position.y-Start_v3.y)/(transform.position.x-Start_v3.x));
					if(transform.position.x-Start_v3.x<0){Tank_rot_z_temp-=90;}else{Tank_rot_z_temp+=90;}

						if(!Speed_RD){
							Tank_rot_z=Tank_rot_z_temp;
						}
						if(Speed_RD){
							switch(Rot_temp){
							case 0:Tank_rot_z=Tank_rot_z_temp+30;break;
							case 1:Tank_rot_z=Tank_rot_z_temp-30;break;
							}
						}

					//移动
					if(!Debuff_move_on){
						// Turns at most 100 degrees per second toward the heading.
						transform.localEulerAngles=new Vector3(0,0,Mathf.MoveTowardsAngle(
							transform.eulerAngles.z,Tank_rot_z,100*Time.deltaTime));
						transform.Translate(Vector3.up*Time.deltaTime*Speed,Space.Self);

					//轨迹
						if((Track_timer+=Time.deltaTime)>=Mathf.Clamp(0.2f-(0.021f*(Speed/0.5f)),0.01f,3)
							){
							Track_timer=0;


							Instantiate(Effect_track, transform.position, transform.rotation);
						}
					}
				}

			}
			if(Seeing&&!Game.Dead){//索敌
				Out_on=false;


				// An empty APC slot, equal to Null_V3, moves on to the next slot and finally to
				// the player; until then Tag_V3 keeps its previous value.
				switch(Tag_Apc_ID){
				case 1:if(Game.Apc1_V3!=Game.Null_V3){Tag_V3=Game.Apc1_V3;}if(Game.Apc1_V3==Game.Null_V3){Tag_Apc_ID=2;}break;
				case 2:if(Game.Apc2_V3!=Game.Null_V3){Tag_V3=Game.Apc2_V3;}if(Game.Apc2_V3==Game.Null_V3){Tag_Apc_ID=3;}break;
				case 3:if(Game.Apc3_V3!=Game.Null_V3){Tag_V3=Game.Apc3_V3;}if(Game.Apc3_V3==Game.Null_V3){Tag_Apc_ID=0;}break;
				default:Tag_V3=Game.Player_V3;break;
				}

				// Every 20 seconds, after the random offset, a new target is picked from 0..3.
				if((Tag_Apc_ID_ReTurn_Timer+=Time.deltaTime)>=20){
					Tag_Apc_ID_ReTurn_Timer=Random.Range(0,10);
					Tag_Apc_ID=Random.Range(0,4);
				}




				// On the first aggro of each life, dialog 4 opens and the camera looks at the
				// boss.
				if(!NpcSay_on){
					NpcSay_on=true;
					UI_NpcSay.NpcSay_on=true;
					UI_NpcSay.NpcSay_Num=4;

					MainCamera.Look_tag_on=true;
					MainCamera.Look_tag_timer=0;
					MainCamera.Tag_v3=transform.position;

				}
				Game.Boss_on=true;



				Tank_rot_z_temp=57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				if(transform.position.x-Tag_V3.x<0){Tank_rot_z_temp-=90;}else{Tank_rot_z_temp+=90;}

				if(!Speed_RD){
					// Beyond 10 units the boss heads straight for the target. From 6 to 10 it
					// circles at ±90. Within 6 it starts reversing with a ±30 offset, which
					// LateUpdate ends after 2 seconds.
					if(toTag_V3>See_Num/2){
						Tank_rot_z=Tank_rot_z_temp;
					}

					if(toTag_V3<=See_Num/2&&toTag_V3>See_Num/3){
					//自动转圈
						switch(Rot_temp){
						case 0:Tank_rot_z=Tank_rot_z_temp+90;break;
						case 1:Tank_rot_z=Tank_rot_z_temp -90;break;
						}
					}
					if(toTag_V3<=See_Num/3){Speed_RD=true;}
				}
				if(Speed_RD){
					switch(Rot_temp){
					case 0:Tank_rot_z=Tank_rot_z_temp+30;break;
					case 1:Tank_rot_z=Tank_rot_z_temp-30;break;
					}
				}

				//移动
				if(!Debuff_move_on){
					transform.localEulerAngles=new Vector3(0,0,Mathf.MoveTowardsAngle(
						transform.eulerAngles.z,Tank_rot_z,100*Time.deltaTime));
					transform.Translate(Vector3.up*Time.deltaTime*Speed,Space.Self);

				//轨迹
					if((Track_timer+=Time.deltaTime)>=Mathf.Clamp(0.2f-(0.021f*(Speed/0.5f)),0.01f,3)
						){
						Track_timer=0;
						Instantiate(Effect_track, transform.position, transform.rotation);
					}
				}

				// Aims the turret the same way, at up to 120 degrees per second.
				Paotai_rot_z=57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
				if(transform.position.x-Tag_V3.x<0){Paotai_rot_z-=90;}else{Paotai_rot_z+=90;}
				if(!Debuff_auto_on){
					Paotai_rot.transform.rotation=Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(
					Paotai_rot.transform.eulerAngles.z,Paotai_rot_z,120*Time.deltaTime));
				}
				

			//射击
				if((Hit_cd+=Time.deltaTime)>=1){
					// Fires once per second from Hitdian.
					Instantiate(Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
					fire1_an.Play("fire");
					Hit_cd=0;
				}
			}



		}



	}
	
	void OnTriggerEnter2D(Collider2D other) {
		if(!Dead&&!SeeOut){
			// Touching scenery or units starts the reverse countdown, and OnTriggerExit2D cancels
			// it.
			if(other.tag == "Scene"||
				other.tag == "Npc"||
				other.tag == "Player"||
				other.tag == "Apc"
				){RD_on=true;}



			if(
			   other.tag=="Player_Zhupao_Hit"||
			   other.tag=="Player_Fupao_Hit"||
			   other.tag=="Player_Se_Hit"){

				BeHit_InOut=true;

				// The int roll is 0..100; a Crit of 20 crits on 21 of 101 rolls and scales both
				// attack terms by 1.5.
				Behit_crit=Random.Range(0,101);
				if(Behit_crit>Game.Crit){
					// Damage is Atk*(1-Def_all)+AtkDef, at least 1; Atk 1000, Def_all 0.5 and
					// AtkDef 50 give 550.
					Behit_atk=Mathf.Clamp((int)((Game.Player_Atk)*(1-Def_all)+Game.Player_AtkDef),1,99999999);
					Hp=Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color=new Color(1,1,1);
					
				}
				if(Behit_crit<=Game.Crit){
					Behit_atk=Mathf.Clamp((int)((Game.Player_Atk*1.5)*(1-Def_all)+Game.Player_AtkDef*1.5),1,99999999);
					Hp=Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color=new Color(1,0.8f,0.3f);
				}

				Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;


				
				Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("Behit_top");



				UI_fire.Npc_Hp_on_retrun=true;
				UI_fire.Npc_Name=Name;
				UI_fire.Npc_Hp_bar_Hp=Hp;
				UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}
			if(other.tag=="Apc_Zhupao_Hit"||
			   other.tag=="Apc_Fupao_Hit"||
			   other.tag=="Apc_Se_Hit"){

				BeHit_InOut=true;

					// APC hits have no crit and no flat term.
					Behit_atk=Mathf.Clamp((int)((Game.Apc_Atk)*(1-Def_all)),1,99999999);
					Hp=Hp-Behit_atk;
					Behit_num.GetComponent<TextMesh>().color=new Color(1,1,1);


				Behit_num.GetComponent<TextMesh>().text="-"+Behit_atk;



				Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("Behit_top");


				UI_fire.Npc_Hp_on_retrun=true;
				UI_fire.Npc_Name=Name;
				UI_fire.Npc_Hp_bar_Hp=Hp;
				UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}



			if(other.tag=="Player_debuff_def"){
				// Each debuff hit lands only on a roll of 0 out of 0..4, a 1 in 5 chance.
				Debuff_temp=Random.Range(0,5);
				if(Debuff_temp==0){
					Behit_num.GetComponent<TextMesh>().color=new Color(1,0,0);
					Behit_num.GetComponent<TextMesh>().text="破甲";
					Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
					
					Debuff_def_on=true;
				}
			}
			if(other.tag=="Player_debuff_auto"){	
				Debuff_temp=Random.Range(0,5);
				if(Debuff_temp==0){
					Behit_num.GetComponent<TextMesh>().color=new Color(1,0,0);
					Behit_num.GetComponent<TextMesh>().text="零件损坏";
					Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
					
					Debuff_auto_on=true;
				}
			}
			if(other.tag=="Player_debuff_move"){
				Debuff_temp=Random.Range(0,5);
				if(Debuff_temp==0){
					Behit_num.GetComponent<TextMesh>().color=new Color(1,0,0);
					Behit_num.GetComponent<TextMesh>().text="引擎损坏";
					Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
					
					Debuff_move_on=true;
				}
			}


			if(other.tag=="Npc_buff_spup"){
				// Overheal is clamped to Hp_max in the next LateUpdate.
				Hp=Hp+Game.Npc_buff_spup;
				
				Behit_num.GetComponent<TextMesh>().color=new Color(0,1,0);
				Behit_num.GetComponent<TextMesh>().text="+"+Game.Npc_buff_hpup;
				
				Instantiate(Behit_num , Behit_num_v3, Behit_num.transform.rotation);
				Behit_di.Play("Behit_di");
				Behit_top.Play("BeHit_top");
				
				UI_fire.Npc_Hp_on_retrun=true;
				UI_fire.Npc_Name=Name;
				UI_fire.Npc_Hp_bar_Hp=Hp;
				UI_fire.Npc_Hp_bar_HpMax=Hp_max;
			}


			// Flips the circling side once per contact of any tag; the two ifs do not undo each
			// other, because the first sets Rot_temp_on. Only exits from scenery or units clear
			// that flag.
			if(!Rot_temp_on&&Rot_temp==0){Rot_temp_on=true;Rot_temp=1;}
			if(!Rot_temp_on&&Rot_temp==1){Rot_temp_on=true;Rot_temp=0;}
		}


	}


	void OnTriggerExit2D(Collider2D other) {
		if(other.tag == "Scene"||
			other.tag == "Npc"||
			other.tag == "Player"||
			other.tag == "Apc"
			){RD_on=false;RD_on_timer=0;Rot_temp_on=false;}
		if(other.tag=="Track_Tip"){Player.InSeeRot_on=false;}
	}
	void OnTriggerStay2D(Collider2D other) {
		if(!Dead){
			// While alive, overlapping a Track_Tip marks Player.InSeeRot_on, and exit clears it.
			if(other.tag=="Track_Tip"){Player.InSeeRot_on=true;}
		}

		
	}

	void OnMouseDown(){
		// A click makes this NPC the locked target when no fire UI is open and lock mode is on.
		if(!UI_fire.UI_open&&Player.Lock_Tag_UI_on&&!Dead){
			Game.Tag_npcTag_ID=MyTag_npc_ID;
		}
	}

}

/*
 * Drives one enemy ant in a 2D scene. It idles at its spawn point, chases the player or an ally
 * unit once they come within sight or after it is hit, walks or snaps back home when it gives up,
 * and pays out rewards once when its HP reaches zero. LateUpdate measures distances, runs the
 * engage/disengage decision, ticks the state timers and handles death. FixedUpdate reads the
 * Seeing, SeeOut and Out_on flags it leaves to turn and move the ant. Trigger callbacks apply
 * damage, heals and a defense debuff and raise the BeHit_InOut, BeHitting and Firing flags, which
 * the update loops then time out.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Npc_ant_3 : MonoBehaviour
{
	/// <summary>
	/// Spawn position, captured in Start. It is both the return-home point and the origin of the
	/// leash distance toStart_V3.
	/// </summary>
	private	Vector3			Start_v3;
	/// <summary>
	/// Only z is used, and it goes straight into the quaternion's z component with w kept, so it is
	/// a raw component, not an angle.
	/// </summary>
	private	Vector3			Start_Rotv3;
	private	float			RotV3_z_temp;
	private	float			toStart_V3;
	private	float			toStart_V3_max;
	/// <summary>
	/// Starts at 1, so the first pass through the far branch refreshes distances at once.
	/// </summary>
	private	float			timer = 1.0F;
	/// <summary>
	/// True while the player is far away; FixedUpdate does nothing in that state.
	/// </summary>
	private	bool			SeeOut = true;
	private	bool			Seeing;
	private	float			Seeing_timer;
	private	bool			Seeing_on;
	private	int				See_Num;
	private	bool			Firing;
	private	float			Firing_timer;
	public	GameObject		Hit_obj;
	public	GameObject		Hitdian;
	private	bool			BeHitting;
	private	float			BeHitting_timer;
	/// <summary>
	/// Defaults to 0, so unless Game.SeeOut is 15 or less the first LateUpdate takes the near
	/// branch and computes a real distance.
	/// </summary>
	private	float			toPlayer_V3;
	/// <summary>
	/// Marks that this ant has already reset Game.near_Npc_v3 after losing nearest status, so the
	/// reset happens once until it becomes nearest again.
	/// </summary>
	private	bool			toPlayer_Near_retrun;
	private	float			Npc_rot_z;
	private	float			Speed;
	private	float			Hit_cd;
	public	Animator		Npc_an;
	private	string			Name;
	private	int				Hp;
	private	int				Hp_max;
	private	int				Def_all_temp;
	private	float			Def_all;
	private	int				Behit_crit;
	private	int				Behit_atk;
	public	GameObject		Behit_num;
	public	GameObject		Behit_Get;
	private	Vector3			Behit_num_v3;
	/// <summary>
	/// Set by any hit. For 5 s it lets the ant engage from beyond sight range and blocks
	/// disengaging.
	/// </summary>
	private	bool			BeHit_InOut;
	private	float			BeHit_InOut_timer;
	private	bool			Debuff_def_on;
	private	float			Debuff_def_timer;
	/// <summary>
	/// Set once the ant has released tracking through Game.ReTurnNpcV3 while disengaged; it also
	/// keeps the ant out of the nearest-target election until it engages again.
	/// </summary>
	private	bool			Out_on;
	private	bool			Dead;
	private	float			Dead_timer;
	private	int				Exp;
	private	int				Gold;
	private	int				MyTag_npc_ID;
	private	int				Tag_Apc_ID;
	private	Vector3			Tag_V3;
	/// <summary>
	/// Random start of 0 to 9 staggers when ants reroll targets against the 20 s threshold.
	/// </summary>
	private	float			Tag_Apc_ID_ReTurn_Timer;
	
	private	void Start ()
	{	
		Name = "金蚁";
		
		Hp_max = 200;
		Hp = Hp_max;
		Def_all_temp = 20000;
		
		// Integer Random.Range gives 600 to 1299, so speed is 0.6 to 1.299 units per second.
		Speed = Random.Range(600,1300) / 1000.0F * 1.0F;
		
		Exp = 200;
		Gold = 125;
		
		See_Num = 16;

		Start_v3 = transform.position;
		RotV3_z_temp = Random.Range(-100,100);
		Start_Rotv3 = new Vector3(transform.rotation.x,transform.rotation.y,RotV3_z_temp/100.0F);
		transform.rotation = new Quaternion(transform.rotation.x,transform.rotation.y,Start_Rotv3.z,transform.rotation.w);
		
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		
		// The shared counter is incremented before it is read, so each ant gets the next free ID,
		// which is also baked into its object name.
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		this.gameObject.name = "Npc_" + MyTag_npc_ID;
					
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);
		
					
	}
	
	private void LateUpdate ()
	{	
		// Far branch: distances are recomputed only once per second. If the refresh brings the
		// player in range, the near branch below runs in the same frame.
		if(toPlayer_V3 > (Game.SeeOut - 15.0F))
		{
			SeeOut = true;
			
			if((timer += Time.deltaTime) >= 1.0F)
			{
				timer = 0.0F;
				
				toStart_V3_max = Game.Npc_toStartMax;
				
				// Planar distance; z is ignored.
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x) + (Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
				toStart_V3 = Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x) + (Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
				
				Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50.0F);
			}
		}
		if(toPlayer_V3 <= (Game.SeeOut - 15.0F))
		{
			SeeOut = false;
			toStart_V3_max = Game.Npc_toStartMax;
				
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x) + (Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			toStart_V3 = Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x) + (Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
				
			
			Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50.0F);
			
			if(!Dead)
			{
				// Nearest-target election. Any ant closer than the recorded value writes itself
				// into the shared Game fields, and disengaged ants (Out_on) are excluded.
				if(toPlayer_V3 <= Game.near_Npc_v3 && Out_on == false)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				
				// Once another ant holds the record, this ant resets it to 1e8 a single time so
				// all ants compete afresh next frame.
				if(toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false)
				{
					Game.near_Npc_v3 = 100000000.0F;
					toPlayer_Near_retrun = true;
				}
			
				// Seeing_on is a 3-second lock: decisions are made only while it is false, and
				// each decision sets it. The ant engages if the player is within 16 units or it
				// was hit recently, provided it is still inside the leash.
				if((toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on == false) || (BeHit_InOut == true && toStart_V3 < toStart_V3_max && Seeing_on == false))
				{
					Seeing = true;
					Seeing_on = true;
				}
				
				// Disengages when the player is out of sight, the leash is exceeded or the player
				// is dead, but never while BeHit_InOut is active.
				if(toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead == true)
				{
					if(Seeing_on == false && BeHit_InOut == false)
					{
						Seeing = false;
						Seeing_on = true;
					}
				}

				if(BeHit_InOut == true)
				{
					if((BeHit_InOut_timer += Time.deltaTime) >= 5.0F)
					{
						BeHit_InOut_timer = 0.0F;
						BeHit_InOut = false;
					}
				}
					
			
				// In town the ant is pinned to its spawn every frame.
				if(Game.InTown == true)
				{
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);
				}
				
				if(Seeing_on == true)
				{
					if((Seeing_timer += Time.deltaTime) >= 3.0F)
					{
						Seeing_on = false;
						Seeing_timer = 0.0F;
					}
				}
			}
			
			
			// Only runs in the near branch. A heal from 180 by 50 is cut back to 200 here.
			Hp = Mathf.Clamp(Hp,0,Hp_max);
			// Damage reduction fraction. With Game_Def 20000 it is 20000/40000 = 0.5; under the
			// debuff it is 10000/30000 ≈ 0.33.
			Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		}

			
		// After a hit, movement and attacks stay blocked for 0.2 s.
		if(BeHitting == true)
		{
			if((BeHitting_timer += Time.deltaTime) >= 0.2)
			{
				BeHitting_timer = 0.0F;
				BeHitting = false;
			}
		}
		
		// Attack cooldown: OnTriggerStay2D can spawn Hit_obj again only after this clears.
		if(Firing == true)
		{
			if((Firing_timer += Time.deltaTime) >= 0.2)
			{
				Firing_timer = 0.0F;
				Firing = false;
			}
		}

			
		// The Dead check makes rewards, counters and drops happen only once.
		if(Hp <= 0 && Dead == false)
		{				
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Game.Gold += Gold;
			
			Player.Kill_Num ++;
						
			Game.Kill_ant_3 ++;
			Game.TaskKill_ant_3 ++;
			PlayerPrefs.SetInt("Kill_ant_3", Game.Kill_ant_3);
			PlayerPrefs.SetInt("TaskKill_ant_3", Game.TaskKill_ant_3);
						
			// Exp is placed in Game.Player_ExpUp before Game.ExpUp is called.
			Game.Player_ExpUp = Exp;
			Game.ExpUp();
					
			this.gameObject.tag = "Scene_bian";
						
			// Edits the prefab's TextMesh before Instantiate, so the spawned copy carries this
			// text and colour.
			Behit_Get.GetComponent<TextMesh>().color = new Color(1.0F,1.0F,1.0F);
			Behit_Get.GetComponent<TextMesh>().text = "EXP "+Exp+" Gold "+Gold;
			Instantiate(Behit_Get,Behit_num_v3,Behit_Get.transform.rotation);
					
			// Random.Range(0,1000) yields 0 to 999, so each drop below has a 1-in-1000 chance.
			switch(Random.Range(0,1000))
			{
				case 0:
					Game_Items.Items_FormicAcid ++;
					Game_Items.GetItems(Game_Items.Items_FormicAcid_name);
					break;
						
				case 1:
					Game_Items.Items_wallet3 ++;
					Game_Items.GetItems(Game_Items.Items_wallet3_name);
					break;
			}
				
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
						
			Dead = true;
			Npc_an.Play("Dead");
			// Destruction is delayed by Game.Npc_DestroyTimer so the Dead animation can play.
			Destroy(this.gameObject,Game.Npc_DestroyTimer);		
			
					
					
		}
		
		

		// The debuff halves Def_all_temp for 5 s. Retriggering does not reset the timer, so the
		// duration is not extended.
		if(Debuff_def_on == true)
		{
			Def_all_temp = 10000;
			if((Debuff_def_timer += Time.deltaTime) >= 5.0F)
			{
				Debuff_def_timer = 0.0F;
				Debuff_def_on = false;
			}
		}
		
		if(Debuff_def_on == false)
		{
			Def_all_temp = 20000;
		}
		
	}
	
	private void FixedUpdate ()
	{
		// Movement only while alive, UI_NpcSay.NpcSay_on is false and the player is near.
		if(Dead == false && UI_NpcSay.NpcSay_on == false && !SeeOut)
		{
			// Idle with the player more than 30 units away: snap home instead of walking.
			if(Seeing == false && toPlayer_V3 > 30.0F)
			{
				transform.position = Start_v3;
				transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);
				if(Out_on == false)
				{
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			
			// && binds tighter than ||, so a dead player alone also sends the ant walking home.
			if(Seeing == false && toPlayer_V3 <= 30.0F || Game.Dead == true)
			{
				if(Out_on == false)
				{
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
				
				if(transform.position.x <= Start_v3.x + 0.1 && transform.position.y <= Start_v3.y + 0.1 && 
					transform.position.x >= Start_v3.x - 0.1 && transform.position.y >= Start_v3.y - 0.1)
				{
					Npc_an.Play("Wait");
				}
				
				if((transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 || 
					transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1))
				{
					// Heading toward spawn. Ant at (1,0) with spawn at (0,0): atan(0)=0, dx>0
					// gives +90, and a z rotation of 90 turns local up to (-1,0). A zero dx gives
					// ±infinity, and Atan returns ±90.
					Npc_rot_z = (180.0F / Mathf.PI) * (Mathf.Atan((transform.position.y-Start_v3.y)/(transform.position.x-Start_v3.x)));
					
					if(transform.position.x-Start_v3.x < 0)
					{
						Npc_rot_z = Npc_rot_z -90;
					}
					else
					{
						Npc_rot_z = Npc_rot_z +90;
					}
					
					// Turning is capped at 300 degrees per second, e.g. 6 degrees per 0.02 s step.
					transform.localEulerAngles = new Vector3(0,0,Mathf.MoveTowardsAngle( transform.eulerAngles.z, Npc_rot_z, 300.0F * Time.deltaTime));
					
					if(Firing == false && BeHitting == false)
					{
						Npc_an.Play("Run");
						// Moves along local up, so travel follows the current facing.
						transform.Translate(Vector3.up * Time.deltaTime * Speed);
					}
				}
			}

			if(Seeing == true && Game.Dead == false)
			{	
				Out_on = false;
				
				// Tag_Apc_ID 0 means the player and 1 to 3 mean ally slots. An empty slot
				// (Game.Null_V3) advances to the next, keeping the old Tag_V3 that frame, and slot
				// 3 falls back to the player.
				switch(Tag_Apc_ID)
				{
					case 1:
						if(Game.Apc1_V3 != Game.Null_V3)
						{
							Tag_V3 = Game.Apc1_V3;
						}
						
						if(Game.Apc1_V3 == Game.Null_V3)
						{
							Tag_Apc_ID = 2;
						}
						
						break;
						
					case 2:
						if(Game.Apc2_V3 != Game.Null_V3)
						{
							Tag_V3 = Game.Apc2_V3;
						}
						
						if(Game.Apc2_V3 == Game.Null_V3)
						{
							Tag_Apc_ID = 3;
						}
						
						break;
						
					case 3:
						if(Game.Apc3_V3 != Game.Null_V3)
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
				
				// Random.Range(0,4) picks 0 to 3. Because the timer restarts at 0 to 9, the next
				// reroll comes 11 to 20 s later.
				if((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20.0F)
				{
					Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);
					Tag_Apc_ID = Random.Range(0,4);
				}
				
				Npc_rot_z = (180.0F / Mathf.PI) * (Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x)));
					
				if(transform.position.x-Tag_V3.x < 0)
				{
					Npc_rot_z = Npc_rot_z -90;
				}
				else
				{
					Npc_rot_z = Npc_rot_z +90;
				}
					
				transform.localEulerAngles = new Vector3(0,0,Mathf.MoveTowardsAngle( transform.eulerAngles.z, Npc_rot_z, 300.0F * Time.deltaTime));
					
				if(Firing == false && BeHitting == false)
				{
					Npc_an.Play("Run");
					transform.Translate(Vector3.up * Time.deltaTime * Speed);
				}
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{	
		if(Dead == false)
		{
			if(other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				BeHit_InOut = true;
				
				// Integer roll of 0 to 100. A hit crits when the roll is at most Game.Crit, so
				// Crit 10 gives 11 of 101 outcomes.
				Behit_crit = Random.Range(0,101);
				
				if(Behit_crit > Game.Crit)
				{
					// Example: Atk 100, Def_all 0.5, AtkDef 10 gives 60; a crit gives 150*0.5+15 =
					// 90. Damage is never below 1.
					Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * (1.0F-Def_all)) + Game.Player_AtkDef),1,99999999);
					
					Hp -= Behit_atk;
					
					Behit_num.GetComponent<TextMesh>().color = new Color(1.0F,1.0F,1.0F);
				}
				if(Behit_crit <= Game.Crit)
				{
					Behit_atk = Mathf.Clamp((int)((Game.Player_Atk*1.5 * (1.0F-Def_all)) + (Game.Player_AtkDef*1.5)),1,99999999);
					
					Hp -= Behit_atk;
					
					Behit_num.GetComponent<TextMesh>().color = new Color(1.0F,0.8F,0.3F);
				}

				Behit_num.GetComponent<TextMesh>().text = "-"+Behit_atk;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				
				Npc_an.Play("BeHit");
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;		
				
				// Ally hits get no crit roll and no flat bonus.
				Behit_atk = Mathf.Clamp((int)((Game.Apc_Atk * (1.0F-Def_all))),1,99999999);
					
				Hp -= Behit_atk;
					
				Behit_num.GetComponent<TextMesh>().color = new Color(1.0F,1.0F,1.0F);

				Behit_num.GetComponent<TextMesh>().text = "-"+Behit_atk;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				
				Npc_an.Play("BeHit");
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			// The debuff hit deals no damage; it only shows a label and starts the defense debuff.
			if(other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1.0F,0.0F,0.0F);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				
				Debuff_def_on = true;
			}
			
			if(other.tag == "Npc_buff_hpup")
			{
				// HP may exceed Hp_max until the next near-branch clamp, so the bar is sent the
				// unclamped value.
				Hp += Game.Npc_buff_hpup;
				
				Behit_num.GetComponent<TextMesh>().color = new Color(0.0F,1.0F,0.0F);
				Behit_num.GetComponent<TextMesh>().text = "+"+Game.Npc_buff_hpup;
				Instantiate(Behit_num,Behit_num_v3,Behit_num.transform.rotation);
				
				Npc_an.Play("BeHit");
				BeHitting = true;
				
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
			// Clearing is not gated on Dead, unlike the set in OnTriggerStay2D.
			Player.InSeeRot_on = false;
		}
	}
	
	void OnTriggerStay2D(Collider2D other)
	{	
		if(Dead == false)
		{
			if(other.tag == "Player" || other.tag == "Apc")
			{
				// With the 0.2 s Firing reset, a Player or Apc that stays in contact receives one
				// Hit_obj spawn per cooldown.
				if(Firing == false)
				{
					if(BeHitting == false)
					{
						if(Game.Dead == false)
						{
							Firing = true;
							Instantiate(Hit_obj,Hitdian.transform.position,Hitdian.transform.rotation);
						}
					}
				}
			}
			
			if(other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}			
		}		
	}
	
	void OnMouseDown()
	{
		// A click makes this ant the locked target only while the fire UI is closed and lock mode
		// is on.
		if(UI_fire.UI_open == false && Player.Lock_Tag_UI_on ==true && Dead == false)
		{
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}
	
}

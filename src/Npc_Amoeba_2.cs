/*
 * An enemy that waits at its spawn point, chases the player or an ally target when close or
 * recently hit, heals itself when it strikes by contact, and on death pays out rewards and, unless
 * its tier is 1, spawns two Amoeaba_obj instances. LateUpdate measures distances, sets the sight
 * flags, runs the timers and defense values, and handles death. FixedUpdate reads the Seeing and
 * SeeOut flags set there to move and turn the enemy. The trigger callbacks change Hp and set
 * BeHit_InOut and BeHitting, which both update methods read. State is shared through the static
 * Game, Player and UI_fire classes, including the fields that track which enemy is nearest.
 */
using System;
using UnityEngine;
//变形虫
public class Npc_Amoeba_2 : MonoBehaviour
{	
	
	/// <summary>
	/// Tier that scales the stats in Start and the defense in LateUpdate; it is divided into Speed,
	/// so it must not be 0.
	/// </summary>
	public int Amoeba_Num;//变形虫序号类型
	public GameObject Amoeaba_obj;//变形虫
	public GameObject Dead_obj;//死亡陨石
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;
	/// <summary>
	/// Starts at 1 so the first far-range refresh runs at once instead of after a second.
	/// </summary>
	private float timer = 1;
	private float toStart_V3;
	private float toStart_V3_max;
	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;
	private bool Firing;
	private float Firing_timer;
	public GameObject Hit_obj;
	public GameObject Hitdian;
	private bool BeHitting;
	private float BeHitting_timer;
	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;
	private float Npc_rot_z;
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
	private bool SeeOut=true;//远离视角刷新
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	private int Exp;
	private int Gold;
	private int MyTag_npc_ID;
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;
	
	void Start ()
	{
		Name = "变形虫";
		Hp_max = 1500 * Amoeba_Num;
		Hp = Hp_max;
		// Integer Range(600,800) gives 600..799, so tier 5 gets a Speed of 0.9 to 1.099 and tier 1
		// gets 2.1 to 2.299.
		Speed = UnityEngine.Random.Range(600,800)/1000f + 1.5f*(1f/Amoeba_Num);
		Exp = 20 * Amoeba_Num;
		Gold = 15 * Amoeba_Num;
		See_Num = 13;
		Start_v3 = transform.position;
		// Integer range -100..99, divided by 100, is written straight into the quaternion's z
		// component, not an angle in degrees.
		RotV3_z_temp = UnityEngine.Random.Range(-100,100);
		Start_Rotv3 = new Vector3(transform.rotation.x,transform.rotation.y,RotV3_z_temp/100);
		transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;
		BeHit_InOut = false;
		Out_on = false;
		Dead = false;
		// A shared counter gives each spawned enemy its own ID, which is also used in the object
		// name and the target-tracking fields.
		Game.Tag_npc_ID ++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		this.gameObject.name = "Npc_"+ MyTag_npc_ID;
		// A random head start of 0..9 seconds spreads out the 20-second target re-pick across
		// enemies.
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0,10);
	}
	
	void LateUpdate()
	{
		// While far, distances refresh only once a second, so toPlayer_V3 can be up to a second
		// old; SeeOut stops all movement in FixedUpdate.
		if(toPlayer_V3 > Game.SeeOut)
		{
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1) {
				timer = 0;
				toStart_V3_max = Game.Npc_toStartMax;
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
				toStart_V3 = Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
				Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50);//显示伤害v3
			}
		}
		// This runs after the far block may have just refreshed toPlayer_V3, so an enemy can
		// switch to the near branch in the same frame.
		if(toPlayer_V3 <= Game.SeeOut)
		{
			SeeOut = false;
			toStart_V3_max = Game.Npc_toStartMax;
			toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x-transform.position.x)*(Game.Player_V3.x-transform.position.x)+(Game.Player_V3.y-transform.position.y)*(Game.Player_V3.y-transform.position.y));
			toStart_V3 = Mathf.Sqrt((Start_v3.x-transform.position.x)*(Start_v3.x-transform.position.x)+(Start_v3.y-transform.position.y)*(Start_v3.y-transform.position.y));
			Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50);//显示伤害v3
			if(!Dead)
			{
				// Enemies compete for Game.near_Npc_v3: any enemy at or under the shared minimum
				// claims it. Enemies that have gone home (Out_on) cannot claim it.
				if(toPlayer_V3 <= Game.near_Npc_v3 && !Out_on)
				{
					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = this.transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
				// The first time this enemy is farther than the shared minimum, it resets the
				// minimum so all enemies bid for it again.
				if(toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)
				{
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;
				}
				// && binds tighter than ||, so the enemy starts seeing when it is within 13 units
				// or was hit recently. Either way it must be inside the leash and not locked by
				// Seeing_on.
				if(toPlayer_V3 <= See_Num  && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)
				{
					Seeing = true;
					Seeing_on = true;
				}
				// Losing sight is skipped while BeHit_InOut holds, so a hit keeps the enemy
				// chasing for 5 seconds.
				if((toPlayer_V3 > See_Num  || toStart_V3 > toStart_V3_max || Game.Dead) && !Seeing_on && !BeHit_InOut)
				{
					Seeing = false;
					Seeing_on = true;
				}
				if(BeHit_InOut)
				{
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}
				if(Game.InTown)
				{
					transform.position = this.Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}
				// Seeing_on locks the sight decision for 3 seconds after each change.
				if(Seeing_on)
				{
					if ((Seeing_timer += Time.deltaTime) >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}
			}
			// The only clamp on Hp, so a heal can push Hp past Hp_max until the near branch runs.
			Hp = Mathf.Clamp(Hp, 0,Hp_max);
			// Tier 2 gives Def_all_temp 200; with Game_Def 200, Def_all is 0.5 and damage is
			// halved. This uses the previous frame's Def_all_temp, because the debuff update comes
			// later.
			Def_all = Def_all_temp / (float)(Game.Game_Def+Def_all_temp);
		}
		if(BeHitting)
		{
			if ((BeHitting_timer += Time.deltaTime) >= 0.2) {
				BeHitting_timer = 0;
				BeHitting = false;
			}
		}
		if(Firing)
		{
			if ((Firing_timer += Time.deltaTime) >= 0.2) {
				Firing_timer = 0;
				Firing = false;
			}
		}
		// Dead is set before Destroy, so rewards are paid once even though Destroy only takes
		// effect at the end of the frame.
		if(Hp <= 0 && !Dead){
			Game.ReTurnNpcV3(MyTag_npc_ID);
			Game.Gold += Gold;
			// Only tier 5 counts toward kill totals, which are saved to PlayerPrefs.
			if(Amoeba_Num == 5)
			{
				Player.Kill_Num ++;
				Game.Kill_Amoeba_2 ++;
				Game.TaskKill_Amoeba_2 ++;
				PlayerPrefs.SetInt("Kill_Amoeba_2", Game.Kill_Amoeba_2);
				PlayerPrefs.SetInt("TaskKill_Amoeba_2", Game.TaskKill_Amoeba_2);
			}
			Game.Player_ExpUp = Exp;
			Game.ExpUp ();
			this.gameObject.tag = "Scene_bian";
            // Behit_Get's text is set before each Instantiate, so each copy shows that text; the
            // split message reuses it with new text.
            Behit_Get.GetComponent<TextMesh>().color = new Color(1,1,1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			// Integer range 0..29, so the item drops on 1 roll in 30.
			var by = UnityEngine.Random.Range(0,30);
			if(by == 0)
			{
				Game_Items.Items_PeristalticCell ++;
				Game_Items.GetItems (Game_Items.Items_PeristalticCell_name);
			}
			if(Amoeba_Num != 1)
			{
				Behit_Get.GetComponent<TextMesh>().text = "细胞分裂";
				Instantiate(Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
				Instantiate(Amoeaba_obj, this.transform.position, this.transform.rotation);
				Instantiate(Amoeaba_obj, this.transform.position, this.transform.rotation);
			}
			//小头像变化
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			Dead = true;
			Instantiate(Dead_obj, this.transform.position, this.transform.rotation);
			Destroy(this.gameObject);
		}
		if(Debuff_def_on)
		{
			Def_all_temp = 50*Amoeba_Num;
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if(!Debuff_def_on)
		{
			Def_all_temp = 100*Amoeba_Num;
		}
	}
	
	void FixedUpdate(){
		
		// In FixedUpdate, Time.deltaTime returns the fixed step.
		if(!Dead && !UI_NpcSay.NpcSay_on)
		{
			if(!SeeOut)
			{
				// When the enemy is out of sight beyond 30 units, it snaps home and releases
				// nearest-enemy tracking once.
				if(!Seeing && toPlayer_V3 > 30)
				{
					transform.position = this.Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
					if(!Out_on)
					{
						Out_on = true;
						Game.ReTurnNpcV3(MyTag_npc_ID);
					}
				}
				// Reads as (!Seeing && within 30) || Game.Dead, so the enemy walks home when the
				// player dies.
				if(!Seeing && toPlayer_V3 <= 30 || Game.Dead)
				{
					if(!Out_on)
					{
						Out_on = true;
						Game.ReTurnNpcV3(MyTag_npc_ID);
					}
					// A 0.1-unit box around the spawn point counts as home.
					if(transform.position.x <= Start_v3.x+0.1 && transform.position.y <= Start_v3.y+0.1 && transform.position.x >= Start_v3.x-0.1 && transform.position.y >= Start_v3.y-0.1){
						Npc_an.Play("Wait");
					}
					if(transform.position.x > Start_v3.x+0.1 || transform.position.y > Start_v3.y+0.1 || transform.position.x < Start_v3.x-0.1 || transform.position.y < Start_v3.y-0.1)
					{
						// 57.29578 converts radians to degrees; the ±90 makes local up face the
						// target. Example: at (1,0) from home, atan(0)=0, dx≥0 adds 90, and up
						// becomes (-1,0), pointing home.
						Npc_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Start_v3.y)/(transform.position.x-Start_v3.x));	
						if(transform.position.x - Start_v3.x < 0){
							Npc_rot_z = Npc_rot_z - 90;
						}
						if(transform.position.x - Start_v3.x >= 0){
							Npc_rot_z = Npc_rot_z + 90;
						}
						transform.localEulerAngles = new Vector3(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z, Npc_rot_z, 300 * Time.deltaTime));
						// After an attack, the enemy keeps turning but stops moving forward for
						// 0.2 seconds.
						if(!Firing){
							Npc_an.Play("Run");
							transform.Translate(Vector3.up * Time.deltaTime * Speed);
						}
					}
				}
				if(Seeing && !Game.Dead)
				{
					// Clearing Out_on lets this enemy claim nearest-enemy tracking again.
					Out_on = false;
					// An empty ally slot (Null_V3) moves the ID on by one each step, 1→2→3→0,
					// ending on the player. Tag_V3 keeps its old value until a slot fills it.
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
					// Integer Range(0,4) picks 0..3, choosing the player or one of three allies.
					if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20) {
						Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range(0,10);
						Tag_Apc_ID = UnityEngine.Random.Range(0,4);
					}
					Npc_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));	
					if(transform.position.x - Tag_V3.x < 0){
						Npc_rot_z = Npc_rot_z - 90;
					}
					if(transform.position.x - Tag_V3.x >= 0){
						Npc_rot_z = Npc_rot_z + 90;
					}
					transform.localEulerAngles = new Vector3(0,0,Mathf.MoveTowardsAngle(transform.eulerAngles.z, Npc_rot_z, 300 * Time.deltaTime));
					if(!Firing){
						Npc_an.Play("Run");
						transform.Translate(Vector3.up * Time.deltaTime * Speed);
					}
				}
			}
		}
	}
	
	void OnTriggerEnter2D (Collider2D other) {
		if(!Dead)
		{
			if(other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				BeHit_InOut = true;
				// Range(0,101) gives 0..100, and the hit is a crit when the roll is at most
				// Game.Crit. Example: Atk 100, Def_all 0.5, AtkDef 10 gives 60 damage, or 90 on a
				// crit; damage is at least 1.
				Behit_crit = UnityEngine.Random.Range(0,101);
				if(Behit_crit > Game.Crit){
					Behit_atk =  Mathf.Clamp((int)(Game.Player_Atk*(1-Def_all) + Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk;
                    Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
				}
				if(Behit_crit <= Game.Crit){
					Behit_atk =  Mathf.Clamp((int)(Game.Player_Atk*1.5*(1-Def_all) + Game.Player_AtkDef*1.5), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh>().color = new Color(1,0.8f,0.3f);
				}
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Npc_an.Play("Behit");
				BeHitting = true;
				//小头像变化
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit"|| other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;
				// Ally hits never crit and add no flat bonus.
				Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk*(1-Def_all)), 1, 99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh>().color = new Color(1,1,1);
				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Npc_an.Play("Behit");
				BeHitting = true;
				//小头像变化
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			if(other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new Color(1,0,0);
				Behit_num.GetComponent<TextMesh>().text = "破甲";
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			if(other.tag == "Npc_buff_hpup")
			{
				// This heal is not clamped here.
				Hp = Hp + Game.Npc_buff_hpup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Npc_an.Play("Behit");
				BeHitting = true;
				//小头像变化
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}
	
	void OnTriggerExit2D (Collider2D other) {
		// The Track_Tip exit clears the flag whether the enemy is dead or not, while the stay
		// check sets it only while alive.
		if(other.tag == "Track_Tip")
		{
			Player.InSeeRot_on = false;
		}
    }
	
	void OnTriggerStay2D (Collider2D other) {
		if(!Dead)
		{
			if(other.tag == "Player" || other.tag == "Apc")
			{
				// A contact strike needs both the 0.2-second Firing and BeHitting windows to have
				// ended. It heals 1% of max Hp using integer division, e.g. 7500 gives 75.
				if(!Firing && !BeHitting && !Game.Dead)
				{
					Firing = true;
					Instantiate(Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
					Hp = Mathf.Clamp(Hp + Hp_max/100, 0, Hp_max);
					Behit_num.GetComponent<TextMesh>().color = new Color(0,1,0);
					Behit_num.GetComponent<TextMesh>().text = "+" + Hp_max/100;
					Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				}
			}
			if(other.tag == "Track_Tip")
			{
				Player.InSeeRot_on = true;
			}
		}
	}
	
	void OnMouseDown(){
		// A click makes this enemy the locked target only when no UI panel is open and lock mode
		// is on.
		if(!UI_fire.UI_open){
			if(Player.Lock_Tag_UI_on && !Dead){
				Game.Tag_npcTag_ID = MyTag_npc_ID;
			}
		}
    }
}

/*
 * Runs the boss's other arm, with its hit points held in the static Hp_right and Hp_max_right
 * fields of Npc_Boss_GarbageLord. Each LateUpdate takes the planar distance to the player,
 * competes for Game's shared nearest-target slot, ticks the sight, hit-alert and debuff timers,
 * and derives the armor ratio. Once Hp_right is zero or below, it raises Right_dead and destroys
 * the object. Trigger callbacks turn player and APC shots, debuffs and buffs into HP changes,
 * floating numbers and UI_fire boss-bar updates. FixedUpdate releases the tracking slot once when
 * the player is dead, or when the arm is unseeing and within 30 units.
 */
using UnityEngine;

public class Npc_Boss_GarbageLord_right : MonoBehaviour {
	//行为参数
	private bool Seeing;
	private float Seeing_timer;
	/// <summary>
	/// While true, Seeing cannot change; LateUpdate clears it 3 seconds after it was set.
	/// </summary>
	private bool Seeing_on;
	/// <summary>
	/// Sight range of 99999 from Start, which almost any distance satisfies.
	/// </summary>
	private int See_Num;
	private float toPlayer_V3;
	/// <summary>
	/// Set after this arm resets the shared minimum, and cleared when it wins the slot again, so
	/// each loss causes only one reset.
	/// </summary>
	private bool toPlayer_Near_retrun;
	//属性参数
	private string Name;
	/// <summary>
	/// Armor feeding Def_all: 2000 normally, 1000 under armor break, and 0 before the first
	/// LateUpdate.
	/// </summary>
	private int Def_all_temp;
	private float Def_all;
	//被击参数
	private int Behit_crit;
	private int Behit_atk;
	/// <summary>
	/// TextMesh popup prefab whose color and text are set right before each Instantiate, so every
	/// clone carries that hit's values.
	/// </summary>
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3; 
	private bool BeHit_InOut; 
	private float BeHit_InOut_timer;
	private int Debuff_temp;
	private bool Debuff_def_on;
	private float Debuff_def_timer;
	//倒下参数
	public GameObject Effect_dead;
	private bool Dead;
	private float Dead_timer;
	private bool Out_on;
	/// <summary>
	/// ID from the shared Game.Tag_npc_ID counter, naming the object and identifying it for
	/// tracking and click targeting.
	/// </summary>
	private int MyTag_npc_ID;
	// Use this for initialization
	void Start () {
		Name = "机械手臂";
		See_Num = 99999;
		BeHit_InOut = true;
		Seeing = false;
		Seeing_on = false;
		toPlayer_Near_retrun = false;
		BeHit_InOut = false;
		Out_on=false;
		Dead = false;
		// The counter is bumped first, so a counter at 12 yields ID 13 and the name Npc_13.
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		this.gameObject.name = "Npc_" + MyTag_npc_ID;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// z is ignored: dx 6 and dy 8 give a distance of 10.
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - this.transform.position.x) * (Game.Player_V3.x - this.transform.position.x) + (Game.Player_V3.y - this.transform.position.y) * (Game.Player_V3.y - this.transform.position.y));
		Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50);
		if (!Dead) {
			//追踪点
			if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {
				Game.near_Npc_v3 = toPlayer_V3;
				Game.Tag_npc_v3 = this.transform.position;
				Game.Tag_npcTrack_ID = MyTag_npc_ID;
				toPlayer_Near_retrun = false;
			}
			// Once another NPC is closer, this arm resets the minimum to 99999999 a single time.
			// The contest then restarts and the slot follows the currently nearest NPC.
			if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) {
				Game.near_Npc_v3 = 99999999;
				toPlayer_Near_retrun = true;
			}
			if ((toPlayer_V3 <= See_Num && !Seeing_on) || (BeHit_InOut && !Seeing_on)) {
				Seeing = true;
				Seeing_on = true;
			}
			// Because the preceding block runs first and sets Seeing_on, Seeing becomes false only
			// beyond See_Num while no hit alert is active.
			if (toPlayer_V3 > See_Num || Game.Dead) {
				if (!Seeing_on && !BeHit_InOut) {
					Seeing = false;
					Seeing_on = true;
				}
            }
            if (BeHit_InOut) {
				BeHit_InOut_timer +=Time.deltaTime;
				if (BeHit_InOut_timer >= 5) {
					BeHit_InOut_timer = 0;
					BeHit_InOut = false;
                }
            }
			if(Seeing_on){
				Seeing_timer +=Time.deltaTime;
				if(Seeing_timer >= 3 ){
					Seeing_on=false;
					Seeing_timer = 0;
				}
			}
		}
		//死亡判定
		Def_all = (float)Def_all_temp / ((float)Game.Game_Def + (float)Def_all_temp);
		// Tested even once Dead is true. The slot is released, the tag is changed to Scene and
		// Right_dead is raised for the parent boss before Destroy removes the object.
		if (Npc_Boss_GarbageLord.Hp_right <= 0) {
			Game.ReTurnNpcV3(MyTag_npc_ID);
			this.gameObject.tag ="Scene";
			Instantiate(Effect_dead,this.transform.position,Effect_dead.transform.rotation);
			ShakeCamera.Zhendong = true;
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_right;
			UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_right;
			Dead = true;
			Npc_Boss_GarbageLord.Right_dead = true;
			Destroy(this.gameObject);
		}
        //debuff结算
        if (Debuff_def_on)
        {
			// Armor is 1000 for 5 seconds of accumulated frame time after a break, then reassigned
			// 2000 on every frame.
			Def_all_temp=(1000);
			Debuff_def_timer +=Time.deltaTime;
			if(Debuff_def_timer>=5){
				Debuff_def_timer =0;
			    Debuff_def_on = false;
			}
		}
		if(!Debuff_def_on){
			Def_all_temp=(2000);
		}
	}
	void FixedUpdate () {
		if (!Dead&&!UI_NpcSay.NpcSay_on) {
			// One-shot release of the tracking slot. Nothing in this class resets Out_on, so the
			// arm never claims the slot again.
			if ((!Seeing && toPlayer_V3 <= 30) || Game.Dead) {
				if (!Out_on) {
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
		}
	}
	//被击判定
	void OnTriggerEnter2D(Collider2D other) {
        if (!Dead)
        {
            //玩家击中
            if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
            {
                // Roll in 0..100 with complementary branches below. With Game.Crit 20, rolls 0..20
                // (21 of 101) are crits.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Atk 400, Def_all 0.4 and AtkDef 10 give 240+10 = 250, with a floor of 1.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
					Npc_Boss_GarbageLord.Hp_right -= (int)(Behit_atk);
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }
                if (Behit_crit <= Game.Crit)
                {
                    // A crit multiplies both terms by 1.5: the same numbers give 360+15 = 375,
                    // shown in orange.
                    Behit_atk = Mathf.Clamp((int)(((double)Game.Player_Atk * 1.5) * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
					Npc_Boss_GarbageLord.Hp_right -= (int)(Behit_atk);
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_right;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_right;
            }
            //apc击中
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                // APC damage has no crit and no flat term: Apc_Atk 100 at Def_all 0.4 deals 60.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
				Npc_Boss_GarbageLord.Hp_right -= (int)(Behit_atk);
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_right;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_right;
            }
            //debuff判定
            if (other.tag == "Player_debuff_def")
            {
                // A 1 in 5 chance per debuff hit. Hitting again while active leaves the running
                // timer untouched.
                Debuff_temp = Random.Range(0, 5);
                if (Debuff_temp == 0)
                {
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0f, 0f);
                    Behit_num.GetComponent<TextMesh>().text = "破甲";
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                    Debuff_def_on = true;
                }
			}
			//buff判定
			if(other.tag == "Npc_buff_spup"){
				Npc_Boss_GarbageLord.Hp_right += Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_right;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_right;
			}
        }
	}
	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Track_Tip") {
			Player.InSeeRot_on=false;
		}
	}
	/// <summary>
	/// While a Track_Tip overlaps this live arm, Player.InSeeRot_on is set on every physics step.
	/// Exit clears it regardless of Dead.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if (!Dead) {
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on=true;
			}
		}
	}
	void OnMouseDown () {
		// A click selects this arm as the lock target only with the fire UI closed and lock-target
		// mode on.
		if(UI_fire.UI_open==false&&Player.Lock_Tag_UI_on&&!Dead){
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}	
	}
}

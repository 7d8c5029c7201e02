/*
 * Runs one of the boss's arms, whose hit points live in the static Hp_left and Hp_max_left fields
 * of Npc_Boss_GarbageLord rather than on this object. Each LateUpdate measures the planar distance
 * to Game.Player_V3, competes for the shared nearest-target slot in Game, runs the sight and hit
 * timers, and recomputes the armor ratio. Once Hp_left is zero or below, it sets Left_dead and
 * destroys the object. Trigger callbacks apply player, APC, debuff and buff hits to that shared
 * HP, spawn a floating number and push the HP into UI_fire's boss bar. FixedUpdate gives up the
 * tracking slot once when the player is dead, or when the arm is not seeing and is within 30
 * units.
 */
using UnityEngine;

public class Npc_Boss_GarbageLord_left : MonoBehaviour {
	//行为参数
	private bool Seeing;
	private float Seeing_timer;
	/// <summary>
	/// Lock that freezes Seeing: once set, LateUpdate clears it only after Seeing_timer reaches 3
	/// seconds, so Seeing is re-decided at most every 3 seconds.
	/// </summary>
	private bool Seeing_on;
	/// <summary>
	/// Sight range; Start sets 99999, so the range test passes at practically any distance.
	/// </summary>
	private int See_Num;
	private float toPlayer_V3;
	/// <summary>
	/// Marks that this arm has already reset Game.near_Npc_v3 since it last held the tracking slot,
	/// so the reset happens once per loss.
	/// </summary>
	private bool toPlayer_Near_retrun;
	//属性参数
	private string Name;
	/// <summary>
	/// Armor value fed into Def_all: 2000 normally, 1000 while the armor-break debuff runs, and 0
	/// until the first LateUpdate assigns it.
	/// </summary>
	private int Def_all_temp;
	private float Def_all;
	//被击参数
	private int Behit_crit;
	private int Behit_atk;
	/// <summary>
	/// Popup prefab with a TextMesh; its color and text are rewritten just before each Instantiate,
	/// so the clone shows that hit.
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
	/// Unique ID taken from the global Game.Tag_npc_ID counter and used for tracking, targeting and
	/// the object name.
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
		// Pre-increment the shared counter, so a counter at 7 gives this arm ID 8 and the name
		// Npc_8.
		Game.Tag_npc_ID++;
		MyTag_npc_ID = Game.Tag_npc_ID;
		this.gameObject.name = "Npc_" + MyTag_npc_ID;
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Distance ignoring z, sqrt(dx*dx + dy*dy): dx 3 and dy 4 give 5.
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
			// When another NPC holds a smaller minimum, reset it to 99999999 once. The contest
			// then restarts and the slot follows whichever NPC is nearest now.
			if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) {
				Game.near_Npc_v3 = 99999999;
				toPlayer_Near_retrun = true;
			}
			if ((toPlayer_V3 <= See_Num && !Seeing_on) || (BeHit_InOut && !Seeing_on)) {
				Seeing = true;
				Seeing_on = true;
			}
			// The block above runs first and sets Seeing_on, so Seeing turns false here only
			// beyond See_Num with no hit alert active.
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
		// Checked even after Dead is set. The slot is released, the tag is switched to Scene and
		// the parent's Left_dead flag is raised before Destroy takes effect.
		if (Npc_Boss_GarbageLord.Hp_left <= 0) {
			Game.ReTurnNpcV3(MyTag_npc_ID);
			this.gameObject.tag ="Scene";
			Instantiate(Effect_dead,this.transform.position,Effect_dead.transform.rotation);
			ShakeCamera.Zhendong = true;
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_left;
			UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_left;
			Dead = true;
			Npc_Boss_GarbageLord.Left_dead = true;
			Destroy(this.gameObject);
		}
        //debuff结算
        if (Debuff_def_on)
        {
			// While the debuff is on, armor drops to 1000 for 5 seconds of accumulated frame time;
			// afterwards it is set back to 2000.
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
			// Releases the tracking slot once. Out_on makes the release one-shot and keeps the arm
			// from claiming again, since nothing in this class clears it.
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
                // Integer roll in 0..100. The two branches are complementary, so exactly one runs:
                // with Game.Crit 10, rolls 0..10 (11 of 101) crit.
                Behit_crit = Random.Range(0, 101);
                if (Behit_crit > Game.Crit)
                {
                    // Normal hit is truncated and clamped to at least 1: Atk 300, Def_all 0.5 and
                    // AtkDef 20 give 150+20 = 170.
                    Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * (1 - Def_all) + Game.Player_AtkDef), 1, 99999999);
					Npc_Boss_GarbageLord.Hp_left -= (int)(Behit_atk);
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }
                if (Behit_crit <= Game.Crit)
                {
                    // A crit scales both parts by 1.5: the same numbers give 225+30 = 255, shown
                    // in orange.
                    Behit_atk = Mathf.Clamp((int)(((double)Game.Player_Atk * 1.5) * (1 - Def_all) + Game.Player_AtkDef * 1.5), 1, 99999999);
					Npc_Boss_GarbageLord.Hp_left -= (int)(Behit_atk);
                    Behit_num.GetComponent<TextMesh>().color = new Color(1f, 0.8f, 0.3f);
                    Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                    Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
                }
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_left;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_left;
            }
            //apc击中
            if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
            {
                // APC hits never crit and add no flat bonus: Apc_Atk 200 at Def_all 0.5 deals 100.
                Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk * (1 - Def_all)), 1, 99999999);
				Npc_Boss_GarbageLord.Hp_left -= (int)(Behit_atk);
                Behit_num.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
                Behit_num.GetComponent<TextMesh>().text = "-" + (Behit_atk);
                Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_left;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_left;
            }
            //debuff判定
            if (other.tag == "Player_debuff_def")
            {
                // Range(0,5) yields 0..4, so each debuff hit breaks armor with a 1 in 5 chance. A
                // repeat while active does not restart the 5-second timer.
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
				Npc_Boss_GarbageLord.Hp_left += Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh>().color = new Color(0f, 1f, 0f);
				Behit_num.GetComponent<TextMesh>().text = "+" + Game.Npc_buff_hpup;
				Instantiate(Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Npc_Boss_GarbageLord.Hp_left;
				UI_fire.Npc_Hp_bar_HpMax = Npc_Boss_GarbageLord.Hp_max_left;
			}
        }
	}
	void OnTriggerExit2D(Collider2D other) {
		if (other.tag == "Track_Tip") {
			Player.InSeeRot_on=false;
		}
	}
	/// <summary>
	/// Keeps Player.InSeeRot_on true on every physics step while a Track_Tip overlaps this live
	/// arm. OnTriggerExit2D clears it, even after death.
	/// </summary>
	void OnTriggerStay2D(Collider2D other) {
		if (!Dead) {
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on=true;
			}
		}
	}
	void OnMouseDown () {
		// A click makes this arm the lock target only when the fire UI is closed and lock-target
		// mode is on.
		if(UI_fire.UI_open==false&&Player.Lock_Tag_UI_on&&!Dead){
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}	
	}
}

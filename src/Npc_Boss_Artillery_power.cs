/*
 * Runs one of the artillery boss's six power parts, chosen by Power_Num 1–6, with 5000 HP. Each
 * LateUpdate it measures distance to the player for nearest-target tracking and detection, updates
 * armour, and checks for death. A kill, or a positive Game.Boss_Artillery_Timer, sets the matching
 * Npc_Boss_Artillery.power_on flag. Setting the ReLife flag that matches Power_Num revives the
 * part. Trigger hits apply damage, a defence debuff or healing, and push the result to UI_fire.
 */
using UnityEngine;

public class Npc_Boss_Artillery_power : MonoBehaviour {

	public int Power_Num;

	private bool Seeing;
	private float Seeing_timer;
	private bool Seeing_on;
	private int See_Num;

	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;

	private string Name;
	private int Hp;
	private int Hp_max;
	private int Def_all_temp;
	private float Def_all;
	public Animator Behit_top;
	private int Behit_crit;
	private int Behit_atk;
	public GameObject Behit_num;
	public GameObject Behit_Get;
	private Vector3 Behit_num_v3;
	private int Debuff_temp;
	private bool Debuff_def_on;
	private float Debuff_def_timer;

	public GameObject Effect_dead;
	private bool Out_on;
	private bool Dead;
	private float Dead_timer;
	/// <summary>
	/// One revive flag per Power_Num value. Start clears all six, so any instance starting resets
	/// the flags of every part.
	/// </summary>
	public static bool ReLife_1 = false;
	public static bool ReLife_2 = false;
	public static bool ReLife_3 = false;
	public static bool ReLife_4 = false;
	public static bool ReLife_5 = false;
	public static bool ReLife_6 = false;


	public GameObject map_Npc;
	private int MyTag_npc_ID;

	// Use this for initialization
	void Start () {
		Name = "巨型炮电源-"+ Power_Num +"号";
		Hp_max = 5000;
		Hp = Hp_max;
		See_Num = 24;
		gameObject.GetComponent<Rigidbody2D> ().isKinematic = true;

		ReLife_1 = false;
		ReLife_2 = false;
		ReLife_3 = false;
		ReLife_4 = false;
		ReLife_5 = false;
		ReLife_6 = false;

		// 配置NPCID
		Game.Tag_npc_ID ++;
		// Each instance increments the shared counter and keeps the new value as its id, renaming
		// its GameObject to Npc_<id>.
		MyTag_npc_ID = Game.Tag_npc_ID;
		name = "Npc_" + MyTag_npc_ID;
	}
	
	// Update is called once per frame
	void LateUpdate () {

		// The minimap marker is shown exactly while the part is alive.
		if (Dead) {
			map_Npc.SetActive (false);
		}
		if (!Dead) {
			map_Npc.SetActive (true);
		}

		//声明炮管死亡
		if (Game.Boss_Artillery_Timer > 0 && !Dead) {
			// This death path only plays Dead and sets the power_on flag; it leaves Hp, the tag
			// and the boss's HP as they are.
			Dead = true;
			Behit_top.Play ("Dead");
			switch (Power_Num) {
			case 1:
				Npc_Boss_Artillery.power_on_1 = true;
				break;
			case 2:
				Npc_Boss_Artillery.power_on_2 = true;
				break;
			case 3:
				Npc_Boss_Artillery.power_on_3 = true;
				break;
			case 4:
				Npc_Boss_Artillery.power_on_4 = true;
				break;
			case 5:
				Npc_Boss_Artillery.power_on_5 = true;
				break;
			case 6:
				Npc_Boss_Artillery.power_on_6 = true;
				break;
			default:
				break;
			}
		}

		//复活
		if (ReLife_1 && Power_Num == 1) {
			// Only the part whose Power_Num matches consumes its flag, restoring full HP and the
			// Wait animation.
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_1 = false;
		}
		if (ReLife_2 && Power_Num == 2) {
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_2 = false;
		}
		if (ReLife_3 && Power_Num == 3) {
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_3 = false;
		}
		if (ReLife_4 && Power_Num == 4) {
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_4 = false;
		}
		if (ReLife_5 && Power_Num == 5) {
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_5 = false;
		}
		if (ReLife_6 && Power_Num == 6) {
			Behit_top.Play ("Wait");
			Hp = Hp_max;
			Dead = false;
			ReLife_6 = false;
		}

		//距离计算
		toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
		//攻击跳字位置
		Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);



		if (!Dead) {

			// Nearest-NPC race: a living part at or inside Game.near_Npc_v3 claims the tracked
			// target. Once the player is farther than the stored best, it resets the record to
			// 99999999 so every part can compete again.
			if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {
				Game.near_Npc_v3 = toPlayer_V3;
				Game.Tag_npc_v3 = transform.position;
				Game.Tag_npcTrack_ID = MyTag_npc_ID;
				toPlayer_Near_retrun = false;
			}

			if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun) {
				Game.near_Npc_v3 = 99999999;
				toPlayer_Near_retrun = true;
			}
			
			//发现玩家
			if (toPlayer_V3 <= See_Num && !Seeing_on) {
				// Setting Seeing_on freezes Seeing for 3 seconds. A player who crosses the 24-unit
				// See_Num range and leaves at once stays seen that long.
				Seeing = true;
				Seeing_on = true;
			}
			if (toPlayer_V3 > See_Num || Game.Dead) {
				if (!Seeing_on) {
					Seeing = false;
					Seeing_on = true;
				}
			}
			if (Seeing_on) {
				if ((Seeing_timer += Time.deltaTime) >= 3) {
					Seeing_on = false;
					Seeing_timer = 0;
				}
			}
			
		}

		// Clamps Hp to 0–5000, which also caps any healing taken since the last frame.
		Hp = Mathf.Clamp (Hp, 0, Hp_max);
		// Damage reduction: if Game.Game_Def were 400, armour 600 gives 600/1000 = 0.6, and
		// debuffed armour 300 gives 300/700 ≈ 0.43.
		Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);

		//死亡
		if (Hp <= 0 && !Dead) {

			
			// On a damage kill, releases this part from Game's target tracking, then spawns smoke,
			// shakes the camera and floats a text.
			Game.ReTurnNpcV3(MyTag_npc_ID);

			//死亡烟雾
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);
			//摄像机抖动
			ShakeCamera.Zhendong = true;

			//死亡文本
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1.0f, 1.0f, 1.0f);
			Behit_Get.GetComponent<TextMesh> ().text = "破坏";
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);

			Dead = true;

			Behit_top.Play ("Dead");

			gameObject.tag = "Scene";

			// Only a damage kill costs the boss HP: a sixth of its max each time, e.g. 1000 when
			// Hp_max is 6000.
			Npc_Boss_Artillery.Hp -= Npc_Boss_Artillery.Hp_max/6;

			switch (Power_Num) {
			case 1:
				Npc_Boss_Artillery.power_on_1 = true;
				break;
			case 2:
				Npc_Boss_Artillery.power_on_2 = true;
				break;
			case 3:
				Npc_Boss_Artillery.power_on_3 = true;
				break;
			case 4:
				Npc_Boss_Artillery.power_on_4 = true;
				break;
			case 5:
				Npc_Boss_Artillery.power_on_5 = true;
				break;
			case 6:
				Npc_Boss_Artillery.power_on_6 = true;
				break;
			default:
				break;
			}


		}

		// The debuff holds armour at 300 until 5 s have built up; re-triggering it while active
		// does not restart the timer.
		if (Debuff_def_on) {
			
			Def_all_temp = 300;
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (!Debuff_def_on) {
			Def_all_temp = 600;
		}

	}

	/// <summary>
	/// When detection is lost or the player dies, the part gives up its Game target slot once.
	/// Out_on then blocks it from claiming nearest target until it sees the player again.
	/// </summary>
	void FixedUpdate () {
		if (!Dead) {

			//发现玩家
			if (!Seeing || Game.Dead) {
				if (!Out_on) {
					Out_on = true;
					Game.ReTurnNpcV3(MyTag_npc_ID);
				}
			}
			if (Seeing && !Game.Dead) {
				Out_on = false;
			}
		}




	}

	void OnTriggerEnter2D(Collider2D other) {
		if (!Dead) {

			//玩家命中
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {

				Npc_Boss_Artillery.BeHit_InOut = true;

			//NPC受伤计算
			Behit_crit = Random.Range (0, 101);
			// Crit roll is 0–100: at or below Game.Crit is a crit. Example: Atk 1000, Def_all 0.6
			// and AtkDef 50 give 450, or 675 as a crit, never below 1.
			if (Behit_crit > Game.Crit) {
				Behit_atk = Mathf.Clamp((int)(Game.Player_Atk *(1-Def_all) + Game.Player_AtkDef),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh> ().color = new Color (1.0f, 1.0f, 1.0f);
			}
			if (Behit_crit <= Game.Crit) {
				Behit_atk = Mathf.Clamp((int)(Game.Player_Atk *1.5 *(1-Def_all) + Game.Player_AtkDef * 1.5),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh> ().color = new Color (1.0f, 0.8f, 0.3f);
			}
				
			 Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
			Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
	
			// UI_fire gets Hp before the LateUpdate clamp, so a killing hit can report a value
			// below 0.
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;

			}




			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {

				Npc_Boss_Artillery.BeHit_InOut = true;

				// Apc hits cannot crit and add no AtkDef; only armour reduction applies, with a
				// floor of 1.
				Behit_atk = Mathf.Clamp((int)(Game.Apc_Atk *(1-Def_all)),1,99999999);
				Hp = Hp - Behit_atk;
				Behit_num.GetComponent<TextMesh> ().color = new Color (1.0f, 1.0f, 1.0f);

				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
	
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}


			if (other.tag == "Player_debuff_def") {
				// The integer Random.Range returns 0–4, so each debuff hit has a 1 in 5 chance.
				Debuff_temp = Random.Range (0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh> ().color = new Color (1.0f, 0, 0);
					Behit_num.GetComponent<TextMesh> ().text = "破甲";
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
					Debuff_def_on = true;
				}
			}

			if (other.tag == "Npc_buff_spup") {

				Hp = Hp + Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1.0f, 0);
				Behit_num.GetComponent<TextMesh> ().text = "+" + Game.Npc_buff_hpup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);

				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}
	}

	void OnTriggerExit2D(Collider2D other) {

		// Leaving the lock zone clears the flag even when dead, while staying inside sets it only
		// while alive.
		if (other.tag == "Track_Tip") {
				Player.InSeeRot_on = false;
			}



	}
	
	void OnTriggerStay2D(Collider2D other) {
		//是否进入可锁定区域
		if (!Dead) {
			if (other.tag == "Track_Tip") {
				Player.InSeeRot_on = true;
			}
		}
	}

	void OnMouseDown() {
		// A click locks this part only when no UI is open, lock mode is on and the part is alive.
		if (!UI_fire.UI_open && Player.Lock_Tag_UI_on  && !Dead) {
			Game.Tag_npcTag_ID = MyTag_npc_ID;
		}
	}






}

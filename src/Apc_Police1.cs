/*
 * Drives one police APC in a top-down 2D scene. LateUpdate measures distances, runs timers and
 * handles defence and death. FixedUpdate steers the hull and turret and fires. The trigger
 * callbacks apply hits, debuffs and obstacle bumps by setting flags (RD_on, Debuff_*_on, Rot_temp)
 * that the update loops read on later frames; Hp is clamped and checked for death only in
 * LateUpdate. FixedUpdate runs one of three modes: drive home when the player is farther than 30
 * or Apc_No is set, follow the player, or chase and shoot the target published in Game while the
 * player is in auto mode.
 */
using UnityEngine;

public class Apc_Police1 : MonoBehaviour {

	private bool Apc_on;
	/// <summary>
	/// Set once Game.OutDian_Num equals 15; while true, the greeting dialogue is not opened when
	/// the player comes near.
	/// </summary>
	private bool Apc_Say_on;

	Vector3 Start_v3;

	float toPlayer_V3;
	float RotV3_z_temp;
	/// <summary>
	/// Static, so one value is shared by every Apc_Police1 and is reset by each instance's Start;
	/// while true, FixedUpdate keeps this tank in its drive-home mode even with the player in
	/// range.
	/// </summary>
	public static bool Apc_No = false;

	/// <summary>
	/// Combat range in units; FixedUpdate splits it with integer division, so 16 gives band edges
	/// at 8 and 5.
	/// </summary>
	int See_Num;
	
	Vector3 Tag_v3;
	bool Firing;
	
	float toNpc_V3;
	
	float Tank_rot_z;
	float Tank_rot_z_temp;
	
	public GameObject Paotai_rot;
	float Paotai_rot_z;
	
	float Speed;
	/// <summary>
	/// True during the one-second reverse phase after a collision: Speed becomes -1 and steering
	/// gets a 30 degree offset.
	/// </summary>
	bool Speed_RD;
	/// <summary>
	/// 0 or 1, picks the side of every steering offset; OnTriggerEnter2D flips it, so successive
	/// bumps alternate sides.
	/// </summary>
	int Rot_temp;
	bool Rot_temp_on;
	bool RD_on;
	/// <summary>
	/// Seconds spent touching an obstacle, compared with RD_on_timer2, which Random.Range(1, 3)
	/// sets to 1 or 2 because the int overload excludes the upper bound.
	/// </summary>
	float RD_on_timer;
	float RD_on_timer2;
	float RD_timer;
	
	public GameObject Effect_track;
	float Track_timer;
	
	public Animator fire1_an;
	public Animator fire2_an;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Bullet;
	/// <summary>
	/// Fire cooldowns for the two barrels; Start sets Hit_cd2 to 0.1, so the barrels fire 0.1 s
	/// apart, each every 0.2 s.
	/// </summary>
	float Hit_cd1;
	float Hit_cd2;
	
	string Name;
	int Hp;
	int Hp_max;
	int Def_all_temp;
	/// <summary>
	/// Damage reduction fraction, Def_all_temp / (Game.Game_Def + Def_all_temp), applied to
	/// incoming NPC hits.
	/// </summary>
	float Def_all;
	
	public Animator Behit_di;
	public Animator Behit_top;
	
	int Behit_crit;
	int Behit_atk;
	
	public GameObject Behit_num;
	public GameObject Behit_Get;
	
	
	Vector3 Behit_num_v3;
	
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
	public GameObject Light;
	
	bool Dead;
	float Dead_timer;
	
	/// <summary>
	/// One-shot flag: the greeting dialogue opens only the first time the player comes within
	/// range.
	/// </summary>
	bool NpcSay_on;
	bool BeHitSay_on;
	/// <summary>
	/// Limits the friendly-fire popup to once per 2 seconds.
	/// </summary>
	float BeHitSay_timer;
	
	void Start () {

		Name = "波布警察";

		Hp_max = 2000;
		Hp = Hp_max;
		Def_all_temp = 250;

		See_Num = 16;

		Hit_cd2 = 0.1f;

		Start_v3 = this.transform.position;

		RD_on_timer2 = Random.Range (1, 3);
		Rot_temp = Random.Range (0, 2);
		
		Firing = false;
		Speed_RD = false;
		Rot_temp_on = false;
		RD_on = false;

		Dead = false;
		Apc_on = false;
		Apc_Say_on = false;
		Apc_No = false;

		NpcSay_on = false;
		BeHitSay_on = false;
		BeHitSay_timer = 0;
	}
	/// <summary>
	/// Runs each frame and derives state that FixedUpdate and the triggers read: distances, Apc_on,
	/// speed phase, defence, death and the debuff and message timers.
	/// </summary>
	void LateUpdate () {

		if (Game.OutDian_Num == 15) {
			Apc_Say_on = true;
		}

		// Planar distance to the player, ignoring z; the check against 30 below switches Apc_on.
		toPlayer_V3 = Mathf.Sqrt (
			(Game.Player_V3.x - this.transform.position.x) * (Game.Player_V3.x - this.transform.position.x) + 
			(Game.Player_V3.y - this.transform.position.y) * (Game.Player_V3.y - this.transform.position.y)
			);
		
		// Distance to the last combat target that FixedUpdate stored in Tag_v3; FixedUpdate uses
		// it for the firing bands.
		toNpc_V3 = Mathf.Sqrt (
			(Tag_v3.x - this.transform.position.x) * (Tag_v3.x - this.transform.position.x) + 
			(Tag_v3.y - this.transform.position.y) * (Tag_v3.y - this.transform.position.y)
			);
		
		
		Behit_num_v3 = new Vector3 (this.transform.position.x, this.transform.position.y, -50f);
		
		if (toPlayer_V3 <= 30) {
			Apc_on = true;		
		}
		if (toPlayer_V3 > 30) {
			
			Apc_on = false;
		}
		
		if (Dead == false) {

			// After RD_on_timer2 seconds against an obstacle the reverse phase starts. If the
			// obstacle is left first, OnTriggerExit2D clears RD_on and the timer, so no reverse
			// happens.
			if (RD_on == true) {
				if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2) {
					RD_on_timer = 0;
					Speed_RD = true;
					RD_on = false;
					
					RD_on_timer2 =  Random.Range (1, 3);
				}
			}

			if (Speed_RD == false) {
				Speed = 1.5f;
			}
			
			// Reverse lasts one second: Speed -1 backs the tank along its up axis, then the speed
			// of 1.5 returns.
			if (Speed_RD == true) {
				Speed = -1f;
				
				if ((RD_timer += Time.deltaTime) >= 1) {
					RD_timer = 0;
					Speed_RD = false;
				}
			}
			
			// While Game.InTown is set, the tank is pinned to its spawn point every frame.
			if (Game.InTown == true) {
				this.transform.position = Start_v3;
			}
			
			// The alive sprites are restored every frame until death swaps them for the wreck.
			Tank_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Tank_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
		}
		
		// Damage and repair in OnTriggerEnter2D can move Hp outside 0..Hp_max. It is clamped here
		// before the death check, so overkill reads as 0 and repair is capped at 2000.
		Hp = Mathf.Clamp (Hp, 0, Hp_max);
		
		// Uses last frame's Def_all_temp because the debuff block below runs afterwards. Example:
		// Game_Def 250 gives 250/500 = 0.5; with armour broken (125) it gives 125/375 ≈ 0.33.
		Def_all = (float)Def_all_temp / (float)(Game.Game_Def + Def_all_temp);
		
		// The Dead flag makes this run once. It shows the wreck sprites, shakes the camera, shows
		// a popup with Name, mutes the light audio and destroys the object after 5 seconds.
		if (Hp <= 0 && Dead == false) {
			
			Instantiate (Effect_dead, this.transform.position, Effect_dead.transform.rotation);
			
			Tank_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			
			ShakeCamera.Zhendong = true;
			
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
			Behit_Get.GetComponent<TextMesh> ().text = Name + "：撤退！";
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
			
			Dead = true;

			Light.GetComponent<AudioSource> ().mute = true;
			Light.GetComponent<Animator> ().Play ("Dead_light");
			
			Destroy (this.gameObject, 5);
		}
		
		// A hit only sets the debuff flag, so a repeat hit while the debuff is active does not
		// extend it. Armour break halves Def_all_temp for 5 s, the turret freeze lasts 3 s and the
		// movement freeze lasts 5 s.
		if (Debuff_def_on == true) {
			Def_all_temp = 125;
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		
		if (Debuff_def_on == false) {
			Def_all_temp = 250;
		}
		
		if (Debuff_auto_on == true) {
			if ((Debuff_auto_timer += Time.deltaTime) >= 3) {
				Debuff_auto_timer = 0;
				Debuff_auto_on = false;
			}
		}
		
		if (Debuff_move_on == true) {
			if ((Debuff_move_timer += Time.deltaTime) >= 5) {
				Debuff_move_timer = 0;
				Debuff_move_on = false;
			}
		}

		if (BeHitSay_on == true) {
			
			if ((BeHitSay_timer += Time.deltaTime) >= 2) {
				BeHitSay_timer = 0 ;
				BeHitSay_on = false;
			}
		}

	}

	/// <summary>
	/// Steering and firing in the physics step. Because &amp;&amp; binds tighter than ||, the first
	/// test reads (!Dead &amp;&amp; !Apc_on) || (!Dead &amp;&amp; Apc_No).
	/// </summary>
	void FixedUpdate () {
		
		if (Dead == false && Apc_on == false || Dead == false && Apc_No == true) {

			Light.GetComponent<AudioSource> ().mute = true;

			// Moves only while outside a 1-unit box around the spawn point, so the tank stops when
			// it reaches home.
			if (this.transform.position.x > Start_v3.x + 1 || this.transform.position.y > Start_v3.y + 1 || this.transform.position.x < Start_v3.x - 1 || this.transform.position.y < Start_v3.y - 1) {
				// Atan of the slope times 57.29578 gives degrees. The ±90 below picks the
				// half-plane so the tank's up axis faces the aim point (here Start_v3). Example:
				// for an aim point straight to the right, atan is 0 and dx < 0, so the heading is
				// -90, which turns the up axis to the right.
				Tank_rot_z_temp = 57.29578f * Mathf.Atan ((this.transform.position.y - Start_v3.y) / (this.transform.position.x - Start_v3.x));
				
				if (this.transform.position.x - Start_v3.x < 0) {
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
				
				if (Speed_RD == false) {
					Tank_rot_z = Tank_rot_z_temp ;
				}
				
				if (Speed_RD == true) {
					// While reversing, the heading is offset 30 degrees to the side chosen by
					// Rot_temp.
					switch (Rot_temp) {
						
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
						
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
						
					}
					
				}
				
				if (Debuff_move_on == false) {
					
					// The hull turns toward Tank_rot_z at up to 100 degrees per second and moves
					// along its local up axis; Debuff_move_on skips turning, moving and track
					// marks.
					this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (this.transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
					this.transform.Translate (Vector3.up * Time.deltaTime * Speed);
					
					// Spawns a track-mark effect about every 0.17 s of movement.
					if ((Track_timer += Time.deltaTime) >= 0.17) {
						Track_timer = 0;
						Instantiate (Effect_track, this.transform.position, this.transform.rotation);
					}
				}
			}

			// Unless Debuff_auto_on is set, the turret turns toward the hull heading at 60 degrees
			// per second.
			if (Debuff_auto_on == false) {
					Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
			}
		}
		
		if (Dead == false && Apc_on == true && Apc_No == false) {

			// Opens dialogue 9001 once when the player first comes in range, unless Apc_Say_on has
			// been set.
			if (NpcSay_on == false && Apc_Say_on == false) {
				NpcSay_on = true;
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9001;			
			}
		   
			// Follow mode: Game.User_Num selects which player class's Autoing flag applies.
			// Steering is the same as going home but aimed at the player, with a 1-unit stop box.
			if (Game.User_Num == 0 && Player.Autoing == false || Game.User_Num == 1 && Player_1.Autoing == false) {

				Light.GetComponent<AudioSource> ().mute = true;

				if (this.transform.position.x > Game.Player_V3.x + 1 || this.transform.position.y > Game.Player_V3.y + 1 || this.transform.position.x < Game.Player_V3.x - 1 || this.transform.position.y < Game.Player_V3.y - 1) {
					Tank_rot_z_temp = 57.29578f * Mathf.Atan ((this.transform.position.y - Game.Player_V3.y) / (this.transform.position.x - Game.Player_V3.x));
					
					if (this.transform.position.x - Game.Player_V3.x < 0) {
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					} else {
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					}
					
					if (Speed_RD == false) {
						Tank_rot_z = Tank_rot_z_temp ;
					}
					
					if (Speed_RD == true) {
						switch (Rot_temp) {
							
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 30;
							break;
							
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 30;
							break;
							
						}
						
					}
					
					if (Debuff_move_on == false) {
						
						this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (this.transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
						this.transform.Translate (Vector3.up * Time.deltaTime * Speed);
						
						if ((Track_timer += Time.deltaTime) >= 0.17) {
							Track_timer = 0;
							Instantiate (Effect_track, this.transform.position, this.transform.rotation);
						}
					}
				}
				if (Debuff_auto_on == false) {
						Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Tank_rot_z, 60 * Time.deltaTime));
				}
			}
			
			// Combat mode while the player is in auto mode: the light audio is unmuted, and the
			// aim point is Game.TagID_v3 when Game.Tag_npcTag_ID is non-zero, otherwise
			// Game.Tag_npc_v3.
			if (Game.User_Num == 0 && Player.Autoing == true || Game.User_Num == 1 && Player_1.Autoing == true) {

				Light.GetComponent<AudioSource> ().mute = false;

				if (Game.Tag_npcTag_ID != 0) {
					Tag_v3 = Game.TagID_v3;
				}
				
				if (Game.Tag_npcTag_ID == 0) {
					Tag_v3 = Game.Tag_npc_v3;
				}
				
				Tank_rot_z_temp = 57.29578f * Mathf.Atan ((this.transform.position.y - Tag_v3.y) / (this.transform.position.x - Tag_v3.x));
				
				if (this.transform.position.x - Tag_v3.x < 0) {
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}
				
				// Distance bands with See_Num 16. Over 8: head straight at the target. Over 5 up
				// to 8: steer ±60 degrees and fire. 5 or less: steer ±90 degrees and fire. Over
				// 16: stop firing. Between 8 and 16, Firing keeps its previous value.
				if (Speed_RD == false) {
					if (toNpc_V3 > See_Num) {
						Firing = false;
					}
					if (toNpc_V3 > See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					if (toNpc_V3 <= See_Num / 2 && toNpc_V3 > See_Num / 3) {
						switch (Rot_temp) {
							
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 60;
							break;
							
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 60;
							break;
							
						}
						
						Firing = true;
					}
					if (toNpc_V3 <= See_Num / 3) {
						
						switch (Rot_temp) {
							
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 90;
							break;
							
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 90;
							break;
							
						}
						
						Firing = true;
					}
				}
				
				// Reversing overrides the bands: ±30 degree offset and no firing.
				if (Speed_RD == true) {
					
					switch (Rot_temp) {
						
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
						
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
						
					}
					
					Firing = false;
					
				}
				
				
				if (Debuff_move_on == false) {
					
					this.transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (this.transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
					this.transform.Translate (Vector3.up * Time.deltaTime * Speed);
					
					if ((Track_timer += Time.deltaTime) >= 0.17) {
						Track_timer = 0;
						Instantiate (Effect_track, this.transform.position, this.transform.rotation);
					}
				}
				
				// The turret aims straight at the target, whatever offset the hull is steering
				// with.
				Paotai_rot_z = 57.29578f * Mathf.Atan ((this.transform.position.y - Tag_v3.y) / (this.transform.position.x - Tag_v3.x));

				if (this.transform.position.x - Tag_v3.x < 0) {
					Paotai_rot_z = Paotai_rot_z - 90;
				} else {
					Paotai_rot_z = Paotai_rot_z + 90;
				}
				
				if (Debuff_auto_on == false) {
					Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 60 * Time.deltaTime));
				}
				
				// The cooldown is added before Firing is tested, so it keeps growing while not
				// firing and the first shot after Firing turns on comes at once.
				if ((Hit_cd1 += Time.deltaTime) >= 0.2 && Firing == true) {
					
					Instantiate (Bullet, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
					fire1_an.Play ("fire");
					
					Hit_cd1 = 0;
				}
				
				if ((Hit_cd2 += Time.deltaTime) >= 0.2 && Firing == true) {
					
					Instantiate (Bullet, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
					fire2_an.Play ("fire");
					
					Hit_cd2 = 0;
				}
			
			}
		}
	}

	/// <summary>
	/// Does nothing once Dead. Player weapon tags do no damage here: they show the friendly-fire
	/// popup at most once per 2 s and push Name and Hp to UI_fire's target bar.
	/// </summary>
	void OnTriggerEnter2D (Collider2D other) {
		if (Dead == false) {
			
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {
				
				if (BeHitSay_on == false) {
					
					BeHitSay_on = true;
					Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
					Behit_Get.GetComponent<TextMesh> ().text = Name + "：别开火！我是友军！";
					Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
				}
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
			
			if (other.tag == "Player_debuff_def") {
				
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			
			if (other.tag == "Player_debuff_auto") {
				
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "零件损坏";
				
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				Debuff_auto_on = true;
				
			}
			
			if (other.tag == "Player_debuff_move") {
				
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "引擎损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				Debuff_move_on = true;
				
			}
			
			// Touching scenery, another tank or the player starts the collision timer that
			// LateUpdate reads.
			if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {
				
				RD_on = true;
			}
			
			if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") {
				
				// Random.Range(0, 101) gives 0..100, so 0..30 is a crit, 31 chances in 101.
				// Example: Npc_Atk 100 with Def_all 0.5 deals 50, or 75 on a crit; the clamp makes
				// every hit deal at least 1.
				Behit_crit = Random.Range (0, 101);
				if (Behit_crit > 30) {
					Behit_atk = Mathf.Clamp ((int)(Game.Npc_Atk * (1 - Def_all)), 1, 99999999);
					Hp = Hp - Behit_atk;
					
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
				}
				
				if (Behit_crit <= 30) {
					Behit_atk = Mathf.Clamp ((int)(Game.Npc_Atk * 1.5 * (1 - Def_all)), 1, 99999999);
					Hp = Hp - Behit_atk;
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0.8f, 0.3f);
				}
				
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				
				Behit_di.Play ("Behit_di");
				Behit_top.Play ("Behit_top");
				
				// Only the Zhupao and Se hit tags add the hit popup; Fupao hits show only the
				// damage number.
				if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit") {
					
					Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);
					Behit_Get.GetComponent<TextMesh> ().text = Name + "：被击中！";
					Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);
				}
			}
			
			if (other.tag == "Npc_debuff_def") {
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "破甲";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_def_on = true;
			}
			
			if (other.tag == "Npc_debuff_auto") {
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "零件损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_auto_on = true;
			}
			
			if (other.tag == "Npc_debuff_move") {
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);
				Behit_num.GetComponent<TextMesh> ().text = "引擎损坏";
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				Debuff_move_on = true;
			}
			
			// Flips Rot_temp on any trigger entry while Rot_temp_on is false. Setting Rot_temp_on
			// in the first block stops the second block from flipping it back. Rot_temp_on is
			// cleared only when an obstacle-tag collider exits.
			if (Rot_temp_on == false && Rot_temp == 0) {
				Rot_temp_on = true;
				Rot_temp = 1;
			}
			
			if (Rot_temp_on == false && Rot_temp == 1) {
				Rot_temp_on = true;
				Rot_temp = 0;
			}
			
			if (other.tag == "Apc_buff_spup") {
				// Repair can push Hp past Hp_max until LateUpdate clamps it.
				Hp = Hp + Game.Apc_buff_spup;
				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1, 0);
				Behit_num.GetComponent<TextMesh> ().text = "装甲恢复：" + Game.Apc_buff_spup;
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
			}
		}	
	}

	void OnTriggerExit2D (Collider2D other) {
		
		// Leaving an obstacle cancels a pending reverse and allows the next Rot_temp flip.
		if (other.tag == "Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc") {	
		
			RD_on = false;
			RD_on_timer = 0;
			Rot_temp_on = false;
		}
	}

	void OnTriggerStay2D (Collider2D other) {

	}

	/// <summary>
	/// If no menu is open and neither player class is in auto mode, a click opens dialogue 9001 and
	/// clears the shared Apc_No. In auto mode it shows a tip at the player instead.
	/// </summary>
	void OnMouseDown () {
	
		if (UI_fire.UI_open == false) {

			if (Player.Autoing == false && Player_1.Autoing == false) {
			
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = 9001;
				Apc_No = false;
			
			}

			if (Player.Autoing == true || Player_1.Autoing == true) {
				
				UI_fire.Little_Tip (Game.Player_V3, "战斗中，不要分心");
			}
		}
	}
}

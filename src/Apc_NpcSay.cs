/*
 * Drives a clickable NPC in a Unity 2D scene. It shows or hides the NPC by main-task or saved
 * side-task progress, can make it wander around its start point, and on a click opens a dialogue
 * by writing a line number into UI_NpcSay's static fields. LateUpdate refreshes the player
 * distance, the proximity flag and the tip anchor each frame, and OnMouseDown, NpcSay and
 * OnTriggerEnter2D read those values later. FixedUpdate moves the NPC toward a random target and
 * pauses it while a dialogue is open or for a while after a trigger contact.
 */
using System;
using UnityEngine;

public class Apc_NpcSay : MonoBehaviour
{
	/// <summary>
	/// Selects this NPC's branch in NpcSay, its team-member check in LateUpdate and the hit taunts
	/// in OnTriggerEnter2D (value 23 only). It is also compared with the shared thisTask_Num to
	/// show the tip marker.
	/// </summary>
	public int Apc_NpcSay_Num;
	/// <summary>
	/// Static, so one value is shared by every instance. Only the instance whose Apc_NpcSay_Num
	/// equals it shows its Tip_apc marker.
	/// </summary>
	public static int thisTask_Num;
	/// <summary>
	/// Inclusive range of Game_Task.Task_Main_ID in which the NPC is visible. It is used only while
	/// minFeederTask_Num is zero.
	/// </summary>
	public int minTask_Num;
	public int maxTask_Num;
	/// <summary>
	/// Nonzero switches visibility to the saved side-task counter read from PlayerPrefs under
	/// FeederTask_Save. It also enables the task branches of NpcSay cases 2, 17 and 21.
	/// </summary>
	public int minFeederTask_Num;
	public int maxFeederTask_Num;
	private int FeederTask_Num;
	public string FeederTask_Save;
	public GameObject Tip_apc;
	public int thisSay_Num;
	/// <summary>
	/// 1 enables wandering and waiting in FixedUpdate and the stop-on-contact logic in
	/// OnTriggerEnter2D.
	/// </summary>
	public int Move_on;
	/// <summary>
	/// Seconds since the last wander target was chosen. Reaching 20 picks a new one.
	/// </summary>
	private float timer_run;
	private Vector3 run_on_tag;
	private float Npc_rot_z;
	public Animator Npc_an;
	/// <summary>
	/// Spawn position, used as the centre of the wander area.
	/// </summary>
	private Vector3 Start_v3;
	/// <summary>
	/// True for 3 seconds after a trigger contact, counted down by Wait_cd in FixedUpdate.
	/// </summary>
	private bool Waitting;
	private float Wait_cd;
	/// <summary>
	/// 0 lets a click talk at any distance. 1 requires the player within 0.4 units. Other values
	/// make clicks do nothing.
	/// </summary>
	public int Near_Num;
	private bool Near_on;
	private float toPlayer_V3;
	/// <summary>
	/// Tip anchor at the NPC's x and y with z forced to -50. It is refreshed in LateUpdate and read
	/// by NpcSay and OnTriggerEnter2D.
	/// </summary>
	private Vector3 Behit_num_v3;
	/// <summary>
	/// A non-null value means the NPC is currently hidden. It holds exactly the components
	/// SetHidden turned off, so showing the NPC again re-enables only those.
	/// </summary>
	private Renderer[] hiddenRenderers;
	private Collider2D[] hiddenColliders;

	// Hides the NPC without deactivating it, so LateUpdate keeps running and can show it again.
	private void SetHidden(bool hide)
	{
		// Returns early when the requested state already holds, so repeated per-frame calls
		// neither re-collect components nor overwrite the saved arrays.
		if (hide == (hiddenRenderers != null))
		{
			return;
		}
		if (hide)
		{
			// The argument true includes inactive children. Filtering to enabled components keeps
			// parts that were already off from being switched on later.
			hiddenRenderers = Array.FindAll(GetComponentsInChildren<Renderer>(true), r => r.enabled);
			hiddenColliders = Array.FindAll(GetComponentsInChildren<Collider2D>(true), c => c.enabled);
			foreach (Renderer r in hiddenRenderers)
			{
				r.enabled = false;
			}
			foreach (Collider2D c in hiddenColliders)
			{
				c.enabled = false;
			}
		}
		else
		{
			foreach (Renderer r in hiddenRenderers)
			{
				r.enabled = true;
			}
			foreach (Collider2D c in hiddenColliders)
			{
				c.enabled = true;
			}
			hiddenRenderers = null;
			hiddenColliders = null;
		}
	}

	private void Start()
	{
		// The wander target starts at the spawn point, so a wandering NPC stays put until
		// timer_run first reaches 20 seconds.
		Start_v3 = base.transform.position;
		run_on_tag = Start_v3;
		Waitting = false;
		Near_on = false;
		if (Tip_apc != null)
		{
			Tip_apc.gameObject.SetActive(false);
		}
	}

	private void LateUpdate()
	{
		// Rebuilt every frame so pop-up tips follow the NPC's current position.
		Behit_num_v3 = new Vector3(base.transform.position.x, base.transform.position.y, -50f);
		if (minFeederTask_Num == 0)
		{
			// Example: with minTask_Num 5 and maxTask_Num 8, main task 4 or 9 hides the NPC and
			// tasks 5 through 8 show it.
			if (Game_Task.Task_Main_ID < minTask_Num || Game_Task.Task_Main_ID > maxTask_Num)
			{
				SetHidden(true);
			}
			if (Game_Task.Task_Main_ID >= minTask_Num && Game_Task.Task_Main_ID <= maxTask_Num)
			{
				base.gameObject.SetActive(true);
				SetHidden(false);
			}
			if (Apc_NpcSay_Num == thisTask_Num && Tip_apc != null)
			{
				Tip_apc.gameObject.SetActive(true);
			}
			if (Apc_NpcSay_Num != thisTask_Num && Tip_apc != null)
			{
				Tip_apc.gameObject.SetActive(false);
			}
		}
		if (minFeederTask_Num != 0)
		{
			// GetInt returns 0 when the key has never been saved.
			FeederTask_Num = PlayerPrefs.GetInt(FeederTask_Save);
			// The lower bound is one below minFeederTask_Num. With min 3 and max 5, saved values 2
			// through 5 show the NPC.
			if (FeederTask_Num < minFeederTask_Num - 1 || FeederTask_Num > maxFeederTask_Num)
			{
				SetHidden(true);
			}
			if (FeederTask_Num >= minFeederTask_Num - 1 && FeederTask_Num <= maxFeederTask_Num)
			{
				base.gameObject.SetActive(true);
				SetHidden(false);
			}
		}
		// Flat 2D Euclidean distance to the player, stored for NpcSay's camera check and the
		// proximity test below.
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));
		if (Near_Num != 0)
		{
			if (toPlayer_V3 <= 0.4f)
			{
				Near_on = true;
			}
			if (toPlayer_V3 > 0.4f)
			{
				Near_on = false;
			}
		}
		// These NPC numbers deactivate their whole GameObject once the matching team flag is 1.
		if (Apc_NpcSay_Num == 10 || Apc_NpcSay_Num == 11 || Apc_NpcSay_Num == 12 || Apc_NpcSay_Num == 35)
		{
			if (Game_Team.Apc_Nina_on == 1)
			{
				base.gameObject.SetActive(false);
			}
		}
		if (Apc_NpcSay_Num == 19 || Apc_NpcSay_Num == 36 || Apc_NpcSay_Num == 37)
		{
			if (Game_Team.Apc_Kaluo_on == 1)
			{
				base.gameObject.SetActive(false);
			}
		}
		if (Apc_NpcSay_Num == 33 || Apc_NpcSay_Num == 38 || Apc_NpcSay_Num == 39)
		{
			if (Game_Team.Apc_Louis_on == 1)
			{
				base.gameObject.SetActive(false);
			}
		}
	}

	private void FixedUpdate()
	{
		if (Move_on == 1)
		{
			// While any dialogue is open or during the post-contact wait, the NPC plays Wait and
			// does not move.
			if (UI_NpcSay.NpcSay_on || Waitting)
			{
				Npc_an.Play("Wait");
			}
			if (!UI_NpcSay.NpcSay_on && !Waitting)
			{
				// Dead zone of ±0.1 on each axis around the target counts as arrived.
				if (base.transform.position.x <= run_on_tag.x + 0.1 && base.transform.position.y <= run_on_tag.y + 0.1 && base.transform.position.x >= run_on_tag.x - 0.1 && base.transform.position.y >= run_on_tag.y - 0.1)
				{
					Npc_an.Play("Wait");
				}
				if (base.transform.position.x > run_on_tag.x + 0.1 || base.transform.position.y > run_on_tag.y + 0.1 || base.transform.position.x < run_on_tag.x - 0.1 || base.transform.position.y < run_on_tag.y - 0.1)
				{
					// Converts the slope to degrees and adds or subtracts 90 so local up points at
					// the target. Example: NPC at (0,0), target at (1,0): atan(0)=0 and dx is -1,
					// so the angle is -90, which turns up (0,1) into (1,0).
					Npc_rot_z = 57.29578f * Mathf.Atan((base.transform.position.y - run_on_tag.y) / (base.transform.position.x - run_on_tag.x));
					if (base.transform.position.x - run_on_tag.x < 0f)
					{
						Npc_rot_z -= 90f;
					}
					else
					{
						Npc_rot_z += 90f;
					}
					base.transform.localEulerAngles = new Vector3(0f, 0f, Npc_rot_z);
					Npc_an.Play("Move");
					// Moves along the rotated local up axis at 0.1 units per second.
					base.transform.Translate(Vector3.up * Time.deltaTime * 0.1f);
				}
				// The timer only advances while the NPC is free to move. Every 20 seconds it picks
				// a new target with integer offsets from -3 to 2 around the spawn point.
				if ((timer_run += Time.deltaTime) >= 20f)
				{
					timer_run = 0f;
					run_on_tag = new Vector3(Start_v3.x + UnityEngine.Random.Range(-3, 3), Start_v3.y + UnityEngine.Random.Range(-3, 3), Start_v3.z);
				}
			}
			if (Waitting)
			{
				if ((Wait_cd += Time.deltaTime) >= 3f)
				{
					Wait_cd = 0f;
					Waitting = false;
				}
			}
		}
	}

	private void NpcSay()
	{
		// Does nothing while a dialogue is already open, so a second click cannot replace the
		// current line.
		if (!UI_NpcSay.NpcSay_on)
		{
			// When the player is 2 or more units away, the camera is sent to look at this NPC.
			if (toPlayer_V3 >= 2f)
			{
				MainCamera.Look_tag_on = true;
				MainCamera.Look_tag_timer = 0f;
				MainCamera.Tag_v3 = base.transform.position;
			}
			switch (Apc_NpcSay_Num)
			{
				// Each case sets NpcSay_on and a line number. Fixed numbers override thisSay_Num
				// for certain main-task IDs.
				case 1:
					switch (Game_Task.Task_Main_ID)
					{
						case 9:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20006;
							break;
						case 11:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20008;
							break;
						case 18:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20013;
							break;
						case 20:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20015;
							break;
						default:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = thisSay_Num;
							break;
					}
					break;
				case 2:
					// With minFeederTask_Num zero this case opens no dialogue.
					if (minFeederTask_Num != 0)
					{
						if (Game_Task.Task_Main_ID < 18)
						{
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = thisSay_Num;
						}
						else
						{
							// Save state 0 gives one line. State 1 consumes one repair kit, shows
							// a loss tip and moves to state 2. State 2 gives the closing line.
							switch (FeederTask_00001.FeederTask_00001_Save)
							{
								case 0:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = 100001;
									break;
								case 1:
									if (Game_Items.Items_repairkit > 0)
									{
										Game_Items.Items_repairkit--;
										UI_3Jdk_Tip.on = true;
										UI_3Jdk_Tip.Label_text = "失去 " + Game_Items.Items_repairkit_name;
										FeederTask_00001.FeederTask_00001_Save = 2;
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = 100002;
									}
									else
									{
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = thisSay_Num;
									}
									break;
								case 2:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = 100003;
									break;
								default:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = thisSay_Num;
									break;
							}
						}
					}
					break;
				case 3:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 10:
					switch (Game_Task.Task_Main_ID)
					{
						case 30:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20025;
							break;
						case 31:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20026;
							break;
						case 32:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = 20027;
							break;
						default:
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = thisSay_Num;
							break;
					}
					break;
				case 11:
					if (Game_Task.Task_Main_ID >= 21 && Game_Task.Task_Main_ID <= 27 || Game_Task.Task_Main_ID >= 30 && Game_Task.Task_Main_ID <= 33)
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = 20028;
					}
					else
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = thisSay_Num;
					}
					break;
				case 12:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 13:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 14:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 15:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 16:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 17:
					if (minFeederTask_Num != 0)
					{
						if (Game_Task.Task_Main_ID < 34)
						{
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = thisSay_Num;
						}
						else
						{
							// Same three-state pattern as case 2, using cow milk instead of a
							// repair kit.
							switch (FeederTask_00005.FeederTask_00005_Save)
							{
								case 0:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = 100004;
									break;
								case 1:
									if (Game_Items.Items_CowMilk > 0)
									{
										Game_Items.Items_CowMilk--;
										UI_3Jdk_Tip.on = true;
										UI_3Jdk_Tip.Label_text = "失去 " + Game_Items.Items_CowMilk_name;
										FeederTask_00005.FeederTask_00005_Save = 2;
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = 100005;
									}
									else
									{
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = thisSay_Num;
									}
									break;
								case 2:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = 100006;
									break;
								default:
									UI_NpcSay.NpcSay_on = true;
									UI_NpcSay.NpcSay_Num = thisSay_Num;
									break;
							}
						}
					}
					break;
				case 18:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 19:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 20:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 21:
					if (minFeederTask_Num != 0)
					{
						// Stays on the default line until FeederTask_00005_Save reaches 9999.
						if (FeederTask_00005.FeederTask_00005_Save < 9999)
						{
							UI_NpcSay.NpcSay_on = true;
							UI_NpcSay.NpcSay_Num = thisSay_Num;
						}
						else
						{
							// With no muppet, the branch follows FeederTask_00008_Save. State 1
							// takes 5 milk without changing that save value here.
							if (Game_Items.Items_muppet <= 0)
							{
								switch (FeederTask_00008.FeederTask_00008_Save)
								{
									case 0:
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = 100007;
										break;
									case 1:
										if (Game_Items.Items_CowMilk >= 5)
										{
											Game_Items.Items_CowMilk -= 5;
											UI_3Jdk_Tip.on = true;
											UI_3Jdk_Tip.Label_text = "失去 " + Game_Items.Items_CowMilk_name;
											UI_NpcSay.NpcSay_on = true;
											UI_NpcSay.NpcSay_Num = 100008;
										}
										else
										{
											UI_NpcSay.NpcSay_on = true;
											UI_NpcSay.NpcSay_Num = thisSay_Num;
										}
										break;
									case 9999:
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = 100007;
										break;
									default:
										UI_NpcSay.NpcSay_on = true;
										UI_NpcSay.NpcSay_Num = thisSay_Num;
										break;
								}
							}
							// Runs after the block above, so it only applies when Items_muppet was
							// already positive.
							if (Game_Items.Items_muppet > 0)
							{
								UI_NpcSay.NpcSay_on = true;
								UI_NpcSay.NpcSay_Num = 100009;
							}
						}
					}
					break;
				case 22:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 23:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 24:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 25:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 26:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 27:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 28:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 29:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					// Besides the dialogue, this NPC shows a pop-up tip at its position and sets
					// UI_fire.Say_Dog1_on.
					UI_fire.Little_Tip(Behit_num_v3, "汪！");
					UI_fire.Say_Dog1_on = true;
					break;
				case 30:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 31:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 32:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 33:
					// The two checks cover every value: 2 or less gives thisSay_Num, and anything
					// higher gives the fixed line.
					if (FeederTask_00010.FeederTask_00010_Save <= 2)
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = thisSay_Num;
					}
					if (FeederTask_00010.FeederTask_00010_Save > 2)
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = 9041;
					}
					break;
				case 34:
					if (FeederTask_00010.FeederTask_00010_Save <= 2)
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = thisSay_Num;
					}
					if (FeederTask_00010.FeederTask_00010_Save > 2)
					{
						UI_NpcSay.NpcSay_on = true;
						UI_NpcSay.NpcSay_Num = 9042;
					}
					break;
				case 35:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 36:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 37:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 38:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
				case 39:
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = thisSay_Num;
					break;
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D other)
	{
		// Contact with scene or player colliders freezes a wandering NPC for 3 seconds. Setting
		// timer_run to 20 makes FixedUpdate pick a new wander target as soon as the wait ends.
		if (Move_on == 1 && (other.tag == "Scene" || other.tag == "Player"))
		{
			timer_run = 20f;
			Npc_an.Play("Wait");
			Waitting = true;
		}
		// Only NPC 23 reacts to the player attack and debuff tags below.
		if (Apc_NpcSay_Num != 23)
		{
			return;
		}
		if (!(other.tag == "Player_Zhupao_Hit") && !(other.tag == "Player_Fupao_Hit") && !(other.tag == "Player_Se_Hit") && !(other.tag == "Player_debuff_move") && !(other.tag == "Player_debuff_auto") && !(other.tag == "Player_debuff_def"))
		{
			return;
		}
		// Range(0,100) gives 0 to 99. Values 0 to 12 choose one of thirteen specific tips, and the
		// other 87 values give the default line.
		switch (UnityEngine.Random.Range(0, 100))
		{
		case 0:
			UI_fire.Little_Tip(Behit_num_v3, "Stop!Are you crazy?");
			break;
		case 1:
			UI_fire.Little_Tip(Behit_num_v3, "我可是会生气的啊");
			break;
		case 2:
			UI_fire.Little_Tip(Behit_num_v3, "从未见过如此.....");
			break;
		case 3:
			UI_fire.Little_Tip(Behit_num_v3, "更新很慢- -，没支持没动力做啊");
			break;
		case 4:
			UI_fire.Little_Tip(Behit_num_v3, "警告！");
			break;
		case 5:
			UI_fire.Little_Tip(Behit_num_v3, "警告！有这时间，还不如多点点广告！");
			break;
		case 6:
			UI_fire.Little_Tip(Behit_num_v3, "这是游戏外设定回复...作者会在这乱入一些信息，比如密码");
			break;
		case 7:
			UI_fire.Little_Tip(Behit_num_v3, "201314");
			break;
		case 8:
			UI_fire.Little_Tip(Behit_num_v3, "681180");
			break;
		case 9:
			UI_fire.Little_Tip(Behit_num_v3, "324699");
			break;
		case 10:
			UI_fire.Little_Tip(Behit_num_v3, "891572");
			break;
		case 11:
			UI_fire.Little_Tip(Behit_num_v3, "008866");
			break;
		case 12:
			UI_fire.Little_Tip(Behit_num_v3, "582233");
			break;
		default:
			UI_fire.Little_Tip(Behit_num_v3, "请停止攻击");
			break;
		}
	}

	private void OnTriggerExit2D(Collider2D other)
	{
	}

	private void OnMouseDown()
	{
		// Clicks are ignored while UI_fire.UI_open is set.
		if (UI_fire.UI_open)
		{
			return;
		}
		switch (Near_Num)
		{
			case 0:
				// If either Player or Player_1 is auto-fighting, the click shows a tip at the
				// player instead of opening a dialogue.
				if (!Player.Autoing && !Player_1.Autoing)
				{
					NpcSay();
				}
				if (Player.Autoing || Player_1.Autoing)
				{
					UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
				}
				break;
			case 1:
				// Near_on comes from the last LateUpdate, so the 0.4-unit check uses that frame's
				// distance.
				if (!Player.Autoing && !Player_1.Autoing && Near_on)
				{
					NpcSay();
				}
				if (!Player.Autoing && !Player_1.Autoing && !Near_on)
				{
					UI_fire.Little_Tip(Game.Player_V3, "距离太远");
				}
				if (Player.Autoing || Player_1.Autoing)
				{
					UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
				}
				break;
		}
	}
}

/*
 * Runs one piece of a numbered group in a tunnel level, either a floor trigger (Obj_Num 4 or less)
 * whose door_an animator shows a green or red land state, or a door panel (Obj_Num 5 to 8) that
 * slides vertically and switches five animators between green and red. Start picks a side from
 * Game.OutDian_Num and snaps each panel to an outer height of 7 or -7 (green) or an inner height
 * of 2.52 or -2.52 (red). When the player enters a floor trigger, that trigger sets the group's
 * ID_n_out flag on Map_MonsterTunnel2 if its Obj_Num equals Colse_Num; otherwise it sets ID_n_on
 * and UI_fire.Say_error_on. Every LateUpdate, each piece polls the flag pair that ID_Num picks, so
 * all pieces sharing an ID react together: out sends every panel outward slowly and turns
 * everything green, while on sends the outer panels of the chosen side inward quickly and turns
 * everything red. The pieces hold no references to one another and share state only through these
 * static flags.
 */
using UnityEngine;

/// <summary>
/// Each instance is set up in the Inspector through its public fields, and which branches run
/// depends entirely on the combination of ID_Num, Obj_Num and the side chosen in Start.
/// </summary>
public class Map_MonsterTunnel2_door : MonoBehaviour {
	//Animator
	private int LeftOrRight;
	/// <summary>
	/// Selects which of the nine static flag pairs, ID_1 to ID_9, this piece reads in LateUpdate
	/// and writes on trigger entry. A value outside 1 to 9 matches no case in either switch, so
	/// after Start the piece never changes again.
	/// </summary>
	public int ID_Num;
	/// <summary>
	/// A value of 4 or less marks a floor trigger, and 5 to 8 mark panels. Panels 5 and 7 use
	/// positive heights and 6 and 8 use negative ones, and which pair starts at the outer heights
	/// depends on the side. Values above 8 are handled nowhere, and values from 1 to 4 are treated
	/// alike, as are 0 and negatives.
	/// </summary>
	public int Obj_Num;
	/// <summary>
	/// Compared with Obj_Num only when the player enters a floor trigger. For example, a trigger
	/// with Obj_Num 3 and Colse_Num 3 sets the out flag, while a trigger with Obj_Num 2 and
	/// Colse_Num 3 sets the on flag and the error flag.
	/// </summary>
	public int Colse_Num;
	/// <summary>
	/// Played only by floor triggers, with Obj_Num 4 or less, and only in LateUpdate, so it must be
	/// assigned on those pieces; panels never touch it.
	/// </summary>
	public Animator door_an;
	/// <summary>
	/// door_an1 to door_an5 always receive the same state name together, in Start and LateUpdate,
	/// so all five must be assigned on every panel with Obj_Num 5 to 8. Floor triggers never use
	/// them.
	/// </summary>
	public Animator door_an1;
	public Animator door_an2;
	public Animator door_an3;
	public Animator door_an4;
	public Animator door_an5;

	// Use this for initialization
	void Start () {
		// A Game.OutDian_Num of 58 selects side 0, and any other value selects side 1. The two
		// conditions are complementary, so LeftOrRight always ends up as 0 or 1 before the switch.
		if (Game.OutDian_Num == 58) {
			LeftOrRight = 0;
		}
		if (Game.OutDian_Num != 58) {
			LeftOrRight = 1;
		}
		// Sets the starting layout once. On side 0, panels 5 and 6 start outward and green while 7
		// and 8 start inward and red; side 1 swaps the pairs. Only x is kept from the scene: y is
		// snapped and z is forced to -0.5, the same z that LateUpdate writes each frame. Floor
		// triggers match no inner case, so their door_an keeps whatever state it starts in.
		switch (LeftOrRight) {
		case 0:
			switch(Obj_Num){
			// On side 0, panel 5 snaps straight to y = 7 with all five animators green. Panel 6
			// mirrors it at -7.
			case 5:
				transform.position = new Vector3(transform.position.x, 7f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_green");
				door_an2.Play("MonsterTunnel2_door_green");
				door_an3.Play("MonsterTunnel2_door_green");
				door_an4.Play("MonsterTunnel2_door_green");
				door_an5.Play("MonsterTunnel2_door_green");
				break;
			case 6:
				transform.position = new Vector3(transform.position.x, -7f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_green");
				door_an2.Play("MonsterTunnel2_door_green");
				door_an3.Play("MonsterTunnel2_door_green");
				door_an4.Play("MonsterTunnel2_door_green");
				door_an5.Play("MonsterTunnel2_door_green");
				break;
			// Panels 7 and 8 start at ±2.52, the same heights the on state later drives side-0
			// panels 5 and 6 to. After an on, all four panels of that side therefore end up at the
			// inner heights.
			case 7:
				transform.position = new Vector3(transform.position.x, 2.52f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_red");
				door_an2.Play("MonsterTunnel2_door_red");
				door_an3.Play("MonsterTunnel2_door_red");
				door_an4.Play("MonsterTunnel2_door_red");
				door_an5.Play("MonsterTunnel2_door_red");
				break;
			case 8:
				transform.position = new Vector3(transform.position.x, -2.52f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_red");
				door_an2.Play("MonsterTunnel2_door_red");
				door_an3.Play("MonsterTunnel2_door_red");
				door_an4.Play("MonsterTunnel2_door_red");
				door_an5.Play("MonsterTunnel2_door_red");
				break;
			}
			break;
		case 1:
			// Side 1 mirrors side 0. Panels 5 and 6 start inward and red, and the on state in
			// LateUpdate leaves them where they are.
			switch(Obj_Num){
			case 5:
				transform.position = new Vector3(transform.position.x, 2.52f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_red");
				door_an2.Play("MonsterTunnel2_door_red");
				door_an3.Play("MonsterTunnel2_door_red");
				door_an4.Play("MonsterTunnel2_door_red");
				door_an5.Play("MonsterTunnel2_door_red");
				break;
			case 6:
				transform.position = new Vector3(transform.position.x, -2.52f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_red");
				door_an2.Play("MonsterTunnel2_door_red");
				door_an3.Play("MonsterTunnel2_door_red");
				door_an4.Play("MonsterTunnel2_door_red");
				door_an5.Play("MonsterTunnel2_door_red");
				break;
			// On side 1, panels 7 and 8 are the ones that start outward and green, so these are
			// the panels LateUpdate moves inward when the group's on flag is set.
			case 7:
				transform.position = new Vector3(transform.position.x, 7f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_green");
				door_an2.Play("MonsterTunnel2_door_green");
				door_an3.Play("MonsterTunnel2_door_green");
				door_an4.Play("MonsterTunnel2_door_green");
				door_an5.Play("MonsterTunnel2_door_green");
				break;
			case 8:
				transform.position = new Vector3(transform.position.x, -7f, -0.5f);
				door_an1.Play("MonsterTunnel2_door_green");
				door_an2.Play("MonsterTunnel2_door_green");
				door_an3.Play("MonsterTunnel2_door_green");
				door_an4.Play("MonsterTunnel2_door_green");
				door_an5.Play("MonsterTunnel2_door_green");
				break;
			}
			break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Unity runs LateUpdate after every Update of the frame, so flags raised by trigger callbacks
	/// or other scripts earlier in the frame are seen in the same frame. The out branch and the on
	/// branch cannot both run, because the on branch also requires out to be false, so out wins if
	/// both are set. When neither flag is set, nothing happens and the panels stay where Start
	/// placed them. The Play calls repeat on every frame the branch holds, not just once.
	/// </summary>
	void LateUpdate() {
		// Each of the nine cases holds the same logic and differs only in which Map_MonsterTunnel2
		// flag pair it reads. A change to the behaviour has to be copied into every case.
		switch (ID_Num) {
		case 1:
			// In the out state, floor triggers show the green land state and every panel from 5 to
			// 8 heads outward on both sides. Panels that started outward are already at their
			// target and stay there.
			if(Map_MonsterTunnel2.ID_1_out == true){
				// This check covers every Obj_Num of 4 or less, including 0 and negative values,
				// so any such piece needs door_an assigned.
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					// MoveTowards moves y at most 3 units per second toward 7 and never
					// overshoots. For example, from 2.52 the remaining 4.48 units take about 1.49
					// s; at 60 frames per second deltaTime is about 0.0167, giving about 0.05
					// units per frame and roughly 90 frames. Once y reaches 7, it stays exactly
					// there.
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					// Panel 7 heads to the same height as panel 5, and panel 8 to the same as
					// panel 6. The out layout is therefore the same on either side, unlike the on
					// layout.
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The on state applies only while out is still false. Floor triggers turn red, and
			// only the panels that started outward on the current side move inward, at 15 units
			// per second. For example, 7 down to 2.52 is 4.48 units, which takes about 0.3 s, or
			// about 0.25 units per frame at 60 frames per second.
			if(Map_MonsterTunnel2.ID_1_on == true && Map_MonsterTunnel2.ID_1_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				// The side chosen in Start decides which panels move. Side 0 moves panels 5 and 6,
				// and side 1 moves panels 7 and 8. The other pair is left untouched here, so it
				// keeps its current height and animator state.
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				// On side 1, panels 7 and 8 are pulled in from ±7 to ±2.52. Panels 5 and 6 already
				// sit at those heights from Start.
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 2 follows group 1 step for step but reads ID_2_out and ID_2_on, which only
		// triggers with ID_Num 2 set.
		case 2:
			if(Map_MonsterTunnel2.ID_2_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// As in group 1, the red inward move runs only while ID_2_out is still false, so a
			// later out flag takes over on the next frame and sends the panels back outward at the
			// slower speed.
			if(Map_MonsterTunnel2.ID_2_on == true && Map_MonsterTunnel2.ID_2_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 3 uses the ID_3 flag pair with the same outward speed of 3 and inward speed of 15.
		case 3:
			if(Map_MonsterTunnel2.ID_3_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The on branch for group 3 moves only the panels of the current side, so the panels
			// of the other pair remain untouched.
			if(Map_MonsterTunnel2.ID_3_on == true && Map_MonsterTunnel2.ID_3_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 4 reads the ID_4 flag pair and behaves like the groups before it.
		case 4:
			if(Map_MonsterTunnel2.ID_4_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// If ID_4_on and ID_4_out are both true, this condition fails and only the out branch
			// above has acted this frame.
			if(Map_MonsterTunnel2.ID_4_on == true && Map_MonsterTunnel2.ID_4_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 5 reads the ID_5 flag pair. The case label is ID_Num, not Obj_Num, even though
		// Obj_Num cases also use 5 to 8.
		case 5:
			if(Map_MonsterTunnel2.ID_5_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The red inward move for group 5 reaches ±2.52 in about 0.3 s from the outer heights,
			// as in group 1.
			if(Map_MonsterTunnel2.ID_5_on == true && Map_MonsterTunnel2.ID_5_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 6 reads the ID_6 flag pair and has the same green and red branches.
		case 6:
			if(Map_MonsterTunnel2.ID_6_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The red branch for group 6 keeps calling Play with the red state on every frame
			// while ID_6_on stays set and ID_6_out stays false.
			if(Map_MonsterTunnel2.ID_6_on == true && Map_MonsterTunnel2.ID_6_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 7 reads the ID_7 flag pair with identical movement targets of ±7 and ±2.52.
		case 7:
			if(Map_MonsterTunnel2.ID_7_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The on branch for group 7 is picked by LeftOrRight, which is fixed in Start and
			// never changes afterwards.
			if(Map_MonsterTunnel2.ID_7_on == true && Map_MonsterTunnel2.ID_7_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 8 reads the ID_8 flag pair.
		case 8:
			if(Map_MonsterTunnel2.ID_8_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// As in the other groups, floor triggers of group 8 switch to the red land state, and
			// only the current side's outer panels move inward.
			if(Map_MonsterTunnel2.ID_8_on == true && Map_MonsterTunnel2.ID_8_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		// Group 9 is the last group handled. ID_Num values above 9 fall past this switch with no
		// effect.
		case 9:
			if(Map_MonsterTunnel2.ID_9_out == true){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_green");
				}

				switch(Obj_Num){
				case 5:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 6:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 7:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				case 8:
					transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -7f, Time.deltaTime * 3f), -0.5f);
					door_an1.Play("MonsterTunnel2_door_green");
					door_an2.Play("MonsterTunnel2_door_green");
					door_an3.Play("MonsterTunnel2_door_green");
					door_an4.Play("MonsterTunnel2_door_green");
					door_an5.Play("MonsterTunnel2_door_green");
					break;
				}
			}
			// The red branch for group 9 matches the other groups, reading ID_9_on and ID_9_out.
			if(Map_MonsterTunnel2.ID_9_on == true && Map_MonsterTunnel2.ID_9_out == false){
				if(Obj_Num<=4){
					door_an.Play ("MonsterTunnel2_land_red");
				}
				switch(LeftOrRight){
				case 0:
					switch(Obj_Num){
					case 5:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 6:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				case 1:
					switch(Obj_Num){
					case 7:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, 2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					case 8:
						transform.position = new Vector3(transform.position.x, Mathf.MoveTowards (transform.position.y, -2.52f, Time.deltaTime * 15f), -0.5f);
						door_an1.Play("MonsterTunnel2_door_red");
						door_an2.Play("MonsterTunnel2_door_red");
						door_an3.Play("MonsterTunnel2_door_red");
						door_an4.Play("MonsterTunnel2_door_red");
						door_an5.Play("MonsterTunnel2_door_red");
						break;
					}
					break;
				}
			}
			break;
		}
	}

	/// <summary>
	/// Unity calls this when another 2D collider enters this object's trigger collider. The method
	/// reacts only to objects tagged Player, and only on floor triggers.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Player") {
			// Panels with Obj_Num 5 to 8 ignore player contact here, even if they have colliders.
			if(Obj_Num<=4){
				// Each case writes only to its own group's flags, so stepping on a trigger of
				// group 1 never affects group 2.
				switch(ID_Num){
				case 1:
					// The first entry into any floor trigger of group 1 decides the outcome. While
					// either flag stays set, later entries into triggers of that group do nothing
					// here.
					if(Map_MonsterTunnel2.ID_1_on == false && Map_MonsterTunnel2.ID_1_out == false){
						// A match sets the out flag only, with no error flag, and LateUpdate then
						// turns the whole group green.
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_1_out = true;
						}
						// This condition is the complement of the one above, so exactly one of the
						// two flags is set per accepted entry. A mismatch also raises
						// UI_fire.Say_error_on alongside the on flag.
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_1_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 2 repeats the same first-entry rule on the ID_2 flags.
				case 2:
					if(Map_MonsterTunnel2.ID_2_on == false && Map_MonsterTunnel2.ID_2_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_2_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_2_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 3 uses the same rule on the ID_3 flags.
				case 3:
					if(Map_MonsterTunnel2.ID_3_on == false && Map_MonsterTunnel2.ID_3_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_3_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_3_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 4 uses the same rule on the ID_4 flags, with the Obj_Num and Colse_Num of
				// the trigger that was entered.
				case 4:
					if(Map_MonsterTunnel2.ID_4_on == false && Map_MonsterTunnel2.ID_4_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_4_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_4_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 5 latches its ID_5 flags the same way on the first accepted entry.
				case 5:
					if(Map_MonsterTunnel2.ID_5_on == false && Map_MonsterTunnel2.ID_5_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_5_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_5_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 6 follows the same pattern on its ID_6 flags.
				case 6:
					if(Map_MonsterTunnel2.ID_6_on == false && Map_MonsterTunnel2.ID_6_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_6_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_6_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 7 follows the same pattern on its ID_7 flags.
				case 7:
					if(Map_MonsterTunnel2.ID_7_on == false && Map_MonsterTunnel2.ID_7_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_7_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_7_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 8 follows the same pattern on its ID_8 flags.
				case 8:
					if(Map_MonsterTunnel2.ID_8_on == false && Map_MonsterTunnel2.ID_8_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_8_out = true;
						}
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_8_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				// Group 9 is the last handled here. An ID_Num outside 1 to 9 matches no case, so
				// entering such a trigger changes no flag.
				case 9:
					if(Map_MonsterTunnel2.ID_9_on == false && Map_MonsterTunnel2.ID_9_out == false){
						if(Obj_Num == Colse_Num){
							Map_MonsterTunnel2.ID_9_out = true;
						}
						// As in every other group, a wrong trigger sets both ID_9_on and
						// UI_fire.Say_error_on in the same call.
						if(Obj_Num != Colse_Num){
							Map_MonsterTunnel2.ID_9_on = true;
							UI_fire.Say_error_on=true;
						}
					}
					break;
				}
			}
		}
	}
}

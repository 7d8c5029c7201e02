/*
 * One instance sits on each elevator button, and Num sets its role: 0 shows the lift UI and times
 * rides, 1 to 6 are floor buttons, and 100 is the exit button. Clicking a floor button while no
 * ride runs sets the shared F_num and Running, and the Num 0 instance's FixedUpdate clears Running
 * after 3 seconds and records F_num_before. While Game.UI_Town_Num is 30, each instance sets its
 * floor label and maps F_num to Town_Num and OutDian_Num. The exit button's Exit writes those
 * values into Game and resets player and UI state to leave the lift.
 */
using UnityEngine;

public class UI_Scene_Lift : MonoBehaviour {

	public int Num;
	/// <summary>
	/// Static, so a ride started by one button locks every button.
	/// </summary>
	public static bool Running;
	float Running_timer;

	/// <summary>
	/// Current floor, starting at 1.
	/// </summary>
	public static int F_num = 1;
	public static int F_num_before;
	/// <summary>
	/// Per instance; only the exit instance's copies are read, by Exit, after its own LateUpdate
	/// has filled them.
	/// </summary>
	int Town_Num;
	int OutDian_Num;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void LateUpdate () {
			if(Num==0){
			if(Game.InLift_on){
				UI_inlift.GetComponent<TweenPosition>().PlayForward();
				UI_inlift.gameObject.SetActive(true);
			}

			if(!Game.InLift_on){
				UI_inlift.GetComponent<TweenPosition>().PlayReverse();
				UI_inlift.gameObject.SetActive(false);
			}

		}
			
			if(Game.InLift_on){
			if(Num!=0 && Num!=100){
			// The current floor's button stays disabled with its icon fully opaque; other floors
			// hide the icon with alpha 0.
			if(Num == F_num){
					GetComponent<UIButton>().isEnabled = false;
					icon_on.color = new Color(1f, 1f, 1f, 1f);
			}
			if(Num != F_num){
				if(!Running){
					GetComponent<UIButton>().isEnabled = true;
				}
				icon_on.color = new Color(1f, 1f, 1f, 0f);

			}

			// A running ride disables every floor button, overriding the enable above.
			if(Running){
					GetComponent<UIButton>().isEnabled = false;
			}
		}

		if(Num == 100){
			if(Running){
					GetComponent<UIButton>().isEnabled = false;
			}
			if(!Running){
					GetComponent<UIButton>().isEnabled = true;
			}
		}

			switch (Game.UI_Town_Num) {
			case 30:
			switch (Num) {
			case 0:
				break;
			case 1:
				label_text.text = "1F";
				break;
			case 2:
				label_text.text = "-1F";
				break;
			case 3:
				label_text.text = "-2F";
				break;
			case 4:
				label_text.text = "-3F";
				break;
			case 5:
				label_text.text = "-4F";
				break;
			case 6:
				label_text.text = "-5F";
				break;
			case 100:
				break;
			}

				// For example, F_num 3 gives Town_Num 32 and OutDian_Num 72; values outside 1 to 6
				// keep the previous pair.
				switch (F_num) {
				case 1:
					Town_Num = 21;
					OutDian_Num = 70;
					break;
				case 2:
					Town_Num = 31;
					OutDian_Num = 71;
					break;
				case 3:
					Town_Num = 32;
					OutDian_Num = 72;
					break;
				case 4:
					Town_Num = 33;
					OutDian_Num = 73;
					break;
				case 5:
					Town_Num = 34;
					OutDian_Num = 74;
					break;
				case 6:
					Town_Num = 35;
					OutDian_Num = 75;
					break;
				}
				break;
			}


		}

	}

	public	UISprite icon_on;
	public 	UILabel label_text;
	void FixedUpdate()
	{

		if(Game.InLift_on && Running){
			if(Num == 0){
			Running_timer += Time.deltaTime;
				// Time accumulates only on the Num 0 instance; after 3 seconds the ride ends and
				// the timer restarts from 0.
				if(Running_timer >= 3f){
					Running_timer = 0;
					Running = false;
					F_num_before = F_num;
				}
		}
		}

	}

	public	UIPanel UI_inlift;
	void Exit(){
		Application.targetFrameRate = 60;
		Game.UI_Town_Num = Town_Num;
		Game.OutDian_Num = OutDian_Num;
		// User_Num 0 stores the destination for both tank and human, User_Num 1 only for human.
		if(Game.User_Num == 0){
		Game.Town_Num_tank = Town_Num;
		Game.OutDian_Num_tank = OutDian_Num;
			Game.Town_Num_human = Town_Num;
			Game.OutDian_Num_human = OutDian_Num;
		}
		if(Game.User_Num == 1){
			Game.Town_Num_human = Town_Num;
			Game.OutDian_Num_human = OutDian_Num;
		}

		Player.Running = false;
		Game.InTown = true;
		Game.OutDian_on = false;
		UI_fire.ToNextScene_heidi_on = true;
		Player.Autoing = false;
		Player.Lock_Tag_UI_on = false;
		UI_fire.tip_on = false;
		Game.Boss_on = false;
		UI_fire.tip_timer = 10f;
		UI_fire.To_on = true;
		// The Num 0 instance hides the lift UI in its next LateUpdate.
		Game.InLift_on = false;
		Game.near_Npc_v3 = 100000000f;
		Game.Tag_npc_v3 = Game.Null_V3;
		Game.Tag_npcTag_ID = 0;
		Player.InSeeRot_on = false;
		Player.Autoing = false;
		Player_1.Autoing = false;
	}

	void OnClick(){
		// Clicks, including exit, are ignored while a ride runs.
		if(!Running){
			switch(Num){
			case 1:
				F_num = 1;
				Running = true;
				break;
			case 2:
				F_num = 2;
				Running = true;
				break;
			case 3:
				F_num = 3;
				Running = true;
				break;
			case 4:
				F_num = 4;
				Running = true;
				break;
			case 5:
				F_num = 5;
				Running = true;
				break;
			case 6:
				F_num = 6;
				Running = true;
				break;
			case 100:
				Exit();
				break;
			}
		}
	}
}

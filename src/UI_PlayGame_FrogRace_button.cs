/*
 * Runs the frog race start button (Num 0) and the four bet buttons (Num 1 to 4), showing and
 * changing the static state on PlayGame_FrogRace. Choosing a runner sets UseID and User_on. The
 * start button then takes GameCoin from Game_Items and sets Start_on, and after a race its click
 * sets ReStart_on. Each instance locks itself for 0.3 seconds after a click to ignore double
 * clicks.
 */
using UnityEngine;

public class UI_PlayGame_FrogRace_button : MonoBehaviour {
	public int Num;
	public UILabel Label_text;
	/// <summary>
	/// Per-button lockout, set in OnClick and cleared in LateUpdate once on_timer reaches 0.3
	/// seconds. It is an instance field, so it is not shared between buttons.
	/// </summary>
	bool on;
	float on_timer;



	void Start () {
		on = false;
	}

	void LateUpdate () {

		//防止按钮双击
		if(on){
			// The timer only advances while locked and is reset to 0 on release, so each lock
			// lasts about 0.3 seconds from the first frame after the click.
			if((on_timer += Time.deltaTime) >= 0.3){
				on_timer = 0;
				on = false;
			}
		}


		switch (Num){
		// The checks run in order and later ones overwrite earlier ones within the same frame.
		// ReWard_on ("settling results") therefore wins over ReStart_on ("preparing"), which wins
		// over the rest. If none match, the button keeps last frame's state.
		case 0:	//启动按钮
			if(!PlayGame_FrogRace.Start_on && PlayGame_FrogRace.User_on && Game_Items.Items_GameCoin >= PlayGame_FrogRace.GameCoin){
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "开始游戏";
			}
			if(!PlayGame_FrogRace.Start_on && PlayGame_FrogRace.User_on && Game_Items.Items_GameCoin < PlayGame_FrogRace.GameCoin){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				Label_text.text = "硬币不足";
			}

			if(PlayGame_FrogRace.Start_on && PlayGame_FrogRace.User_on && !PlayGame_FrogRace.Over_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				Label_text.text = "游戏进行中"; 
			}
			if(!PlayGame_FrogRace.Start_on && !PlayGame_FrogRace.User_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				Label_text.text = "请押注"; 
			}

			if(PlayGame_FrogRace.Start_on && PlayGame_FrogRace.Over_on){
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "继续"; 
			}
			if(PlayGame_FrogRace.ReStart_on){//准备中
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				Label_text.text = "准备中"; 
			}

			if(PlayGame_FrogRace.ReWard_on){//结算
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				Label_text.text = "结算成绩"; 
			}


			break;
		case 1://押注1
			// A bet button is disabled when its runner is already chosen, during its own lockout,
			// or once the race has started. The chosen one reads "bet" and the others read "-".
			if(PlayGame_FrogRace.UseID == 1 ||  on ||  PlayGame_FrogRace.Start_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				if(PlayGame_FrogRace.UseID == 1){
					Label_text.text = "押注";
				}
				if(PlayGame_FrogRace.UseID != 1){
					Label_text.text = "-";
				}
			}else{
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "选择";
			}
			break;
		case 2://押注2
			if(PlayGame_FrogRace.UseID == 2 ||  on ||  PlayGame_FrogRace.Start_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);
				if(PlayGame_FrogRace.UseID == 2){
					Label_text.text = "押注";
				}
				if(PlayGame_FrogRace.UseID != 2){
					Label_text.text = "-";
				}
			}else{
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "选择";
			}
			break;
		case 3://押注3
			if(PlayGame_FrogRace.UseID == 3 ||  on ||  PlayGame_FrogRace.Start_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);

				if(PlayGame_FrogRace.UseID == 3){
					Label_text.text = "押注";
				}
				if(PlayGame_FrogRace.UseID != 3){
					Label_text.text = "-";
				}
			}else{
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "选择";
			}
			break;
		case 4://押注4
			if(PlayGame_FrogRace.UseID == 4 ||  on ||  PlayGame_FrogRace.Start_on){
				gameObject.GetComponent<UIButton>().isEnabled = false;
				Label_text.color = new Color(0.4f,0.4f,0.4f);

				if(PlayGame_FrogRace.UseID == 4){
					Label_text.text = "押注";
				}
				if(PlayGame_FrogRace.UseID != 4){
					Label_text.text = "-";
				}
			}else{
				gameObject.GetComponent<UIButton>().isEnabled = true;
				Label_text.color = new Color(1f,1f,1f);
				Label_text.text = "选择";
			}
			break;
		}





	}

	void OnClick(){
		if(!on){
			on = true;
			
			switch (Num){
			case 0:
				// Coins are only taken when a runner is picked, no race is running and the balance
				// covers the cost, the same condition that enables the button.
				if(!PlayGame_FrogRace.Start_on && PlayGame_FrogRace.User_on && Game_Items.Items_GameCoin >= PlayGame_FrogRace.GameCoin){

					Game_Items.Items_GameCoin -= PlayGame_FrogRace.GameCoin;
					PlayGame_FrogRace.Start_on = true;

				}
				// After a finished race, and outside settlement, the same button requests a
				// restart instead.
				if(PlayGame_FrogRace.Over_on && !PlayGame_FrogRace.ReWard_on){
					PlayGame_FrogRace.ReStart_on = true;
				}
				break;
			case 1:
				// Picking a runner replaces any earlier choice, and User_on lets the start button
				// become active.
				PlayGame_FrogRace.UseID = 1;
				PlayGame_FrogRace.User_on = true;
				break;
			case 2:
				PlayGame_FrogRace.UseID = 2;
				PlayGame_FrogRace.User_on = true;
				break;
			case 3:
				PlayGame_FrogRace.UseID = 3;
				PlayGame_FrogRace.User_on = true;
				break;
			case 4:
				PlayGame_FrogRace.UseID = 4;
				PlayGame_FrogRace.User_on = true;
				break;
			}
		}
	}





}

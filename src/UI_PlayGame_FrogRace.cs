/*
 * Draws the frog race track overlay: each of four markers slides along the x axis between
 * Tip_start and Tip_end in proportion to its runner's Apc_Run value. Labels show names, tips,
 * round, win rate and coin balance. All data comes from static fields on PlayGame_FrogRace and
 * Game_Items. The overlay only refreshes while UI_fire.UI_open is true and UI_fire.UI_Num is 2.
 */
using UnityEngine;

/*
 * 蛙赛
 * 	赛道NGUI
 */
public class UI_PlayGame_FrogRace : MonoBehaviour {
	public GameObject Tip_start;
	public GameObject Tip_end;
	public GameObject Tip_1;
	public GameObject Tip_2;
	public GameObject Tip_3;
	public GameObject Tip_4;
	float Tip_ToMove;
	float Tip_1_move;
	float Tip_2_move;
	float Tip_3_move;
	float Tip_4_move;
	float Scene_ToMove;


	public UILabel label_name1;
	public UILabel label_name2;
	public UILabel label_name3;
	public UILabel label_name4;
	public UILabel label_tip1;
	public UILabel label_tip2;
	public UILabel label_tip3;
	public UILabel label_tip4;

	public UILabel label_round;

	public UILabel label_GameCoin;
	
	public UILabel label_WinningProbability;



	void Start () {
		Scene_ToMove = 27.67f;						//map本地距离
		// The track width is measured once here in world space, so moving the start or end marker
		// afterwards is not picked up.
		Tip_ToMove = Tip_end.transform.position.x - Tip_start.transform.position.x;
	}
	
	void LateUpdate () {
	
		if(UI_fire.UI_open){
			if(UI_fire.UI_Num == 2){//蛙赛


				//（自己的移动（z）+-13.837前提（初始位置））/竞技场场景总长度得出0-1的值 * 赛道UI的总长度
				Tip_1_move = Mathf.Clamp((PlayGame_FrogRace.Apc_Run1+ 13.837f)/ Scene_ToMove , 0f, 1f) * Tip_ToMove;
				Tip_2_move = Mathf.Clamp((PlayGame_FrogRace.Apc_Run2+ 13.837f)/ Scene_ToMove , 0f, 1f) * Tip_ToMove;
				Tip_3_move = Mathf.Clamp((PlayGame_FrogRace.Apc_Run3+ 13.837f)/ Scene_ToMove , 0f, 1f) * Tip_ToMove;
				Tip_4_move = Mathf.Clamp((PlayGame_FrogRace.Apc_Run4+ 13.837f)/ Scene_ToMove , 0f, 1f) * Tip_ToMove;

				// Only x changes; each marker keeps its own y and z.
				Tip_1.transform.position = new Vector3(Tip_1_move + Tip_start.transform.position.x,Tip_1.transform.position.y,Tip_1.transform.position.z);
				Tip_2.transform.position = new Vector3(Tip_2_move + Tip_start.transform.position.x,Tip_2.transform.position.y,Tip_2.transform.position.z);
				Tip_3.transform.position = new Vector3(Tip_3_move + Tip_start.transform.position.x,Tip_3.transform.position.y,Tip_3.transform.position.z);
				Tip_4.transform.position = new Vector3(Tip_4_move + Tip_start.transform.position.x,Tip_4.transform.position.y,Tip_4.transform.position.z);




				//NGUI label
				label_name1.text = "1号：" + PlayGame_FrogRace.Apc_Name1;
				label_name2.text = "2号：" + PlayGame_FrogRace.Apc_Name2;
				label_name3.text = "3号：" + PlayGame_FrogRace.Apc_Name3;
				label_name4.text = "4号：" + PlayGame_FrogRace.Apc_Name4;

				label_tip1.text = PlayGame_FrogRace.Apc_Tip1;
				label_tip2.text = PlayGame_FrogRace.Apc_Tip2;
				label_tip3.text = PlayGame_FrogRace.Apc_Tip3;
				label_tip4.text = PlayGame_FrogRace.Apc_Tip4;

				// Win rate is wins over rounds times 100, rounded to a whole number; for example 3
				// of 4 gives "75%". With no rounds yet it shows a dash, so no division by zero
				// happens.
				if(PlayGame_FrogRace.Round_Max_FrogRace >= 1){
					label_WinningProbability.text = "胜率 " + Mathf.Clamp(((float)PlayGame_FrogRace.Win_Round_FrogRace/(float)PlayGame_FrogRace.Round_Max_FrogRace) * 100,0,100).ToString("0") + "%";
				}
				if(PlayGame_FrogRace.Round_Max_FrogRace <= 0){
					label_WinningProbability.text = "胜率 -%";
				}




				label_round.text = "第 " + PlayGame_FrogRace.Round +  " 回合";


			// The balance is tinted red with an NGUI color tag when it is below the entry cost.
			if(Game_Items.Items_GameCoin >= PlayGame_FrogRace.GameCoin){
				label_GameCoin.text = "[FFFFFF]" + Game_Items.Items_GameCoin + "[FFFFFF]/" + PlayGame_FrogRace.GameCoin  + " 游戏机硬币";
			}
			if(Game_Items.Items_GameCoin < PlayGame_FrogRace.GameCoin){
				label_GameCoin.text = "[FF0000]" + Game_Items.Items_GameCoin + "[FFFFFF]/" + PlayGame_FrogRace.GameCoin + " 游戏机硬币";
			}



			}

		}


	}
}

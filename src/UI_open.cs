/*
 * Opens and closes the game menus. OnClick first calls Game.Game_AllReTurn, then thisNum 0 opens
 * the map UI and thisNum 1 closes the UI and leaves town. Other scripts open the frog race by
 * setting OpenGame_FrogRace_on, which LateUpdate consumes once and handles.
 */
using UnityEngine;

/*
 * 打开UI
 * 游戏菜单的开启
 */

public class UI_open : MonoBehaviour {
	public int thisNum;
	public static bool OpenGame_FrogRace_on = false;


	void Start () {
		OpenGame_FrogRace_on = false;
	}
	
	void LateUpdate () {
		if(OpenGame_FrogRace_on){
			// The flag is cleared before the call, so the race screen is set up only once per
			// request.
			OpenGame_FrogRace_on = false;

			OpenGame_FrogRace();
		}
	}




	void OnClick(){
		Game.Game_AllReTurn();//所有还原
		switch (thisNum){
		case 0:
			UI_fire.UI_open = true;
			UI_fire.UI_Num = 0;//地图
			break;
		case 1:
			UI_fire.UI_open = false;

			if(Game.InTown){
				Game.InTown = false;
			}

			if(Game.PlayGame_on){
				Game.InTown = false;
				Game.OutDian_on = false;
				Game.ToOutDian_Off = true;
			}

			break;

		}
	}

	void OpenGame_FrogRace(){
		UI_fire.UI_open = true;
		UI_fire.UI_Num = 2;//蛙赛
		// Restart is held for 10 seconds and the round counter starts from 0. Targeting, tips,
		// auto flags and Game.Stop are cleared as the race screen opens.
		PlayGame_FrogRace.ReStart_on_timer = 10;//等开屏10秒
		PlayGame_FrogRace.ReStart_on = true;
		PlayGame_FrogRace.Round = 0;
		Player.Lock_Tag_UI_on = false;
		UI_fire.tip_on = false;
		Game.Boss_on = false;
		UI_fire.tip_timer = 8f;
		Game.near_Npc_v3 = 100000000f;
		Game.Tag_npc_v3 = Game.Null_V3;
		Game.Tag_npcTag_ID = 0;
		Player.InSeeRot_on = false;
		Player.Autoing = false;
		Player_1.Autoing = false;
		Game.Stop = false;
	}
}

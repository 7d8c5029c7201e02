/*
 * When the static ReTurn flag is set, including on the first LateUpdate, clears six Player
 * immunity flags and hides three objects. Then, for Game.User_Num 0 only, it shows both fupao7
 * objects when Player_Fupao.Fupao_Num is 6, and Player_Cpu7 when Player_Cpu.Cpu_Num is 6 and
 * Game.Player_cpu_OK is true.
 */
using UnityEngine;

public class ZB_All : MonoBehaviour {

	public static bool ReTurn = false;

	public GameObject
	Player_fupao7_1,
	Player_fupao7_2,
	Player_Cpu7;
	
	

	
	void Start () {
		ReTurn = true;
	}

	void LateUpdate () {
		if(ReTurn == true){
			ReTurn = false;
			
			// None of the six flags is set back to true in this class.
			Player.Immune_move_on 	= false;
			Player.Immune_auto_on 	= false;
			Player.Immune_def_on 	= false;
			Player.Immune_zhupao_on = false;
			Player.Immune_fupao_on 	= false;
			Player.Immune_se_on 	= false;
			
			Player_fupao7_1.gameObject.SetActive(false);
			Player_fupao7_2.gameObject.SetActive(false);
			Player_Cpu7.gameObject.SetActive(false);
			

			if(Game.User_Num == 0){
				if(Player_Fupao.Fupao_Num == 6){
					Player_fupao7_1.gameObject.SetActive(true);
					Player_fupao7_2.gameObject.SetActive(true);
				}
				if(Player_Cpu.Cpu_Num == 6 && Game.Player_cpu_OK){
					Player_Cpu7.gameObject.SetActive(true);
				}
			}
		}
	}
}

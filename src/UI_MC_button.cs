/*
 * Steps MainCamera.MC_temp down for Num 0 or up for Num 1, then sets MainCamera.ReTurn_on on every
 * click, even for other Num values.
 */
using UnityEngine;

public class UI_MC_button : MonoBehaviour {
	public int Num;


	void Start () {
	
	}
	
	void Update () {
	
	}


	void OnClick(){

		switch (Num){
		case 0:
			MainCamera.MC_temp--;
			break;
		case 1:
			MainCamera.MC_temp++;
			break;
		}
		MainCamera.ReTurn_on = true;
	}


}

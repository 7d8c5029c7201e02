/*
 * Close button: Num picks which static on flag to clear (0 tip, 1 password, 2 repair kit, 3 tab
 * panel, 4 iOS purchase); other values do nothing.
 */
using UnityEngine;

public class UI_3Jdk_close : MonoBehaviour {
	public int Num;


	void Start () {
	
	}
	
	void Update () {
	
	}



	void OnClick(){

		switch (Num){
		case 0:

			UI_3Jdk_Tip.on = false;
			break;
		case 1:

			UI_3Jdk_Mima.on = false;
			break;
		case 2:

			UI_3Jdk_Repairkit.on = false;
			break;
		case 3:
			
			UI_3Jdk_Tab_OffOn.on = false;
			break;

		case 4:
			
			AppStore_obj.iOS_Buy_on = false;
			break;
		}

	}

}

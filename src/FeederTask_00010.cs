/*
 * Keeps a quest stage loaded from PlayerPrefs and saves it back once a second while it is non-zero
 * and below 9999. While UI_fire.UI_open is set and entry 11 is selected, it writes Task_tip into
 * the task list's shared tip. Unlike the other tasks, it adds no list button.
 */
using UnityEngine;

public class FeederTask_00010 : MonoBehaviour { 

	public static int FeederTask_00010_Save;

	int Temp;

	float timer = 1;
	string Task_tip;
	
	void Start () {

		FeederTask_00010_Save = PlayerPrefs.GetInt ("FeederTask_00010_Save", 0);
					
	}
	
	void LateUpdate () {
		
		if (FeederTask_00010_Save != 0 && FeederTask_00010_Save < 9999) {

				if((timer += Time.deltaTime) >= 1)
				{
					timer = 0;
					
					PlayerPrefs.SetInt ("FeederTask_00010_Save", FeederTask_00010_Save);
				}
				
				if (UI_fire.UI_open == true ) {
					
					// The tip is copied before the switch below sets Task_tip for the current
					// stage.
					if (UI_2Jdk_TaskList.Num_ID == 11) {
						UI_2Jdk_TaskList.text_tip = Task_tip;
					}

						switch (FeederTask_00010_Save) {

						case 1:
							Task_tip ="";
							break;

						case 2:
							Task_tip ="";
							break;

						case 3:
							Task_tip ="";
							break;

						case 4:
							Task_tip ="";
							break;

						case 5:
							Task_tip ="";
							break;
	
						default:
							Task_tip = "";
								break;
								
						}
						
				}

		}

	}
		
}

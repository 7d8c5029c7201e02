/*
 * Tracks a saved quest stage. While it is non-zero and below 9999, LateUpdate saves it to
 * PlayerPrefs once a second, adds task-list entry 9 once, and fills the tip while UI_fire.UI_open
 * is set.
 */
using UnityEngine;

public class FeederTask_00008 : MonoBehaviour { 
	public static int FeederTask_00008_Save;
	float timer = 1;
	
	string Task_name;
	string Task_tip;

	bool on;

	void Start () {
		
		FeederTask_00008_Save = PlayerPrefs.GetInt ("FeederTask_00008_Save", 0);
		
		Task_name = "更多的牛奶";
		on = false;
		
	}
	void LateUpdate () {

		// Clearing on at 9999 or above lets the entry be added again if the stage returns to the
		// active range.
		if (FeederTask_00008_Save >= 9999) {
			on = false;		
		}

		if (FeederTask_00008_Save != 0 && FeederTask_00008_Save < 9999) {
			
			if((timer += Time.deltaTime) >= 1)
			{
				timer = 0;
				
				if(on == false)
				{
					UI_2Jdk_TaskList.AddButton(9, -9, Task_name,"FeederTask_00008_Save");
					on = true;
				}
				
				PlayerPrefs.SetInt ("FeederTask_00008_Save", FeederTask_00008_Save);
			}

			if (UI_fire.UI_open == true) {
				
				// The tip is copied before the switch updates Task_tip, so the text lags one
				// frame.
				if (UI_2Jdk_TaskList.Num_ID == 9) {
					UI_2Jdk_TaskList.text_tip = Task_tip;
				}
				
				switch (FeederTask_00008_Save) {
					
				
				case 1:
					Task_tip = "请你再多带些牛奶回来吧。\n\n" + Game_Items.Items_CowMilk_name + "： " +Game_Items.Items_CowMilk + "/5";
					break;
					
					
				}
				
			}
			
	
		}

		
	}
	
}

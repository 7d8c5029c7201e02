/*
 * Tracks a saved quest stage. Start loads it from PlayerPrefs. While it is non-zero and below
 * 9999, LateUpdate saves it back once a second, adds task-list entry 6 once, and builds the tip
 * text while UI_fire.UI_open is set.
 */
using UnityEngine;

public class FeederTask_00005 : MonoBehaviour {
	public static int FeederTask_00005_Save;
	/// <summary>
	/// Starts at 1 so the first active frame saves and adds the entry at once.
	/// </summary>
	float timer = 1;

	string Task_name;
	string Task_tip;

	bool on;

	void Start () {

		FeederTask_00005_Save = PlayerPrefs.GetInt ("FeederTask_00005_Save", 0);

		Task_name = "寻找牛奶";
		on = false;

	}
	void LateUpdate () {

		if (FeederTask_00005_Save != 0 && FeederTask_00005_Save < 9999) {

			if((timer += Time.deltaTime) >= 1)
			{
				timer = 0;

				if(on == false)
				{
					UI_2Jdk_TaskList.AddButton(6, -6, Task_name,"FeederTask_00005_Save");
					on = true;
				}

				PlayerPrefs.SetInt ("FeederTask_00005_Save", FeederTask_00005_Save);
			}


			if (UI_fire.UI_open == true) {

				// The tip is copied before the switch below updates Task_tip, so the shown text
				// lags one frame.
				if (UI_2Jdk_TaskList.Num_ID == 6) {
					UI_2Jdk_TaskList.text_tip = Task_tip;
				}

				switch (FeederTask_00005_Save) {
				
				case 1:
					Task_tip = "这一家准备增加新成员了，仅靠基地的食物并不能提供良好的营养，去外面带些牛奶回来吧。\n\n" + Game_Items.Items_CowMilk_name + "： " +  Game_Items.Items_CowMilk + "/1";
					break;

				case 2:
					Task_tip = "再次与雷欧对话";
					break;
				
			
				}
			
			}
		

		}


	}

}

/*
 * Tracks one saved task stage loaded from PlayerPrefs. While the stage is from 1 to 9998, it adds
 * task-list slot 3 once and writes the stage back once a second. While the UI is open and slot 3
 * is selected, it supplies that slot's tip.
 */
using UnityEngine;

public class FeederTask_00002 : MonoBehaviour {

	public static int 	FeederTask_00002_Save;

	string			Task_name;
	string			Task_tip;
	/// <summary>
	/// Starting at 1 makes the first qualifying LateUpdate add the button and save immediately.
	/// </summary>
	float 			timer=1f;
	bool			on;

	void Start () 
	{
		FeederTask_00002_Save = PlayerPrefs.GetInt ("FeederTask_00002_Save", 0);
		Task_name = "少女心";		
		on = false;
	}

	void LateUpdate () 
	{
		if(FeederTask_00002_Save!=0 && FeederTask_00002_Save<9999)
		{
			if((timer+=Time.deltaTime) >= 1)
			{
				timer=0;
				if(on == false)
				{
					UI_2Jdk_TaskList.AddButton(3, -3, Task_name, "FeederTask_00002_Save");
					on = true;
				}
				PlayerPrefs.SetInt ("FeederTask_00002_Save", FeederTask_00002_Save);
			}

			if(UI_fire.UI_open==true)
			{
				if(UI_2Jdk_TaskList.Num_ID==3)
				{
					// The tip is passed on before the switch below sets it, so it shows one frame
					// later.
					UI_2Jdk_TaskList.text_tip = Task_tip;
				}

				switch (FeederTask_00002_Save)
				{
					case 1: 	
					Task_tip =  "给莉娜做个装饰";
					break;
				}
			}
		}
	}
}

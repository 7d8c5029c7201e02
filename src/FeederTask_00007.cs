/*
 * Keeps a quest stage in the static FeederTask_00007_Save and restores it from PlayerPrefs at
 * Start. While the stage is between 1 and 9998, it saves the stage every second, adds task list
 * button 8 once and supplies a tip when entry 8 is selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeederTask_00007 : MonoBehaviour
{
    public static int FeederTask_00007_Save;  //剧情任务进度

    private string Task_name;
    private string Task_tip;
    private bool on;
    private float timer = 1f;

    private void Start()
    {
        FeederTask_00007_Save = PlayerPrefs.GetInt("FeederTask_00007_Save", 0);
        Task_name = "强化材料";
        on = false;
    }

    private void LateUpdate()
    {
        if (FeederTask_00007_Save != 0 && FeederTask_00007_Save < 9999)
        {
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;
                if (!on)
                {
                    UI_2Jdk_TaskList.AddButton(8, -8, Task_name, "FeederTask_00007_Save");
                    on = true;
                }
                PlayerPrefs.SetInt("FeederTask_00007_Save", FeederTask_00007_Save);
            }

            if (UI_fire.UI_open)
            {
                if (UI_2Jdk_TaskList.Num_ID == 8)
                {
                    UI_2Jdk_TaskList.text_tip = Task_tip;
                }
                // Stage 1 sets an empty tip; any other stage keeps the last tip set.
                switch (FeederTask_00007_Save)
                {
                    case 1:
                        Task_tip = string.Empty;
                        break;
                }
            }
        }
    }
}

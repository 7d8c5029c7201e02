/*
 * Tracks a quest stage in the static FeederTask_00009_Save but adds no task list button; it only
 * supplies tip text to entry 10 while the UI is open. At Start, stage 1 may move to stage 2 by
 * chance. While the stage is between 1 and 9998, it is written to PlayerPrefs once per second.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeederTask_00009 : MonoBehaviour
{
    public static int FeederTask_00009_Save;  //剧情任务进度

    private string Task_tip;
    private float timer = 1f;
    private int Temp;
    
    private void Start()
    {
        FeederTask_00009_Save = PlayerPrefs.GetInt("FeederTask_00009_Save", 0);

        switch (FeederTask_00009_Save)
        {
            case 1:
                // Integer Random.Range excludes its upper bound, so Temp is 1 to 4. Each Start at
                // stage 1 therefore has a one-in-four chance to reach stage 2, which is saved at
                // once.
                Temp = Random.Range(1, 5);
                if (Temp == 1)
                {
                    FeederTask_00009_Save = 2;
                    PlayerPrefs.SetInt("FeederTask_00009_Save", FeederTask_00009_Save);
                }

                break;
        }
    }

    private void LateUpdate()
    {
        if (FeederTask_00009_Save != 0 && FeederTask_00009_Save < 9999)
        {
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;
                PlayerPrefs.SetInt("FeederTask_00009_Save", FeederTask_00009_Save);
            }

            if (UI_fire.UI_open)
            {
                if (UI_2Jdk_TaskList.Num_ID == 10)
                {
                    UI_2Jdk_TaskList.text_tip = Task_tip;
                }
                switch (FeederTask_00009_Save)
                {
                    case 1:
                        Task_tip = "可怜的小狗，不舍得走吗";
                        break;
                    case 2:
                        Task_tip = "可怜的小狗，不舍得走吗";
                        break;
                    case 3:
                        Task_tip = "愚蠢……";
                        break;
                    // Any stage without a case, such as 4, clears the tip.
                    default:
                        Task_tip = string.Empty;
                        break;
                }
            }
        }
    }
}

/*
 * Tracks a story quest whose stage is the static FeederTask_00004_Save. Start loads it from
 * PlayerPrefs, and while the quest is active it is saved back about once a second. The first save
 * tick also adds the quest's button to UI_2Jdk_TaskList. While UI_fire.UI_open is set, a tip is
 * chosen for each stage and copied to the list when entry 5 is selected.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeederTask_00004 : MonoBehaviour
{
    public static int FeederTask_00004_Save;  //剧情任务进度

    private string Task_name;
    private string Task_tip;
    private bool on;
    /// <summary>
    /// Starting at 1 lets the first active LateUpdate pass the one-second check at once.
    /// </summary>
    private float timer = 1f;

    private void Start()
    {
        FeederTask_00004_Save = PlayerPrefs.GetInt("FeederTask_00004_Save", 0);
        Task_name = "卡洛的挑战";
        on = false;
    }

    private void LateUpdate()
    {
        // Stage 0 means not started and 9999 or more means finished; both skip all work, including
        // saving.
        if (FeederTask_00004_Save != 0 && FeederTask_00004_Save < 9999)
        {
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;
                if (!on)
                {
                    UI_2Jdk_TaskList.AddButton(5, -5, Task_name, "FeederTask_00004_Save");
                    on = true;
                }
                PlayerPrefs.SetInt("FeederTask_00004_Save", FeederTask_00004_Save);
            }

            if (UI_fire.UI_open)
            {
                // The copy runs before the switch, so the list receives the tip chosen on the
                // previous frame.
                if (UI_2Jdk_TaskList.Num_ID == 5)
                {
                    UI_2Jdk_TaskList.text_tip = Task_tip;
                }
                switch(FeederTask_00004_Save)
                {
                    case 1:
                        Task_tip = "前往约定地点（迷雾城镇下方海岸），不使用战车,击败灰色者二队队长-卡洛";
                        break;
                    case 2:
                        Task_tip = "前往约定地点（迷雾城镇下方海岸），不使用战车,击败灰色者二队队长-卡洛";
                        break;
                    case 3:
                        Task_tip = "返回基地与卡洛交谈";
                        break;
                    case 4:
                        Task_tip = "再次与卡洛交谈";
                        break;
                    case 5:
                        Task_tip = "返回基地与卡洛交谈";
                        break;
                }
            }
        }
    }
}

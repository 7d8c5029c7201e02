/*
 * Keeps a quest stage in a static int loaded from PlayerPrefs; while the stage is between 1 and
 * 9998, it adds one task-list entry once, re-saves the stage about once a second, and, with the
 * fire UI open, fills the tip text for entry 2 from the stage.
 */
using UnityEngine;

public class FeederTask_00001 : MonoBehaviour {

    public static int FeederTask_00001_Save;

    /// <summary>
    /// 任务名字
    /// </summary>
    string Task_name;

    /// <summary>
    /// 任务提示
    /// </summary>
    string Task_tip;

    /// <summary>
    /// 是否已显示
    /// </summary>
    bool on;

    /// <summary>
    /// Starts at 1 so the first active frame passes the one-second check at once.
    /// </summary>
    float timer = 1;
    #region

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        FeederTask_00001_Save = PlayerPrefs.GetInt("FeederTask_00001_Save", 0);
        Task_name = "着急的女猎人";
        on = false;
    }
    #endregion

    void LateUpdate()
    {
        if (FeederTask_00001_Save != 0 && FeederTask_00001_Save < 9999)
        {
            

            if ((timer += Time.deltaTime) >= 1)
            {
                timer = 0;
                if (!on)
                {
                    UI_2Jdk_TaskList.AddButton(2, -2, Task_name, "FeederTask_00001_Save");
                    on = true;
                }

                PlayerPrefs.SetInt("FeederTask_00001_Save", FeederTask_00001_Save);
            }

            if (UI_fire.UI_open)
            {
                if (UI_2Jdk_TaskList.Num_ID == 2)
                {
                    // Task_tip is set below, so this shows the tip built on the previous frame.
                    UI_2Jdk_TaskList.text_tip = Task_tip;
                }

                switch (FeederTask_00001_Save)
                {
                    case 1:
                        // Shows held repair kits against the one needed.
                        Task_tip = "现在都喜欢自称猎人吗？哼……天真的孩子，给伊利亚带个修理包吧" + "\n\n" + Game_Items.Items_repairkit_name + "：" + Game_Items.Items_repairkit + "/1";
                        break;
                    case 2:
                        Task_tip = "再次与伊利亚对话";
                        break;
                }
            }
        }
    }
}

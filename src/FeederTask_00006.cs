/*
 * Keeps the stage of a story quest in a static field, saves it once a second, adds task list
 * button 7 once and feeds it one fixed tip. It also starts the tow sequence, either when the stage
 * is 2 at Start or when another script sets the static Tow_on. That sequence raises
 * UI_fire.Say_closedoor_on, shows Apc_Coffin and sets Player_Tow.ReTurn so the towed object snaps
 * to its tow point.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeederTask_00006 : MonoBehaviour
{
    public static int FeederTask_00006_Save = 0;  //剧情任务进度

    private string Task_name;
    private string Task_tip;
    private bool on;
    public GameObject Apc_Coffin;
    public static bool Tow_on;
    private float timer = 1f;

    private void Start()
    {
        FeederTask_00006_Save = PlayerPrefs.GetInt("FeederTask_00006_Save", 0);
        Task_name = "大多数的猎人";
        on = false;
        // Reloading at stage 2 restores the coffin and tow state the running game had set.
        if (FeederTask_00006_Save == 2)
        {
            UI_fire.Say_closedoor_on = true;
            Apc_Coffin.SetActive(true);
            Player_Tow.ReTurn = true;
        }
    }

    private void LateUpdate()
    {
        if (FeederTask_00006_Save != 0 && FeederTask_00006_Save < 9999)
        {
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0f;
                if (!on)
                {
                    UI_2Jdk_TaskList.AddButton(7, -7, Task_name, "FeederTask_00006_Save");
                    on = true;
                }
                PlayerPrefs.SetInt("FeederTask_00006_Save", FeederTask_00006_Save);
            }

            if (UI_fire.UI_open)
            {
                if (UI_2Jdk_TaskList.Num_ID == 7)
                {
                    UI_2Jdk_TaskList.text_tip = Task_tip;
                }
                Task_tip = "找个地方安葬这个猎人吧";
            }

            if (Tow_on)
            {
                UI_fire.Say_closedoor_on = true;
                // Cleared at once so each request runs the setup only once.
                Tow_on = false;
                Apc_Coffin.SetActive(true);
                Player_Tow.ReTurn = true;
            }


        }
    }
}

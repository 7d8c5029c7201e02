/*
 * Builds the exchange list once when UI_fire.UI_open is true and UI_fire.UI_Num is 1. Start copies
 * the inspector references into statics, so the static AddGameExchange_button can clone the
 * template under the grid. The static on flag stops a second build after the first. A button is
 * added for each of the six *7_Have flags that is 0, tagged with an ID from 107 to 607 that
 * UI_2Jdk_GameExchange_button reads.
 */
using UnityEngine;

public class UI_2Jdk_GameExchange : MonoBehaviour {
    public static bool on = false;
    public static GameObject Grid_Tag;
    public GameObject Grid_Tag_obj;
    public static UIGrid Grid_Tag2;
    public UIGrid Grid_Tag_obj2;
    public static GameObject GameExchange_button;
    public GameObject GameExchange_button_obj;

    public UIScrollView ScrollView_obj;
    public static UIScrollView ScrollView;

    void Start ()
    {
        Grid_Tag = Grid_Tag_obj;
        Grid_Tag2 = Grid_Tag_obj2;
        GameExchange_button = GameExchange_button_obj;
        ScrollView = ScrollView_obj;

        on = false;
    }
    /// <summary>
    /// Num is set on the template before cloning so the copy carries the ID. obj_y is used for both
    /// x and y, and then the grid is re-enabled and the scroll view reset.
    /// </summary>
    public static void AddGameExchange_button( int GameExchange_Num_ID, float obj_y)
    {
        GameExchange_button.GetComponent<UI_2Jdk_GameExchange_button>().Num = GameExchange_Num_ID;
        GameObject Day_Item_Button = NGUITools.AddChild(Grid_Tag, GameExchange_button);
        Transform Day_Item_Button2 = Day_Item_Button.transform;
        Day_Item_Button2.localPosition = new Vector3(obj_y, obj_y, 0);
        Grid_Tag2.enabled = true;
        ScrollView.ResetPosition();
    }
	
	void LateUpdate ()
    {
        if (UI_fire.UI_open == true && on == false && UI_fire.UI_Num == 1)
        {
            on = true;
            if(Player_Zhupao.Zhupao7_Have == 0)
            {
                AddGameExchange_button(107,1);
            }
            if (Player_Fupao.Fupao7_Have == 0)
            {
                AddGameExchange_button(207, 1);
            }
            if (Player_SE.Se7_Have == 0)
            {
                AddGameExchange_button(307, 1);
            }
            if (Player_Cpu.Cpu7_Have == 0)
            {
                AddGameExchange_button(407, 1);
            }
            if (Player_Power.Power7_Have == 0)
            {
                AddGameExchange_button(507, 1);
            }
            if (Player_Chassis.Chassis7_Have == 0)
            {
                AddGameExchange_button(607, 1);
            }
        }
    }

	void Update ()
    {
    }
}

/*
 * Builds a scrollable NGUI list of item buttons for one category. Start copies the
 * inspector-assigned grid, the two button templates and the scroll view into static fields, so the
 * static AddZB_button can work without an instance; Start must have run first. Each LateUpdate
 * checks UI_fire.UI_open, Retrun_on and UI_2Jdk.UI_2jdk_Num == 2. When all three hold, it clears
 * Retrun_on and adds one button for each owned item of the category in UI_2Jdk.UI_ZB_Num. Buttons
 * are only added here and never removed.
 */
using UnityEngine;

public class UI_2Jdk_ZBliebiao : MonoBehaviour
{

    /// <summary>
    /// Static copies of the serialized fields next to them. They stay null until Start runs, and a
    /// later instance's Start overwrites them.
    /// </summary>
    public static GameObject Grid_Tag;
    public GameObject Grid_Tag_obj;
    public static UIGrid Grid_Tag2;
    public UIGrid Grid_Tag_obj2;

    /// <summary>
    /// AddZB_button clones this template for any Type of 3 or less; it clones ZB2_button for any
    /// Type above 3.
    /// </summary>
    public static GameObject ZB1_button;
    public GameObject ZB1_button_obj;

    public static GameObject ZB2_button;
    public GameObject ZB2_button_obj;

    public UIScrollView ScrollView_obj;
    public static UIScrollView ScrollView;




    /// <summary>
    /// Publishes the inspector references to the statics so that AddZB_button and LateUpdate can
    /// reach them.
    /// </summary>
    void Start()
    {

        Grid_Tag = Grid_Tag_obj;
        Grid_Tag2 = Grid_Tag_obj2;

        ZB1_button = ZB1_button_obj;
        ZB2_button = ZB2_button_obj;
        ScrollView = ScrollView_obj;


    }

    /// <summary>
    /// Type picks the template, ZB_Num_ID goes into the clone's button component, and obj_y sets
    /// its position. The two conditions cannot both hold, so each call adds exactly one child under
    /// Grid_Tag.
    /// </summary>
    public static void AddZB_button(int Type, int ZB_Num_ID, float obj_y)
    {

        if (Type <= 3)
        {

            // The ID is written into the template's component before the next line clones that
            // template, so the template itself keeps the last ID assigned.
            ZB1_button.GetComponent<UI_2Jdk_ZBliebiao_button>().Num = ZB_Num_ID;

            GameObject Sz_Obj = NGUITools.AddChild(Grid_Tag, ZB1_button);
            Transform Sz_position = Sz_Obj.transform;


            // Both x and y take obj_y. For example, Type 2 with obj_y 3 lands at (3, 3, 0).
            Sz_position.localPosition = new Vector3(obj_y, obj_y, 0);
        }

        if (Type > 3)
        {

            ZB2_button.GetComponent<UI_2Jdk_ZBliebiao_button>().Num = ZB_Num_ID;

            GameObject Sz_Obj = NGUITools.AddChild(Grid_Tag, ZB2_button);
            Transform Sz_position = Sz_Obj.transform;


            // Here x stays 0. For example, Type 5 with obj_y 3 lands at (0, 3, 0).
            Sz_position.localPosition = new Vector3(0, obj_y, 0);
        }

        // Runs after either branch and repeats for every button added, so a category with seven
        // items re-enables the grid and resets the scroll view seven times.
        Grid_Tag2.enabled = true;
        ScrollView.ResetPosition();
    }




    /// <summary>
    /// Public request flag that this file only clears. Once it is cleared below, the list is not
    /// built again until the flag is true again.
    /// </summary>
    public static bool Retrun_on = false;



    /// <summary>
    /// Polled every frame. If UI_2jdk_Num is not 2, Retrun_on stays true and the check repeats the
    /// next frame, so the list is built the first frame all three conditions match.
    /// </summary>
    void LateUpdate()
    {

        if (UI_fire.UI_open == true)
        {
            if (Retrun_on == true)
            {

                if (UI_2Jdk.UI_2jdk_Num == 2)
                {
                    // Cleared before the switch, so a UI_ZB_Num outside 1 to 6 still uses up the
                    // request without adding any button.
                    Retrun_on = false;





                    // Every case follows one pattern: ID = category × 100 + slot, and obj_y =
                    // slot. Slot 2 is added at obj_y 0 with no ownership check. Slots 1 and 3 to 7
                    // are added only when their Have flag equals exactly 1. For example, category
                    // 4 with Cpu5_Have = 1 adds ID 405 at obj_y 5 from the second template.
                    switch (UI_2Jdk.UI_ZB_Num)
                    {


                        case 1:

                            // Slot 2 is added first and unconditionally, so the list for
                            // categories 1 to 6 always has at least one button.
                            AddZB_button(1, 102, 0);

                            if (Player_Zhupao.Zhupao1_Have == 1)
                            {
                                AddZB_button(1, 101, 1);
                            }

                            if (Player_Zhupao.Zhupao3_Have == 1)
                            {
                                AddZB_button(1, 103, 3);
                            }

                            if (Player_Zhupao.Zhupao4_Have == 1)
                            {
                                AddZB_button(1, 104, 4);
                            }

                            if (Player_Zhupao.Zhupao5_Have == 1)
                            {
                                AddZB_button(1, 105, 5);
                            }

                            if (Player_Zhupao.Zhupao6_Have == 1)
                            {
                                AddZB_button(1, 106, 6);
                            }

                            if (Player_Zhupao.Zhupao7_Have == 1)
                            {
                                AddZB_button(1, 107, 7);
                            }

                            break;


                        case 2:

                            // Category 2 checks the Player_Fupao flags, giving IDs 201 to 207.
                            AddZB_button(2, 202, 0);

                            if (Player_Fupao.Fupao1_Have == 1)
                            {
                                AddZB_button(2, 201, 1);
                            }

                            if (Player_Fupao.Fupao3_Have == 1)
                            {
                                AddZB_button(2, 203, 3);
                            }

                            if (Player_Fupao.Fupao4_Have == 1)
                            {
                                AddZB_button(2, 204, 4);
                            }

                            if (Player_Fupao.Fupao5_Have == 1)
                            {
                                AddZB_button(2, 205, 5);
                            }

                            if (Player_Fupao.Fupao6_Have == 1)
                            {
                                AddZB_button(2, 206, 6);
                            }

                            if (Player_Fupao.Fupao7_Have == 1)
                            {
                                AddZB_button(2, 207, 7);
                            }

                            break;

                        case 3:

                            // Category 3 is the last that uses the first template, because its
                            // Type is still 3 or less.
                            AddZB_button(3, 302, 0);

                            if (Player_SE.Se1_Have == 1)
                            {
                                AddZB_button(3, 301, 1);
                            }

                            if (Player_SE.Se3_Have == 1)
                            {
                                AddZB_button(3, 303, 3);
                            }

                            if (Player_SE.Se4_Have == 1)
                            {
                                AddZB_button(3, 304, 4);
                            }

                            if (Player_SE.Se5_Have == 1)
                            {
                                AddZB_button(3, 305, 5);
                            }

                            if (Player_SE.Se6_Have == 1)

                            {
                                AddZB_button(3, 306, 6);
                            }

                            if (Player_SE.Se7_Have == 1)
                            {
                                AddZB_button(3, 307, 7);
                            }

                            break;


                        case 4:

                            // From category 4 on, AddZB_button uses the second template, so these
                            // buttons keep x at 0.
                            AddZB_button(4, 402, 0);

                            if (Player_Cpu.Cpu1_Have == 1)
                            {
                                AddZB_button(4, 401, 1);
                            }

                            if (Player_Cpu.Cpu3_Have == 1)
                            {
                                AddZB_button(4, 403, 3);
                            }

                            if (Player_Cpu.Cpu4_Have == 1)
                            {
                                AddZB_button(4, 404, 4);
                            }

                            if (Player_Cpu.Cpu5_Have == 1)
                            {
                                AddZB_button(4, 405, 5);
                            }

                            if (Player_Cpu.Cpu6_Have == 1)
                            {
                                AddZB_button(4, 406, 6);
                            }

                            if (Player_Cpu.Cpu7_Have == 1)
                            {
                                AddZB_button(4, 407, 7);
                            }

                            break;

                        case 5:

                            // Category 5 checks the Player_Power flags, giving IDs 501 to 507.
                            AddZB_button(5, 502, 0);

                            if (Player_Power.Power1_Have == 1)
                            {
                                AddZB_button(5, 501, 1);
                            }

                            if (Player_Power.Power3_Have == 1)
                            {
                                AddZB_button(5, 503, 3);
                            }

                            if (Player_Power.Power4_Have == 1)
                            {
                                AddZB_button(5, 504, 4);
                            }

                            if (Player_Power.Power5_Have == 1)
                            {
                                AddZB_button(5, 505, 5);
                            }

                            if (Player_Power.Power6_Have == 1)
                            {
                                AddZB_button(5, 506, 6);
                            }

                            if (Player_Power.Power7_Have == 1)
                            {
                                AddZB_button(5, 507, 7);
                            }

                            break;

                        case 6:

                            // Category 6 is the last case; any other value leaves the switch
                            // without adding buttons.
                            AddZB_button(6, 602, 0);

                            if (Player_Chassis.Chassis1_Have == 1)
                            {
                                AddZB_button(6, 601, 1);
                            }

                            if (Player_Chassis.Chassis3_Have == 1)
                            {
                                AddZB_button(6, 603, 3);
                            }

                            if (Player_Chassis.Chassis4_Have == 1)
                            {
                                AddZB_button(6, 604, 4);
                            }

                            if (Player_Chassis.Chassis5_Have == 1)
                            {
                                AddZB_button(6, 605, 5);
                            }

                            if (Player_Chassis.Chassis6_Have == 1)
                            {
                                AddZB_button(6, 606, 6);
                            }

                            if (Player_Chassis.Chassis7_Have == 1)
                            {
                                AddZB_button(6, 607, 7);
                            }

                            break;
                    }




                }
            }
        }



    }
}

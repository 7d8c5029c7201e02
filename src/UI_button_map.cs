/*
 * Slides the map button in while the player holds at least one map item and the fire panel is
 * closed, and slides it out otherwise. A click either opens the UI_2Jdk panel with number 5, or,
 * when Game.InSide_on is set, shows a tip message and raises the fire panel's error flag.
 */
using UnityEngine;

public class UI_button_map : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
        // The two conditions are exact complements, so exactly one tween direction is played each
        // frame.
        if (Game_Items.Items_Map <=0 || UI_fire.UI_open)
        {
            GetComponent<TweenPosition>().PlayReverse();
        }
        if (Game_Items.Items_Map > 0 && !UI_fire.UI_open)
        {
            GetComponent<TweenPosition>().PlayForward();
        }
    }
    void OnClick()
    {
        if(Game_Items.Items_Map > 0)
        {
            if (!Game.InSide_on)
            {
                UI_2Jdk.on = true;
                UI_2Jdk.UI_2jdk_Num = 5;
            }
            if (Game.InSide_on)
            {
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "卫星连接丢失";
                UI_fire.Say_error_on = true;
            }
        }
    }
}

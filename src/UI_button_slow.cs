/*
 * Shows a status tip and switches related buttons, with one behaviour per Num. Each LateUpdate
 * picks a state from Game.Player_power_OK, Game.Player_Di and Game.Player_SP_max. It then writes
 * the tip text, enables or disables Button_sniper and the Num 1 button, and tweens the Num 0
 * button forward or back. OnClick lets Num 0 open Panel_3Jdk_Tip_Slow, Num 1 apply a change and
 * Num 2 close the panel.
 */
using UnityEngine;

public class UI_button_slow : MonoBehaviour
{
	/// <summary>
	/// Static, so it is shared by all instances. Num 0 sets it when opening the panel, and Nums 1
	/// and 2 clear it.
	/// </summary>
	public static bool on = false;

    public UIPanel Panel_3Jdk_Tip_Slow;
    public UILabel Label_tip;
	public int Num;
    public UILabel Label_text; 
    public UIButton Button_sniper;

    void Start()
    {

    }

    void LateUpdate()
    {
        // The four conditions are separate ifs but never overlap. When power is OK, Player_Di is
        // zero or more and Player_SP_max is negative, none of them runs and the UI keeps its last
        // state.
        if (Game.Player_power_OK == false)
        {
            Label_tip.text = "引擎损坏，请尽快回城镇维修";
            Button_sniper.GetComponent<UIButton>().isEnabled = false;
            Player.Lock_Tag_UI_on = false;
            Button_sniper.GetComponent<TweenPosition>().PlayReverse();
            if (Num == 1)
            {
                this.GetComponent<UIButton>().isEnabled = false;
                Label_text.color = new Color(0.4f,0.4f,0.4f);
                Label_text.text = "无法操作";
            }
            if (Num == 0)
            {
                this.GetComponent<TweenPosition>().PlayForward();
            }
        }
        if (Game.Player_power_OK == true && Game.Player_Di < 0 && Game.Player_SP_max <= 0)
        {
            Label_tip.text = "超过最大载重，请更换装备配置";
            Button_sniper.GetComponent<UIButton>().isEnabled = false;
            Player.Lock_Tag_UI_on = false;
            Button_sniper.GetComponent<TweenPosition>().PlayReverse();
            if (Num == 1)
            {
                this.GetComponent<UIButton>().isEnabled = false;
                Label_text.color = new Color(0.4f, 0.4f, 0.4f);
                Label_text.text = "无法操作";
            }
            if (Num == 0)
            {
                this.GetComponent<TweenPosition>().PlayForward();
            }
        }
        // This is the only state that enables the Num 1 button and gives it white text.
        if (Game.Player_power_OK == true && Game.Player_Di < 0 && Game.Player_SP_max > 0)
        {
            Label_tip.text = "超过最大载重，可尝试拆卸装甲片";
            Button_sniper.GetComponent<UIButton>().isEnabled = false;
            Player.Lock_Tag_UI_on = false;
            Button_sniper.GetComponent<TweenPosition>().PlayReverse();
            if (Num == 1)
            {
                this.GetComponent<UIButton>().isEnabled = true;
                Label_text.color = new Color(1f, 1f, 1f);
                Label_text.text = "拆卸装甲片";
            }
            if (Num == 0)
            {
                this.GetComponent<TweenPosition>().PlayForward();
            }
        }
        // In the normal state the panel is closed every frame by reversing its three tweens and
        // deactivating it, so it cannot stay open once the checks pass.
        if (Game.Player_power_OK == true && Game.Player_Di >= 0 && Game.Player_SP_max >= 0)
        {
            Label_tip.text = "战车行驶速度正常";
            Button_sniper.GetComponent<UIButton>().isEnabled = true;
            Button_sniper.GetComponent<TweenPosition>().PlayForward();
            if (Num == 0)
            {
                this.GetComponent<TweenPosition>().PlayReverse();
            }
            if (Num == 1)
            {
                this.GetComponent<UIButton>().isEnabled = false;
            }
            Panel_3Jdk_Tip_Slow.GetComponent<TweenPosition>().PlayReverse();
            Panel_3Jdk_Tip_Slow.GetComponent<TweenScale>().PlayReverse();
            Panel_3Jdk_Tip_Slow.GetComponent<TweenAlpha>().PlayReverse();
            Panel_3Jdk_Tip_Slow.gameObject.SetActive(false);
        }
    }

    void OnClick()
    {
        switch (Num)
        {
            case 0:
                Panel_3Jdk_Tip_Slow.gameObject.SetActive(true);
                Panel_3Jdk_Tip_Slow.GetComponent<TweenPosition>().PlayForward();
                Panel_3Jdk_Tip_Slow.GetComponent<TweenScale>().PlayForward();
                Panel_3Jdk_Tip_Slow.GetComponent<TweenAlpha>().PlayForward();
                on = true;
                break;
            case 1:
                // In the only state that enables this button, Player_Di is negative, so the
                // addition lowers Player.Sp. For example, with Player_Di at -150, Player.Sp drops
                // by 150. A tip is then raised through UI_3Jdk_Tip's static fields.
                Player.ReTurn = true;
                Player.Sp += Game.Player_Di;
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "战车行驶速度正常";
                on = false;
                break;
            case 2:
                Panel_3Jdk_Tip_Slow.GetComponent<TweenPosition>().PlayReverse();
                Panel_3Jdk_Tip_Slow.GetComponent<TweenScale>().PlayReverse();
                Panel_3Jdk_Tip_Slow.GetComponent<TweenAlpha>().PlayReverse();
                Panel_3Jdk_Tip_Slow.gameObject.SetActive(false);
                on = false;
                break;
            default:
                break;
        }
    }
}

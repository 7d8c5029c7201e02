/*
 * Drives one element of an info panel, and Num chooses whether the instance is a text block, a
 * toggle or an action button. While UI_fire.UI_open is true and UI_2Jdk.UI_2jdk_Num is 99,
 * LateUpdate rewrites both labels from shared static game state. In the same pass it slides each
 * toggle's TweenPosition to match KeyCode_Num, BGM_Open and ZhenDong_Open. OnClick only changes
 * those shared values, saves progress or raises static flags for other scripts, so the tweens
 * catch up on the next frame.
 */
using UnityEngine;

public class UI_2Jdk_AboutApp : MonoBehaviour {
    public UILabel label_text1;
    public UILabel label_text2;
    public UILabel label_button;
    /// <summary>
    /// Role selector: OnClick handles 0 to 10, and LateUpdate tweens Num 3 to 10.
    /// </summary>
    public int Num;

    /// <summary>
    /// Assigned after label_text2 has been built, so after KeyCode_Num changes the label shows the
    /// old wording for one frame, and nothing on the very first frame.
    /// </summary>
    string keycode_string;

    void Start () {
	
	}
	
	void LateUpdate () {
        if (UI_fire.UI_open == true && UI_2Jdk.UI_2jdk_Num == 99)
        {
            label_text1.text = "故事线： 红狼与尼娜相遇之时.."
           + '\n' + "当前地图：" + UI_fire.Town_name
           + '\n' + "战车停放地图：" + Game.save_Tank_mapName
           + '\n' + "游戏时间：" + ParseTime(Game.Game_timer)
           + '\n' + "手动存档时间：" + ParseTime(Game.Save_timer)
           + '\n' + Game.Game_date;
            label_text2.text = "BGM： 重装机兵FC初代，无可替代啊！"
            + '\n' + "战车操作：" + keycode_string
            + '\n' + "当前视频积分：" + Game_Items.Ad_videoScore
            + '\n'
            + '\n' + "作者留言："
            + '\n' + "纯个人制作，进度缓慢，BUG会挺多的..觉得还能玩，并想支持作者的可以按左下的打赏按钮点点广告_(:3 」∠)_，也可以去论坛贴吧多灌灌水，分享埋藏物地点基本是可以直接老司机的，谢谢各位啦 "
            + '\n' + "最近小事情太多，这坑也越来越难填了，完全不是一个人能填，得来一个团，各种跪，心太累，大家就随便玩着吧，作者要上班了"
            + '\n' + "关于打赏：可以获得大部分道具，包括强化零件，虽然好多道具现在还用不上..."
            + '\n' + "关于卡顿闪退：苹果的请重启手机，IOS11可以在设置里保留数据卸载，FPS30以上才正常，水平有限，目前解决不了";

            // Pairs 5/6, 7/8 and 9/10 always play opposite directions, and the button whose click
            // would switch to the other state plays forward. For example, with KeyCode_Num 0, Num
            // 5 plays forward and clicking it sets 1. A value other than 0 or 1 leaves the pair
            // untouched.
            if (Game.KeyCode_Num == 0)
            {
                keycode_string = "点击移动";
                if (Num == 5)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
                if (Num == 6)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
            }
            if (Game.KeyCode_Num == 1)
            {
                keycode_string = "摇杆移动";
                if (Num == 5)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
                if (Num == 6)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
            }
            if (UI_fire.BGM_Open == 1)
            {
                if (Num == 7)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
                if (Num == 8)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
            }
            if (UI_fire.BGM_Open == 0)
            {
                if (Num == 7)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
                if (Num == 8)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
            }
            if (UI_fire.ZhenDong_Open == 1)
            {
                if (Num == 9)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
                if (Num == 10)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
            }
            if (UI_fire.ZhenDong_Open == 0)
            {
                if (Num == 9)
                {
                    GetComponent<TweenPosition>().PlayReverse();
                }
                if (Num == 10)
                {
                    GetComponent<TweenPosition>().PlayForward();
                }
            }
            // Every frame the panel is on page 99, Num 3 is tweened back and its UIButton
            // disabled, while Num 4 is tweened forward.
            if(Num == 3)
            {
                GetComponent<TweenPosition>().PlayReverse();
                GetComponent<UIButton>().isEnabled = false;
            }
            if(Num == 4)
            {
                GetComponent<TweenPosition>().PlayForward();
            }
        }
    }
    void OnClick()
    {
        switch (Num)
        {
            case 0:
                UI_button_ads.on = true;
                break;
            case 1:
                UI_3Jdk_Tip.on = true;
                UI_3Jdk_Tip.Label_text = "攻略&评论";
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.ixraro.ChariotInfinite");
                break;
            // Order here: Game_AllReTurn, then PlayerPrefs.Save, then Game_timer is stored as
            // Save_timer and read back into Game.Save_timer, which the first label shows.
            case 2:
                Game.Game_AllReTurn();
                PlayerPrefs.Save();
                PlayerPrefs.SetFloat("Save_timer", Game.Game_timer);
                Game.Save_timer = PlayerPrefs.GetFloat("Save_timer");
                break;
            case 3:
                AppStore_obj.iOS_Buy_on = true;
                break;
            // Same save steps as case 2, then it raises Game_Out_on and closes both UI_fire and
            // UI_2Jdk.
            case 4:
                Game.Game_AllReTurn();
                PlayerPrefs.Save();
                PlayerPrefs.SetFloat("Save_timer", Game.Game_timer);
                Game.Save_timer = PlayerPrefs.GetFloat("Save_timer");
                UI_fire.Game_Out_on = true;
                UI_fire.UI_open = false;
                UI_2Jdk.on = false;
                break;
            case 5:
                Game.KeyCode_Num = 1;
                break;
            case 6:
                Game.KeyCode_Num = 0;
                break;
            // BGM_Open and ZhenDong_Open are written to PlayerPrefs under keys of the same name,
            // while KeyCode_Num is only changed in memory.
            case 7:
                UI_fire.BGM_Open = 0;
                PlayerPrefs.SetInt("BGM_Open", 0);
                break;
            case 8:
                UI_fire.BGM_Open = 1;
                PlayerPrefs.SetInt("BGM_Open", 1);
                break;
            case 9:
                UI_fire.ZhenDong_Open = 0;
                PlayerPrefs.SetInt("ZhenDong_Open", 0);
                break;
            case 10:
                UI_fire.ZhenDong_Open = 1;
                PlayerPrefs.SetInt("ZhenDong_Open", 1);
                break;
        }
    }
    
    /// <summary>
    /// Formats seconds as HH:MM:SS. For 3725.4, the hours are 3725.4/3600 cut to 1. The minutes are
    /// 62.09 % 60 cut to 2, and the seconds are 5.4 cut to 5, giving "01:02:05". Hours are not
    /// clamped, and "00" only sets a minimum of two digits.
    /// </summary>
    string ParseTime(float timer)
    {
        string apple = "";
        float time = timer;
        apple = ((int)(time / 3600)).ToString("00") + ":";
        apple += Mathf.Clamp((int)(time / 60 % 60),0,59).ToString("00") + ":";
        apple += Mathf.Clamp((int)(time % 60),0,59).ToString("00");
        return apple;
    }
}

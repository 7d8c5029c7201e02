/*
 * Drives the title screen. It shows either the name-entry panel or the start button, depending on
 * the saved Name_save flag, and keeps two sets of background sprites cross-fading back and forth.
 * Once GameStart is set, which UI_Start_button does, it fades in a cover sprite and after 5
 * seconds raises UI_loading.on a single time. When no name has been saved, Start wipes all
 * PlayerPrefs, so a fresh player begins with no stored data.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
public class UI_Start : MonoBehaviour
{
    /// <summary>
    /// Fade position between 0 and 1. timer_Return gives its direction: 0 means rising and 1 means
    /// falling.
    /// </summary>
    private float BG_timer;
    private int timer_Return;
    public GameObject RWtank_1, RWtank_2, BG_top_1, BG_top_2, BG_1, BG_2, Yun_1_1, Yun_1_2, Yun_2_1, Yun_2_2, Yun_3_1, Yun_3_2;
    public UISprite Sprite_Baidi;
    public static bool GameStart = false;
    private float Start_timer;
    public UILabel label_Version;
    public UIPanel Panel_Input_Name;
    public static int Name_save;
    public UIButton Button_Start;
    private bool Delete;
    private bool on;

    void Start()
    {
        timer_Return = 0;
        BG_timer = 0;
        GameStart = false;
        on = false;
        // Name_save is static and is also set to 1 by UI_Start_button. LateUpdate therefore
        // switches panels in the same frame as the name is confirmed, without reloading.
        Name_save = PlayerPrefs.GetInt("Name_save", 0);
        if (Name_save == 0)
        {
            // Deletes every PlayerPrefs key, including HitMax and Dead_save, not just the name.
            PlayerPrefs.DeleteAll();
        }
    }

    void LateUpdate()
    {
        // Values other than 0 and 1 trigger neither case, so both tweens keep their current
        // direction.
        switch (Name_save)
        {
            case 0:
                Panel_Input_Name.GetComponent<TweenPosition>().PlayForward();
                Button_Start.GetComponent<TweenPosition>().PlayReverse();
                break;
            case 1:
                Panel_Input_Name.GetComponent<TweenPosition>().PlayReverse();
                Button_Start.GetComponent<TweenPosition>().PlayForward();
                break;
        }
        if (GameStart)
        {
            Sprite_Baidi.GetComponent<TweenAlpha>().PlayForward();
            // Start_timer is never set in Start, so it begins at the field default of 0. After
            // reaching 5 it resets, and the on guard keeps the load request from firing again.
            if((Start_timer+=Time.deltaTime) >= 5)
            {
                Start_timer = 0;
                if (!on)
                {
                    UI_loading.on = true;
                    on = true;
                }
            }
        }
        switch (timer_Return)
        {
            case 0:
                // The rate is 0.05 per second, so one sweep from 0 to 1 takes 20 seconds and a
                // full back-and-forth cycle takes 40.
                BG_timer += Time.deltaTime * 0.05f;
                break;
            case 1:
                BG_timer -= Time.deltaTime * 0.05f;
                break;
        }
        // Direction flips only after the bound is crossed. BG_timer can therefore pass 1 or drop
        // below 0 by one frame's step before it turns around.
        if (BG_timer >= 1)
        {
            timer_Return = 1;
        }
        if (BG_timer <= 0)
        {
            timer_Return = 0;
        }
        // Each _1 sprite gets alpha BG_timer and its _2 partner gets 1 − BG_timer, so the two
        // always add up to full opacity. For example, at 0.25 the _1 sprites show at 25% and the
        // _2 sprites at 75%.
        RWtank_1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, BG_timer);
        RWtank_2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - BG_timer);
        BG_top_1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, BG_timer);
        BG_top_2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - BG_timer);
        BG_1.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, BG_timer);
        BG_2.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1 - BG_timer);
        // The cloud sprites keep their own RGB tint; only the alpha is replaced.
        Yun_1_1.GetComponent<SpriteRenderer>().color = new Color(Yun_1_1.GetComponent<SpriteRenderer>().color.r,
           Yun_1_1.GetComponent<SpriteRenderer>().color.g, Yun_1_1.GetComponent<SpriteRenderer>().color.b, BG_timer);
        Yun_1_2.GetComponent<SpriteRenderer>().color = new Color(Yun_1_2.GetComponent<SpriteRenderer>().color.r,
            Yun_1_2.GetComponent<SpriteRenderer>().color.g, Yun_1_2.GetComponent<SpriteRenderer>().color.b, 1 - BG_timer);
        Yun_2_1.GetComponent<SpriteRenderer>().color = new Color(Yun_2_1.GetComponent<SpriteRenderer>().color.r,
            Yun_2_1.GetComponent<SpriteRenderer>().color.g, Yun_2_1.GetComponent<SpriteRenderer>().color.b, BG_timer);
        Yun_2_2.GetComponent<SpriteRenderer>().color = new Color(Yun_2_2.GetComponent<SpriteRenderer>().color.r,
            Yun_2_2.GetComponent<SpriteRenderer>().color.g, Yun_2_2.GetComponent<SpriteRenderer>().color.b, 1 - BG_timer);
        Yun_3_1.GetComponent<SpriteRenderer>().color = new Color(Yun_3_1.GetComponent<SpriteRenderer>().color.r,
            Yun_3_1.GetComponent<SpriteRenderer>().color.g, Yun_3_1.GetComponent<SpriteRenderer>().color.b, BG_timer);
       Yun_3_2.GetComponent<SpriteRenderer>().color = new Color(Yun_3_2.GetComponent<SpriteRenderer>().color.r,
           Yun_3_2.GetComponent<SpriteRenderer>().color.g, Yun_3_2.GetComponent<SpriteRenderer>().color.b, 1 - BG_timer);
        label_Version.text = "版本：" + Application.version + "  QQ交流群：123456789";
    }
}

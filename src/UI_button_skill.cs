/*
 * One script drives five skill buttons, selected by Num: 1 toggles Player.Skill_R, 2 fires the
 * main gun, 3 toggles the secondary gun's auto-fire, 4 fires the se weapon, and 5 uses the special
 * skill chosen by Player.Skill_Ts_Num. OnClick sets a Player flag, loads timer and sets on.
 * FixedUpdate counts timer down, shows it in label_cd and releases on when it runs out.
 * LateUpdate, only while Game.User_Num is 0, sets the enabled state, icons and ammo text from Game
 * and Player statics. TS_num and TS_name are static, so every instance shares one copy.
 */
using UnityEngine;

public class UI_button_skill : MonoBehaviour {

    public int Num;
    public UISprite icon, icon_bar;
    public UILabel label_cd,label_bullet;
    /// <summary>
    /// Per-button cooldown in seconds. It is counted in FixedUpdate, where Time.deltaTime returns
    /// the fixed timestep.
    /// </summary>
    private float timer;
    /// <summary>
    /// Marks a click that has not yet been released. Only OnClick sets it, and FixedUpdate clears
    /// it once timer reaches 0.
    /// </summary>
    private bool on;
    public UISprite state_R, state_D, state_Auto, state_Auto_off;
    public static int TS_num;
    public static string TS_name;
    public UILabel label_Ts;
    public UISprite[] Ts_icon;
    public UISprite TS_on;
    // Use this for initialization
    void Start () {
        on = false;
        timer = 0;
    }
	
	void FixedUpdate () {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
            // Shows two decimals, so 1.234 displays as "1.23". The text is cleared on the first
            // tick at or below 0.
            label_cd.text = timer.ToString("0.00");
        }
        if (timer <= 0)
        {
            label_cd.text = "";
        }
        switch (Num)
        {
            case 0:
                break;
            // The toggle leaves timer at 0, so the first click is released on the next tick, which
            // then sets timer to 1. A further click made within that second stays disabled until
            // the timer runs out.
            case 1:
                if (on)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    if (timer <= 0)
                    {
                        timer = 1;
                        on = false;
                        GetComponent<UIButton>().isEnabled = true;
                    }
                }
                break;
            // Cases 2 to 5 share one rule: the button stays disabled until the cooldown that
            // OnClick loaded has expired.
            case 2:
                if (on)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    if (timer <= 0)
                    {
                        on = false;
                        GetComponent<UIButton>().isEnabled = true;
                    }
                }
                break;
            case 3:
                if (on)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    if (timer <= 0)
                    {
                        on = false;
                        GetComponent<UIButton>().isEnabled = true;
                    }
                }
                break;
            case 4:
                if (on)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    if (timer <= 0)
                    {
                        on = false;
                        GetComponent<UIButton>().isEnabled = true;
                    }
                }
                break;
            case 5:
                if (on)
                {
                    GetComponent<UIButton>().isEnabled = false;
                    if (timer <= 0)
                    {
                        on = false;
                        GetComponent<UIButton>().isEnabled = true;
                    }
                }
                break;
        }
    }
    void LateUpdate()
    {
        if(Game.User_Num == 0)
        {
            switch (Num)
            {
                case 1:
                    if (Player.Skill_R)
                    {
                        state_R.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                        state_D.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                    }
                    if (!Player.Skill_R)
                    {
                        state_R.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                        state_D.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                    }
                    break;
                case 2:
                    // Ammo is held as text, so an empty gun is detected by comparing with the
                    // string "0". The two conditions are complements: the button is enabled only
                    // when the gun is ready, has ammo and has no cooldown left.
                    if (!Game.Player_zhupao_OK || Game.Player_zhupao_Bullet == "0" || timer > 0)
                    {
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    if (Game.Player_zhupao_OK && Game.Player_zhupao_Bullet != "0" && timer <= 0)
                    {
                        GetComponent<UIButton>().isEnabled = true;
                    }
                    // When durability (Naijiu) is at or below 0, the ammo count is replaced by red
                    // text using an NGUI colour tag.
                    if (Game.Player_zhupao_Naijiu <= 0)
                    {
                        label_bullet.text = "[FF2500FF]损坏";
                    }
                    else
                    {
                        label_bullet.text = "[FFFFFFFF]"+ Game.Player_zhupao_Bullet;
                    }
                    break;
                case 3:
                    // While clicked or cooling down, both auto-fire icons are hidden. Once
                    // released, the next two checks show exactly one of them, according to
                    // Player.Fire_fupao_on.
                    if (!Game.Player_fupao_OK || Game.Player_fupao_Bullet <= 0 || timer > 0 || on)
                    {
                        state_Auto.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                        state_Auto_off.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    if (Game.Player_fupao_OK && Game.Player_fupao_Bullet > 0 && timer <= 0 && !on)
                    {
                        GetComponent<UIButton>().isEnabled = true;
                    }
                    if (Player.Fire_fupao_on && !on)
                    {
                        state_Auto.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                        state_Auto_off.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                    }
                    if (!Player.Fire_fupao_on && !on)
                    {
                        state_Auto.GetComponent<UISprite>().color = new Color(0, 0, 0, 0);
                        state_Auto_off.GetComponent<UISprite>().color = new Color(1, 1, 1, 1);
                    }
                    if (Game.Player_fupao_Naijiu <= 0)
                    {
                        label_bullet.text = "[FF2500FF]损坏";
                    }
                    else
                    {
                        label_bullet.text = "[FFFFFFFF]" + Game.Player_fupao_Bullet.ToString();
                    }
                    break;
                case 4:
                    if (!Game.Player_se_OK || Game.Player_se_Bullet == "0" || timer > 0 || (!Player.Autoing && Player_SE.Se_Num != 4 || (!Player.InSeeRot_on && (Player_SE.Se_Num != 1 || Player_SE.Se_Num != 6) || !Player.InSeeRot_on && Player_SE.Se_Num != 4)))
                    {
                        GetComponent<UIButton>().isEnabled = false;
                    }
                    if (Game.Player_se_OK && Game.Player_se_Bullet != "0" && timer <= 0)
                    {
                        // Enabling depends on Se_Num, using the same rules as OnClick case 4: 1
                        // and 6 need Player.Autoing; 4 needs nothing more; 0, 2, 3 and 5 need both
                        // Autoing and InSeeRot_on.
                        if((Player.Autoing && (Player_SE.Se_Num == 1 || Player_SE.Se_Num == 6)) || (Player_SE.Se_Num == 4 || (Player.Autoing && Player.InSeeRot_on && (Player_SE.Se_Num == 0 || Player_SE.Se_Num == 2 || Player_SE.Se_Num == 3 || Player_SE.Se_Num == 5))))
                        {
                            GetComponent<UIButton>().isEnabled = true;
                        }
                    }
                    if (Game.Player_se_Naijiu <= 0)
                    {
                        label_bullet.text = "[FF2500FF]损坏";
                    }
                    else
                    {
                        label_bullet.text = "[FFFFFFFF]" + Game.Player_se_Bullet;
                    }
                    break;
                case 5:
                    // With no charges left, the indicator slides away, the button is disabled and
                    // the shared name is cleared.
                    if(TS_num <= 0)
                    {
                        TS_on.GetComponent<TweenPosition>().PlayReverse();
                        GetComponent<UIButton>().isEnabled = false;
                        TS_name = "";
                        TS_num = 0;
                    }
                    if (TS_num > 0)
                    {
                        TS_on.GetComponent<TweenPosition>().PlayForward();
                        // Requiring on to be false keeps the button off until FixedUpdate has
                        // released the 6-second use set by OnClick.
                        if (timer <= 0 &&!on)
                        {
                            GetComponent<UIButton>().isEnabled = true;
                        }
                        if (timer > 0 )
                        {
                            GetComponent<UIButton>().isEnabled = false;
                        }
                    }
                    // The refresh runs after the enable checks above, so those checks use the
                    // previous value of TS_num. For example, switching from an empty slot to one
                    // with charges enables the button one frame later. Skill_Ts_Num values outside
                    // 0 to 7 leave the previous name and count in place.
                    switch (Player.Skill_Ts_Num)
                    {
                        case 0:
                            TS_name = "";
                            TS_num = 0;
                            break;
                        case 1:
                            TS_name = Game_Items.Items_SpecialSkill_1_name;
                            TS_num =Game_Items.Items_SpecialSkill_1;
                            break;
                        case 2:
                            TS_name = Game_Items.Items_SpecialSkill_2_name;
                            TS_num = Game_Items.Items_SpecialSkill_2;
                            break;
                        case 3:
                            TS_name = Game_Items.Items_SpecialSkill_3_name;
                            TS_num = Game_Items.Items_SpecialSkill_3;
                            break;
                        case 4:
                            TS_name = Game_Items.Items_SpecialSkill_4_name;
                            TS_num = Game_Items.Items_SpecialSkill_4;
                            break;
                        case 5:
                            TS_name = Game_Items.Items_SpecialSkill_5_name;
                            TS_num = Game_Items.Items_SpecialSkill_5;
                            break;
                        case 6:
                            TS_name = Game_Items.Items_SpecialSkill_6_name;
                            TS_num = Game_Items.Items_SpecialSkill_6;
                            break;
                        case 7:
                            TS_name = Game_Items.Items_SpecialSkill_7_name;
                            TS_num = Game_Items.Items_SpecialSkill_7;
                            break;
                    }
                    // Shows the name and count separated by a space, for example a name followed
                    // by " 2".
                    label_Ts.text = TS_name +" "+ TS_num;
                    break;
            }
            
        }
    }
    void OnClick()
    {
        switch (Num)
        {
            case 0:
                break;
            case 1:
                // The first branch sets on, so the second does not flip Skill_R back. Each click
                // toggles it once.
                if (Player.Skill_R && !on)
                {
                    Player.Skill_R = false;
                    on = true;
                }
                if (!Player.Skill_R && !on)
                {
                    Player.Skill_R = true;
                    on = true;
                }
                break;
            case 2:
                if (!on)
                {
                    // The cooldown is taken from Game.Player_zhupao_HitCD at the moment of the
                    // click.
                    timer = Game.Player_zhupao_HitCD;
                    Player.Fire_zhupao_on = true;
                    on = true;
                }
                break;
            case 3:
                if (Player.Fire_fupao_on && !on)
                {
                    Player.Fire_fupao_on = false;
                    // Either direction of the toggle gets a 1-second lockout.
                    timer = 1;
                    on = true;
                }
                if (!Player.Fire_fupao_on && !on)
                {
                    Player.Fire_fupao_on = true;
                    timer = 1;
                    on = true;
                }
                break;
            case 4:
                if (!on)
                {
                    // If the Se_Num check fails, on stays false and timer is left unchanged. The
                    // click then does nothing and starts no cooldown; Se_Num 4 fires
                    // unconditionally.
                    switch (Player_SE.Se_Num)
                    {
                        case 0:
                            if (Player.Autoing && Player.InSeeRot_on)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                        case 1:
                            if (Player.Autoing)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                        case 2:
                            if (Player.Autoing && Player.InSeeRot_on)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                        case 3:
                            if (Player.Autoing && Player.InSeeRot_on)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                        case 4:
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            break;
                        case 5:
                            if (Player.Autoing && Player.InSeeRot_on)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                        case 6:
                            if (Player.Autoing)
                            {
                                timer = Game.Player_se_HitCD;
                                Player.Fire_se_on = true;
                                on = true;
                            }
                            break;
                    }
                }
                break;
            case 5:
                if (!on)
                {
                    // The special skill locks the button for 6 seconds.
                    timer = 6;
                    on = true;
                    Player.Skill_Ts_on = true;
                }
                break;
        }
    }
}

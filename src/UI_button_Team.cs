/*
 * Cooldown button for a team skill. Num 1 to 3 selects which Game_Team flag a click raises, and
 * the button then stays disabled while cd_bar drains over TimerValue (3 seconds).
 */
using UnityEngine;

public class UI_button_Team : MonoBehaviour {
    public int Num;
    private float Timer;
    private float TimerValue;
    public UISprite cd_bar;
    private bool on;
    void Start () {
        // Starting with on set to true puts the button in cooldown, so it cannot be clicked during
        // the first 3 seconds.
        on = true;
        TimerValue = 3;
        Timer = TimerValue;
    }
	
	// Update is called once per frame
	void LateUpdate () {
        if(on)
        {            
            // Fill is the remaining share of the cooldown. For example, 1.5 s left of 3 gives 0.5.
            // The value is computed before the decrement, so the bar drains from 1 toward 0.
            cd_bar.fillAmount = Mathf.Clamp((Timer / TimerValue),0,1);
            GetComponent<UIButton>().isEnabled = false;
            if ((Timer-=Time.deltaTime) <= 0)
            {
                Timer = TimerValue;
                GetComponent<UIButton>().isEnabled = true;
                cd_bar.fillAmount = 0;
                on = false;
            }
        }
    }
    void OnClick()
    {
        // A Num outside 1 to 3 still starts the cooldown but sets no flag.
        if (!on)
        {
            on = true;
            switch (Num)
            {
                case 1:
                    Game_Team.UI_apc1_skill_on = true;
                    break;
                case 2:
                    Game_Team.UI_apc2_skill_on = true;
                    break;
                case 3:
                    Game_Team.UI_apc3_skill_on = true;
                    break;
            }
        }
    }
}

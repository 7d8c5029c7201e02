/*
 * Drives one skill button, chosen by Num 0 to 3, through NGUI events and a per-frame check.
 * OnClick spends Player_1.Human_Mp, raises a Player_1 flag and starts a cooldown in timer.
 * LateUpdate counts that cooldown down on label_CD, then re-enables the button only when
 * Player_1's state and MP allow it. OnPress serves only button 0, copying the press into
 * Player_1.Skill_1_on, which in turn blocks every button's OnClick. Nothing updates unless
 * Game.User_Num is 1.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UI_button_skill_human : MonoBehaviour
{
    public int Num;
    /// <summary>
    /// Seconds of cooldown left. It is only decremented while on is true, so it can end slightly
    /// below zero.
    /// </summary>
    private float timer;
    public UILabel label_CD;
    /// <summary>
    /// True from a click until the next LateUpdate that finds timer at or below zero. While it is
    /// true, further clicks are ignored.
    /// </summary>
    private bool on;

    private bool pressed;

    private void Start()
    {
        this.pressed = false;
    }

    public UI_button_skill_human()
    {
    }

    private void LateUpdate()
    {
        if (Game.User_Num == 1)
        {
            if (this.on)
            {
                this.timer -= Time.deltaTime;
            }
            // Whole seconds are shown truncated, so 2.7 shows 2. Under one second, two decimals
            // are shown, so 0.35 shows 0.35. The button stays disabled throughout.
            if (this.timer > 0f)
            {
                if (this.timer >= 1f)
                {
                    this.label_CD.text = ((int)this.timer).ToString();
                    this.label_CD.color = new Color(1f, 1f, 1f);
                }
                if (this.timer < 1f)
                {
                    this.label_CD.text = this.timer.ToString("0.00");
                    this.label_CD.color = new Color(1f, 1f, 1f);
                }
                base.GetComponent<UIButton>().isEnabled = false;
            }
            // Once the cooldown ends, each case works out the enabled state again. In cases 1 and
            // 2, the final enabling check repeats every blocking condition, so it cannot override
            // the earlier disables.
            if (this.timer <= 0f)
            {
                this.on = false;
                switch (this.Num)
                {
                    case 0:
                        this.label_CD.text = string.Empty;
                        base.GetComponent<UIButton>().isEnabled = true;
                        break;
                    case 1:
                        if (Player_1.Firing)
                        {
                            this.label_CD.text = string.Empty;
                             base.GetComponent<UIButton>().isEnabled = false;
                        }
                        if ((float)Player_1.Human_Mp < 5f)
                        {
                            // The red colour stays on the label after it is emptied. It returns to
                            // white only when a cooldown is displayed.
                            this.label_CD.text = "气力";
                            this.label_CD.color = new Color(1f, 0f, 0f);
                             base.GetComponent<UIButton>().isEnabled = false;
                        }
                        if (!Player_1.Skill_1_on && !Player_1.Firing && (float)Player_1.Human_Mp >= 5f)
                        {
                            this.label_CD.text = string.Empty;
                            base.GetComponent<UIButton>().isEnabled = true;
                        }
                        break;
                    case 2:
                        if (Player_1.Firing)
                        {
                            this.label_CD.text = string.Empty;
                             base.GetComponent<UIButton>().isEnabled = false;
                        }
                        if ((float)Player_1.Human_Mp < 12f)
                        {
                            this.label_CD.text = "气力";
                            this.label_CD.color = new Color(1f, 0f, 0f);
                             base.GetComponent<UIButton>().isEnabled = false;
                        }
                        if (!Player_1.Skill_1_on && !Player_1.Firing && (float)Player_1.Human_Mp >= 12f)
                        {
                            this.label_CD.text = string.Empty;
                            base.GetComponent<UIButton>().isEnabled = true;
                        }
                        break;
                    // Button 3 checks only MP against 3. It ignores Firing and Skill_1_on.
                    case 3:
                        if ((float)Player_1.Human_Mp < 3f)
                        {
                            this.label_CD.text = "气力";
                            this.label_CD.color = new Color(1f, 0f, 0f);
                             base.GetComponent<UIButton>().isEnabled = false;
                        }
                        if ((float)Player_1.Human_Mp >= 3f)
                        {
                            this.label_CD.text = string.Empty;
                            base.GetComponent<UIButton>().isEnabled = true;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Placed after the switch, so a dead player disables the button whatever the cases
            // decided.
            if (Player_1.Dead)
            {
                 base.GetComponent<UIButton>().isEnabled = false;
            }
        }
    }



    private void OnClick()
    {
        // on is set before the MP checks. A click without enough MP therefore leaves timer at or
        // below zero, and the next LateUpdate simply clears on again.
        if (!this.on && !Player_1.Skill_1_on && !Player_1.Dead)
        {
            this.on = true;
            switch (this.Num)
            {
                // Button 0 sets no cooldown of its own, so LateUpdate releases it on the next
                // frame.
                case 0:
                    Player_1.Skill_1_on_cd = 0.15f;
                    break;
                case 1:
                    if (!Player_1.Firing && (float)Player_1.Human_Mp >= 5f)
                    {
                        Player_1.Human_Mp -= 5f;
                        Player_1.Skill_2_on = true;
                        // The cooldown is the HP fraction minus Player_1.Title_SkillCD, clamped to
                        // 0.1 to 1 second. At 80/100 HP with a 0.2 reduction it is 0.6 s. At 5/100
                        // HP it floors at 0.1 s.
                        this.timer = Mathf.Clamp((float)Game.Player_human_Hp / (float)Game.Player_human_HpMax - Player_1.Title_SkillCD, 0.1f, 1f);
                    }
                    break;
                case 2:
                    if (!Player_1.Firing && (float)Player_1.Human_Mp >= 12f)
                    {
                        Player_1.Human_Mp -= 12f;
                        Player_1.Skill_3_on = true;
                        this.timer = Mathf.Clamp((float)Game.Player_human_Hp / (float)Game.Player_human_HpMax - Player_1.Title_SkillCD, 0.1f, 1f);
                    }
                    break;
                case 3:
                    if ((float)Player_1.Human_Mp >= 3f)
                    {
                        Player_1.Human_Mp -= 3f;
                        Player_1.Flying = true;
                        this.timer = Mathf.Clamp((float)Game.Player_human_Hp / (float)Game.Player_human_HpMax - Player_1.Title_SkillCD, 0.1f, 1f);
                    }
                    break;
                default:
                    break;
            }
        }
    }



    private void OnPress(bool state)
    {
        // Only button 0 reacts. Player_1.Skill_1_on follows the press state: true while held,
        // false on release.
        if (this.Num == 0)
        {
            this.pressed = state;
            Player_1.Skill_1_on = pressed;
        }
    }
}

/*
 * Toggle button for the lock-target mode stored in Player.Lock_Tag_UI_on, with a one-second
 * lockout between clicks. Two icons show its state: icon_over while the button is disabled,
 * icon_off while lock mode is on, and neither otherwise.
 */
using UnityEngine;

public class UI_button_Sniper : MonoBehaviour {

    /// <summary>
    /// Counts down to the next allowed click. Because it starts at 0, the first click is released
    /// on the next frame and then sets the timer to 1. For example, after a release at t=0, a click
    /// at t=0.4 keeps the button disabled until about t=1.0.
    /// </summary>
    private float timer;
    private bool on;
    public UISprite icon_off,icon_over;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
        if (timer > 0)
        {
            timer -= Time.deltaTime;
        }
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
        // These checks run in order and the later one wins. While lock mode is on, icon_off shows
        // even if the button is disabled.
        if (!GetComponent<UIButton>().isEnabled)
        {
            icon_over.color = new Color(1, 1, 1, 1);
            icon_off.color = new Color(0, 0, 0, 0);
        }
        if (Player.Lock_Tag_UI_on)
        {
            icon_over.color = new Color(0, 0, 0, 0);
            icon_off.color = new Color(1, 1, 1, 1);
        }
        if (GetComponent<UIButton>().isEnabled && !Player.Lock_Tag_UI_on)
        {
            icon_over.color = new Color(0, 0, 0, 0);
            icon_off.color = new Color(0, 0, 0, 0);
        }
    }
    void OnClick()
    {
        // The first branch sets on, so the second sees on as true and does not undo the toggle.
        // Each click flips the mode exactly once.
        if (!on&&!Player.Lock_Tag_UI_on)
        {
            Player.Lock_Tag_UI_on = true;
            on = true;
        }
        if (!on && Player.Lock_Tag_UI_on)
        {
            Player.Lock_Tag_UI_on = false;
            on = true;
        }
    }

}

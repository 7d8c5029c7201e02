/*
 * Switches the crater's red glow animation with Game.InNight_on, checking once a second. on
 * remembers the last state played, so each animation starts only on a change. Because timer starts
 * at 1, the first check happens on the first frame.
 */
using UnityEngine;

public class Map_MeteoriteCrater : MonoBehaviour
{
    public Animator MeteoriteCrater_red;
    private bool on;
    // Start is called before the first frame update
    private float timer = 1f;
    void Start()
    {
        on = false;
    }

    private void LateUpdate()
    {
        if ((timer += Time.deltaTime) >= 1)
        {
            timer = 0;
            if (Game.InNight_on && !on)
            {
                MeteoriteCrater_red.Play("MeteoriteCrater_on");
                on = true;
            }
            if (!Game.InNight_on && on)
            {
                MeteoriteCrater_red.Play("MeteoriteCrater_off");
                on = false;
            }
        }

    }
}

/*
 * Each LateUpdate, but only while UI_fire.UI_open is true, the panel follows the static on flag.
 * When on is set, it plays the position, scale and alpha tweens forward and activates the panel;
 * otherwise it reverses them and deactivates it.
 */
using UnityEngine;

public class UI_3Jdk_Mima : MonoBehaviour
{
    public UIPanel Panel_3Jdk_M;
    public static bool on = false;

    /// <summary>
    /// Set by the equipment buttons to a category 1 to 6; not read in this class.
    /// </summary>
    public static int M_Num;
    void Start()
    {

    }

  
    void LateUpdate()
    {
        if (UI_fire.UI_open)
        {
            if (!on)
            {
                Panel_3Jdk_M.GetComponent<TweenPosition>().PlayReverse();
                Panel_3Jdk_M.GetComponent<TweenScale>().PlayReverse();
                Panel_3Jdk_M.GetComponent<TweenAlpha>().PlayReverse();
                Panel_3Jdk_M.gameObject.SetActive(false);
            }
            if (on)
            {
                Panel_3Jdk_M.GetComponent<TweenPosition>().PlayForward();
                Panel_3Jdk_M.GetComponent<TweenScale>().PlayForward();
                Panel_3Jdk_M.GetComponent<TweenAlpha>().PlayForward();
                Panel_3Jdk_M.gameObject.SetActive(true);
            }
        }
    }
}

/*
 * While the static Zhendong flag is set, the camera's local position jitters by a fresh random
 * offset of up to 1/6 unit each frame for one second. The overlay stays half visible unless
 * Heidi_off is set, and the device vibrates if enabled. The final offset is then removed.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {
    private Vector3 deltaPos;
    public static bool Zhendong = false;
    public static bool Heidi_off;
    private float timer;
    public GameObject Power_heidi;
    void Start()
    {
        deltaPos = Vector3.zero;       
    }

    void LateUpdate()
    {
        if (Zhendong == true)
        {
            // The old offset comes off before a new one goes on, so the camera never drifts.
            transform.localPosition -= deltaPos;
            deltaPos = Random.insideUnitSphere / 6;
            transform.localPosition += deltaPos;
            if (Heidi_off == false)
            {
                Power_heidi.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0.5f);
            }
            //*******振动*******
            if (UI_fire.ZhenDong_Open == 1)
            {
                Handheld.Vibrate();
            }
            // Setting Zhendong again during a shake does not restart this one-second timer.
            if ((timer += Time.deltaTime) >= 1)
            {
                timer = 0;
                Zhendong = false;
            }



        }

        if (Zhendong == false)
        {
            transform.localPosition -= deltaPos;
            deltaPos = Vector3.zero;
            // Heidi_off is cleared after every shake, so it has to be set again each time.
            Heidi_off = false;
            Power_heidi.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
        }
    }
}

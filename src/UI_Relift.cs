/*
 * Runs a revival scene that shocks a body until a random roll succeeds. Every two seconds it
 * spawns a copy of say1, adds one to the shock count and shows it in label_hit, with a phrase that
 * depends on the count. Once the roll comes up 2, it stops shocking and starts a timed chain of
 * alpha and position tweens, which ends by raising UI_loading.on a single time. The highest shock
 * count is stored in PlayerPrefs under "HitMax".
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
public class UI_Relift : MonoBehaviour
{
    public UIPanel Tip_Relift;
    public UISprite Tip_Relift_Up,Tip_Relift_Down,Tip_Relift_Line1,Tip_Relift_Line2,Tip_Relift_bai;
    private float Tip_Relift_timer;
    public GameObject say1;
    /// <summary>
    /// Holds the last roll of Random.Range(0,3), which is 0, 1 or 2. Only 2 ends the shock loop, so
    /// each shock has a one-in-three chance of being the last. The field starts at 0, so shocking
    /// begins at once.
    /// </summary>
    private int temp;
    private float temp_timer;
    public UILabel label_hit;
    private int  Hit;
    private string temp_string;
    private int HitMax;
    private bool on;

    void Start()
    {
        Tip_Relift_timer = 0;
        Hit = 0;
        label_hit.text = "啊……新鲜的尸体呀!";
        on = false;
        HitMax = PlayerPrefs.GetInt("HitMax", 0) ;
    }

    void LateUpdate()
    {
        // The phrase is chosen before Hit is raised below, so it trails by one shock. Up to and
        // including shock 4, temp_string is still null, and C# string concatenation renders null
        // as nothing.
        if (Hit > 3 && Hit <= 5)
        {
            temp_string = "嗞嗞！";
        }
        if (Hit > 5 && Hit <= 7)
        {
            temp_string = "醒不来了么？！";
        }
         if(Hit > 7 && Hit <= 9)
        {
            temp_string = "有点焦的样子..";
        }
        if (Hit > 9)
        {
            temp_string = "加油啊..别轻易放弃啊";
        }
        // The record is compared every frame, so a new best reaches PlayerPrefs as soon as Hit
        // passes it.
        if (Hit> HitMax)
        {
            HitMax = Hit;
            PlayerPrefs.SetInt("HitMax", HitMax);
        }
        if (temp != 2)
        {
            if ((temp_timer += Time.deltaTime) >= 2)
            {
                temp = Random.Range(0,3);
                temp_timer = 0;
                Instantiate(say1, say1.transform.position, say1.transform.rotation);
                Hit += 1;
                label_hit.text = "第 "+ Hit +" 次电击！"+ temp_string;
            }
            
        }
        // The time thresholds overlap rather than exclude one another. At 5 s or later, the 2 s
        // and 3 s blocks still run each frame and call PlayForward again on their tweens.
        if (temp == 2)
        {
            Tip_Relift_timer += Time.deltaTime;
            if(Tip_Relift_timer < 2)
            {
                label_hit.text = "哈哈哈成功了！好好珍惜吧！";
            }
            if(Tip_Relift_timer >= 2 )
            {
                label_hit.text = "哈哈哈成功了！好好珍惜吧！";
                Tip_Relift_Line1.GetComponent<TweenAlpha>().PlayForward();
                Tip_Relift_Line2.GetComponent<TweenAlpha>().PlayForward();
            }
            if (Tip_Relift_timer >= 3)
            {
                label_hit.text = "哈哈哈成功了！好好珍惜吧！";
                Tip_Relift_bai.GetComponent<TweenAlpha>().PlayForward();
            }
            if (Tip_Relift_timer>= 5)
            {
                label_hit.text = "";
                Tip_Relift_Up.GetComponent<TweenPosition>().PlayForward();
                Tip_Relift_Down.GetComponent<TweenPosition>().PlayForward();
            }
            if (Tip_Relift_timer >= 8)
            {
                label_hit.text = "";
                // UI_loading clears its static on flag once it has started loading. This guard
                // stops the scene from raising it again on every later frame.
                if (!on)
                {
                    UI_loading.on = true;
                    on = true;
                }
            }
        }

    }
}

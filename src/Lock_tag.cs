/*
 * Gives each instance the next Npc_ number as its name and records it as the latest in
 * Game.Tag_npcTag_ID, so an older marker removes itself once a newer one takes the ID.
 */
using UnityEngine;

public class Lock_tag : MonoBehaviour
{
    private int MyTag_npc_ID;
    private float Timer;
    private bool on;

    void Start()
    {
        on=false;
        Timer = 0;
        Game.Tag_npc_ID++;
        MyTag_npc_ID = Game.Tag_npc_ID;
        gameObject.name = "Npc_"+ MyTag_npc_ID;
        Game.Tag_npcTag_ID = MyTag_npc_ID;
    }

    void LateUpdate()
    {
        // Also removed whenever UI_fire is open or Player's lock-tag UI is off.
        if (UI_fire.UI_open || Player.Lock_Tag_UI_on == false||(on==true&&Game.Tag_npcTag_ID != MyTag_npc_ID))
        {
            Destroy(gameObject);
        }
        if (on == false)
        {
            // For the first second, the newer-ID check stays off.
            Timer += Time.deltaTime;
            if (Timer >= 1)
            {
                Timer =0;
                on = true;
            }
        }
    }
}

/*
 * On entering a 2D trigger, checks the other collider's tag against a set chosen by Name; on a
 * match it plays tip_an's "On" state and spawns a copy of Say at Say's own position and rotation.
 */
using UnityEngine;
using UnityEngine.UI;

public class BeHit_FYtip : MonoBehaviour
{
    public string Name;
    public Animator tip_an;
    public GameObject Say;

    void Start()
    {

    }

    void Update()
    {
       
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        // A Name other than "Player" or "Npc" matches no case, so triggers then do nothing.
        switch (Name)
        {
            case "Player":
                {
                    if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit"|| other.tag == "Npc_Se_Hit")
                    {
                        tip_an.Play("On");
                        Instantiate(Say,Say.transform.position,Say.transform.rotation);
                    }
                }
                break;
            case "Npc":
                {
                    // The Npc side reacts to Player and Apc hit tags, while the Player side reacts
                    // only to Npc hit tags.
                    if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit" || other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
                    {
                        tip_an.Play("On");
                        Instantiate(Say, Say.transform.position, Say.transform.rotation);
                    }
                }
                break;
        }
    }
}

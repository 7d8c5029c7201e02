/*
 * Keeps the boss's static Skill_on_return flag in line with this object's trigger contacts with
 * "Scene" colliders.
 */
using UnityEngine;

public class Npc_Boss_DesertCrocodile_Skill_tip : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Scene")
        {
            Npc_Boss_DesertCrocodile.Skill_on_return = true;
        }
    }
    /// <summary>
    /// Exit clears the flag at once; a remaining overlap sets it again on its next Stay call.
    /// </summary>
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Scene")
        {
            Npc_Boss_DesertCrocodile.Skill_on_return = false;
        }
    }
    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Scene")
        {
            Npc_Boss_DesertCrocodile.Skill_on_return = true;
        }
    }
}

/*
 * Resets the shared Cow_life to 3 on Start. Shows Nina_fight once Cow_life is zero or below,
 * unless Game_Task.Task_Main_ID is 32 or Game_Team.Apc_Nina_on is nonzero. Nothing here hides it
 * again.
 */
using UnityEngine;

public class Map_Nina_cow : MonoBehaviour
{
    public static int Cow_life;
    public GameObject Nina_fight;
    // Start is called before the first frame update
    void Start()
    {
        Cow_life = 3;
        Nina_fight.SetActive(false);

    }

    void LateUpdate()
    {
        
        if (Cow_life <= 0 
            && Game_Task.Task_Main_ID != 32
            && Game_Team.Apc_Nina_on == 0)
        {
            Nina_fight.SetActive(true);
        }
    }
}

/*
 * On click, publishes Num as UI_dk_town.Tag_Num and sets its Npc_on and Refresh flags.
 */
using UnityEngine;

public class UI_dk_town_Tag : MonoBehaviour {
    public int Num;

	void Start () {
	
	}
	
	void Update () {
	
	}

    void OnClick()
    {
        UI_dk_town.Tag_Num = Num;
        UI_dk_town.Npc_on = true;
        UI_dk_town.Refresh = true;
    }
}

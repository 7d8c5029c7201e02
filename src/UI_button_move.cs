/*
 * Click handler for the ground. It turns the mouse position into a world point stored in
 * Player.Tag_move_v3. In normal mode it starts the player running and spawns Effect there. In lock
 * mode it spawns Hit_Effect, but only if neither player is auto-moving.
 */
using UnityEngine;

public class UI_button_move : MonoBehaviour {
    public GameObject Effect, Hit_Effect;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnClick()
    {
        if (Game.User_Num == 0 &&Game.KeyCode_Num == 0)
        {
            // Input.mousePosition always has z equal to 0, so the returned point lies at the
            // camera's own depth.
            Player.Tag_move_v3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
            if (!Player.Lock_Tag_UI_on)
            {
                Player.Running = true;
                Instantiate(Effect, Player.Tag_move_v3, Effect.transform.rotation);
            }
        }
        // This check does not depend on User_Num or KeyCode_Num. When both blocks run, the second
        // writes the same point into Tag_move_v3 again.
        if (Player.Lock_Tag_UI_on && !Player.Autoing && !Player_1.Autoing)
        {
            Player.Tag_move_v3 = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
            Instantiate(Hit_Effect, Player.Tag_move_v3, Hit_Effect.transform.rotation);
        }

    }
}

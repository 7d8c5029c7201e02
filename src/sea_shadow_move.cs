/*
 * Moves an object around a rectangle only while the player is within Game.SeeOut. LateUpdate
 * refreshes the distance to the player every frame when near, but only once a second when far.
 * While near, the object heads for random integer points from X_min to X_max-1 and Y_min to
 * Y_max-1, and draws a new one every 1 to 4 seconds whether or not it reached the last.
 */
using UnityEngine;

public class sea_shadow_move : MonoBehaviour {
   private float toPlayer_V3;
    public float Speed;
    public int X_min, X_max, Y_min, Y_max;
    //移动的时间序列
    private float move_timer, move_timerMax;

    private bool move_on;
    private Vector3 tag_v3;

    private float Rot_z;

    /// <summary>
    /// Starting at 1 makes the first far check recompute the distance at once.
    /// </summary>
    private float timer = 1f;

    private bool SeeOut = true;
    void Start () {
        move_timerMax = Random.Range(1, 5);
	}
	
    private void FixedUpdate()
    {
        
    }
    private void LateUpdate()
    {
        if (toPlayer_V3 > Game.SeeOut)
        {
            SeeOut = true;
            // A far object can keep this distance for up to a second after the player comes near.
            if ((timer += Time.deltaTime) >= 1f)
            {
                timer = 0;
                toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
            }
            
        }
        if (toPlayer_V3 <= Game.SeeOut)
        {
            SeeOut = false;
            toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
        }
        if (SeeOut == false)
        {
            if (move_on == false)
            {
                move_on = true;
                tag_v3 = new Vector3(Random.Range(X_min, X_max), Random.Range(Y_min, Y_max), 0);
            }

            if (transform.position.x > tag_v3.x + 0.1 || transform.position.y > tag_v3.y + 0.1 || transform.position.x < tag_v3.x - 0.1 || transform.position.y < tag_v3.y - 0.1)
            {
                //开始计算怪物的角度
                Rot_z = Mathf.Atan((transform.position.y - tag_v3.y) / (transform.position.x - tag_v3.x)) * Mathf.Rad2Deg;
                if (transform.position.x - tag_v3.x < 0)
                {
                    Rot_z = Rot_z - 90;
                }
                else { Rot_z = Rot_z + 90; }
                // The turn is capped at 60 degrees per second while the object keeps moving
                // forward, so its paths curve. move_timer below only advances while the player is
                // near.
                transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Rot_z, 60 * Time.deltaTime));
                transform.Translate(Vector3.up * Time.deltaTime * Speed );
            }

            if (move_on == true)
            {
                if ((move_timer += Time.deltaTime) >= move_timerMax)
                {
                    move_timerMax = Random.Range(1, 5);
                    move_timer = 0f;
                    move_on = false;
                }
            }
        }
            

    }

}

/*
 * Turns Rot_obj so its local up axis points at the player. Atan of the offset ratio gives an angle
 * within ±90°, and 57.29578 converts radians to degrees. Adding or subtracting 90, by which side
 * the player is on, completes the direction. The turn is limited to 1° per second.
 */
using UnityEngine;

public class Map_tanzhaodeng : MonoBehaviour
{
    public GameObject Rot_obj;
    private float Rot_z;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void LateUpdate()
    {
        Rot_z = 57.29578f*Mathf.Atan((this.transform.position.y - Game.Player_V3.y)
                        / (this.transform.position.x - Game.Player_V3.x));
        if(this.transform.position.x - Game.Player_V3.x < 0)
        {
            Rot_z = Rot_z - 90;
        }
        else
        {
            Rot_z = Rot_z + 90;
        }
        Rot_obj.transform.rotation = Quaternion.Euler(0, 0,
                                        Mathf.MoveTowardsAngle(Rot_obj.transform.eulerAngles.z, 
                                            Rot_z,
                                            1 * Time.deltaTime));
    }
}

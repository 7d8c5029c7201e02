/*
 * Scrolls an object along one axis at Speed units per second and wraps it to the opposite edge.
 * Direction_Num picks up (0), down (1), right (2) or left (3); any other value leaves the object
 * still.
 */
using UnityEngine;

public class cloud_move : MonoBehaviour
{

    public float X_min, X_max,Y_min,Y_max;
    public float Speed;
    public int Direction_Num;
    //Direction_Num为0向上，为1向下,为2向右,为3向左
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void LateUpdate()
    {
        if (Direction_Num == 0)
        {
            // Clamping stops the step at the edge, so the check below sees exactly Y_max. Example
            // with Y_min 0, Y_max 10, y 9.9 and a 0.5 step: y is clamped to 10, then wrapped to 0.
            transform.position = new Vector3(this.transform.position.x, Mathf.Clamp(this.transform.position.y + Time.deltaTime * Speed, Y_min, Y_max), this.transform.position.z);
            if (transform.position.y >= Y_max) {
                transform.position = new Vector3(this.transform.position.x,Y_min, this.transform.position.z);
            }
        }
        if (Direction_Num == 1)
        {
            transform.position = new Vector3(this.transform.position.x, Mathf.Clamp(this.transform.position.y - Time.deltaTime * Speed, Y_min, Y_max), this.transform.position.z);
            if (transform.position.y <= Y_min)
            {
                transform.position = new Vector3(this.transform.position.x, Y_max, this.transform.position.z);
            }
        }
        if (Direction_Num == 2)
        {
            // A position outside X_min to X_max is pulled into range on the first frame, and the
            // wrap then repeats the same cycle as the vertical cases.
            transform.position = new Vector3(Mathf.Clamp(this.transform.position.x + Time.deltaTime * Speed, X_min, X_max), this.transform.position.y, this.transform.position.z);
            if (transform.position.x >= X_max)
            {
                transform.position = new Vector3(X_min, this.transform.position.y, this.transform.position.z);
            }
        }
        if (Direction_Num == 3)
        {
            transform.position = new Vector3(Mathf.Clamp(this.transform.position.x - Time.deltaTime * Speed, X_min, X_max), this.transform.position.y, this.transform.position.z);
            if (transform.position.x <= X_min)
            {
                transform.position = new Vector3(X_max, this.transform.position.y, this.transform.position.z);
            }
        }
    }
}

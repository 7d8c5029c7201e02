/*
 * Moves a TextMesh label up from its spawn point and fades it out over one second, with Num
 * choosing the path each frame.
 */
using UnityEngine;

public class BeHit_Num_move : MonoBehaviour
{
    public int Num;
    private float X_max;
    private float Y_max;
    private float timer;
    private int leftORright;

    void Start()
    {
        // Targets are taken once from the spawn position; for example, a spawn y of 3 gives a
        // Y_max of 4.
        Y_max = transform.position.y + 1;
        X_max = transform.position.x;
        // The integer overload excludes the max, so this yields 0 or 1.
        leftORright = Random.Range(0, 2);
    }

    void Update()
    {

    }
    void LateUpdate()
    {
        switch (Num)
        {
            case 0:
                {
                    switch (leftORright)
                    {
                        case 0:
                            {
                                // X_max equals the spawn x, and the label rises toward half a unit
                                // above spawn at 2 units per second.
                                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, X_max, Time.deltaTime * 1), Mathf.MoveTowards(transform.position.y, Y_max - 0.5f, Time.deltaTime * 2), transform.position.z);

                            }
                            break;
                        case 1:
                            {
                                transform.position = new Vector3(Mathf.MoveTowards(transform.position.x, X_max, Time.deltaTime * 1), Mathf.MoveTowards(transform.position.y, Y_max - 0.5f, Time.deltaTime * 2), transform.position.z);
                            }
                            break;
                    }
                }
                break;
            case 1:
                {
                    // Num 1 rises a full unit at 1 unit per second; any other Num leaves the
                    // position alone but still fades.
                    transform.position = new Vector3(transform.position.x, Mathf.MoveTowards(transform.position.y, Y_max, Time.deltaTime * 1), transform.position.z);
                }
                break;
        }
        timer += Time.deltaTime;
        // Alpha is 1 - timer, so at 0.25 s it is 0.75 and it reaches 0 after one second.
        GetComponent<TextMesh>().color = new Color(GetComponent<TextMesh>().color.r, GetComponent<TextMesh>().color.g, GetComponent<TextMesh>().color.b, 1 - timer);

    }
}

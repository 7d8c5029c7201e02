/*
 * Each LateUpdate copies Tag's rotation, plus its position when Num is 0. Does nothing while Tag
 * is null.
 */
using UnityEngine;

public class V3_Rot_toTag : MonoBehaviour
{
    public GameObject Tag;
    public int Num;

    void Start()
    {
    }

    void LateUpdate()
    {
        if (Tag != null)
        {
            if (Num == 0)
            {
                transform.position = Tag.transform.position;
            }
            transform.rotation = Tag.transform.rotation;
        }
    }
}

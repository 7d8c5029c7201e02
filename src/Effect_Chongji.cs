/*
 * Grows x and y scale by 15 per second each physics step, and removes the object after one second.
 */
using UnityEngine;

public class Effect_Chongji : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {
    }
    void FixedUpdate()
    {
        transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime * 15, transform.localScale.y + Time.deltaTime * 15, 1);
        Destroy(gameObject, 1f);
    }
}

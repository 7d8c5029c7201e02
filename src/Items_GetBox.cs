using UnityEngine;

/// <summary>
/// Has no behaviour; its Start and Update are empty.
/// </summary>
public class Items_GetBox : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}

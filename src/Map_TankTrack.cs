using UnityEngine;

/// <summary>
/// Track marks are removed on entering town or opening the UI.
/// </summary>
public class Map_TankTrack : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void LateUpdate()
    {
        if (Game.InTown || UI_fire.UI_open)
        {
            Destroy(this.gameObject);

        }
    }
}

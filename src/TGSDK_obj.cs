/*
 * Holds a public static on flag and two private fields, with no methods.
 */
using UnityEngine;

public class TGSDK_obj : MonoBehaviour
{
    public static bool on = false;

    private string username;
    private bool Get_on=false;
}

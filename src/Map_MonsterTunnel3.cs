/*
 * Sets the static Open and Error to false and Answer to an empty string each time an instance
 * starts, so these shared values do not carry over from earlier play.
 */
using UnityEngine;

public class Map_MonsterTunnel3 : MonoBehaviour {
	public static bool Error;
	public static string Answer;
	public static bool Open=false;
	int LeftOrRight;
	public int ID_Num;
	public int Obj_Num;
	public int Colse_Num;
	public Animator door_an;
	public Animator door_an1;
	public Animator door_an2;
	public Animator door_an3;
	public Animator door_an4;
	public Animator door_an5;
	
	
	// Use this for initialization
	void Start () {
		Open=false;
		Error=false;
		Answer=string.Empty;
	}
	
	// Update is called once per frame
	void Update () {


	}
}

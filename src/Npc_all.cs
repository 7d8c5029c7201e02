/*
 * Keeps a table of enemy prefabs in static fields so any code can spawn an enemy by numeric ID.
 * Start copies the inspector array Npc_Obj_temp into the statics, and Npc_Instantiate maps IDs 1
 * to 19 to those prefabs, spawning with no rotation. Because the fields are static, spawning works
 * only after some instance's Start has run, and a later instance's Start would overwrite them.
 */
using UnityEngine;

public class Npc_all : MonoBehaviour
{
	public static GameObject Null_obj;
	public static GameObject Npc_ant_1;
	public static GameObject Npc_ant_2;
	public static GameObject Npc_ant_3;
	public static GameObject Npc_gemasixiao;
	public static GameObject Npc_Rover1;
	public static GameObject Npc_tank_1;
	public static GameObject Npc_tank_2;
	public static GameObject Npc_tank_3;
	public static GameObject Npc_tank_4;
	public static GameObject Npc_tank_5;
	public static GameObject Npc_Predator1;
	public static GameObject Npc_paotai_1;
	public static GameObject Npc_Amoeba_1;
	public static GameObject Npc_dilei;
	public static GameObject Npc_Amoeba_2;
	public static GameObject Npc_BubbleBomb;
	public static GameObject Npc_MarauderTank;
	public static GameObject Npc_AlarmRobot;
	public static GameObject Npc_DesertCrocodile;
	
	/// <summary>
	/// Must hold at least 20 entries in this order; Start reads indexes 0 to 19, and a shorter
	/// array throws in Start.
	/// </summary>
	public GameObject[] Npc_Obj_temp;
	
	void Start () 
    {
		// Index 0 is the fallback prefab spawned for any unknown ID.
		Null_obj=Npc_Obj_temp[0];
		Npc_ant_1=Npc_Obj_temp[1];
		Npc_ant_2=Npc_Obj_temp[2];
		Npc_ant_3=Npc_Obj_temp[3];
		Npc_gemasixiao=Npc_Obj_temp[4];
		Npc_Rover1=Npc_Obj_temp[5];
		Npc_tank_1=Npc_Obj_temp[6];
		Npc_tank_2=Npc_Obj_temp[7];
		Npc_tank_3=Npc_Obj_temp[8];
		Npc_tank_4=Npc_Obj_temp[9];
		Npc_tank_5=Npc_Obj_temp[10];
		Npc_Predator1=Npc_Obj_temp[11];
		Npc_paotai_1=Npc_Obj_temp[12];
		Npc_Amoeba_1=Npc_Obj_temp[13];
		Npc_dilei=Npc_Obj_temp[14];
		Npc_Amoeba_2=Npc_Obj_temp[15];
		Npc_BubbleBomb=Npc_Obj_temp[16];
		Npc_MarauderTank=Npc_Obj_temp[17];
		Npc_AlarmRobot=Npc_Obj_temp[18];
		Npc_DesertCrocodile=Npc_Obj_temp[19];
    }
	
	void Update () 
	{
	}

	/// <summary>
	/// An unset slot, such as before Start has run, spawns nothing instead of failing. The spawned
	/// copy is not returned, so callers cannot reach it through this call.
	/// </summary>
	public static void Npc_Instantiate(int Npc_ID, Vector3 Npc_v3)
	{
		switch(Npc_ID)
		{
		case 1:
			if(Npc_ant_1!=null)
			{
				Instantiate(Npc_ant_1, Npc_v3, Quaternion.identity);
			}
			break;
		case 2:
			if(Npc_ant_2!=null)
			{
				Instantiate(Npc_ant_2, Npc_v3, Quaternion.identity);
			}
			break;
		case 3:
			if(Npc_ant_3!=null)
			{
				Instantiate(Npc_ant_3, Npc_v3, Quaternion.identity);
			}
			break;
		case 4:
			if(Npc_gemasixiao!=null)
			{
				Instantiate(Npc_gemasixiao, Npc_v3, Quaternion.identity);
			}
			break;
		case 5:
			if(Npc_Rover1!=null)
			{
				Instantiate(Npc_Rover1, Npc_v3, Quaternion.identity);
			}
			break;
		case 6:
			if(Npc_tank_1!=null)
			{
				Instantiate(Npc_tank_1, Npc_v3, Quaternion.identity);
			}
			break;
		case 7:
			if(Npc_tank_2!=null)
			{
				Instantiate(Npc_tank_2, Npc_v3, Quaternion.identity);
			}
			break;	
		case 8:
			if(Npc_tank_3!=null)
			{
				Instantiate(Npc_tank_3, Npc_v3, Quaternion.identity);
			}
			break;	
		case 9:
			if(Npc_tank_4!=null)
			{
				Instantiate(Npc_tank_4, Npc_v3, Quaternion.identity);
			}
			break;
		case 10:
			if(Npc_tank_5!=null)
			{
				Instantiate(Npc_tank_5, Npc_v3, Quaternion.identity);
			}
			break;
		case 11:
			if(Npc_Predator1!=null)
			{
				Instantiate(Npc_Predator1, Npc_v3, Quaternion.identity);
			}
			break;
		case 12:
			if(Npc_paotai_1!=null)
			{
				Instantiate(Npc_paotai_1, Npc_v3, Quaternion.identity);
			}
			break;	
		case 13:
			if(Npc_Amoeba_1!=null)
			{
				Instantiate(Npc_Amoeba_1, Npc_v3, Quaternion.identity);
			}
			break;
		case 14:
			if(Npc_dilei!=null)
			{
				Instantiate(Npc_dilei, Npc_v3, Quaternion.identity);
			}
			break;
		case 15:
			if(Npc_Amoeba_2!=null)
			{
				Instantiate(Npc_Amoeba_2, Npc_v3, Quaternion.identity);
			}
			break;
		case 16:
			if(Npc_BubbleBomb!=null)
			{
				Instantiate(Npc_BubbleBomb, Npc_v3, Quaternion.identity);
			}
			break;
		case 17:
			if(Npc_MarauderTank!=null)
			{
				Instantiate(Npc_MarauderTank, Npc_v3, Quaternion.identity);
			}
			break;
		case 18:
			if(Npc_AlarmRobot!=null)
			{
				Instantiate(Npc_AlarmRobot, Npc_v3, Quaternion.identity);
			}
			break;
		case 19:
			if(Npc_DesertCrocodile!=null)
			{
				// This writes to the AlarmRobot prefab itself, not to any instance: it switches
				// off again the robots that Npc_Boss_Apostle9 switched on for its summons.
				if(Npc_AlarmRobot!=null) {Npc_AlarmRobot.GetComponent<Npc_AlarmRobot>().on=false;}
				Instantiate(Npc_DesertCrocodile, Npc_v3, Quaternion.identity);
			}
			break;
		// IDs outside 1 to 19, such as 0, 25 or -1, spawn Null_obj if it is set.
		default:
			if(Null_obj!=null)
			{
				Instantiate(Null_obj, Npc_v3, Quaternion.identity);
			}
			break;
		}
	}
}

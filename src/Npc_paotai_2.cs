/*
 * Runs a boss artillery turret with two launchers that works only while Game.Boss_Artillery_Timer
 * is zero or below. It has no health, so every trigger and mouse callback is empty. Targeting uses
 * the same cycle as the standard turret: the player or one of three Apc positions, re-rolled every
 * 11 to 20 seconds. Each shot passes the current target id to the fired bullet.
 */
using UnityEngine;

public class Npc_paotai_2 : MonoBehaviour 
{
	//爆击
	public GameObject Paotai_rot;
	private float Paotai_rot_z;
	
	public Animator fire1_an;
	public Animator fire2_an;
	public GameObject Hitdian_1;
	public GameObject Hitdian_2;
	public GameObject Bullet;
	private float Hit_cd_1;
	private float Hit_cd_2;
	//死亡
	private bool Dead;
	//跟踪
	private int Tag_Apc_ID;
	private Vector3 Tag_V3;
	private float Tag_Apc_ID_ReTurn_Timer;

	void Start () 
	{
		// Starting at 3 and 1 with a 5-second period, the launchers first fire after 2 and 4
		// seconds, then stay 2 seconds apart.
		Hit_cd_1 = 3;
		Hit_cd_2 = 1;
		GetComponent<Rigidbody2D>().isKinematic = true;
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
	}
	
	void LateUpdate () 
	{
		if (Game.Boss_Artillery_Timer > 0)
		{
			// Dead here only pauses the turret; it is recomputed every frame from the boss timer.
			Dead = true;
		}
		if (Game.Boss_Artillery_Timer <= 0)
		{
			Dead = false;
		}
	}
	void FixedUpdate () 
	{
		if (!Dead && !UI_NpcSay.NpcSay_on)
		{
			switch (Tag_Apc_ID)
			{
		    case 1:
				if (Game.Apc1_V3 != Game.Null_V3)
				{
					Tag_V3 = Game.Apc1_V3;
				}
				if(Game.Apc1_V3 == Game.Null_V3)
				{
					Tag_Apc_ID = 2;
				}
				break;
			case 2:
				if (Game.Apc2_V3 != Game.Null_V3)
				{
					Tag_V3 = Game.Apc2_V3;
				}
				if(Game.Apc2_V3 == Game.Null_V3)
				{
					Tag_Apc_ID = 3;
				}
				break;
			case 3:
				if (Game.Apc3_V3 != Game.Null_V3)
				{
					Tag_V3 = Game.Apc3_V3;
				}
		    	if(Game.Apc3_V3 == Game.Null_V3)
				{			
					Tag_Apc_ID = 0;
				}
				break;
			default:
				Tag_V3 = Game.Player_V3;
				break;
			}
			//改变AI
			if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
			{
				Tag_Apc_ID_ReTurn_Timer = Random.Range(0, 10);
				Tag_Apc_ID = Random.Range(0, 4);
			}
			
			Paotai_rot_z = 57.29578f*Mathf.Atan((transform.position.y-Tag_V3.y)/(transform.position.x-Tag_V3.x));
			if(transform.position.x-Tag_V3.x < 0) 
			{
				Paotai_rot_z = Paotai_rot_z-90;
			} 
			else 
			{
				Paotai_rot_z = Paotai_rot_z+90;
			}
			Paotai_rot.transform.rotation = Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z,Paotai_rot_z,300*Time.deltaTime));		
				//开炮
			if ((Hit_cd_1 += Time.deltaTime) >= 5.0f)
			{
				// The target id is written on the Bullet object just before each Instantiate call,
				// so the id is set when every shot is created.
				Bullet.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;
				Instantiate(Bullet, Hitdian_1.transform.position, Hitdian_1.transform.rotation);
				fire1_an.Play("fire");
				Hit_cd_1 = 0;
			}		
			if ((Hit_cd_2 += Time.deltaTime) >= 5.0f)
			{
				Bullet.GetComponent<Bullet_Track>().NpcStart_ID = Tag_Apc_ID;
				Instantiate(Bullet, Hitdian_2.transform.position, Hitdian_2.transform.rotation);
				fire2_an.Play("fire");
				Hit_cd_2 = 0;
			}
		}	
	}
	void OnTriggerEnter2D(Collider2D other)
	{

	}
	void OnTriggerExit2D(Collider2D other)
	{
	}
	void OnTriggerStay2D(Collider2D other)
	{
	}
	void OnMouseDown() 
	{		
	}
}

/*
 * Moves this object up and down between Move_min and Move_max at 1 unit per second while spinning
 * Hit_obj at 20 degrees per second, and the spin reverses with each change of direction. Num sets
 * the starting direction: 0 goes up first and 1 goes down first. Any other value leaves Speed at
 * 0, so the object neither spins nor moves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Map_MonsterTunnel_Hit : MonoBehaviour{
	
	public int Num = 0;

	public GameObject Hit_obj;

	public float Move_min;
	public float Move_max;
	private float Speed;
	private int Move_on;




	void Start () 
	{
		switch(Num)
		{
			case 0: Speed = 20f; break;
			case 1: Speed = -20f; break;
		}
	}

	void Update ()
	{
		
	}

	void LateUpdate ()
	{
		// Rotation uses the Speed set on the previous frame, because the switch below assigns it
		// afterwards.
		Hit_obj.transform.Rotate(Vector3.forward * Speed * Time.deltaTime , Space.Self);




		switch(Num)
		{
			case 0:
			{
				if(Move_on == 0)
				{
					Speed = 20f;
					transform.position = new Vector3(transform.position.x , Mathf.MoveTowards(transform.position.y , Move_max , Time.deltaTime * 1.0f) , transform.position.z);

					if(transform.position.y >= Move_max)
					{
						// Both ifs can run in the same frame, so on reaching Move_max the object
						// already starts back down in that frame.
						Move_on = 1;
					}
				}

				if(Move_on == 1)
				{
					Speed = -20f;
					transform.position = new Vector3(transform.position.x , Mathf.MoveTowards(transform.position.y , Move_min , Time.deltaTime * 1.0f) , transform.position.z);

					if(transform.position.y <= Move_min)
					{
						Move_on = 0;
					}
				}
				break;
			}



			case 1:
			{
				if(Move_on == 0)
				{
					Speed = -20f;
					transform.position = new Vector3(transform.position.x , Mathf.MoveTowards(transform.position.y , Move_min , Time.deltaTime * 1.0f) , transform.position.z);

					if(transform.position.y <= Move_min)
					{
						Move_on = 1;
					}
				}

				if(Move_on == 1)
				{
					Speed = 20f;
					transform.position = new Vector3(transform.position.x , Mathf.MoveTowards(transform.position.y , Move_max , Time.deltaTime * 1.0f) , transform.position.z);

					if(transform.position.y >= Move_max)
					{
						Move_on = 0;
					}
				}
				break;
			}
		}
	}
}

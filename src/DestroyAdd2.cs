/*
 * Counts up to timer, then spawns Add_obj where it stands and destroys itself. The spawn uses the
 * current rotation, or with Rot_By 1 a rotation fixed at Start. Entering town destroys it without
 * spawning.
 */
using UnityEngine;

public class DestroyAdd2 : MonoBehaviour {

	public int Rot_By;
	float RotV3_z_temp;
	Quaternion Rot_temp;
	public float timer;
	float on;
	public GameObject Add_obj;

	// Use this for initialization
	void Start ()
	{
		if(Rot_By==1)
		{
			RotV3_z_temp = Random.Range(-100, 100);		
			// Replaces only the z component with a random value from -1.00 to 0.99 in steps of
			// 0.01.
			Rot_temp = new Quaternion(transform.rotation.x, transform.rotation.y, RotV3_z_temp/100, transform.rotation.w);
		}
	}

	// Update is called once per frame
	void Update () 
	{
		if(Game.InTown)
			{Destroy(this.gameObject);}
	}
	void LateUpdate()
	{
		if((on+=Time.deltaTime) >= timer)
		{
			if(Rot_By==0){Instantiate(Add_obj, transform.position, transform.rotation);}
			if(Rot_By==1){Instantiate(Add_obj, transform.position, Rot_temp);}
			Destroy(gameObject);
		}
	}

}

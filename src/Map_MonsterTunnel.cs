/*
 * Runs a repeating hazard cycle: after an idle wait the static red_on phase starts, red_temp picks
 * one of three lanes (1 to 3) to leave clear, and bullets spawn from the other two lanes' points.
 * The phase state is public static, so other scripts read red_on, red_temp and red_MaxTimer and
 * can end a phase early by clearing red_on.
 */
using System;


using UnityEngine;
using UnityEngine.SceneManagement;

public class Map_MonsterTunnel : MonoBehaviour{

	public GameObject Bullet_obj;

	public static float red_MaxTimer = 4f;
	private float Hit_cd = 0f;
	private float red_timer1;
	private float red_timer2;

	public static bool red_on;
	public static int red_temp;

	public GameObject Hitdian_UpToDown_1;
	public GameObject Hitdian_UpToDown_2;
	public GameObject Hitdian_UpToDown_3;

	public GameObject Hitdian_DownToUp_1;
	public GameObject Hitdian_DownToUp_2;
	public GameObject Hitdian_DownToUp_3;

	void Start () 
	{
		red_on = false;
		// Starting at -5 delays the first phase, since the idle timer must climb 8 seconds to
		// reach 3.
		red_timer1 = -5;
		red_timer2 = 0;

		red_temp = UnityEngine.Random.Range(1, 4);
	}

	void Update()
	{
	    // Overwrites the 4-second default every frame, so a phase lasts 6 seconds.
	    red_MaxTimer = 6f;
	}

	void LateUpdate ()
	{
		if(red_on == false)
		{
			if((red_timer1 += Time.deltaTime) >= 3f)
			{
				red_timer1 = 0;
				red_timer2 = 0;
				red_on = true;


				red_temp = UnityEngine.Random.Range(1, 4);
			}
		}
		if(red_on == true)
		{
			if((red_timer2 += Time.deltaTime) >= red_MaxTimer)
			{
				red_timer1 = 0;
				red_timer2 = 0;


				red_on = false;
			}




			if(Game.OutDian_Num == 39)
			{
				// Bullets spawn only in the middle of a phase: with a 6-second phase, from 1 s to
				// 5 s.
				if(red_timer2 >= 1f && red_timer2 <= red_MaxTimer - 1f)
				{
					if((Hit_cd += Time.deltaTime) >= 0.1f)
					{
						// Random.Range with int bounds returns 1 to 3, so two of these three
						// points fire in each volley.
						if(red_temp != 1) Instantiate(Bullet_obj , Hitdian_UpToDown_1.transform.position , Hitdian_UpToDown_1.transform.rotation);
						if(red_temp != 2) Instantiate(Bullet_obj , Hitdian_UpToDown_2.transform.position , Hitdian_UpToDown_2.transform.rotation);
						if(red_temp != 3) Instantiate(Bullet_obj , Hitdian_UpToDown_3.transform.position , Hitdian_UpToDown_3.transform.rotation);




						Hit_cd = 0;
					}
				}
			}




			if(Game.OutDian_Num == 41)
			{
				if(red_timer2 >= 1f && red_timer2 <= red_MaxTimer - 1f)
				{
					if((Hit_cd += Time.deltaTime) >= 0.3f)
					{
						if(red_temp != 1) Instantiate(Bullet_obj , Hitdian_DownToUp_1.transform.position , Hitdian_DownToUp_1.transform.rotation);
						if(red_temp != 2) Instantiate(Bullet_obj , Hitdian_DownToUp_2.transform.position , Hitdian_DownToUp_2.transform.rotation);
						if(red_temp != 3) Instantiate(Bullet_obj , Hitdian_DownToUp_3.transform.position , Hitdian_DownToUp_3.transform.rotation);




						Hit_cd = 0;
					}
				}
			}
		}
	}
}

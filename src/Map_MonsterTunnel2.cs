/*
 * Holds nine independent timers exposed through static flags. While ID_n_on is true for a slot n
 * from 1 to 9, that slot's private timer accumulates frame time. Each time the timer reaches 10
 * seconds it restarts and ID_n_out is raised. The flags are static, so every instance shares them
 * and other scripts can read them, while each instance keeps its own timers.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Map_MonsterTunnel2 : MonoBehaviour{
	
	public static int ID_Num = 0;
	public static bool ID_1_on;
	public static bool ID_1_out;
	private float ID_1_timer;
	public static bool ID_2_on;
	public static bool ID_2_out;
	private float ID_2_timer;
	public static bool ID_3_on;
	public static bool ID_3_out;
	private float ID_3_timer;
	public static bool ID_4_on;
	public static bool ID_4_out;
	private float ID_4_timer;
	public static bool ID_5_on;
	public static bool ID_5_out;
	private float ID_5_timer;
	public static bool ID_6_on;
	public static bool ID_6_out;
	private float ID_6_timer;
	public static bool ID_7_on;
	public static bool ID_7_out;
	private float ID_7_timer;
	public static bool ID_8_on;
	public static bool ID_8_out;
	private float ID_8_timer;
	public static bool ID_9_on;
	public static bool ID_9_out;
	private float ID_9_timer;


	public static bool Firing = false;


	void Start () 
	{
		// Static fields keep their values across scene loads, so Start clears every flag rather
		// than relying on the field initialisers.
		Firing = false;

		ID_1_on = false; ID_1_out = false; ID_1_timer = 0;
		ID_2_on = false; ID_2_out = false; ID_2_timer = 0;
		ID_3_on = false; ID_3_out = false; ID_3_timer = 0;
		ID_4_on = false; ID_4_out = false; ID_4_timer = 0;
		ID_5_on = false; ID_5_out = false; ID_5_timer = 0;
		ID_6_on = false; ID_6_out = false; ID_6_timer = 0;
		ID_7_on = false; ID_7_out = false; ID_7_timer = 0;
		ID_8_on = false; ID_8_out = false; ID_8_timer = 0;
		ID_9_on = false; ID_9_out = false; ID_9_timer = 0;
	}

	void Update ()
	{
		
	}

	void LateUpdate ()
	{
		if(ID_1_on == true)
		{
			// Time accumulates only while the flag is on, so turning it off pauses the count
			// without resetting it. Once the threshold is reached, any overshoot is dropped
			// because the timer is set back to 0.
			if((ID_1_timer += Time.deltaTime) >= 10)
			{
				ID_1_timer = 0;
				// Nothing in this class clears ID_1_out, so once it is raised it stays true; the
				// same holds for the other eight slots.
				ID_1_out = true;
			}
		}


		if(ID_2_on == true)
		{
			if((ID_2_timer += Time.deltaTime) >= 10)
			{
				ID_2_timer = 0;
				ID_2_out = true;
			}
		}


		if(ID_3_on == true)
		{
			if((ID_3_timer += Time.deltaTime) >= 10)
			{
				ID_3_timer = 0;
				ID_3_out = true;
			}
		}


		if(ID_4_on == true)
		{
			if((ID_4_timer += Time.deltaTime) >= 10)
			{
				ID_4_timer = 0;
				ID_4_out = true;
			}
		}


		if(ID_5_on == true)
		{
			if((ID_5_timer += Time.deltaTime) >= 10)
			{
				ID_5_timer = 0;
				ID_5_out = true;
			}
		}


		if(ID_6_on == true)
		{
			if((ID_6_timer += Time.deltaTime) >= 10)
			{
				ID_6_timer = 0;
				ID_6_out = true;
			}
		}


		if(ID_7_on == true)
		{
			if((ID_7_timer += Time.deltaTime) >= 10)
			{
				ID_7_timer = 0;
				ID_7_out = true;
			}
		}


		if(ID_8_on == true)
		{
			if((ID_8_timer += Time.deltaTime) >= 10)
			{
				ID_8_timer = 0;
				ID_8_out = true;
			}
		}


		if(ID_9_on == true)
		{
			if((ID_9_timer += Time.deltaTime) >= 10)
			{
				ID_9_timer = 0;
				ID_9_out = true;
			}
		}
	}
}

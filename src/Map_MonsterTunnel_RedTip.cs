/*
 * Drives the warning light for lane Num. While a Map_MonsterTunnel phase is on and this lane is
 * not the clear one, it plays the turn-on animation once. After red_MaxTimer minus 0.5 seconds
 * (5.5 when the maximum is 6), it ends the shared phase itself.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Map_MonsterTunnel_RedTip : MonoBehaviour{
	
	public int Num = 0;

	public Animator an_RedTip;

	private float red_timer;
	private bool on;
		

	void Start () 
	{
		on = false;
	}

	void Update ()
	{
		
	}

	void LateUpdate ()
	{
		if(Num != Map_MonsterTunnel.red_temp && Map_MonsterTunnel.red_on == true)
		{
			if(on == false)
			{
				on = true;
				an_RedTip.Play("MonsterTunnel_redtip_off_to_on");
			}

			if((red_timer += Time.deltaTime) >= Map_MonsterTunnel.red_MaxTimer - 0.5f)
			{
				if(on == true)
				{
					red_timer = 0;
					on = false;
					Map_MonsterTunnel.red_on = false;
					an_RedTip.Play("MonsterTunnel_redtip_on_to_off");
				}
			}

		}

		if(Num == Map_MonsterTunnel.red_temp || Map_MonsterTunnel.red_on == false)
		{
			red_timer = 0;
			on = false;
			an_RedTip.Play("MonsterTunnel_redtip_off");
		}
	}
}

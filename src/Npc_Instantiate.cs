/*
 * Spawns NPC Npc_ID at this marker once the player is within 70 units, then removes the marker.
 * The distance is resampled about once a second, and the huge starting value blocks spawning
 * before the first sample.
 */
using UnityEngine;

public class Npc_Instantiate : MonoBehaviour
{
	public int Npc_ID;
	private float on_timer;
	private float toPlayer_v3;

	void Start()
	{
		on_timer = 0;
		toPlayer_v3 = 100000000;
	}
	
	void LateUpdate()
	{
		if((on_timer+=Time.deltaTime)>=1f)
		{
			toPlayer_v3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			on_timer=0f;
		}
		if(toPlayer_v3 <=70)
		{
			Npc_all.Npc_Instantiate(Npc_ID,transform.position);
			Destroy(gameObject);
		}
	}
}

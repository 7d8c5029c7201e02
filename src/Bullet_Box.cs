/*
 * A damage object fired by the player, an NPC or an APC, chosen by Name. Start and each trigger
 * contact roll an attack value within about ±10% of the base and store it in the matching shared
 * static on Game. BoxOrHit sets the lifetime: types 0, 2 and 3 expire after Dead_timer, type 3
 * also ends on its first qualifying hit, and types 2 and 4 spawn Effect_2_HitBox every 0.2 s.
 * FixedUpdate and the trigger handlers only raise Hit_on, which Update turns into destruction.
 */
using UnityEngine;

public class Bullet_Box : MonoBehaviour {
	public int BoxOrHit;		//Box = 0, Hit = 1;
	public string Name; 		//Player	Npc		Apc
	public string Pao_Type;		//Zhupao	Fupao	Se
	public GameObject Effect_baozha;//主炮爆炸特效
	public int Atk_Num;		//攻击力
	public float Dead_timer;
	private float timer;
	private float BoxOrHit_2_CD;
	public GameObject Effect_2_HitBox;
	private bool Hit_on;
	// Use this for initialization
	void Start () {
		switch (Name) 
		{
			case "Player":
				if (Pao_Type == "Zhupao") 
				{
					// Random.Range with ints excludes the upper bound: base 100 gives 90 to 109,
					// and a base of 0 gives 0.
					Game.Player_Atk = Random.Range((int)(Player.Atk_Zhupao_bullet * 0.9), (int)(Player.Atk_Zhupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Fupao") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_Fupao_bullet * 0.9), (int)(Player.Atk_Fupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Se") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_SE_bullet * 0.9), (int)(Player.Atk_SE_bullet * 1.1));
				}
			break;
			case "Npc":
				Game.Npc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
			break;
			case "Apc":
				Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
				
			break;
		}
		// Type 0 explodes as soon as it is spawned; type 1 explodes on contact instead.
		if (BoxOrHit == 0) 
		{
			Instantiate (Effect_baozha, transform.position, Effect_baozha.transform.rotation);
		}
	}
	// Update is called once per frame
	void Update () {
		// Types 1 and 4 survive entering town, and since Hit_on is never set for them, this script
		// never destroys them.
		if ((BoxOrHit != 1 && BoxOrHit != 4 && Game.InTown == true) || Hit_on == true) 
		{
			Destroy (gameObject);
		}
	}
	void FixedUpdate(){
		if (BoxOrHit == 0 || BoxOrHit == 2 || BoxOrHit == 3)
		{
			// Inside FixedUpdate, Time.deltaTime is the fixed step, so Dead_timer still counts in
			// seconds.
			if ((timer += Time.deltaTime) >= Dead_timer) 
			{
				timer = 0;
				Hit_on = true;
			}
		}
		if (BoxOrHit == 2) 
		{
			if ((BoxOrHit_2_CD += Time.deltaTime) >= 0.2f) 
			{
				Instantiate (Effect_2_HitBox,transform.position,transform.rotation);
				BoxOrHit_2_CD = 0;
			}
		}
		if (BoxOrHit == 4) 
		{
			if ((BoxOrHit_2_CD += Time.deltaTime) >= 0.2f) 
			{
				Instantiate(Effect_2_HitBox,transform.position,transform.rotation);
				BoxOrHit_2_CD = 0;
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		switch (Name) 
		{
			case "Player":
			// Player shots react to NPCs, APCs and scenery, and the attack is re-rolled on each
			// contact.
			if (other.tag == "Npc" || other.tag == "Apc" || other.tag == "Scene") 
			{
				if (Pao_Type == "Zhupao") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_Zhupao_bullet * 0.9), (int)(Player.Atk_Zhupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Fupao") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_Fupao_bullet * 0.9), (int)(Player.Atk_Fupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Se") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_SE_bullet * 0.9), (int)(Player.Atk_SE_bullet * 1.1));
				}
				if (BoxOrHit == 1) //Hit类型 
				{
					Instantiate (Effect_baozha, transform.position, Effect_baozha.transform.rotation);
				}	
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;
			case "Npc":
			// NPC shots also react to other NPCs.
			if (other.tag == "Player" || other.tag == "Apc" || other.tag == "Npc" || other.tag == "Scene") 
			{
				Game.Npc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
				if (BoxOrHit == 1) //Hit类型 
				{
					Instantiate (Effect_baozha, transform.position, Effect_baozha.transform.rotation);
				}
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;
			case "Apc":
			if (other.tag == "Npc" || other.tag == "Apc" || other.tag == "Scene" || other.tag == "Player") 
			{
				Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
				if (BoxOrHit == 1) //Hit类型 
				{
					Instantiate (Effect_baozha, transform.position, Effect_baozha.transform.rotation);
				}
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;

		}
	}
	/// <summary>
	/// While overlapping, each case reacts to only one tag: player shots to NPCs, NPC shots to the
	/// player, APC shots to NPCs. The attack is re-rolled every physics step.
	/// </summary>
	void OnTriggerStay2D(Collider2D other){
		
		switch (Name) 
		{
			case "Player":
			if (other.tag == "Npc") 
			{
				if (Pao_Type == "Zhupao") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_Zhupao_bullet * 0.9), (int)(Player.Atk_Zhupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Fupao") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_Fupao_bullet * 0.9), (int)(Player.Atk_Fupao_bullet * 1.1));
					
				}
				if (Pao_Type == "Se") 
				{
					Game.Player_Atk = Random.Range((int)(Player.Atk_SE_bullet * 0.9), (int)(Player.Atk_SE_bullet * 1.1));
				}
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;
			case "Npc":
			if (other.tag == "Player") 
			{
				Game.Npc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;
			case "Apc":
			if (other.tag == "Npc") 
			{
				Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
				if (BoxOrHit == 3) 
				{
					Hit_on = true;
				}
			}
			break;
		}
		// Scenery ends a type 3 shot whatever its Name.
		if (other.tag == "Scene") 
		{
			if (BoxOrHit == 3) 
			{
				Hit_on = true;
			}
		}
	}
}

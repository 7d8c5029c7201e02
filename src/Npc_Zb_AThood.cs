/*
 * Plays the "AThood" clip on AThood_an whenever a collider tagged as a hit or debuff from the
 * player, an APC or an NPC enters; other tags are ignored.
 */
using UnityEngine;

public class Npc_Zb_AThood : MonoBehaviour 
{
	public Animator AThood_an;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	

	/// <summary>
	/// The tag groups do not overlap, so each entering collider starts the clip at most once.
	/// </summary>
	private void OnTriggerEnter2D ( Collider2D other )
	{
	
		
		if ( other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit" )
		{
			AThood_an.Play ("AThood");
		}	
		
		
		
		if ( other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit" )
		{
			AThood_an.Play ("AThood");
		}	
		
		
		
		if ( other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit" )
		{
			AThood_an.Play ("AThood");
		}	
		
		
		
		if ( other.tag == "Player_debuff_def" || other.tag == "Player_debuff_move" || other.tag == "Player_debuff_auto" )
		{
			AThood_an.Play ("AThood");
		}
		
		if ( other.tag == "Npc_debuff_def" || other.tag == "Npc_debuff_move" || other.tag == "Npc_debuff_auto" )
		{
			AThood_an.Play ("AThood");
		}
		
		
	}
}

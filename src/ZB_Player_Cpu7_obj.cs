/*
 * Trigger hits from NPC attacks lower the shared static Hp of ZB_Player_Cpu7 by 100, 50 or 1
 * depending on tag, and play the hit animation. Values below zero are clamped on its next Update.
 */
using UnityEngine;

public class ZB_Player_Cpu7_obj : MonoBehaviour {

	public Animator AThood_an;
	
	void Start () {
	
	}

	void Update () {

	}
	
	void OnTriggerEnter2D(Collider2D other) {
		
		if(other.tag == "Npc_Zhupao_Hit"){
				ZB_Player_Cpu7.Hp-=100;
				AThood_an.Play("AThood");
		}
		
		
		if(other.tag == "Npc_Se_Hit"){
				ZB_Player_Cpu7.Hp-=50;
				AThood_an.Play("AThood");
		}
		
		//弱效果
		if(other.tag == "Npc_Fupao_Hit" ||
			other.tag == "Npc_debuff_def"||
				other.tag == "Npc_debuff_move"||
					other.tag == "Npc_debuff_auto"){
				ZB_Player_Cpu7.Hp--;
				AThood_an.Play("AThood");
		}
		
		
    }
	
}

/*
 * When the player enters this trigger, it shows dialogue NpcSay_Num through the static UI_NpcSay
 * fields and destroys itself so that it fires only once. Which gate applies depends on which of
 * Task_ID, FeederTask_ID and OutDian is nonzero, and all three at zero means it fires
 * unconditionally.
 */
using UnityEngine;

public class NpcSay_on : MonoBehaviour
{
	public int NpcSay_Num;
	public int Task_ID;
	public int FeederTask_ID;
	public string FeederTask_Save;
	public int OutDian=0;
	void Start()
	{

	}

	void Update()
	{

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "Player") 
		{
			if(Task_ID==0&&FeederTask_ID==0&&OutDian==0)
			{
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = NpcSay_Num;
				Destroy (gameObject);
			}
			
			if(Task_ID!=0&&Game_Task.Task_Main_ID==Task_ID)
			{
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = NpcSay_Num;
				Destroy (gameObject);			
			}
			
			// The progress stored under the key FeederTask_Save must equal FeederTask_ID; a
			// missing key reads as 0, which cannot match the nonzero ID.
			if(FeederTask_ID!=0&&PlayerPrefs.GetInt(FeederTask_Save,0)==FeederTask_ID)
			{
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = NpcSay_Num;
				Destroy (gameObject);			
			}
			
			if(OutDian!=0&&Game.OutDian_Num==OutDian)
			{
				UI_NpcSay.NpcSay_on = true;
				UI_NpcSay.NpcSay_Num = NpcSay_Num;
				Destroy (gameObject);			
			}
		}
	}
}

/*
 * Drives one piece of the get-in/get-out prompt, chosen by Num: 0 is the panel, 1 confirms, 2
 * cancels and 3 is the button that opens it. They share the static flag on. The panel tweens in or
 * out and sets its label from Game.User_Num. Confirm toggles User_Num between 0 and 1, and every
 * click first calls Game.Game_AllReTurn.
 */
using UnityEngine;

public class UI_3Jdk_Tab_OffOn : MonoBehaviour 
{
	public UIPanel Panel_3Jdk_Tab_OffOn;
	public UILabel Label_text;
	public int Num;
	GameObject player_human;
	
	void Start()
	{
		player_human=GameObject.Find("Player_1");
	}
	
	void LateUpdate ()
	{
		switch(Num)
		{
		case 0:
			// The tweens are replayed and the panel toggled every frame, following the shared
			// flag.
			if(!on)
			{
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenPosition>().PlayReverse();
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenScale>().PlayReverse();
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenAlpha>().PlayReverse();
				Panel_3Jdk_Tab_OffOn.gameObject.SetActive(false);
			}
			
			if(on)
			{
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenPosition>().PlayForward();
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenScale>().PlayForward();
				Panel_3Jdk_Tab_OffOn.GetComponent<TweenAlpha>().PlayForward();
				Panel_3Jdk_Tab_OffOn.gameObject.SetActive(true);
			}
			
			if(Game.User_Num==0)
			{
				Label_text.text="是否下车？";
			}			
			if(Game.User_Num==1)
			{
				Label_text.text="是否上车？";
			}
			break;
		case 1:break;
		case 2:break;
		// The open button is enabled only when User_Num is 0, the prompt is closed, lock mode is
		// off and the player is not in a lift.
		case 3:
			if(Game.User_Num!=0||on||Player.Lock_Tag_UI_on||Game.InLift_on)
			{
				GetComponent<UIButton>().isEnabled=false;
			}
			if(Game.User_Num==0&&!on&&!Player.Lock_Tag_UI_on&&!Game.InLift_on)
			{
				GetComponent<UIButton>().isEnabled=true;
			}
			break;
		}
	}
	
	void OnClick()
	{
		Game.Game_AllReTurn();
		switch(Num)
		{
		case 1:
			// The first branch sets on to false, so the second cannot also fire in the same click
			// and undo it. Switching from 0 to 1 moves the human to Game.Player_V3 and copies the
			// tank's town and point numbers.
			if(Game.User_Num==0&&on&&!Player.Lock_Tag_UI_on)
			{
				Game.User_Num=1;
				player_human.transform.position=Game.Player_V3;
				UI_fire.Say_opendoor_on=true;	
				on=false;
				Game.Town_Num_human=Game.Town_Num_tank;
				Game.OutDian_Num_human=Game.OutDian_Num_tank;
			}
			if(Game.User_Num==1&&on&&!Player.Lock_Tag_UI_on)
			{
				Game.User_Num=0;
				UI_fire.Say_opendoor_on=true;
				on=false;
			}		
			break;
		case 2:
			on=false;
			break;
		case 3:
			on=true;
			break;
		}
	}
	
	/// <summary>
	/// Static, so every instance sees the same open state.
	/// </summary>
	public static bool on=false;
}

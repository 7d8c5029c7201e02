/*
 * Fills the five slots of the hunter item shop from `Game_Items` names, prices and tips. The fill
 * happens once, on the first `LateUpdate` after the UI opens, and only for town numbers 54 and 60.
 */
using UnityEngine;

public class UI_2Jdk_HumanItems : MonoBehaviour {

	public UISprite[] icon;
	public UILabel[] label_name;
	public UILabel[] label_jiage;
	public UILabel[] label_tip;
	/// <summary>
	/// Blocks refilling once the slots are set; set back to false in `Start`.
	/// </summary>
	public static bool on;

	void Start () 
	{
		on = false;
	}

	void LateUpdate () 
	{
		// Town numbers other than 54 or 60 still set `on`, so the slots keep whatever they showed
		// before.
		if(UI_fire.UI_open && !on)
		{
			on = true;

			//   Items_Human
			switch(Game.UI_Town_Num)
			{
				// Slots 0 to 3 hold the four HP items and slot 4 the power item; town 60 lists the
				// same items.
				case 54:
					icon[0].spriteName = "Items_Human_Hp1";
					label_name[0].text = Game_Items.Items_Human_Hp1_name;
					label_jiage[0].text = Game_Items.Items_Human_Hp1_buy + " G";
					label_tip[0].text = Game_Items.Items_Human_Hp1_tip;
					
					icon[1].spriteName = "Items_Human_Hp2";
					label_name[1].text = Game_Items.Items_Human_Hp2_name;
					label_jiage[1].text = Game_Items.Items_Human_Hp2_buy + " G";
					label_tip[1].text = Game_Items.Items_Human_Hp2_tip;
					
					icon[2].spriteName = "Items_Human_Hp3";
					label_name[2].text = Game_Items.Items_Human_Hp3_name;
					label_jiage[2].text = Game_Items.Items_Human_Hp3_buy + " G";
					label_tip[2].text = Game_Items.Items_Human_Hp3_tip;
					
					icon[3].spriteName = "Items_Human_Hp4";
					label_name[3].text = Game_Items.Items_Human_Hp4_name;
					label_jiage[3].text = Game_Items.Items_Human_Hp4_buy + " G";
					label_tip[3].text = Game_Items.Items_Human_Hp4_tip;

					icon[4].spriteName = "Items_Human_Power";
					label_name[4].text = Game_Items.Items_Human_Power_name;
					label_jiage[4].text = Game_Items.Items_Human_Power_buy + " G";
					label_tip[4].text = Game_Items.Items_Human_Power_tip;
					break;
					
				case 60:

					icon[0].spriteName = "Items_Human_Hp1";
					label_name[0].text = Game_Items.Items_Human_Hp1_name;
					label_jiage[0].text = Game_Items.Items_Human_Hp1_buy + " G";
					label_tip[0].text = Game_Items.Items_Human_Hp1_tip;
					
					icon[1].spriteName = "Items_Human_Hp2";
					label_name[1].text = Game_Items.Items_Human_Hp2_name;
					label_jiage[1].text = Game_Items.Items_Human_Hp2_buy + " G";
					label_tip[1].text = Game_Items.Items_Human_Hp2_tip;
					
					icon[2].spriteName = "Items_Human_Hp3";
					label_name[2].text = Game_Items.Items_Human_Hp3_name;
					label_jiage[2].text = Game_Items.Items_Human_Hp3_buy + " G";
					label_tip[2].text = Game_Items.Items_Human_Hp3_tip;
					
					icon[3].spriteName = "Items_Human_Hp4";
					label_name[3].text = Game_Items.Items_Human_Hp4_name;
					label_jiage[3].text = Game_Items.Items_Human_Hp4_buy + " G";
					label_tip[3].text = Game_Items.Items_Human_Hp4_tip;

					icon[4].spriteName = "Items_Human_Power";
					label_name[4].text = Game_Items.Items_Human_Power_name;
					label_jiage[4].text = Game_Items.Items_Human_Power_buy + " G";
					label_tip[4].text = Game_Items.Items_Human_Power_tip;
					break;
			}
			
		}
	}
	
	public static int Num = 0;

}

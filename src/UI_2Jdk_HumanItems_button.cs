/*
 * Runs one hunter shop buy button, selected by `Num` from 1 to 5, in towns 54 and 60. While the UI
 * is open, `LateUpdate` enables it and shows its label in white when `Game.Gold` covers the item's
 * price. Otherwise it disables the button and greys the label. `OnClick` subtracts the price, adds
 * one of the item, shows a "获得" tip with the item name, and then calls `Game.Game_AllReTurn`.
 */
using UnityEngine;

public class UI_2Jdk_HumanItems_button : MonoBehaviour {

	/// <summary>
	/// 1 to 4 select the HP items and 5 the power item, matching the shop slots filled by
	/// `UI_2Jdk_HumanItems`.
	/// </summary>
	public int Num;
	public UILabel label_text;

	void Start () {
	
	}


	/// <summary>
	/// Enabled state and label colour are recomputed each frame; in any other town the button keeps
	/// its last state.
	/// </summary>
	void LateUpdate () {
		if(UI_fire.UI_open)
		{
			// Towns 54 and 60 use identical item and price mappings.
			switch(Game.UI_Town_Num)
			{
				case 54:
					switch(Num)
					{
						case 1:
							// The two tests are opposites, so exactly one branch runs. Example:
							// Gold 80 against a price of 100 disables the button and sets the
							// colour to 0.4 grey.
							if(Game.Gold >= Game_Items.Items_Human_Hp1_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp1_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 2:
							if(Game.Gold >= Game_Items.Items_Human_Hp2_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp2_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 3:
							if(Game.Gold >= Game_Items.Items_Human_Hp3_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp3_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 4:
							if(Game.Gold >= Game_Items.Items_Human_Hp4_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp4_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 5:
							if(Game.Gold >= Game_Items.Items_Human_Power_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Power_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
					}break;
					
				case 60:
					switch(Num)
					{
						case 1:
							if(Game.Gold >= Game_Items.Items_Human_Hp1_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp1_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 2:
							if(Game.Gold >= Game_Items.Items_Human_Hp2_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp2_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 3:
							if(Game.Gold >= Game_Items.Items_Human_Hp3_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp3_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 4:
							if(Game.Gold >= Game_Items.Items_Human_Hp4_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Hp4_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
						case 5:
							if(Game.Gold >= Game_Items.Items_Human_Power_buy)
							{
								GetComponent<UIButton>().isEnabled = true;
								label_text.color = new Color(1.0f,1.0f,1.0f);
							}
							if(Game.Gold < Game_Items.Items_Human_Power_buy)
							{
								GetComponent<UIButton>().isEnabled = false;
								label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							break;
					}break;
					
			}
		}
	
	}

	/// <summary>
	/// Does no gold test of its own, so a purchase here depends on `LateUpdate` having disabled the
	/// button when gold falls short. Example: Gold 500 buying an item priced 100 leaves 400 and
	/// raises that item's count by one.
	/// </summary>
	void OnClick()
	{
		switch(Game.UI_Town_Num)
		{
			case 54:
				switch(Num)
				{
					case 1:
						Game.Gold -= Game_Items.Items_Human_Hp1_buy;
						Game_Items.Items_Human_Hp1++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp1_name;
						break;
					case 2:
						Game.Gold -= Game_Items.Items_Human_Hp2_buy;
						Game_Items.Items_Human_Hp2++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp2_name;
						break;
					case 3:
						Game.Gold -= Game_Items.Items_Human_Hp3_buy;
						Game_Items.Items_Human_Hp3++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp3_name;
						break;
					case 4:
						Game.Gold -= Game_Items.Items_Human_Hp4_buy;
						Game_Items.Items_Human_Hp4++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp4_name;
						break;
					case 5:
						Game.Gold -= Game_Items.Items_Human_Power_buy;
						Game_Items.Items_Human_Power++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Power_name;
						break;
				}break;
				
			// Same purchases as town 54.
			case 60:
				switch(Num)
				{
					case 1:
						Game.Gold -= Game_Items.Items_Human_Hp1_buy;
						Game_Items.Items_Human_Hp1++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp1_name;
						break;
					case 2:
						Game.Gold -= Game_Items.Items_Human_Hp2_buy;
						Game_Items.Items_Human_Hp2++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp2_name;
						break;
					case 3:
						Game.Gold -= Game_Items.Items_Human_Hp3_buy;
						Game_Items.Items_Human_Hp3++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp3_name;
						break;
					case 4:
						Game.Gold -= Game_Items.Items_Human_Hp4_buy;
						Game_Items.Items_Human_Hp4++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Hp4_name;
						break;
					case 5:
						Game.Gold -= Game_Items.Items_Human_Power_buy;
						Game_Items.Items_Human_Power++;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_Human_Power_name;
						break;
				}break;
		}
		// Called after every click, whichever town or `Num` matched, even when nothing was bought.
		Game.Game_AllReTurn ();
	}

}

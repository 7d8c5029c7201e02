/*
 * Drives one hotel bed button, whose `Num` from 1 to 5 matches `UI_2Jdk_Hotel.Price_1` to
 * `Price_5`. While the UI is open, `LateUpdate` enables the button on every frame only if gold
 * covers that price and no sleep is running. `OnClick` repeats the same test, subtracts the price
 * from `Game.Gold` and calls `UI_2Jdk_Hotel.Hotel(Num)`.
 */
using UnityEngine;

public class UI_2Jdk_Hotel_button : MonoBehaviour {

	public int Num;

	void Start () {
	
	}

	/// <summary>
	/// Button state is recomputed every frame and is left as it was while `UI_fire.UI_open` is
	/// false.
	/// </summary>
	void LateUpdate () {
		if(UI_fire.UI_open)
		{
			// Disables the button ahead of the switch; for `Num` 1 to 5 the case below sets the
			// same result again.
			if(UI_2Jdk_Hotel.Sleeping)
			{
				GetComponent<UIButton>().isEnabled = false;
			}
			switch(Num)
			{
				case 1:
					// The two conditions are exact opposites, so exactly one branch runs for each
					// known `Num`.
					if(Game.Gold >= UI_2Jdk_Hotel.Price_1 && !UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = true;
					}
					if(Game.Gold < UI_2Jdk_Hotel.Price_1 || UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = false;
					}
					break;

				case 2:
					if(Game.Gold >= UI_2Jdk_Hotel.Price_2 && !UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = true;
					}
					if(Game.Gold < UI_2Jdk_Hotel.Price_2 || UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = false;
					}
					break;

				case 3:
					if(Game.Gold >= UI_2Jdk_Hotel.Price_3 && !UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = true;
					}
					if(Game.Gold < UI_2Jdk_Hotel.Price_3 || UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = false;
					}
					break;

				case 4:
					if(Game.Gold >= UI_2Jdk_Hotel.Price_4 && !UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = true;
					}
					if(Game.Gold < UI_2Jdk_Hotel.Price_4 || UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = false;
					}
					break;

				case 5:
					if(Game.Gold >= UI_2Jdk_Hotel.Price_5 && !UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = true;
					}
					if(Game.Gold < UI_2Jdk_Hotel.Price_5 || UI_2Jdk_Hotel.Sleeping)
					{
						GetComponent<UIButton>().isEnabled = false;
					}
					break;
			}
		}
	
	}
	
	/// <summary>
	/// Checks again at click time, then charges the gold before starting the stay. Example: Gold
	/// 6000 on button 2 (price 5700) leaves 300 and calls `Hotel(2)`.
	/// </summary>
	void OnClick()
	{
		switch(Num)
		{
			case 1:
				{
					if(Game.Gold >= UI_2Jdk_Hotel.Price_1 && !UI_2Jdk_Hotel.Sleeping)
					{
						Game.Gold -= UI_2Jdk_Hotel.Price_1;
						UI_2Jdk_Hotel.Hotel(1);
					}
				}break;
			case 2:
				{
					if(Game.Gold >= UI_2Jdk_Hotel.Price_2 && !UI_2Jdk_Hotel.Sleeping)
					{
						Game.Gold -= UI_2Jdk_Hotel.Price_2;
						UI_2Jdk_Hotel.Hotel(2);
					}
				}break;
			case 3:
				{
					if(Game.Gold >= UI_2Jdk_Hotel.Price_3 && !UI_2Jdk_Hotel.Sleeping)
					{
						Game.Gold -= UI_2Jdk_Hotel.Price_3;
						UI_2Jdk_Hotel.Hotel(3);
					}
				}break;
			case 4:
				{
					if(Game.Gold >= UI_2Jdk_Hotel.Price_4 && !UI_2Jdk_Hotel.Sleeping)
					{
						Game.Gold -= UI_2Jdk_Hotel.Price_4;
						UI_2Jdk_Hotel.Hotel(4);
					}
				}break;
			case 5:
				{
					if(Game.Gold >= UI_2Jdk_Hotel.Price_5 && !UI_2Jdk_Hotel.Sleeping)
					{
						Game.Gold -= UI_2Jdk_Hotel.Price_5;
						UI_2Jdk_Hotel.Hotel(5);
					}
				}break;
		}
	}
	
}

/*
 * Drives one button of an item-list panel. Depending on its Num, a click closes the list (0), uses
 * the selected item (1) or sells it (2). The selected item is the static
 * UI_3Jdk_ItemsUse.Items_Num. Using or selling changes static state held in Game, Game_Items,
 * Player, Player_1, the weapon classes and UI_fire, and reports the outcome by switching on
 * UI_3Jdk_Tip with a text. While UI_fire.UI_open is set, LateUpdate enables or greys out the
 * button from the same static flags that OnClick sets, so cooldowns started by a click show up on
 * the button from that frame on.
 */
using UnityEngine;

/// <summary>
/// The only state kept per instance is the two serialized fields. Everything read and written is
/// static on other classes, so every button of this type shares the same selected item, stock
/// counts and cooldown flags.
/// </summary>
public class UI_3Jdk_ItemsUse_button : MonoBehaviour 
{
	/// <summary>
	/// Chooses this button's role: 0 closes the list, 1 uses the selected item, 2 sells it. As a
	/// public field it is serialized and set per button instance in the Inspector. LateUpdate acts
	/// only for 1 and 2. OnClick has cases for 0, 1 and 2; any other value reaches only the final
	/// Game.Game_AllReTurn() call.
	/// </summary>
	public int Num;
	/// <summary>
	/// Its colour is switched between grey (0.4, 0.4, 0.4) and white in step with the UIButton's
	/// isEnabled, so the text shows whether the button is active. LateUpdate writes its color every
	/// frame the panel is open, so it must be assigned.
	/// </summary>
	public UILabel Label_text;
	
	private void Start()
	{
		
	}
	
	private void FixedUpdate()
	{
		
	}
	
	private void Update()
	{
		
	}
		
	/// <summary>
	/// Refreshes the enabled state every frame while UI_fire.UI_open is set. LateUpdate runs after
	/// all Update calls of the frame, so a cooldown flag or a new Items_Num set during Update is
	/// reflected before rendering. While UI_open is false nothing is touched, and the button keeps
	/// whatever state it had last.
	/// </summary>
	private void LateUpdate()
	{
		if (UI_fire.UI_open)
		{
			// Only use (1) and sell (2) buttons are managed here; a close button with Num 0 is
			// never greyed out.
			switch(Num)
			{
				case 1:
				{
					// On the use button, items that share a cooldown are blocked while that
					// cooldown's flag is on: armour bags 10–12 use SPup_on, durability supplies
					// 15–19 use HPup_on, life supplies 89–92 use Human_HPup_on and item 93 uses
					// Human_Power_on. These are the flags OnClick sets when such an item is used,
					// so using one armour bag greys out all three bags until SPup_on is cleared.
					switch(UI_3Jdk_ItemsUse.Items_Num)
					{
						case 10:
						{
							// The two ifs never both run: the first needs the cooldown flag on,
							// the second needs it off and at least one bag in stock. With the flag
							// off and a count of 0, neither runs and the button keeps its state
							// from the previous frame. Example: SPup_on true gives disabled and
							// grey; SPup_on false with Items_Armoredbag1 = 2 gives enabled and
							// white.
							if (UI_fire.SPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								// The same grey triple is used for every disabled case in this
								// method, and white (1, 1, 1) for every enabled one. A colour
								// change has to be made in all of them.
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Armoredbag1 > 0 && !UI_fire.SPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Same rule as item 10, with the stock of Items_Armoredbag2 but the same
						// shared SPup_on flag.
						case 11:
						{
							if (UI_fire.SPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Armoredbag2 > 0 && !UI_fire.SPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Same rule again for Items_Armoredbag3. All three armour bags become
						// usable together once SPup_on is cleared.
						case 12:
						{
							if (UI_fire.SPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Armoredbag3 > 0 && !UI_fire.SPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Durability supplies 15–19 all test HPup_on, which OnClick sets for
						// whichever of them is used. Only the stock check differs per item; here
						// it is Items_hp1.
						case 15:
						{
							if (UI_fire.HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_hp1 > 0 && !UI_fire.HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Item 16 follows item 15 with the stock of Items_hp2.
						case 16:
						{
							if (UI_fire.HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_hp2 > 0 && !UI_fire.HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Item 17 follows the same rule with Items_hp3.
						case 17:
						{
							if (UI_fire.HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_hp3 > 0 && !UI_fire.HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Item 18 follows the same rule with Items_hp4.
						case 18:
						{
							if (UI_fire.HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_hp4 > 0 && !UI_fire.HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Item 19 follows the same rule with Items_hp5.
						case 19:
						{
							if (UI_fire.HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_hp5 > 0 && !UI_fire.HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Life supplies 89–92 share Human_HPup_on, which is separate from the
						// durability flag. A vehicle heal and a human heal can therefore be on
						// cooldown independently.
						case 89:
						{
							if (UI_fire.Human_HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Human_Hp1 > 0 && !UI_fire.Human_HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						case 90:
						{
							if (UI_fire.Human_HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Human_Hp2 > 0 && !UI_fire.Human_HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						case 91:
						{
							if (UI_fire.Human_HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Human_Hp3 > 0 && !UI_fire.Human_HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						case 92:
						{
							if (UI_fire.Human_HPup_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Human_Hp4 > 0 && !UI_fire.Human_HPup_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Item 93 has its own flag, Human_Power_on, so it is blocked only by its
						// own previous use.
						case 93:
						{
							if (UI_fire.Human_Power_on)
							{
								GetComponent<UIButton>().isEnabled = false;
								Label_text.color = new Color(0.4f,0.4f,0.4f);
							}
							if (Game_Items.Items_Human_Power > 0 && !UI_fire.Human_Power_on )
							{
								GetComponent<UIButton>().isEnabled = true;
								Label_text.color = new Color(1,1,1);
							}
							break;
						}
						// Every other item number counts as usable here, whatever its stock.
						// OnClick's default case answers numbers without a use action with a tip.
						default:
						{
							// Resetting to enabled and white matters when Items_Num changes from a
							// blocked item to another one, since the previous frame may have left
							// the button grey.
							GetComponent<UIButton>().isEnabled = true;
							Label_text.color = new Color(1,1,1);
							break;
						}
					}
					break;
				}
				// On the sell button, the disabled numbers (33, 34, 54, 55, 77, 98) are exactly
				// those that OnClick's sell switch has no case for; all other numbers are enabled.
				// A sell case added for one of these numbers needs a matching change here, and the
				// reverse.
				case 2:
				{				
					switch(UI_3Jdk_ItemsUse.Items_Num)
					{
						case 33:
						{
							// Item 33 is also handled by the use branch (satellite signal), so it
							// can be used but not sold.
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							break;
						}
						case 34:
						{
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							break;
						}
						case 54:
						{
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							break;
						}
						case 55:
						{
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							break;
						}
						case 77:
						{
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							// Item 77 likewise has a use action (it opens UI_3Jdk_Mima) but no
							// sale price path.
							break;
						}
						case 98:
						{
							GetComponent<UIButton>().isEnabled = false;
							Label_text.color = new Color(0.4f,0.4f,0.4f);
							// Item 98 is consumed only through the use branch, where it resets
							// Player_1.Hunter_GaE.
							break;
						}
						default:
						{
							// Sellable numbers get enabled and white, even when their stock is 0.
							// The sell branch then does nothing because of its own count check.
							GetComponent<UIButton>().isEnabled = true;
							Label_text.color = new Color(1,1,1);
							break;
						}
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Invoked through the OnClick message when the button is pressed, and branches on Num. Cases 1
	/// and 2 first close the list by clearing UI_3Jdk_ItemsUse.on and then act on
	/// UI_3Jdk_ItemsUse.Items_Num. Whatever branch ran, Game.Game_AllReTurn() is called last, after
	/// all the state changes below are in place.
	/// </summary>
	private void OnClick()
	{
		switch(Num)
		{
			// The close button only clears the list's on flag; no item, gold or flag is touched.
			case 0:///关闭清单
			{
				UI_3Jdk_ItemsUse.on = false;
				
				break;
			}
			case 1:
			{
				//关闭清单
				UI_3Jdk_ItemsUse.on = false;
				//决定使用道具
				switch(UI_3Jdk_ItemsUse.Items_Num)
				{
					// Using a wallet adds a fixed sum (100 here, 1000 for item 8, 10000 for item
					// 9) and removes one wallet. Selling it in the Num 2 branch instead adds
					// Items_wallet1_sale, which is a separate value.
					case 7:///钱包1
					{
						Game.Gold += 100;
						Game_Items.Items_wallet1 -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						// The tip quotes the same amount as the Gold line above; the two must
						// change together.
						UI_3Jdk_Tip.Label_text = "获得100金币";
						
						break;
					}
					case 8:///钱包2
					{
						// Item 8 adds 1000 gold. The Gold change, the stock decrement and the tip
						// follow the same order as item 7.
						Game.Gold += 1000;
						Game_Items.Items_wallet2 -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得1000金币";
						
						break;
					}
					case 9:///钱包3
					{
						// Item 9 adds 10000 gold in the same pattern.
						Game.Gold += 10000;
						Game_Items.Items_wallet3 -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "获得10000金币";
						
						break;
					}
					// Armour bags add 500, 1000 or 3000 to Player.Sp and start the shared armour
					// cooldown: SPup_on is set and SPup_cd is loaded from HpSp_UseCD. LateUpdate
					// greys out items 10–12 while SPup_on stays true.
					case 10:///装甲袋1
					{
						Player.Sp += 500;
						Game_Items.Items_Armoredbag1 -= 1;
						///消息
						UI_fire.SPup_on = true;
						// HpSp_UseCD is also loaded into HPup_cd by the durability supplies. Both
						// cooldowns start at the same length but are tracked in separate fields.
						UI_fire.SPup_cd = UI_fire.HpSp_UseCD;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "增加500装甲片";
						
						break;
					}
					case 11:///装甲袋2
					{
						// Item 11 adds 1000 Sp and starts the same SPup cooldown.
						Player.Sp += 1000;
						Game_Items.Items_Armoredbag2 -= 1;
						///消息
						UI_fire.SPup_on = true;
						UI_fire.SPup_cd = UI_fire.HpSp_UseCD;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "增加1000装甲片";
						
						break;
					}
					case 12:///装甲袋3
					{
						// Item 12 adds 3000 Sp, with the same cooldown and tip pattern.
						Player.Sp += 3000;
						Game_Items.Items_Armoredbag3 -= 1;
						///消息
						UI_fire.SPup_on = true;
						UI_fire.SPup_cd = UI_fire.HpSp_UseCD;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "增加3000装甲片";
						
						break;
					}
					// Only switches on UI_3Jdk_Repairkit. No repair kit is removed from stock in
					// this method.
					case 14:///修理工具
					{
						UI_3Jdk_Repairkit.on = true;
						
						break;
					}
					// A durability supply works only below Hp_max. At or above the maximum it
					// shows a refusal tip and nothing is consumed or started. The two conditions
					// are complementary, so exactly one branch runs per click.
					case 15:///耐久补给1
					{
						if (Player.Hp >= Player.Hp_max)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到耐久值上限，无法补给";
						}
						if (Player.Hp < Player.Hp_max)
						{
							// The full 2000 is added with no cap applied in this method. Example:
							// Hp 9000 with Hp_max 10000 becomes 11000, one Items_hp1 is removed,
							// and HPup_on is set.
							Player.Hp += 2000;
							Game_Items.Items_hp1 -= 1;
							///音效和消息
							UI_fire.HPup_on = true;
							// Starts the durability cooldown shared by items 15–19; LateUpdate
							// disables all five while HPup_on is true.
							UI_fire.HPup_cd = UI_fire.HpSp_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "增加2000耐久值";
						}
						
						break;
					}
					// Item 16 follows item 15 with an amount of 5000 and stock Items_hp2.
					case 16:///耐久补给2
					{
						if (Player.Hp >= Player.Hp_max)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到耐久值上限，无法补给";
						}
						if (Player.Hp < Player.Hp_max)
						{
							Player.Hp += 5000;
							Game_Items.Items_hp2 -= 1;
							///音效和消息
							UI_fire.HPup_on = true;
							UI_fire.HPup_cd = UI_fire.HpSp_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "增加5000耐久值";
						}
						
						break;
					}
					// Item 17 follows item 15 with an amount of 15000 and stock Items_hp3.
					case 17:///耐久补给3
					{
						if (Player.Hp >= Player.Hp_max)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到耐久值上限，无法补给";
						}
						if (Player.Hp < Player.Hp_max)
						{
							Player.Hp += 15000;
							Game_Items.Items_hp3 -= 1;
							///音效和消息
							UI_fire.HPup_on = true;
							UI_fire.HPup_cd = UI_fire.HpSp_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "增加15000耐久值";
						}
						
						break;
					}
					// Item 18 follows item 15 with an amount of 30000 and stock Items_hp4.
					case 18:///耐久补给4
					{
						
						if (Player.Hp >= Player.Hp_max)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到耐久值上限，无法补给";
						}
						if (Player.Hp < Player.Hp_max)
						{
							Player.Hp += 30000;
							Game_Items.Items_hp4 -= 1;
							///音效和消息
							UI_fire.HPup_on = true;
							UI_fire.HPup_cd = UI_fire.HpSp_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "增加30000耐久值";
						}
						
						break;
					}
					// Item 19 follows item 15 with an amount of 100000 and stock Items_hp5.
					case 19:///耐久补给5
					{
						if (Player.Hp >= Player.Hp_max)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到耐久值上限，无法补给";
						}
						if (Player.Hp < Player.Hp_max)
						{
							Player.Hp += 100000;
							Game_Items.Items_hp5 -= 1;
							///音效和消息
							UI_fire.HPup_on = true;
							UI_fire.HPup_cd = UI_fire.HpSp_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "增加100000耐久值";
						}
						
						break;
					}
					// Main-gun ammo. Player_Zhupao.Zhupao_Num picks which of seven guns is
					// refilled: 0 refills Zhupao1, and so on up to 6 for Zhupao7. A full gun gets
					// the error cue and a refusal tip and keeps the box. Otherwise the gun is set
					// straight to its maximum and one box is consumed. A Zhupao_Num outside 0–6
					// matches no case, so nothing changes and no tip appears.
					case 20:
					{
						switch(Player_Zhupao.Zhupao_Num)
						{
							case 0:
							{
								if (Player_Zhupao.Zhupao1_Bullet >= Player_Zhupao.Zhupao1_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao1_Bullet < Player_Zhupao.Zhupao1_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// The gun is set to its maximum rather than raised by a fixed
									// amount, so one box covers any shortfall. Example:
									// Zhupao1_Bullet 3 of 20 becomes 20, and Items_BulletZhupao
									// drops by one.
									Player_Zhupao.Zhupao1_Bullet = Player_Zhupao.Zhupao1_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 1:
							{
								if (Player_Zhupao.Zhupao2_Bullet >= Player_Zhupao.Zhupao2_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao2_Bullet < Player_Zhupao.Zhupao2_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 1 refills Zhupao2 with the same full-refill rule
									// and the same shared box stock.
									Player_Zhupao.Zhupao2_Bullet = Player_Zhupao.Zhupao2_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 2:
							{
								if (Player_Zhupao.Zhupao3_Bullet >= Player_Zhupao.Zhupao3_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao3_Bullet < Player_Zhupao.Zhupao3_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 2 refills Zhupao3.
									Player_Zhupao.Zhupao3_Bullet = Player_Zhupao.Zhupao3_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 3:
							{
								if (Player_Zhupao.Zhupao4_Bullet >= Player_Zhupao.Zhupao4_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao4_Bullet < Player_Zhupao.Zhupao4_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 3 refills Zhupao4.
									Player_Zhupao.Zhupao4_Bullet = Player_Zhupao.Zhupao4_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 4:
							{
								if (Player_Zhupao.Zhupao5_Bullet >= Player_Zhupao.Zhupao5_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao5_Bullet < Player_Zhupao.Zhupao5_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 4 refills Zhupao5.
									Player_Zhupao.Zhupao5_Bullet = Player_Zhupao.Zhupao5_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 5:
							{
								if (Player_Zhupao.Zhupao6_Bullet >= Player_Zhupao.Zhupao6_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao6_Bullet < Player_Zhupao.Zhupao6_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 5 refills Zhupao6.
									Player_Zhupao.Zhupao6_Bullet = Player_Zhupao.Zhupao6_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
							case 6:
							{
								if (Player_Zhupao.Zhupao7_Bullet >= Player_Zhupao.Zhupao7_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Zhupao.Zhupao7_Bullet < Player_Zhupao.Zhupao7_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Zhupao_Num 6 refills Zhupao7, the last gun mapped.
									Player_Zhupao.Zhupao7_Bullet = Player_Zhupao.Zhupao7_BulletMax;
									Game_Items.Items_BulletZhupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "主炮弹药已补满";
								}
								
								break;
							}
						}
						
						break;
					}
					// Fax: opens the UI_2Jdk panel on page 1 with its Return flag set. Nothing is
					// removed from stock.
					case 21:///传真
					{
						UI_2Jdk.Return = true;
						UI_2Jdk.on = true;
						UI_2Jdk.UI_2jdk_Num = 1;
						UI_3Jdk_ItemsUse.on = false;
						
						break;
					}
					// S-E ammo uses the same scheme as main-gun ammo. Player_SE.Se_Num 0–6 selects
					// Se1 to Se7; a weapon below its maximum is refilled to the maximum for one
					// Items_BulletSE, and a full weapon is refused with the error cue.
					case 22:
					{
						switch(Player_SE.Se_Num)
						{
							case 0:
							{
								if (Player_SE.Se1_Bullet >= Player_SE.Se1_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se1_Bullet < Player_SE.Se1_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Example: Se1_Bullet 0 of 8 becomes 8 for one box, the same
									// as a weapon missing a single round.
									Player_SE.Se1_Bullet = Player_SE.Se1_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 1:
							{
								if (Player_SE.Se2_Bullet >= Player_SE.Se2_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se2_Bullet < Player_SE.Se2_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 1 refills Se2 from the shared Items_BulletSE stock.
									Player_SE.Se2_Bullet = Player_SE.Se2_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 2:
							{
								if (Player_SE.Se3_Bullet >= Player_SE.Se3_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se3_Bullet < Player_SE.Se3_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 2 refills Se3.
									Player_SE.Se3_Bullet = Player_SE.Se3_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 3:
							{
								if (Player_SE.Se4_Bullet >= Player_SE.Se4_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se4_Bullet < Player_SE.Se4_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 3 refills Se4.
									Player_SE.Se4_Bullet = Player_SE.Se4_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 4:
							{
								if (Player_SE.Se5_Bullet >= Player_SE.Se5_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se5_Bullet < Player_SE.Se5_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 4 refills Se5.
									Player_SE.Se5_Bullet = Player_SE.Se5_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 5:
							{
								if (Player_SE.Se6_Bullet >= Player_SE.Se6_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se6_Bullet < Player_SE.Se6_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 5 refills Se6.
									Player_SE.Se6_Bullet = Player_SE.Se6_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
							case 6:
							{
								if (Player_SE.Se7_Bullet >= Player_SE.Se7_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_SE.Se7_Bullet < Player_SE.Se7_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Se_Num 6 refills Se7. Other Se_Num values fall through
									// without action.
									Player_SE.Se7_Bullet = Player_SE.Se7_BulletMax;
									Game_Items.Items_BulletSE -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "S-E弹药已补满";
								}
								
								break;
							}
						}
						
						break;
					}
					// Special equipment toggles. Player.Skill_Ts_Num holds which of items 26–32 is
					// equipped, as 1–7, with 0 meaning none. Using the item that is already
					// equipped unequips it. Using it while any other value is set replaces that
					// value, so only one special item is equipped at a time. Example: Skill_Ts_Num
					// 3, use item 26, it becomes 1; use 26 again and it becomes 0. No stock is
					// consumed.
					case 26:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 1:///装备的是1
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是1
							{
								Player.Skill_Ts_Num = 1;
								///消息
								UI_3Jdk_Tip.on = true;
								// The tip is built from the item's name field in Game_Items plus a
								// fixed suffix, so the displayed name comes from that field.
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_1_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 27 maps to slot 2 with the same toggle rule.
					case 27:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 2:///装备的是2
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是2
							{
								Player.Skill_Ts_Num = 2;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_2_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 28 maps to slot 3.
					case 28:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 3:///装备的是3
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是3
							{
								Player.Skill_Ts_Num = 3;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_3_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 29 maps to slot 4.
					case 29:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 4:///装备的是4
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是4
							{
								Player.Skill_Ts_Num = 4;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_4_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 30 maps to slot 5.
					case 30:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 5:///装备的是5
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是5
							{
								Player.Skill_Ts_Num = 5;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_5_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 31 maps to slot 6.
					case 31:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 6:///装备的是6
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是6
							{
								Player.Skill_Ts_Num = 6;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_6_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Item 32 maps to slot 7, the highest value Skill_Ts_Num is given here.
					case 32:///特殊装备
					{
						switch(Player.Skill_Ts_Num)
						{
							case 7:///装备的是7
							{
								Player.Skill_Ts_Num = 0;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = "已解除特殊装备";
								
								break;
							}
							default:///装备的不是7
							{
								Player.Skill_Ts_Num = 7;
								///消息
								UI_3Jdk_Tip.on = true;
								UI_3Jdk_Tip.Label_text = Game_Items.Items_SpecialSkill_7_name + " 已装备";
								
								break;
							}
						}
						
						break;
					}
					// Satellite signal. UI_2Jdk.Return is set in both cases. When Game.InSide_on
					// is false, UI_2Jdk opens on page 5. When it is true, a lost-connection tip is
					// shown with the error cue. The two ifs are complementary, and no stock is
					// consumed either way.
					case 33:///卫星信号
					{
						UI_2Jdk.Return = true;
						if ( !Game.InSide_on )
						{
							
							UI_2Jdk.on = true;
							UI_2Jdk.UI_2jdk_Num = 5;
						}
						if (Game.InSide_on)
						{
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "卫星连接丢失";
							UI_fire.Say_error_on = true;
						}
						
						break;
					}
					// Using the coin only shows a tip; Items_Coin is unchanged. The sell branch's
					// case 41 is what turns it into gold.
					case 41:///硬币信箱
					{
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "叮……（抛了起来）";
						
						break;
					}
					// Opens UI_3Jdk_Mima and sets its M_Num to 10000. The sell side disables item
					// 77, so this is the only action the list offers for it.
					case 77:///修理工具箱
					{
						UI_3Jdk_Mima.on = true;
						UI_3Jdk_Mima.M_Num = 10000;
						
						break;
					}
					// Paints. Items 79–87 write Tank_Color_ID as the item number minus 79, so 79
					// gives 0 and 87 gives 8. Each raises Player.Return_Color_on and consumes one
					// can. Using a colour that is already applied still consumes a can.
					case 79:///红色喷漆
					{
						Player.Tank_Color_ID = 0;
						Player.Return_Color_on = true;
						Game_Items.Items_PaintRed -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了红色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 80:///黑色喷漆
					{
						Player.Tank_Color_ID = 1;
						// Item 80 gives colour ID 1 and consumes Items_PaintBlack.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintBlack -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了黑色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 81:///白色喷漆
					{
						Player.Tank_Color_ID = 2;
						// Item 81 gives colour ID 2.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintWhite -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了白色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 82:///蓝色喷漆
					{
						Player.Tank_Color_ID = 3;
						// Item 82 gives colour ID 3.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintBlue -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了蓝色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 83:///迷彩喷漆
					{
						Player.Tank_Color_ID = 4;
						// Item 83 gives colour ID 4.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintCamouflage -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了迷彩喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 84:///金色喷漆
					{
						Player.Tank_Color_ID = 5;
						// Item 84 gives colour ID 5.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintGold -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了金色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 85:///绿色喷漆
					{
						Player.Tank_Color_ID = 6;
						// Item 85 gives colour ID 6.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintGreen -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了绿色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 86:///灰色喷漆
					{
						Player.Tank_Color_ID = 7;
						// Item 86 gives colour ID 7.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintGrey -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了灰色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					case 87:///黄色喷漆
					{
						Player.Tank_Color_ID = 8;
						// Item 87 gives colour ID 8.
						Player.Return_Color_on = true;
						Game_Items.Items_PaintYellow -= 1;
						///消息
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了黄色喷漆";
						UI_fire.Say_right_on = true;
						
						break;
					}
					// Secondary-gun ammo uses the same scheme as main-gun ammo.
					// Player_Fupao.Fupao_Num 0–6 selects Fupao1 to Fupao7; a gun below its maximum
					// is refilled to full for one Items_BulletFupao, and a full gun is refused.
					case 88:
					{
						switch(Player_Fupao.Fupao_Num)
						{
							case 0:
							{
								if (Player_Fupao.Fupao1_Bullet >= Player_Fupao.Fupao1_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao1_Bullet < Player_Fupao.Fupao1_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Full refill regardless of shortfall: 15 of 16 and 0 of 16
									// both end at 16 for one box.
									Player_Fupao.Fupao1_Bullet = Player_Fupao.Fupao1_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 1:
							{
								if (Player_Fupao.Fupao2_Bullet >= Player_Fupao.Fupao2_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao2_Bullet < Player_Fupao.Fupao2_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 1 refills Fupao2.
									Player_Fupao.Fupao2_Bullet = Player_Fupao.Fupao2_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 2:
							{
								if (Player_Fupao.Fupao3_Bullet >= Player_Fupao.Fupao3_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao3_Bullet < Player_Fupao.Fupao3_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 2 refills Fupao3.
									Player_Fupao.Fupao3_Bullet = Player_Fupao.Fupao3_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 3:
							{
								if (Player_Fupao.Fupao4_Bullet >= Player_Fupao.Fupao4_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao4_Bullet < Player_Fupao.Fupao4_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 3 refills Fupao4.
									Player_Fupao.Fupao4_Bullet = Player_Fupao.Fupao4_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 4:
							{
								if (Player_Fupao.Fupao5_Bullet >= Player_Fupao.Fupao5_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao5_Bullet < Player_Fupao.Fupao5_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 4 refills Fupao5.
									Player_Fupao.Fupao5_Bullet = Player_Fupao.Fupao5_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 5:
							{
								if (Player_Fupao.Fupao6_Bullet >= Player_Fupao.Fupao6_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao6_Bullet < Player_Fupao.Fupao6_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 5 refills Fupao6.
									Player_Fupao.Fupao6_Bullet = Player_Fupao.Fupao6_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
							case 6:
							{
								if (Player_Fupao.Fupao7_Bullet >= Player_Fupao.Fupao7_BulletMax)
								{
									UI_fire.Say_error_on = true;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "已达弹药上限，无法补给";
								}
								if (Player_Fupao.Fupao7_Bullet < Player_Fupao.Fupao7_BulletMax)
								{
									UI_fire.Say_right_on = true;
									// Fupao_Num 6 refills Fupao7. Other values change nothing.
									Player_Fupao.Fupao7_Bullet = Player_Fupao.Fupao7_BulletMax;
									Game_Items.Items_BulletFupao -= 1;
									UI_3Jdk_Tip.on = true;
									UI_3Jdk_Tip.Label_text = "副炮弹药已补满";
								}
								
								break;
							}
						}
						
						break;
					}
					// Life supplies heal the human Player_1 by a share of Human_HpMax: item 89 a
					// tenth, 90 a sixth, 91 a third, and 92 sets it to full. At or above the
					// maximum they are refused and nothing is consumed. Example with Human_HpMax
					// 1200: item 89 adds 120, item 90 adds 200, item 91 adds 400.
					case 89:///生命补给1
					{
						if (Player_1.Human_Hp >= Player_1.Human_HpMax)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到生命值上限，无需补充";
						}
						if (Player_1.Human_Hp < Player_1.Human_HpMax)
						{
							// The gain and the tip are both computed from Human_HpMax, so they
							// match. The current Human_Hp does not change the amount, and no cap
							// is applied here.
							Player_1.Human_Hp += Player_1.Human_HpMax / 10;
							Game_Items.Items_Human_Hp1 -= 1;
							///音效和消息
							UI_fire.Human_HPup_on = true;
							// The life cooldown loads its own Human_HPup_UseCD, not the HpSp_UseCD
							// used by vehicle supplies.
							UI_fire.Human_HPup_cd = UI_fire.Human_HPup_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "恢复" + Player_1.Human_HpMax / 10 + "生命值";
						}
						
						break;
					}
					case 90:///生命补给2
					{
						if (Player_1.Human_Hp >= Player_1.Human_HpMax)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到生命值上限，无需补充";
						}
						if (Player_1.Human_Hp < Player_1.Human_HpMax)
						{					
							// A sixth of the maximum; the same expression is repeated in the tip
							// below.
							Player_1.Human_Hp += Player_1.Human_HpMax / 6;
							Game_Items.Items_Human_Hp2 -= 1;
							///音效和消息
							UI_fire.Human_HPup_on = true;
							UI_fire.Human_HPup_cd = UI_fire.Human_HPup_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "恢复" + Player_1.Human_HpMax / 6 + "生命值";
						}

						break;
					}
					case 91:///生命补给3
					{
						if (Player_1.Human_Hp >= Player_1.Human_HpMax)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到生命值上限，无需补充";
						}
						if (Player_1.Human_Hp < Player_1.Human_HpMax)
						{
							// A third of the maximum, with the same cooldown and tip pattern.
							Player_1.Human_Hp += Player_1.Human_HpMax / 3;
							Game_Items.Items_Human_Hp3 -= 1;
							///音效和消息
							UI_fire.Human_HPup_on = true;
							UI_fire.Human_HPup_cd = UI_fire.Human_HPup_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "恢复" + Player_1.Human_HpMax / 3 + "生命值";
						}
						
						break;
					}
					case 92:///生命补给4
					{
						if (Player_1.Human_Hp >= Player_1.Human_HpMax)
						{
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "已达到生命值上限，无需补充";
						}
						if (Player_1.Human_Hp < Player_1.Human_HpMax)
						{
							// Item 92 sets Human_Hp to the maximum instead of adding. Its tip
							// quotes the whole Human_HpMax, not the difference: 900 of 1200 ends
							// at 1200 and the tip shows 1200.
							Player_1.Human_Hp = Player_1.Human_HpMax;
							Game_Items.Items_Human_Hp4 -= 1;
							///音效和消息
							UI_fire.Human_HPup_on = true;
							UI_fire.Human_HPup_cd = UI_fire.Human_HPup_UseCD;
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "恢复" + Player_1.Human_HpMax + "生命值";
						}
						
						break;
					}
					// Consumes one stimulant, sets Human_Power_on and loads Human_Power_cd from
					// Human_Power_UseCD. LateUpdate keeps item 93 greyed out while the flag holds.
					case 93:///极级兴奋剂&///兴奋剂
					{
						Game_Items.Items_Human_Power -= 1;
						///强化状态
						UI_fire.Human_Power_on = true;
						UI_fire.Human_Power_cd = UI_fire.Human_Power_UseCD;
						///消息
						UI_3Jdk_Tip.on = true;
						// The tip uses the item's name field from Game_Items.
						UI_3Jdk_Tip.Label_text = "使用了"+Game_Items.Items_Human_Power_name+"，体力得到极大强化";
						
						break;
					}
					// Supply box: consumes one and sets Game_Items.Ad_GetItems_on. Nothing is
					// granted in this method; the flag is the only hand-off, and no tip text is
					// set here.
					case 95:///补给箱
					{
						Game_Items.Items_Goods -= 1;
						///开始广告奖励
						Game_Items.Ad_GetItems_on = true;
						///音效
						UI_fire.Say_right_on = true;
						
						break;
					}
					// Spare-parts kit: the same hand-off pattern through Game_Items.GetReWard_on,
					// with the success cue and no tip.
					case 97:///备件包
	                {
		                Game_Items.Items_SparePartsKit -= 1;
		                ///开始备件包奖励
		                Game_Items.GetReWard_on = true;
		                //音效
		                UI_fire.Say_right_on = true;
		
		                break;
	                }
					// Bracelet: consumes one and resets Player_1.Hunter_GaE to 0. The reset
					// happens before the tip is built, so the tip's current value always reads 0.
					// The "\n" puts it on a second line.
					case 98:///善恶手环
					{
						Game_Items.Items_ReturnGaE -= 1;
						Player_1.Hunter_GaE = 0;
						UI_fire.Say_right_on = true;
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "使用了" + Game_Items.Items_ReturnGaE_name + "\n" + "当前善恶值：" + Player_1.Hunter_GaE;
						
						break;
					}
					// Any Items_Num without a use case ends here with a fixed tip; no stock or
					// other state changes.
					default:///不是正确的道具使用方法
					{
						UI_3Jdk_Tip.on = true;
						UI_3Jdk_Tip.Label_text = "什么也没发生";
						
						break;
					}
				}
				
				break;
			}
			// Every sell case follows one pattern: if the stock is above 0, add that item's _sale
			// price to Game.Gold, remove one, and show the price in the tip. With a stock of 0,
			// nothing changes and no tip appears. Example: Items_hp2 = 3 and Items_hp2_sale = 200
			// gives Gold +200, Items_hp2 = 2, and the tip quotes 200.
			case 2:
			{
				//关闭清单
				UI_3Jdk_ItemsUse.on = false;
				//决定卖出道具
				switch(UI_3Jdk_ItemsUse.Items_Num)
				{
					// Items 1–6 are parts such as Items_zhupaoNeed that the use branch has no case
					// for, so selling is their only action in this list.
					case 1:
					{
						if (Game_Items.Items_zhupaoNeed > 0)
						{
							// The price field is read twice, for the gold and for the tip, so both
							// always show the same amount.
							Game.Gold += Game_Items.Items_zhupaoNeed_sale;
							Game_Items.Items_zhupaoNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_zhupaoNeed_sale + "金币";
						}
						break;
					}
					case 2:
					{
						if (Game_Items.Items_fupaoNeed > 0)
						{
							Game.Gold += Game_Items.Items_fupaoNeed_sale;
							Game_Items.Items_fupaoNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_fupaoNeed_sale + "金币";
						}
						break;
					}
					case 3:
					{
						if (Game_Items.Items_seNeed > 0)
						{
							Game.Gold += Game_Items.Items_seNeed_sale;
							Game_Items.Items_seNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_seNeed_sale + "金币";
						}
						break;
					}
					case 4:
					{
						if (Game_Items.Items_cpuNeed > 0)
						{
							Game.Gold += Game_Items.Items_cpuNeed_sale;
							Game_Items.Items_cpuNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_cpuNeed_sale + "金币";
						}
						break;
					}
					case 5:
					{
						if (Game_Items.Items_powerNeed > 0)
						{
							Game.Gold += Game_Items.Items_powerNeed_sale;
							Game_Items.Items_powerNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_powerNeed_sale + "金币";
						}
						break;
					}
					case 6:
					{
						if (Game_Items.Items_chassisNeed > 0)
						{
							Game.Gold += Game_Items.Items_chassisNeed_sale;
							Game_Items.Items_chassisNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_chassisNeed_sale + "金币";
						}
						break;
					}
					// Selling a wallet pays Items_wallet1_sale, independent of the fixed 100 the
					// use branch adds.
					case 7:
					{
						if (Game_Items.Items_wallet1 > 0)
						{
							Game.Gold += Game_Items.Items_wallet1_sale;
							Game_Items.Items_wallet1 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_wallet1_sale + "金币";
						}
						break;
					}
					case 8:
					{
						if (Game_Items.Items_wallet2 > 0)
						{
							Game.Gold += Game_Items.Items_wallet2_sale;
							Game_Items.Items_wallet2 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_wallet2_sale + "金币";
						}
						break;
					}
					case 9:
					{
						if (Game_Items.Items_wallet3 > 0)
						{
							Game.Gold += Game_Items.Items_wallet3_sale;
							Game_Items.Items_wallet3 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_wallet3_sale + "金币";
						}
						break;
					}
					case 10:
					{
						// Selling an armour bag leaves SPup_on and SPup_cd untouched, so a running
						// armour cooldown continues.
						if (Game_Items.Items_Armoredbag1 > 0)
						{
							Game.Gold += Game_Items.Items_Armoredbag1_sale;
							Game_Items.Items_Armoredbag1 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Armoredbag1_sale + "金币";
						}
						break;
					}
					case 11:
					{
						if (Game_Items.Items_Armoredbag2 > 0)
						{
							Game.Gold += Game_Items.Items_Armoredbag2_sale;
							Game_Items.Items_Armoredbag2 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Armoredbag2_sale + "金币";
						}
						break;
					}
					case 12:
					{
						if (Game_Items.Items_Armoredbag3 > 0)
						{
							Game.Gold += Game_Items.Items_Armoredbag3_sale;
							Game_Items.Items_Armoredbag3 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Armoredbag3_sale + "金币";
						}
						break;
					}
					case 13:
					{
						if (Game_Items.Items_muppet > 0)
						{
							Game.Gold += Game_Items.Items_muppet_sale;
							Game_Items.Items_muppet -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_muppet_sale + "金币";
						}
						break;
					}
					case 14:
					{
						// A repair tool can be sold here, while using it (case 14 above) only
						// opens the repair panel and keeps the stock.
						if (Game_Items.Items_repairkit > 0)
						{
							Game.Gold += Game_Items.Items_repairkit_sale;
							Game_Items.Items_repairkit -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_repairkit_sale + "金币";
						}
						break;
					}
					case 15:
					{
						// Durability supplies sell one at a time with no link to HPup_on.
						if (Game_Items.Items_hp1 > 0)
						{
							Game.Gold += Game_Items.Items_hp1_sale;
							Game_Items.Items_hp1 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_hp1_sale + "金币";
						}
						break;
					}
					case 16:
					{
						if (Game_Items.Items_hp2 > 0)
						{
							Game.Gold += Game_Items.Items_hp2_sale;
							Game_Items.Items_hp2 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_hp2_sale + "金币";
						}
						break;
					}
					case 17:
					{
						if (Game_Items.Items_hp3 > 0)
						{
							Game.Gold += Game_Items.Items_hp3_sale;
							Game_Items.Items_hp3 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_hp3_sale + "金币";
						}
						break;
					}
					case 18:
					{
						if (Game_Items.Items_hp4 > 0)
						{
							Game.Gold += Game_Items.Items_hp4_sale;
							Game_Items.Items_hp4 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_hp4_sale + "金币";
						}
						break;
					}
					case 19:
					{
						if (Game_Items.Items_hp5 > 0)
						{
							Game.Gold += Game_Items.Items_hp5_sale;
							Game_Items.Items_hp5 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_hp5_sale + "金币";
						}
						break;
					}
					case 20:
					{
						// This is the same Items_BulletZhupao stock that the use branch's case 20
						// draws on when refilling a main gun.
						if (Game_Items.Items_BulletZhupao > 0)
						{
							Game.Gold += Game_Items.Items_BulletZhupao_sale;
							Game_Items.Items_BulletZhupao -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_BulletZhupao_sale + "金币";
						}
						break;
					}
					case 21:
					{
						// The fax part sells through Items_chuanzhenNeed, a different counter from
						// anything the use branch's case 21 reads.
						if (Game_Items.Items_chuanzhenNeed > 0)
						{
							Game.Gold += Game_Items.Items_chuanzhenNeed_sale;
							Game_Items.Items_chuanzhenNeed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_chuanzhenNeed_sale + "金币";
						}
						break;
					}
					case 22:
					{
						if (Game_Items.Items_BulletSE > 0)
						{
							Game.Gold += Game_Items.Items_BulletSE_sale;
							Game_Items.Items_BulletSE -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_BulletSE_sale + "金币";
						}
						break;
					}
					case 23:
					{
						if (Game_Items.Items_Chest > 0)
						{
							Game.Gold += Game_Items.Items_Chest_sale;
							Game_Items.Items_Chest -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Chest_sale + "金币";
						}
						break;
					}
					case 24:
					{
						if (Game_Items.Items_BossSeal > 0)
						{
							Game.Gold += Game_Items.Items_BossSeal_sale;
							Game_Items.Items_BossSeal -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_BossSeal_sale + "金币";
						}
						break;
					}
					case 25:
					{
						if (Game_Items.Items_Game > 0)
						{
							Game.Gold += Game_Items.Items_Game_sale;
							Game_Items.Items_Game -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Game_sale + "金币";
						}
						break;
					}
					case 26:
					{
						// Selling a special equipment item removes one from stock and does not
						// touch Player.Skill_Ts_Num.
						if (Game_Items.Items_SpecialSkill_1 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_1_sale;
							Game_Items.Items_SpecialSkill_1 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_1_sale + "金币";
						}
						break;
					}
					case 27:
					{
						if (Game_Items.Items_SpecialSkill_2 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_2_sale;
							Game_Items.Items_SpecialSkill_2 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_2_sale + "金币";
						}
						break;
					}
					case 28:
					{
						if (Game_Items.Items_SpecialSkill_3 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_3_sale;
							Game_Items.Items_SpecialSkill_3 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_3_sale + "金币";
						}
						break;
					}
					case 29:
					{
						if (Game_Items.Items_SpecialSkill_4 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_4_sale;
							Game_Items.Items_SpecialSkill_4 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_4_sale + "金币";
						}
						break;
					}
					case 30:
					{
						if (Game_Items.Items_SpecialSkill_5 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_5_sale;
							Game_Items.Items_SpecialSkill_5 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_5_sale + "金币";
						}
						break;
					}
					case 31:
					{
						if (Game_Items.Items_SpecialSkill_6 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_6_sale;
							Game_Items.Items_SpecialSkill_6 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_6_sale + "金币";
						}
						break;
					}
					case 32:
					{
						if (Game_Items.Items_SpecialSkill_7 > 0)
						{
							Game.Gold += Game_Items.Items_SpecialSkill_7_sale;
							Game_Items.Items_SpecialSkill_7 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SpecialSkill_7_sale + "金币";
						}
						break;
					}
					case 35:
					{
						if (Game_Items.Items_CowMilk > 0)
						{
							Game.Gold += Game_Items.Items_CowMilk_sale;
							Game_Items.Items_CowMilk -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_CowMilk_sale + "金币";
						}
						break;
					}
					case 36:
					{
						if (Game_Items.Items_TurtleMeat > 0)
						{
							Game.Gold += Game_Items.Items_TurtleMeat_sale;
							Game_Items.Items_TurtleMeat -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_TurtleMeat_sale + "金币";
						}
						break;
					}
					case 37:
					{
						if (Game_Items.Items_TurtleShell > 0)
						{
							Game.Gold += Game_Items.Items_TurtleShell_sale;
							Game_Items.Items_TurtleShell -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_TurtleShell_sale + "金币";
						}
						break;
					}
					case 38:
					{
						if (Game_Items.Items_FormicAcid > 0)
						{
							Game.Gold += Game_Items.Items_FormicAcid_sale;
							Game_Items.Items_FormicAcid -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_FormicAcid_sale + "金币";
						}
						break;
					}
					case 39:
					{
						if (Game_Items.Items_CrabMeat > 0)
						{
							Game.Gold += Game_Items.Items_CrabMeat_sale;
							Game_Items.Items_CrabMeat -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_CrabMeat_sale + "金币";
						}
						break;
					}
					case 40:
					{
						if (Game_Items.Items_WornTyre > 0)
						{
							Game.Gold += Game_Items.Items_WornTyre_sale;
							Game_Items.Items_WornTyre -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_WornTyre_sale + "金币";
						}
						break;
					}
					case 41:
					{
						// Selling the coin is the only path in this file that changes Items_Coin.
						if (Game_Items.Items_Coin > 0)
						{
							Game.Gold += Game_Items.Items_Coin_sale;
							Game_Items.Items_Coin -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Coin_sale + "金币";
						}
						break;
					}
					case 42:
					{
						if (Game_Items.Items_Pebble > 0)
						{
							Game.Gold += Game_Items.Items_Pebble_sale;
							Game_Items.Items_Pebble -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Pebble_sale + "金币";
						}
						break;
					}
					case 43:
					{
						if (Game_Items.Items_PeristalticCell > 0)
						{
							Game.Gold += Game_Items.Items_PeristalticCell_sale;
							Game_Items.Items_PeristalticCell -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PeristalticCell_sale + "金币";
						}
						break;
					}
					case 44:
					{
						if (Game_Items.Items_GreenCell > 0)
						{
							Game.Gold += Game_Items.Items_GreenCell_sale;
							Game_Items.Items_GreenCell -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GreenCell_sale + "金币";
						}
						break;
					}
					case 45:
					{
						if (Game_Items.Items_GlowStones > 0)
						{
							Game.Gold += Game_Items.Items_GlowStones_sale;
							Game_Items.Items_GlowStones -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GlowStones_sale + "金币";
						}
						break;
					}
					case 46:
					{
						if (Game_Items.Items_Rag > 0)
						{
							Game.Gold += Game_Items.Items_Rag_sale;
							Game_Items.Items_Rag -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Rag_sale + "金币";
						}
						break;
					}
					case 47:
					{
						if (Game_Items.Items_PureWater > 0)
						{
							Game.Gold += Game_Items.Items_PureWater_sale;
							Game_Items.Items_PureWater -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PureWater_sale + "金币";
						}
						break;
					}
					case 48:
					{
						if (Game_Items.Items_MuddyWater > 0)
						{
							Game.Gold += Game_Items.Items_MuddyWater_sale;
							Game_Items.Items_MuddyWater -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_MuddyWater_sale + "金币";
						}
						break;
					}
					case 49:
					{
						if (Game_Items.Items_Camouflage > 0)
						{
							Game.Gold += Game_Items.Items_Camouflage_sale;
							Game_Items.Items_Camouflage -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Camouflage_sale + "金币";
						}
						break;
					}
					case 50:
					{
						if (Game_Items.Items_Olefin > 0)
						{
							Game.Gold += Game_Items.Items_Olefin_sale;
							Game_Items.Items_Olefin -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Olefin_sale + "金币";
						}
						break;
					}
					case 51:
					{
						if (Game_Items.Items_AirConditioner > 0)
						{
							Game.Gold += Game_Items.Items_AirConditioner_sale;
							Game_Items.Items_AirConditioner -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_AirConditioner_sale + "金币";
						}
						break;
					}
					case 52:
					{
						if (Game_Items.Items_Gasoline > 0)
						{
							Game.Gold += Game_Items.Items_Gasoline_sale;
							Game_Items.Items_Gasoline -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Gasoline_sale + "金币";
						}
						break;
					}
					case 53:
					{
						if (Game_Items.Items_Radar > 0)
						{
							Game.Gold += Game_Items.Items_Radar_sale;
							Game_Items.Items_Radar -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Radar_sale + "金币";
						}
						break;
					}
					case 56:
					{
						if (Game_Items.Items_Wrench > 0)
						{
							Game.Gold += Game_Items.Items_Wrench_sale;
							Game_Items.Items_Wrench -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Wrench_sale + "金币";
						}
						break;
					}
					case 57:
					{
						if (Game_Items.Items_OldElectron > 0)
						{
							Game.Gold += Game_Items.Items_OldElectron_sale;
							Game_Items.Items_OldElectron -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_OldElectron_sale + "金币";
						}
						break;
					}
					case 58:
					{
						if (Game_Items.Items_Screw > 0)
						{
							Game.Gold += Game_Items.Items_Screw_sale;
							Game_Items.Items_Screw -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Screw_sale + "金币";
						}
						break;
					}
					case 59:
					{
						if (Game_Items.Items_Scrap > 0)
						{
							Game.Gold += Game_Items.Items_Scrap_sale;
							Game_Items.Items_Scrap -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Scrap_sale + "金币";
						}
						break;
					}
					case 60:
					{
						if (Game_Items.Items_CocProve > 0)
						{
							Game.Gold += Game_Items.Items_CocProve_sale;
							Game_Items.Items_CocProve -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_CocProve_sale + "金币";
						}
						break;
					}
					case 61:
					{
						if (Game_Items.Items_MaraudersID > 0)
						{
							Game.Gold += Game_Items.Items_MaraudersID_sale;
							Game_Items.Items_MaraudersID -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_MaraudersID_sale + "金币";
						}
						break;
					}
					case 62:
					{
						if (Game_Items.Items_GodSadBracelet > 0)
						{
							Game.Gold += Game_Items.Items_GodSadBracelet_sale;
							Game_Items.Items_GodSadBracelet -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GodSadBracelet_sale + "金币";
						}
						break;
					}
					case 63:
					{
						if (Game_Items.Items_ArbiterLock > 0)
						{
							Game.Gold += Game_Items.Items_ArbiterLock_sale;
							Game_Items.Items_ArbiterLock -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_ArbiterLock_sale + "金币";
						}
						break;
					}
					case 64:
					{
						if (Game_Items.Items_Rose > 0)
						{
							Game.Gold += Game_Items.Items_Rose_sale;
							Game_Items.Items_Rose -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Rose_sale + "金币";
						}
						break;
					}
					case 65:
					{
						if (Game_Items.Items_TigerFood > 0)
						{
							Game.Gold += Game_Items.Items_TigerFood_sale;
							Game_Items.Items_TigerFood -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_TigerFood_sale + "金币";
						}
						break;
					}
					case 66:
					{
						if (Game_Items.Items_StrongHair > 0)
						{
							Game.Gold += Game_Items.Items_StrongHair_sale;
							Game_Items.Items_StrongHair -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_StrongHair_sale + "金币";
						}
						break;
					}
					case 67:
					{
						if (Game_Items.Items_VariationFish > 0)
						{
							Game.Gold += Game_Items.Items_VariationFish_sale;
							Game_Items.Items_VariationFish -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_VariationFish_sale + "金币";
						}
						break;
					}
					case 68:
					{
						if (Game_Items.Items_Iron > 0)
						{
							Game.Gold += Game_Items.Items_Iron_sale;
							Game_Items.Items_Iron -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Iron_sale + "金币";
						}
						break;
					}
					case 69:
					{
						if (Game_Items.Items_StrongAntLegs > 0)
						{
							Game.Gold += Game_Items.Items_StrongAntLegs_sale;
							Game_Items.Items_StrongAntLegs -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_StrongAntLegs_sale + "金币";
						}
						break;
					}
					case 70:
					{
						if (Game_Items.Items_AStiffTurtleShell > 0)
						{
							Game.Gold += Game_Items.Items_AStiffTurtleShell_sale;
							Game_Items.Items_AStiffTurtleShell -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_AStiffTurtleShell_sale + "金币";
						}
						break;
					}
					case 71:
					{
						if (Game_Items.Items_ShinyAlligatorSkin > 0)
						{
							Game.Gold += Game_Items.Items_ShinyAlligatorSkin_sale;
							Game_Items.Items_ShinyAlligatorSkin -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_ShinyAlligatorSkin_sale + "金币";
						}
						break;
					}
					case 72:
					{
						if (Game_Items.Items_MemoryMetal > 0)
						{
							Game.Gold += Game_Items.Items_MemoryMetal_sale;
							Game_Items.Items_MemoryMetal -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_MemoryMetal_sale + "金币";
						}
						break;
					}
					case 73:
					{
						if (Game_Items.Items_PowerfulGenerator > 0)
						{
							Game.Gold += Game_Items.Items_PowerfulGenerator_sale;
							Game_Items.Items_PowerfulGenerator -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PowerfulGenerator_sale + "金币";
						}
						break;
					}
					case 74:
					{
						if (Game_Items.Items_GiantCrabPincers > 0)
						{
							Game.Gold += Game_Items.Items_GiantCrabPincers_sale;
							Game_Items.Items_GiantCrabPincers -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GiantCrabPincers_sale + "金币";
						}
						break;
					}
					case 75:
					{
						if (Game_Items.Items_BurningCircuitBoard > 0)
						{
							Game.Gold += Game_Items.Items_BurningCircuitBoard_sale;
							Game_Items.Items_BurningCircuitBoard -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_BurningCircuitBoard_sale + "金币";
						}
						break;
					}
					case 76:
					{
						if (Game_Items.Items_UnknownMetal > 0)
						{
							Game.Gold += Game_Items.Items_UnknownMetal_sale;
							Game_Items.Items_UnknownMetal -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_UnknownMetal_sale + "金币";
						}
						break;
					}
					case 78:
					{
						// Item 78 has no use case, so selling is its only action in this list.
						if (Game_Items.Items_GameCoin > 0)
						{
							Game.Gold += Game_Items.Items_GameCoin_sale;
							Game_Items.Items_GameCoin -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GameCoin_sale + "金币";
						}
						break;
					}
					case 79:
					{
						// Selling paint does not change Player.Tank_Color_ID; a colour already
						// applied stays.
						if (Game_Items.Items_PaintRed > 0)
						{
							Game.Gold += Game_Items.Items_PaintRed_sale;
							Game_Items.Items_PaintRed -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintRed_sale + "金币";
						}
						break;
					}
					case 80:
					{
						if (Game_Items.Items_PaintBlack > 0)
						{
							Game.Gold += Game_Items.Items_PaintBlack_sale;
							Game_Items.Items_PaintBlack -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintBlack_sale + "金币";
						}
						break;
					}
					case 81:
					{
						if (Game_Items.Items_PaintWhite > 0)
						{
							Game.Gold += Game_Items.Items_PaintWhite_sale;
							Game_Items.Items_PaintWhite -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintWhite_sale + "金币";
						}
						break;
					}
					case 82:
					{
						if (Game_Items.Items_PaintBlue > 0)
						{
							Game.Gold += Game_Items.Items_PaintBlue_sale;
							Game_Items.Items_PaintBlue -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintBlue_sale + "金币";
						}
						break;
					}
					case 83:
					{
						if (Game_Items.Items_PaintCamouflage > 0)
						{
							Game.Gold += Game_Items.Items_PaintCamouflage_sale;
							Game_Items.Items_PaintCamouflage -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintCamouflage_sale + "金币";
						}
						break;
					}
					case 84:
					{
						if (Game_Items.Items_PaintGold > 0)
						{
							Game.Gold += Game_Items.Items_PaintGold_sale;
							Game_Items.Items_PaintGold -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintGold_sale + "金币";
						}
						break;
					}
					case 85:
					{
						if (Game_Items.Items_PaintGreen > 0)
						{
							Game.Gold += Game_Items.Items_PaintGreen_sale;
							Game_Items.Items_PaintGreen -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintGreen_sale + "金币";
						}
						break;
					}
					case 86:
					{
						if (Game_Items.Items_PaintGrey > 0)
						{
							Game.Gold += Game_Items.Items_PaintGrey_sale;
							Game_Items.Items_PaintGrey -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintGrey_sale + "金币";
						}
						break;
					}
					case 87:
					{
						if (Game_Items.Items_PaintYellow > 0)
						{
							Game.Gold += Game_Items.Items_PaintYellow_sale;
							Game_Items.Items_PaintYellow -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_PaintYellow_sale + "金币";
						}
						break;
					}
					case 88:
					{
						// Draws on the same Items_BulletFupao stock as the secondary-gun refill in
						// the use branch.
						if (Game_Items.Items_BulletFupao > 0)
						{
							Game.Gold += Game_Items.Items_BulletFupao_sale;
							Game_Items.Items_BulletFupao -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_BulletFupao_sale + "金币";
						}
						break;
					}
					case 89:
					{
						// Life supplies sell regardless of Human_HPup_on.
						if (Game_Items.Items_Human_Hp1 > 0)
						{
							Game.Gold += Game_Items.Items_Human_Hp1_sale;
							Game_Items.Items_Human_Hp1 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Human_Hp1_sale + "金币";
						}
						break;
					}
					case 90:
					{
						if (Game_Items.Items_Human_Hp2 > 0)
						{
							Game.Gold += Game_Items.Items_Human_Hp2_sale;
							Game_Items.Items_Human_Hp2 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Human_Hp2_sale + "金币";
						}
						break;
					}
					case 91:
					{
						if (Game_Items.Items_Human_Hp3 > 0)
						{
							Game.Gold += Game_Items.Items_Human_Hp3_sale;
							Game_Items.Items_Human_Hp3 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Human_Hp3_sale + "金币";
						}
						break;
					}
					case 92:
					{
						if (Game_Items.Items_Human_Hp4 > 0)
						{
							Game.Gold += Game_Items.Items_Human_Hp4_sale;
							Game_Items.Items_Human_Hp4 -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Human_Hp4_sale + "金币";
						}
						break;
					}
					case 93:
					{
						// Selling item 93 ignores Human_Power_on, unlike the use button, which
						// LateUpdate blocks during the cooldown.
						if (Game_Items.Items_Human_Power > 0)
						{
							Game.Gold += Game_Items.Items_Human_Power_sale;
							Game_Items.Items_Human_Power -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Human_Power_sale + "金币";
						}
						break;
					}
					case 94:
					{
						if (Game_Items.Items_GameExchange > 0)
						{
							Game.Gold += Game_Items.Items_GameExchange_sale;
							Game_Items.Items_GameExchange -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_GameExchange_sale + "金币";
						}
						break;
					}
					case 95:
					{
						// Selling a supply box pays gold instead of setting Ad_GetItems_on as
						// using it does.
						if (Game_Items.Items_Goods > 0)
						{
							Game.Gold += Game_Items.Items_Goods_sale;
							Game_Items.Items_Goods -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_Goods_sale + "金币";
						}
						break;
					}
					case 96:
					{
						if (Game_Items.Items_SuperalloyTeeth > 0)
						{
							Game.Gold += Game_Items.Items_SuperalloyTeeth_sale;
							Game_Items.Items_SuperalloyTeeth -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SuperalloyTeeth_sale + "金币";
						}
						break;
					}
					case 97:
					{
						// Selling a spare-parts kit does not set GetReWard_on.
						if (Game_Items.Items_SparePartsKit > 0)
						{
							Game.Gold += Game_Items.Items_SparePartsKit_sale;
							Game_Items.Items_SparePartsKit -= 1;
							///消息
							UI_3Jdk_Tip.on = true;
							UI_3Jdk_Tip.Label_text = "获得" + Game_Items.Items_SparePartsKit_sale + "金币";
						}
						break;
					}
					default:
					{
						
						// The unsellable numbers (33, 34, 54, 55, 77, 98) land here and change
						// nothing. The list is still closed and Game_AllReTurn still runs.
						break;
					}
				}
				
				break;
			}
		}
		
		// Runs after every click, whichever branch ran and even when nothing changed. The gold,
		// stock, health, ammo and flag values written above are already set when it is called.
		Game.Game_AllReTurn();
	}
}

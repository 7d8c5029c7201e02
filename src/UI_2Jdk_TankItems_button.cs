/*
 * Drives one of five purchase buttons in a town shop. Each frame it enables or greys out the
 * button depending on whether the player's gold covers the price of the item in its slot, and a
 * click deducts that price and adds one unit of the item. Both LateUpdate and OnClick choose the
 * item by the same two keys, the static Game.UI_Town_Num and this instance's Num, so the two
 * tables must stay in step. All shared state is static: gold in Game.Gold, prices, counts and
 * display names in Game_Items, and the purchase message in UI_3Jdk_Tip.on and
 * UI_3Jdk_Tip.Label_text. The only gold comparison is in LateUpdate, which acts only while
 * UI_fire.UI_open is true.
 */
using UnityEngine;

/// <summary>
/// Every instance reads and writes the same static game data, so two buttons with the same Num in
/// the same town show and sell the same item.
/// </summary>
public class UI_2Jdk_TankItems_button : MonoBehaviour {

	/// <summary>
	/// Slot number, 1 to 5, that chooses which item this button sells in the current town. Any
	/// other value matches no case: LateUpdate then leaves the button as it was and OnClick buys
	/// nothing, though OnClick still calls Game.Game_AllReTurn when User_Num is 0.
	/// </summary>
	public int Num;
	/// <summary>
	/// Recoloured together with the button: white (1,1,1) when affordable, grey (0.4,0.4,0.4) when
	/// not. It must be assigned, since LateUpdate dereferences it whenever a matching town and slot
	/// is found.
	/// </summary>
	public UILabel label_text;
	
	void Start () {
	}
	
	/// <summary>
	/// Unity calls this after every Update of the frame, so the button state reflects any change to
	/// Game.Gold made earlier in that frame. The state is rewritten every frame rather than on
	/// change, and GetComponent&lt;UIButton&gt; is looked up anew each time, so the GameObject must
	/// carry a UIButton.
	/// </summary>
	void LateUpdate(){
		// While UI_fire.UI_open is false nothing is touched, and the button keeps whatever state
		// it had when the flag was last true.
		if(UI_fire.UI_open){
			// Only towns 0, 7, 13, 27, 54 and 60 have item tables; in any other town the button is
			// left unchanged. Slot 1 sells the same item in every town.
			switch (Game.UI_Town_Num){
			case 0:
				switch (Num){
				case 1:
					// The two conditions are complementary, so exactly one of them runs. The
					// comparison is inclusive: with a price of 150, Gold 150 enables the button
					// with a white label, while Gold 149 disables it and greys the label.
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_Armoredbag1_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag1_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_repairkit_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_repairkit_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_BulletZhupao_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_BulletZhupao_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			// Slots 1 to 3 here match town 13's slots 1 to 3, and towns 0 and 27 likewise share
			// their first three slots. A shared item's price is read from the same Game_Items
			// field, so changing it affects every town that lists it.
			case 7:
				switch (Num){
				case 1:
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_hp1_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_hp1_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_Armoredbag3_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag3_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_BulletSE_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_BulletSE_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			case 13:
				switch (Num){
				case 1:
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_hp1_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_hp1_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_1_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_1_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_2_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_2_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			// In this town slot 4 sells SpecialSkill_4 and slot 5 sells SpecialSkill_3, in that
			// order; OnClick uses the same pairing, which must be kept if either side changes.
			case 27:
				switch (Num){
				case 1:
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_Armoredbag1_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag1_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_Armoredbag2_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_4_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_4_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_3_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_3_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			// Towns 54 and 60 have identical tables here and in OnClick, so editing one without
			// the other makes the two towns diverge.
			case 54:
				switch (Num){
				case 1:
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_BulletFupao_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_BulletFupao_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_5_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_5_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_6_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_6_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_7_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_7_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			case 60:
				switch (Num){
				case 1:
					if(Game.Gold>=Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_chuanzhenNeed_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 2:
					if(Game.Gold>=Game_Items.Items_BulletFupao_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_BulletFupao_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 3:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_5_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_5_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 4:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_6_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_6_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				case 5:
					if(Game.Gold>=Game_Items.Items_SpecialSkill_7_buy){ GetComponent<UIButton>().isEnabled=true; label_text.color=new Color(1, 1, 1); }
					if(Game.Gold<Game_Items.Items_SpecialSkill_7_buy){ GetComponent<UIButton>().isEnabled=false; label_text.color=new Color(0.4f, 0.4f, 0.4f); }
					break;
				}
				break;
			}
		}
	}

	/// <summary>
	/// NGUI sends this when the button is clicked. Affordability is decided in LateUpdate, not
	/// here: the purchase branch subtracts the price and increments the count without comparing
	/// against Game.Gold. Starting from Gold 200 and a price of 150, one click leaves Gold 50 and
	/// the item's count one higher.
	/// </summary>
	void OnClick(){
		// Only User_Num 0 and 1 are handled. Any other value makes the click do nothing at all,
		// not even the Game_AllReTurn call.
		switch (Game.User_Num){
		case 0:
			// Same town and slot table as LateUpdate. The price deducted here must be the one
			// LateUpdate compared, so both methods must name the same Game_Items fields for each
			// town and slot.
			switch(Game.UI_Town_Num){
			case 0: 
				switch (Num){
				case 1:
					// Gold is taken first, then the count rises by exactly one, so a single click
					// buys a single unit.
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					// The tip flag is raised and its text set in the same call. The message is the
					// prefix 获得 followed by the item's display name from Game_Items.
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_Armoredbag1_buy;
					Game_Items.Items_Armoredbag1+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag1_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_Armoredbag2_buy;
					Game_Items.Items_Armoredbag2+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag2_name;
					break;
				case 4:
					Game.Gold-=Game_Items.Items_repairkit_buy;
					Game_Items.Items_repairkit+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_repairkit_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_BulletZhupao_buy;
					Game_Items.Items_BulletZhupao+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_BulletZhupao_name;
					break;
				}
				break;
			case 7:
				switch (Num){
				case 1:
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_hp1_buy;
					Game_Items.Items_hp1+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_hp1_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_Armoredbag2_buy;
					Game_Items.Items_Armoredbag2+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag2_name;
					break;
				case 4:
					Game.Gold-=Game_Items.Items_Armoredbag3_buy;
					Game_Items.Items_Armoredbag3+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag3_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_BulletSE_buy;
					Game_Items.Items_BulletSE+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_BulletSE_name;
					break;
				}
				break;
			case 13:
				switch (Num){
				case 1:
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_hp1_buy;
					Game_Items.Items_hp1+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_hp1_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_Armoredbag2_buy;
					Game_Items.Items_Armoredbag2+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag2_name;
					break;
				case 4:
					// In town 13, slots 4 and 5 sell SpecialSkill_1 and SpecialSkill_2, matching
					// LateUpdate's town 13 table.
					Game.Gold-=Game_Items.Items_SpecialSkill_1_buy;
					Game_Items.Items_SpecialSkill_1+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_1_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_SpecialSkill_2_buy;
					Game_Items.Items_SpecialSkill_2+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_2_name;
					break;
				}
				break;
			case 27:
				switch (Num){
				case 1:
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_Armoredbag1_buy;
					Game_Items.Items_Armoredbag1+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag1_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_Armoredbag2_buy;
					Game_Items.Items_Armoredbag2+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_Armoredbag2_name;
					break;
				case 4:
					Game.Gold-=Game_Items.Items_SpecialSkill_4_buy;
					Game_Items.Items_SpecialSkill_4+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_4_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_SpecialSkill_3_buy;
					Game_Items.Items_SpecialSkill_3+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_3_name;
					break;
				}
				break;
			case 54:
				switch (Num){
				case 1:
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_BulletFupao_buy;
					Game_Items.Items_BulletFupao+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_BulletFupao_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_SpecialSkill_5_buy;
					Game_Items.Items_SpecialSkill_5+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_5_name;
					break;
				case 4:
					Game.Gold-=Game_Items.Items_SpecialSkill_6_buy;
					Game_Items.Items_SpecialSkill_6+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_6_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_SpecialSkill_7_buy;
					Game_Items.Items_SpecialSkill_7+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_7_name;
					break;
				}
				break;
			case 60:
				switch (Num){
				case 1:
					Game.Gold-=Game_Items.Items_chuanzhenNeed_buy; 
					Game_Items.Items_chuanzhenNeed+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_chuanzhenNeed_name;
					break;
				case 2:
					Game.Gold-=Game_Items.Items_BulletFupao_buy;
					Game_Items.Items_BulletFupao+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_BulletFupao_name;
					break;
				case 3:
					Game.Gold-=Game_Items.Items_SpecialSkill_5_buy;
					Game_Items.Items_SpecialSkill_5+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_5_name;
					break;
				case 4:
					Game.Gold-=Game_Items.Items_SpecialSkill_6_buy;
					Game_Items.Items_SpecialSkill_6+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_6_name;
					break;
				case 5:
					Game.Gold-=Game_Items.Items_SpecialSkill_7_buy;
					Game_Items.Items_SpecialSkill_7+=1;
					UI_3Jdk_Tip.on=true;
					UI_3Jdk_Tip.Label_text="获得 "+Game_Items.Items_SpecialSkill_7_name;
					break;
				}
				break;
			}
			// Runs after the switch on every click with User_Num 0, including clicks whose town or
			// slot matched no case and so changed nothing.
			Game.Game_AllReTurn();
			break;
		// For User_Num 1, no gold or items change and Game_AllReTurn is not called. Only the tip
		// is shown, with a fixed message in place of an item name.
		case 1:
			UI_3Jdk_Tip.on=true;
			UI_3Jdk_Tip.Label_text="……你的车不见了吗？";
			break;
		}
	}
}

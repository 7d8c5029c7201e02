/*
 * Fills the town service menu while the town UI is open with UI_Num 1. When Refresh is set,
 * LateUpdate resets all tabs and panels once. Then, every frame, it labels up to eight tabs for
 * the town in Game.UI_Town_Num, disables unused ones and calls the method for the NPC picked by
 * Tag_Num. Each NPC method activates its panel and sets the name, line and portrait; while Npc_on
 * is set, it also spawns that NPC's speech prefab at MC_v3 and clears the flag. PlayerInTown sets
 * Refresh and Npc_on when the player enters a town.
 */
using UnityEngine;

public class UI_dk_town : MonoBehaviour {
	
	/// <summary>
	/// Only cleared in Start within this class.
	/// </summary>
	public static bool ReTurn;
	/// <summary>
	/// One-shot flag, consumed and cleared by the reset block in LateUpdate.
	/// </summary>
	public static bool Refresh; //第1次刷新
	
	/// <summary>
	/// Both arrays are indexed 0 to 7, so each needs at least eight entries.
	/// </summary>
	public UIButton[] Tag_button;
	public UILabel[] Tag_button_label;
	
	public UIPanel Panel_Hunter;
	public UIPanel Panel_Shop;
	public UIPanel Panel_TankSupply;
	public UIPanel Panel_TankRepair;
	public UIPanel Panel_TankReform;
	public UIPanel Panel_TankItems;
	public UIPanel Panel_Bar;
	public UIPanel Panel_Transfer;
	public UIPanel Panel_Hotel;
	public UIPanel Panel_HumanItems;
	public UIPanel Panel_GameExchange;
	
	/// <summary>
	/// Tab index chosen by the player, and its meaning depends on the town: in town 13, index 2
	/// opens TankItems and 3 opens GameExchange. An index with no case in the town's switch opens
	/// no NPC.
	/// </summary>
	public static int Tag_Num=0; //0勇士中心1伊莎贝拉2罗德拉3斯达克4哈德卡5塔塔6阿芝莎7塞西莉亚8伊戈尔9比恩10游戏
	
	/// <summary>
	/// Shared by all NPC methods: the first one called after it is set spawns its prefab and clears
	/// it, so only one speech prefab appears per setting.
	/// </summary>
	public static bool Npc_on;   //最后发表对话
	
	/// <summary>
	/// Indexed 0 to 10 by the NPC methods, so at least eleven prefabs are needed.
	/// </summary>
	public GameObject[] Npc_say;
	
	/// <summary>
	/// Supplies the position and rotation for every spawned speech prefab.
	/// </summary>
	public GameObject MC_v3;
	
	public UILabel Npc_name;
	public UILabel Npc_sayText;
	public UISprite Npc_icon;
	
	private int Town_Npc_ID;
	
	public UILabel Label_town_name;
	
	void Start () {
	
		ReTurn=false;
		Refresh=false;		
	
		Npc_on=false;
	}
	
	void Hunter(){
		Panel_Hunter.gameObject.SetActive(true);
		Npc_name.text="克莱达尔：";
		Npc_sayText.text="那么多通缉犯在逃，好没安全感啊……";
		// Clearing the flag right after spawning matters, because LateUpdate calls this method
		// every frame and would otherwise spawn a prefab each frame.
		if(Npc_on){
			Instantiate(Npc_say[0],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_1";
	}
	
	void Shop(){
		Panel_Shop.gameObject.SetActive(true);
		Npc_name.text="伊莎贝拉：";
		Npc_sayText.text="勇士你回来啦。";
		if(Npc_on){
			Instantiate(Npc_say[1],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_2";
	}
	
	void TankSupply(){
		Panel_TankSupply.gameObject.SetActive(true);
		Npc_name.text="罗德拉：";
		Npc_sayText.text="及时补充弹药，才能好好的战斗哦";
		if(Npc_on){
			Instantiate(Npc_say[2],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_3";
	}
	
	void TankRepair(){
		Panel_TankRepair.gameObject.SetActive(true);
		Npc_name.text="斯达克：";
		Npc_sayText.text="战车是有灵魂的！注意保养啊！";
		if(Npc_on){
			Instantiate(Npc_say[3],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}	
		Npc_icon.spriteName="Npc_4";
	}
	
	void TankReform(){
		Panel_TankReform.gameObject.SetActive(true);
		Npc_name.text="哈德卡：";
		Npc_sayText.text="你想改造战车？";
		if(Npc_on){
			Instantiate(Npc_say[4],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_5";
	}
	
	void TankItems(){
		Panel_TankItems.gameObject.SetActive(true);
		Npc_name.text="塔塔：";
		Npc_sayText.text="赶紧来带点必须品！";
		if(Npc_on){
			Instantiate(Npc_say[5],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_6";
	}
	
	void Hotel(){
		Panel_Hotel.gameObject.SetActive(true);
		Npc_name.text="阿芝莎：";
		Npc_sayText.text="在外面可就没有那么舒适的环境啦";
		if(Npc_on){
			Instantiate(Npc_say[6],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_7";
	}
	
	void Bar(){
		Panel_Bar.gameObject.SetActive(true);
		Npc_name.text="塞西莉雅：";
		Npc_sayText.text="累了吧？";
		if(Npc_on){
			Instantiate(Npc_say[7],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_8";
	}
	
	void HumanItems(){
		Panel_HumanItems.gameObject.SetActive(true);
		Npc_name.text="伊戈尔：";
		Npc_sayText.text="虽然人类无法与战车匹敌，但不一定会输啊";
		if(Npc_on){
			Instantiate(Npc_say[8],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_9";
	}
	
	void Transfer(){
		Panel_TankItems.gameObject.SetActive(true);
		Npc_name.text="比恩：";
		Npc_sayText.text="站好！别传剩一半！";
		if(Npc_on){
			Instantiate(Npc_say[9],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_10";
	}
	
	void GameExchange(){
		Panel_GameExchange.gameObject.SetActive(true);
		Npc_name.text="商店机械人：";
		Npc_sayText.text="欢迎光临《HAPPY》连锁游戏商店";
		if(Npc_on){
			Instantiate(Npc_say[10],MC_v3.transform.position,MC_v3.transform.rotation);
			Npc_on=false;
		}
		Npc_icon.spriteName="Npc_11";
	}
	
	void LateUpdate () {
		
		// Both checks gate everything below, so the menu is maintained only while the town UI with
		// UI_Num 1 is open.
		if(UI_fire.UI_open){
			if(UI_fire.UI_Num==1){
				// Runs before the town switch in the same frame. No town case re-enables tab 1, so
				// it stays disabled and grey after each refresh unless something else changes it.
				if(Refresh){ //刷新一次初值
					Tag_button[0].GetComponent<UIButton>().isEnabled=true;
					Tag_button[1].GetComponent<UIButton>().isEnabled=true;
					Tag_button[2].GetComponent<UIButton>().isEnabled=true;
					Tag_button[3].GetComponent<UIButton>().isEnabled=true;
					Tag_button[4].GetComponent<UIButton>().isEnabled=true;
					Tag_button[5].GetComponent<UIButton>().isEnabled=true;
					Tag_button[6].GetComponent<UIButton>().isEnabled=true;
					Tag_button[7].GetComponent<UIButton>().isEnabled=true;
						
						//标签重置
						Label_town_name.text=string.Empty;
						Tag_button_label[0].text=string.Empty;
						Tag_button_label[1].text=string.Empty;
						Tag_button_label[2].text=string.Empty;
						Tag_button_label[3].text=string.Empty;
						Tag_button_label[4].text=string.Empty;
						Tag_button_label[5].text=string.Empty;
						Tag_button_label[6].text=string.Empty;
						Tag_button_label[7].text=string.Empty;
				
						//默认头像
						Npc_icon.spriteName="Npc_0";
						
						//菜单重置
						Panel_Hunter.gameObject.SetActive(false);
						Panel_Shop.gameObject.SetActive(false);						
						Panel_TankSupply.gameObject.SetActive(false);
						Panel_TankRepair.gameObject.SetActive(false);
						Panel_TankReform.gameObject.SetActive(false);
						Panel_TankItems.gameObject.SetActive(false);
						Panel_HumanItems.gameObject.SetActive(false);
						Panel_Bar.gameObject.SetActive(false);
						Panel_Transfer.gameObject.SetActive(false);
						Panel_Hotel.gameObject.SetActive(false);
						Panel_GameExchange.gameObject.SetActive(false);
					
					
					
						//默认不可打开、打开设置-初值重置
						Tag_button[1].GetComponent<UIButton>().isEnabled=false;
						Tag_button_label[1].color=new Color(0.4f,0.4f,0.4f);
						
						// Resets the on flags of three UI_2Jdk components along with the panels.
						UI_2Jdk_TankItems.on=false;
						UI_2Jdk_Hotel.on=false;
						UI_2Jdk_HumanItems.on=false;	
					
						Refresh=false;
				}
				
				// Town numbers with no case change nothing here, so the tabs keep whatever state
				// the reset block or an earlier frame left.
				switch(Game.UI_Town_Num){
					case 0:
						Label_town_name.text="拉多镇";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						Tag_button_label[3].text="战车修理店";
						Tag_button_label[4].text="战车改造店";
						Tag_button_label[5].text="战车道具店";
						Tag_button_label[6].text="旅馆";
						Tag_button_label[7].text=string.Empty;
						// Seven services here, so only tab 7 is disabled; Tag_Num 7 has no case
						// and opens nothing.
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
							case 3:
							TankRepair();
							break;
							case 4:
							TankReform();
							break;
							case 5:
							TankItems();
							break;
							case 6:
							Hotel();
							break;
						}
					break;
					
					case 7:
						Label_town_name.text="波布镇";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						Tag_button_label[3].text="战车修理店";
						Tag_button_label[4].text="战车改造店";
						Tag_button_label[5].text="战车道具店";
						Tag_button_label[6].text="旅馆";
						Tag_button_label[7].text=string.Empty;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
							case 3:
							TankRepair();
							break;
							case 4:
							TankReform();
							break;
							case 5:
							TankItems();
							break;
							case 6:
							Hotel();
							break;
						}
					break;
					
					case 8:
						Label_town_name.text="玛卡村落";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						// Only three services: tabs 3 to 7 are blanked and disabled, and a Tag_Num
						// above 2 opens no NPC.
						Tag_button_label[3].text=string.Empty;
						Tag_button_label[4].text=string.Empty;
						Tag_button_label[5].text=string.Empty;
						Tag_button_label[6].text=string.Empty;
						Tag_button_label[7].text=string.Empty;
						Tag_button[3].GetComponent<UIButton>().isEnabled=false;
						Tag_button[4].GetComponent<UIButton>().isEnabled=false;
						Tag_button[5].GetComponent<UIButton>().isEnabled=false;
						Tag_button[6].GetComponent<UIButton>().isEnabled=false;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
						}
					break;
					
					case 13:
						Label_town_name.text="奥拉镇";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						// Tab 2 is the tank item shop and tab 3 the game exchange here, unlike the
						// order used by the other towns.
						Tag_button_label[2].text="战车道具店";
						Tag_button_label[3].text="游戏商店";
						Tag_button_label[4].text=string.Empty;
						Tag_button_label[5].text=string.Empty;
						Tag_button_label[6].text=string.Empty;
						Tag_button_label[7].text=string.Empty;
						Tag_button[4].GetComponent<UIButton>().isEnabled=false;
						Tag_button[5].GetComponent<UIButton>().isEnabled=false;
						Tag_button[6].GetComponent<UIButton>().isEnabled=false;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankItems();
							break;
							case 3:
							GameExchange();
							break;
						}
					break;
					
					case 27:
						Label_town_name.text="洛克码头";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						Tag_button_label[3].text="战车修理店";
						Tag_button_label[4].text="战车改造店";
						Tag_button_label[5].text="战车道具店";
						Tag_button_label[6].text="旅馆";
						Tag_button_label[7].text=string.Empty;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
							case 3:
							TankRepair();
							break;
							case 4:
							TankReform();
							break;
							case 5:
							TankItems();
							break;
							case 6:
							Hotel();
							break;
						}
					break;
					
					case 54:
						Label_town_name.text="迷雾城镇";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						Tag_button_label[3].text="战车修理店";
						Tag_button_label[4].text="战车改造店";
						Tag_button_label[5].text="战车道具店";
						// Tab 6 opens HumanItems in this town instead of Hotel.
						Tag_button_label[6].text="人类道具店";
						Tag_button_label[7].text=string.Empty;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
							case 3:
							TankRepair();
							break;
							case 4:
							TankReform();
							break;
							case 5:
							TankItems();
							break;
							case 6:
							HumanItems();
							break;
						}
					break;
					
					case 60:
						Label_town_name.text="乌尔都市";
						Tag_button_label[0].text="勇士中心";
						Tag_button_label[1].text="神秘商店";
						Tag_button_label[2].text="战车补给店";
						Tag_button_label[3].text="战车修理店";
						Tag_button_label[4].text="战车改造店";
						Tag_button_label[5].text="战车道具店";
						// Same layout as town 54, with HumanItems on tab 6.
						Tag_button_label[6].text="人类道具店";
						Tag_button_label[7].text=string.Empty;
						Tag_button[7].GetComponent<UIButton>().isEnabled=false;
						switch(Tag_Num){
							case 0:
							Hunter();
							break;
							case 1:
							Shop();
							break;
							case 2:
							TankSupply();
							break;
							case 3:
							TankRepair();
							break;
							case 4:
							TankReform();
							break;
							case 5:
							TankItems();
							break;
							case 6:
							HumanItems();
							break;
						}
					break;
					
					
				}
				
			}
		}
			
	}
}

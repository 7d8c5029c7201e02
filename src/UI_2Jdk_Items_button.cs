/*
 * Keeps one item slot of an NGUI inventory panel in step with the counts held in Game_Items. Start
 * marks the slot's character in the shared UI_2Jdk_Items.Items_on flag string with "1". While
 * UI_fire.UI_open is true and UI_2Jdk.UI_2jdk_Num is 0, LateUpdate picks the icon and count text
 * for Items_Num. For some items it also sizes a cooldown overlay from UI_fire timers. Once
 * UI_2Jdk.on is false or the count text is "0", it writes "0" into its flag character, calls
 * Game.Game_AllReTurn and destroys `all`. A click hands Items_Num to UI_3Jdk_ItemsUse.
 */
using UnityEngine;

public class UI_2Jdk_Items_button : MonoBehaviour {

	/// <summary>
	/// Serves both as the character index into UI_2Jdk_Items.Items_on and as the switch key in
	/// LateUpdate. Values 1 to 98 have cases. Any other value reaches the default branch, which
	/// destroys the slot on its first open frame. It must be below the length of Items_on, or the
	/// Remove call throws ArgumentOutOfRangeException.
	/// </summary>
	public int Items_Num;//this-num

	public UISprite icon;
	public UILabel label_num;
	/// <summary>
	/// Count text built by the switch in LateUpdate, or "限制" after User_Tank. It is copied to the
	/// label at the start of the next LateUpdate. On the first open frame it is still null. It is
	/// also compared with "0" to decide removal.
	/// </summary>
	private string temp_num;
	public UISprite CdTop;//this-cd

	/// <summary>
	/// Object passed to Destroy when the slot empties or has an unknown number. Destroying it ends
	/// this component's updates only if it holds this component.
	/// </summary>
	public GameObject all;//this

	/// <summary>
	/// Sets a placeholder icon and an empty overlay. Remove then Insert swaps exactly one
	/// character, so the string length is unchanged. For example, Items_on "0000" with Items_Num 2
	/// becomes "0010".
	/// </summary>
	void Start () {
		//this-init 
		icon.spriteName = "Items_0";

		//CD兰冷CD
		CdTop.GetComponent<UISprite> ().fillAmount = 0;

		//物品信号初始化
		UI_2Jdk_Items.Items_on = UI_2Jdk_Items.Items_on.Remove (Items_Num,1);
		UI_2Jdk_Items.Items_on = UI_2Jdk_Items.Items_on.Insert (Items_Num, "1");
	}

	/// <summary>
	/// Runs only from switch cases, after temp_num was set. When Game.User_Num is 1 it covers the
	/// icon with the full overlay and disables the button. It then overwrites the count with "限制".
	/// A count of 0 in those cases therefore no longer reads as "0", and the slot is not removed.
	/// </summary>
	void User_Tank(){
		if (Game.User_Num == 1) {
			CdTop.GetComponent<UISprite> ().fillAmount = 1f;
			GetComponent<UIButton> ().isEnabled = false;
			temp_num = "限制";
		}
	}

	void LateUpdate () {
		//界面打开状态
		if (UI_fire.UI_open == true && UI_2Jdk.UI_2jdk_Num == 0) {
			// Shows the value computed on the previous open frame, because the switch below runs
			// after this assignment. The label lags the item count by one frame.
			label_num.text = temp_num;
			//退出UI时重新加载初始值

				if (UI_2Jdk.on == false || temp_num == "0") {
					// temp_num still holds last frame's text here, so removal reacts one frame
					// after the count hits zero. The flag character is reset to "0" before
					// Game.Game_AllReTurn runs. Unity delays Destroy to the end of the frame, so
					// the switch below still runs once more.
					UI_2Jdk_Items.Items_on = UI_2Jdk_Items.Items_on.Remove (Items_Num, 1);
					UI_2Jdk_Items.Items_on = UI_2Jdk_Items.Items_on.Insert (Items_Num, "0");
					Game.Game_AllReTurn ();
					Destroy (all);
				}

			// Each case sets the sprite name and reads one Game_Items counter. Some cases also set
			// the overlay fill or call User_Tank. Cases without User_Tank never disable the button
			// here, so the player can still click them.
			switch(Items_Num){
					//功能类
				case 1:
					icon.spriteName = "Items_ZhupaoNeed";
					temp_num = Game_Items.Items_zhupaoNeed.ToString ();

					break;
				case 2:
					icon.spriteName = "Items_FupaoNeed";
					temp_num = Game_Items.Items_fupaoNeed.ToString ();

					break;
				case 3:
					icon.spriteName = "Items_SeNeed";
					temp_num = Game_Items.Items_seNeed.ToString ();

					break;
				case 4:
					icon.spriteName = "Items_CpuNeed";
					temp_num = Game_Items.Items_cpuNeed.ToString ();

					break;
				case 5:
					icon.spriteName = "Items_PowerNeed";
					temp_num = Game_Items.Items_powerNeed.ToString ();

					break;
				case 6:
					icon.spriteName = "Items_ChassisNeed";
					temp_num = Game_Items.Items_chassisNeed.ToString ();

					break;
				case 7:
					icon.spriteName = "Items_wallet1";
					temp_num = Game_Items.Items_wallet1.ToString ();

					break;
				case 8:
					icon.spriteName = "Items_wallet2";
					temp_num = Game_Items.Items_wallet2.ToString ();

					break;
				case 9:
					icon.spriteName = "Items_wallet3";
					temp_num = Game_Items.Items_wallet3.ToString ();

					break;
					//用构类
				case 10:
					icon.spriteName = "Items_Armoredbag1";
					// Cases 10 to 12 share one timer pair: SPup_cd over HpSp_UseCD. The overlay
					// fill is that ratio, so 0 hides the overlay and 1 covers the icon. Cases 15
					// to 19 divide HPup_cd by the same HpSp_UseCD instead.
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.SPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_Armoredbag1.ToString ();
					// User_Tank runs after the fill is set, so when User_Num is 1 it overrides
					// both the fill and the count text on every frame.
					User_Tank ();
					break;
				case 11:
					icon.spriteName = "Items_Armoredbag2";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.SPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_Armoredbag2.ToString ();
					User_Tank ();
					break;
				case 12:
					icon.spriteName = "Items_Armoredbag3";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.SPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_Armoredbag3.ToString ();
					User_Tank ();
					break;
				case 13:
					icon.spriteName = "Items_muppet";
					temp_num = Game_Items.Items_muppet.ToString ();

					break;
				case 14:
					icon.spriteName = "Items_repairkit";
					temp_num = Game_Items.Items_repairkit.ToString ();
					User_Tank ();
					break;
				case 15:
					icon.spriteName = "Items_hp1";
					// Uses HPup_cd in place of SPup_cd but keeps the same HpSp_UseCD denominator
					// as cases 10 to 12.
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.HPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_hp1.ToString ();
					User_Tank ();
					break;
				case 16:
					icon.spriteName = "Items_hp2";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.HPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_hp2.ToString ();
					User_Tank ();
					break;
				case 17:
					icon.spriteName = "Items_hp3";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.HPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_hp3.ToString ();
					User_Tank ();
					break;
				case 18:
					icon.spriteName = "Items_hp4";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.HPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_hp4.ToString ();
					User_Tank ();
					break;
				case 19:
					icon.spriteName = "Items_hp5";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.HPup_cd / UI_fire.HpSp_UseCD;
					temp_num = Game_Items.Items_hp5.ToString ();
					User_Tank ();
					break;
					//消耗类
				case 20:
					// Cases 20 and 21 call User_Tank but set no fill, so the overlay keeps its
					// last value unless User_Num is 1.
					icon.spriteName = "Items_BulletZhupao";
					temp_num = Game_Items.Items_BulletZhupao.ToString ();
					User_Tank ();
					break;
				case 21:
					icon.spriteName = "Items_chuanzhenNeed";
					temp_num = Game_Items.Items_chuanzhenNeed.ToString ();
					User_Tank ();
					break;
					//需求类
				case 22:
					icon.spriteName = "Items_BulletSE";
					temp_num = Game_Items.Items_BulletSE.ToString ();
					User_Tank ();
					break;
				case 23:
					icon.spriteName = "Items_Chest";
					temp_num = Game_Items.Items_Chest.ToString ();

					break;
				case 24:
					icon.spriteName = "Items_BossSeal";
					temp_num = Game_Items.Items_BossSeal.ToString ();
					break;
				case 25:
					icon.spriteName = "Items_Game";
					temp_num = Game_Items.Items_Game.ToString ();
					break;
				//技能类
				case 26:
					icon.spriteName = "Items_SpecialSkill_1";
					temp_num = Game_Items.Items_SpecialSkill_1.ToString ();
					User_Tank ();
					break;
				case 27:
					icon.spriteName = "Items_SpecialSkill_2";
					temp_num = Game_Items.Items_SpecialSkill_2.ToString ();
					User_Tank ();
					break;
				case 28:
					icon.spriteName = "Items_SpecialSkill_3";
					temp_num = Game_Items.Items_SpecialSkill_3.ToString ();
					User_Tank ();
					break;
				case 29:
					icon.spriteName = "Items_SpecialSkill_4";
					temp_num = Game_Items.Items_SpecialSkill_4.ToString ();
					User_Tank ();
					break;
				case 30:
					icon.spriteName = "Items_SpecialSkill_5";
					temp_num = Game_Items.Items_SpecialSkill_5.ToString ();
					User_Tank ();
					break;
				case 31:
					icon.spriteName = "Items_SpecialSkill_6";
					temp_num = Game_Items.Items_SpecialSkill_6.ToString ();
					User_Tank ();
					break;
				case 32:
					icon.spriteName = "Items_SpecialSkill_7";
					temp_num = Game_Items.Items_SpecialSkill_7.ToString ();
					User_Tank ();
					break;

					//推动剧情类
				case 33:
					icon.spriteName = "Items_Map";
					temp_num = Game_Items.Items_Map.ToString ();

					break;
				case 34:
					icon.spriteName = "Items_Key";
					temp_num = Game_Items.Items_Key.ToString ();

					break;

					//碎片类

				case 35:
					icon.spriteName = "Items_CowMilk";
					temp_num = Game_Items.Items_CowMilk.ToString ();
					break;
				case 36:
					icon.spriteName = "Items_TurtleMeat";
					temp_num = Game_Items.Items_TurtleMeat.ToString ();
					break;
				case 37:
					icon.spriteName = "Items_TurtleShell";
					temp_num = Game_Items.Items_TurtleShell.ToString ();
					break;
				case 38:
					icon.spriteName = "Items_FormicAcid";
					temp_num = Game_Items.Items_FormicAcid.ToString ();
					break;
				case 39:
					icon.spriteName = "Items_CrabMeat";
					temp_num = Game_Items.Items_CrabMeat.ToString ();
					break;
				case 40:
					icon.spriteName = "Items_WornTyre";
					temp_num = Game_Items.Items_WornTyre.ToString ();
					break;
				case 41:
					icon.spriteName = "Items_Coin";
					temp_num = Game_Items.Items_Coin.ToString ();
					break;
				case 42:
					icon.spriteName = "Items_Pebble";
					temp_num = Game_Items.Items_Pebble.ToString ();
					break;
				case 43:
					icon.spriteName = "Items_PeristalticCell";
					temp_num = Game_Items.Items_PeristalticCell.ToString ();
					break;
				case 44:
					icon.spriteName = "Items_GreenCell";
					temp_num = Game_Items.Items_GreenCell.ToString ();
					break;
				case 45:
					icon.spriteName = "Items_GlowStones";
					temp_num = Game_Items.Items_GlowStones.ToString ();
					break;
				case 46:
					icon.spriteName = "Items_Rag";
					temp_num = Game_Items.Items_Rag.ToString ();
					break;
				case 47:
					icon.spriteName = "Items_PureWater";
					temp_num = Game_Items.Items_PureWater.ToString ();
					break;
				case 48:
					icon.spriteName = "Items_MuddyWater";
					temp_num = Game_Items.Items_MuddyWater.ToString ();
					break;
				case 49:
					icon.spriteName = "Items_Camouflage";
					temp_num = Game_Items.Items_Camouflage.ToString ();
					break;
				case 50:
					icon.spriteName = "Items_Olefin";
					temp_num = Game_Items.Items_Olefin.ToString ();
					break;
				case 51:
					icon.spriteName = "Items_AirConditioner";
					temp_num = Game_Items.Items_AirConditioner.ToString ();
					break;
				case 52:
					icon.spriteName = "Items_Gasoline";
					temp_num = Game_Items.Items_Gasoline.ToString ();
					break;
				case 53:
					icon.spriteName = "Items_Radar";
					temp_num = Game_Items.Items_Radar.ToString ();
					break;
				case 54:
					icon.spriteName = "Items_Ornithocopros";
					temp_num = Game_Items.Items_Ornithocopros.ToString ();
					break;
				case 55:
					icon.spriteName = "Items_Lead";
					temp_num = Game_Items.Items_Lead.ToString ();
					break;
				case 56:
					icon.spriteName = "Items_Wrench";
					temp_num = Game_Items.Items_Wrench.ToString ();
					break;
				case 57:
					icon.spriteName = "Items_OldElectron";
					temp_num = Game_Items.Items_OldElectron.ToString ();
					break;
				case 58:
					icon.spriteName = "Items_Screw";
					temp_num = Game_Items.Items_Screw.ToString ();
					break;
				case 59:
					icon.spriteName = "Items_Scrap";
					temp_num = Game_Items.Items_Scrap.ToString ();
					break;

					//特殊

				case 60:
					icon.spriteName = "Items_CocProve";
					temp_num = Game_Items.Items_CocProve.ToString ();
					break;
				case 61:
					icon.spriteName = "Items_MaraudersID";
					temp_num = Game_Items.Items_MaraudersID.ToString ();
					break;
				case 62:
					icon.spriteName = "Items_GodSadBracelet";
					temp_num = Game_Items.Items_GodSadBracelet.ToString ();
					break;
				case 63:
					icon.spriteName = "Items_ArbiterLock";
					temp_num = Game_Items.Items_ArbiterLock.ToString ();
					break;

				case 64:
					icon.spriteName = "Items_Rose";
					temp_num = Game_Items.Items_Rose.ToString ();
					break;
				case 65:
					icon.spriteName = "Items_TigerFood";
					temp_num = Game_Items.Items_TigerFood.ToString ();
					break;
				case 66:
					icon.spriteName = "Items_StrongHair";
					temp_num = Game_Items.Items_StrongHair.ToString ();
					break;
				case 67:
					icon.spriteName = "Items_VariationFish";
					temp_num = Game_Items.Items_VariationFish.ToString ();
					break;
				case 68:
					icon.spriteName = "Items_Iron";
					temp_num = Game_Items.Items_Iron.ToString ();
					break;
				case 69:
					icon.spriteName = "Items_StrongAntLegs";
					temp_num = Game_Items.Items_StrongAntLegs.ToString ();
					break;
				case 70:
					icon.spriteName = "Items_AStiffTurtleShell";
					temp_num = Game_Items.Items_AStiffTurtleShell.ToString ();
					break;
				case 71:
					icon.spriteName = "Items_ShinyAlligatorSkin";
					temp_num = Game_Items.Items_ShinyAlligatorSkin.ToString ();
					break;
				case 72:
					icon.spriteName = "Items_MemoryMetal";
					temp_num = Game_Items.Items_MemoryMetal.ToString ();
					break;
				case 73:
					icon.spriteName = "Items_PowerfulGenerator";
					temp_num = Game_Items.Items_PowerfulGenerator.ToString ();
					break;
				case 74:
					icon.spriteName = "Items_GiantCrabPincers";
					temp_num = Game_Items.Items_GiantCrabPincers.ToString ();
					break;
				case 75:
					icon.spriteName = "Items_BurningCircuitBoard";
					temp_num = Game_Items.Items_BurningCircuitBoard.ToString ();
					break;
				case 76:
					icon.spriteName = "Items_UnknownMetal";
					temp_num = Game_Items.Items_UnknownMetal.ToString ();
					break;
				case 77:
					icon.spriteName = "Items_Mima";
					temp_num = Game_Items.Items_Mima.ToString ();
					break;
				case 78:
					icon.spriteName = "Items_GameCoin";
					temp_num = Game_Items.Items_GameCoin.ToString ();
					break;
					//改装件

				case 79:
					icon.spriteName = "Items_PaintRed";
					temp_num = Game_Items.Items_PaintRed.ToString ();
					User_Tank ();
					break;
				case 80:
					icon.spriteName = "Items_PaintBlack";
					temp_num = Game_Items.Items_PaintBlack.ToString ();
					User_Tank ();
					break;
				case 81:
					icon.spriteName = "Items_PaintWhite";
					temp_num = Game_Items.Items_PaintWhite.ToString ();
					User_Tank ();
					break;
				case 82:
					icon.spriteName = "Items_PaintBlue";
					temp_num = Game_Items.Items_PaintBlue.ToString ();
					User_Tank ();
					break;
				case 83:
					icon.spriteName = "Items_PaintCamouflage";
					temp_num = Game_Items.Items_PaintCamouflage.ToString ();
					User_Tank ();
					break;
				case 84:
					icon.spriteName = "Items_PaintGold";
					temp_num = Game_Items.Items_PaintGold.ToString ();
					User_Tank ();
					break;
				case 85:
					icon.spriteName = "Items_PaintGreen";
					temp_num = Game_Items.Items_PaintGreen.ToString ();
					User_Tank ();
					break;
				case 86:
					icon.spriteName = "Items_PaintGrey";
					temp_num = Game_Items.Items_PaintGrey.ToString ();
					User_Tank ();
					break;
				case 87:
					icon.spriteName = "Items_PaintYellow";
					temp_num = Game_Items.Items_PaintYellow.ToString ();
					User_Tank ();
					break;
				case 88:
					icon.spriteName = "Items_BulletFupao";
					temp_num = Game_Items.Items_BulletFupao.ToString ();
					User_Tank ();
					break;

					//// 读人物UI
				case 89:
					icon.spriteName = "Items_Human_Hp1";
					// Cases 89 to 92 use a separate timer pair, Human_HPup_cd over
					// Human_HPup_UseCD. They never call User_Tank, so they stay clickable whatever
					// User_Num is.
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.Human_HPup_cd / UI_fire.Human_HPup_UseCD;
					temp_num = Game_Items.Items_Human_Hp1.ToString ();
					break;
				case 90:
					icon.spriteName = "Items_Human_Hp2";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.Human_HPup_cd / UI_fire.Human_HPup_UseCD;
					temp_num = Game_Items.Items_Human_Hp2.ToString ();
					break;
				case 91:
					icon.spriteName = "Items_Human_Hp3";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.Human_HPup_cd / UI_fire.Human_HPup_UseCD;
					temp_num = Game_Items.Items_Human_Hp3.ToString ();
					break;
				case 92:
					icon.spriteName = "Items_Human_Hp4";
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.Human_HPup_cd / UI_fire.Human_HPup_UseCD;
					temp_num = Game_Items.Items_Human_Hp4.ToString ();
					break;
				case 93:
					icon.spriteName = "Items_Human_Power";
					// Case 93 uses its own pair, Human_Power_cd over Human_Power_UseCD.
					CdTop.GetComponent<UISprite> ().fillAmount = UI_fire.Human_Power_cd / UI_fire.Human_Power_UseCD;
					temp_num = Game_Items.Items_Human_Power.ToString ();
					break;
					//游戏币

				case 94:
					icon.spriteName = "Items_GameExchange";
					temp_num = Game_Items.Items_GameExchange.ToString ();
					break;
				case 95:
					icon.spriteName = "Items_Goods";
					temp_num = Game_Items.Items_Goods.ToString ();
					break;
				case 96:
					icon.spriteName = "Items_SuperalloyTeeth";
					temp_num = Game_Items.Items_SuperalloyTeeth.ToString ();
					break;
				case 97:
					icon.spriteName = "Items_SparePartsKit";
					temp_num = Game_Items.Items_SparePartsKit.ToString ();
					break;	
				case 98:
					// Reuses the placeholder sprite name that Start sets, but reads the
					// Items_ReturnGaE counter.
					icon.spriteName = "Items_0";
					temp_num = Game_Items.Items_ReturnGaE.ToString ();
					break;
				default:
					// An unknown number gets the same Game_AllReTurn and Destroy as an emptied
					// slot. Its Items_On character stays at the "1" written in Start.
					Game.Game_AllReTurn ();
					Destroy (all);
					break;
				

			}
		}
	}

	void OnClick () {
		// NGUI sends OnClick to the clicked button's object. This sets both statics in one call,
		// so UI_3Jdk_ItemsUse gets the on flag together with this slot's number. The number stays
		// until the next click, even if this slot is destroyed.
		UI_3Jdk_ItemsUse.on = true;
		UI_3Jdk_ItemsUse.Items_Num = Items_Num;

	}
}

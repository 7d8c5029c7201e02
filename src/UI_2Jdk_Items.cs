/*
 * Builds an NGUI list of item buttons from the inventory counters in Game_Items. Start copies the
 * inspector-assigned grid, button template and scroll view into static fields, so the static
 * AddButton can reach them; neither AddButton nor Items_ReTurn can work before some instance's
 * Start has run. When other code sets Retrun_on, LateUpdate checks 98 counters and adds one button
 * for each nonzero count, using the counter's place in that sequence as the button ID.
 * Items_ReTurn adds a single button by ID through the same path, and both routes are filtered by
 * the per-ID character in Items_on.
 */
using UnityEngine;

public class UI_2Jdk_Items : MonoBehaviour {
	/// <summary>
	/// One character per button ID, read by index, so ID n is looked up at position n and position
	/// 0 is never used by LateUpdate.
	/// </summary>
	public static string Items_on;
	/// <summary>
	/// Each static field below mirrors an instance field set in the inspector; the static copy
	/// exists only so static methods can use the object without holding an instance.
	/// </summary>
	public static GameObject Grid_Tag;
	public GameObject Grid_Tag_obj;
	public static GameObject Items_button;
	public GameObject Items_button_obj;
	public static UIGrid Grid_Tag2;
	public UIGrid Grid_Tag_obj2;
	public UIScrollView ScrollView_obj;
	public static UIScrollView ScrollView;


	// Use this for initialization
	void Start () {
		
		// These copies must be made before any AddButton call, since AddButton dereferences all
		// four statics without null checks.
		Grid_Tag = Grid_Tag_obj;
		Grid_Tag2 = Grid_Tag_obj2;
		Items_button = Items_button_obj;
		ScrollView = ScrollView_obj; 


		//Items_on 中为 "0" 的位置显示按钮
		Items_on = 
			"000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		
		
		}
		


	public static void AddButton(int Button_Num_ID, float obj_y) {//_ID y高度
		// Substring throws ArgumentOutOfRangeException when the ID is negative or not below the
		// string's length, so the string must be at least one character longer than the highest ID
		// passed in.
		if(Items_on.Substring(Button_Num_ID,1) == "0")
		{
			// The ID is written onto the template before cloning, so each new button is made from
			// a template that carries its own ID at that moment.
			Items_button.GetComponent<UI_2Jdk_Items_button>().Items_Num = Button_Num_ID;
			// NGUITools.AddChild instantiates the template under the grid object; the returned
			// clone is the only handle to the new button.
			GameObject Abutton = NGUITools.AddChild(Grid_Tag, Items_button);		
			Transform XLabel = Abutton.transform;
			// The y value is the negated ID, so AddButton(5,-5) puts the button at (0,-5,0); these
			// offsets keep ascending IDs in descending y before the grid lays them out.
			XLabel.localPosition = new Vector3(0,obj_y,0);
			// The grid is enabled after the child is added, so it is active with the new button
			// already among its children.
			Grid_Tag2.enabled = true;	
			// Resetting after each addition keeps the scroll view's position in line with the
			// grid's current contents.
			ScrollView.ResetPosition();
		}
	}
	


	/// <summary>
	/// Set to true by other code to request a rebuild; LateUpdate consumes it and clears it.
	/// </summary>
	public static bool Retrun_on = false;
		
	/// <summary>
	/// Runs after every Update, but does work only in frames where the request flag is set and both
	/// UI conditions hold.
	/// </summary>
	void LateUpdate () {

		// All three conditions must hold in the same frame; if any fails, the request stays
		// pending and is retried in the next LateUpdate.
		if(UI_fire.UI_open  && Retrun_on == true && UI_2Jdk.UI_2jdk_Num == 0)
			{
			// Cleared before the buttons are added, so one request produces one pass even though
			// the flag is static and shared by every instance.
			Retrun_on = false;

			// Each check below follows the same pattern: a counter greater than zero adds a button
			// whose ID is the number in the trailing comment and whose y is the negated ID. A
			// counter of zero or less adds nothing, and nothing here removes buttons that already
			// exist.
			if(Game_Items.Items_zhupaoNeed > 0)//1
			{
				AddButton(1,-1);
			}
			if(Game_Items.Items_fupaoNeed > 0)//2
			{
				AddButton(2,-2);
			}
			if(Game_Items.Items_seNeed > 0)//3
			{
				AddButton(3,-3);
			}						
			if(Game_Items.Items_cpuNeed > 0)//4
			{
				AddButton(4,-4);
			}
			if(Game_Items.Items_powerNeed > 0)//5
			{
				AddButton(5,-5);
			}
			if(Game_Items.Items_chassisNeed > 0)//6
			{
				AddButton(6,-6);
			}
			if(Game_Items.Items_wallet1 > 0)//7
			{
				AddButton(7,-7);
			}
			if(Game_Items.Items_wallet2 > 0)//8
			{
				AddButton(8,-8);
			}
			if(Game_Items.Items_wallet3 > 0)//9
			{
				AddButton(9,-9);
			}
			if(Game_Items.Items_Armoredbag1 > 0)//10
			{
				AddButton(10,-10);
			}
			if(Game_Items.Items_Armoredbag2 > 0)//11
			{
				AddButton(11,-11);
			}
			if(Game_Items.Items_Armoredbag3 > 0)//12
			{
				AddButton(12,-12);
			}
			if(Game_Items.Items_muppet > 0)//13
			{
				AddButton(13,-13);
			}
			if(Game_Items.Items_repairkit > 0)//14
			{
				AddButton(14,-14);
			}
			if(Game_Items.Items_hp1 > 0)//15
			{
				AddButton(15,-15);
			}
			if(Game_Items.Items_hp2 > 0)//16
			{
				AddButton(16,-16);
			}
			if(Game_Items.Items_hp3 > 0)//17
			{
				AddButton(17,-17);
			}
			if(Game_Items.Items_hp4 > 0)//18
			{
				AddButton(18,-18);
			}
			if(Game_Items.Items_hp5 > 0)//19
			{
				AddButton(19,-19);
			}
			if(Game_Items.Items_BulletZhupao > 0)//20
			{
				AddButton(20,-20);
			}
			if(Game_Items.Items_chuanzhenNeed > 0)//21
			{
				AddButton(21,-21);
			}
			if(Game_Items.Items_BulletSE > 0)//22
			{
				AddButton(22,-22);
			}
			if(Game_Items.Items_Chest > 0)//23
			{
				AddButton(23,-23);
			}
			if(Game_Items.Items_BossSeal > 0)//24
			{
				AddButton(24,-24);
			}
			if(Game_Items.Items_Game > 0)//25
			{
				AddButton(25,-25);
			}
			if(Game_Items.Items_SpecialSkill_1 > 0)//26
			{
				AddButton(26,-26);
			}
			if(Game_Items.Items_SpecialSkill_2 > 0)//27
			{
				AddButton(27,-27);
			}	
			if(Game_Items.Items_SpecialSkill_3 > 0)//28
			{
				AddButton(28,-28);
			}
			if(Game_Items.Items_SpecialSkill_4 > 0)//29
			{
				AddButton(29,-29);
			}
			if(Game_Items.Items_SpecialSkill_5 > 0)//30
			{
				AddButton(30,-30);
			}
			if(Game_Items.Items_SpecialSkill_6 > 0)//31
			{
				AddButton(31,-31);
			}
			if(Game_Items.Items_SpecialSkill_7 > 0)//32
			{
				AddButton(32,-32);
			}
			if(Game_Items.Items_Map > 0)//33
			{
				AddButton(33,-33);
			}
			if(Game_Items.Items_Key > 0)//34
			{
				AddButton(34,-34);
			}
			if(Game_Items.Items_CowMilk > 0)//35
			{
				AddButton(35,-35);
			}
			if(Game_Items.Items_TurtleMeat > 0)//36
			{
				AddButton(36,-36);
			}
			if(Game_Items.Items_TurtleShell > 0)//37
			{
				AddButton(37,-37);
			}
			if(Game_Items.Items_FormicAcid > 0)//38
			{
				AddButton(38,-38);
			}
			if(Game_Items.Items_CrabMeat > 0)//39
			{
				AddButton(39,-39);
			}
			if(Game_Items.Items_WornTyre > 0)//40
			{
				AddButton(40,-40);
			}
			if(Game_Items.Items_Coin > 0)//41
			{
				AddButton(41,-41);
			}
			if(Game_Items.Items_Pebble > 0)//42
			{
				AddButton(42,-42);
			}
			if(Game_Items.Items_PeristalticCell > 0)//43
			{
				AddButton(43,-43);
			}
			if(Game_Items.Items_GreenCell> 0)//44
			{
				AddButton(44,-44);
			}
			if(Game_Items.Items_GlowStones > 0)//45
			{
				AddButton(45,-45);
			}
			if(Game_Items.Items_Rag > 0)//46
			{
				AddButton(46,-46);
			}
			if(Game_Items.Items_PureWater > 0)//47
			{
				AddButton(47,-47);
			}
			if(Game_Items.Items_MuddyWater > 0)//48
			{
				AddButton(48,-48);
			}
			if(Game_Items.Items_Camouflage > 0)//49
			{
				AddButton(49,-49);
			}
			if(Game_Items.Items_Olefin > 0)//50
			{
				AddButton(50,-50);
			}
			if(Game_Items.Items_AirConditioner > 0)//51
			{
				AddButton(51,-51);
			}
			if(Game_Items.Items_Gasoline > 0)//52
			{
				AddButton(52,-52);
			}
			if(Game_Items.Items_Radar > 0)//53
			{
				AddButton(53,-53);
			}
			if(Game_Items.Items_Ornithocopros > 0)//54
			{
				AddButton(54,-54);
			}
			if(Game_Items.Items_Lead > 0)//55
			{
				AddButton(55,-55);
			}
			if(Game_Items.Items_Wrench > 0)//56
			{
				AddButton(56,-56);
			}
			if(Game_Items.Items_OldElectron > 0)//57
			{
				AddButton(57,-57);
			}
			if(Game_Items.Items_Screw > 0)//58
			{
				AddButton(58,-58);
			}
			if(Game_Items.Items_Scrap > 0)//59
			{
				AddButton(59,-59);
			}
			if(Game_Items.Items_CocProve > 0)//60
			{
				AddButton(60,-60);
			}
			if(Game_Items.Items_MaraudersID > 0)//61
			{
				AddButton(61,-61);
			}
			if(Game_Items.Items_GodSadBracelet> 0)//62
			{
				AddButton(62,-62);
			}
			if(Game_Items.Items_ArbiterLock > 0)//63
			{
				AddButton(63,-63);
			}
			if(Game_Items.Items_Rose > 0)//64
			{
				AddButton(64,-64);
			}
			if(Game_Items.Items_TigerFood > 0)//65
			{
				AddButton(65,-65);
			}
			if(Game_Items.Items_StrongHair > 0)//66
			{
				AddButton(66,-66);
			}
			if(Game_Items.Items_VariationFish > 0)//67
			{
				AddButton(67,-67);
			}
			if(Game_Items.Items_Iron > 0)//68
			{
				AddButton(68,-68);
			}
			if(Game_Items.Items_StrongAntLegs > 0)//69
			{
				AddButton(69,-69);
			}
			if(Game_Items.Items_AStiffTurtleShell > 0)//70
			{
				AddButton(70,-70);
			}
			if(Game_Items.Items_ShinyAlligatorSkin > 0)//71
			{
				AddButton(71,-71);
			}
			if(Game_Items.Items_MemoryMetal > 0)//72
			{
				AddButton(72,-72);
			}
			if(Game_Items.Items_PowerfulGenerator > 0)//73
			{
				AddButton(73,-73);
			}
			if(Game_Items.Items_GiantCrabPincers > 0)//74
			{
				AddButton(74,-74);
			}
			if(Game_Items.Items_BurningCircuitBoard > 0)//75
			{
				AddButton(75,-75);
			}
			if(Game_Items.Items_UnknownMetal > 0)//76
			{
				AddButton(76,-76);
			}
			if(Game_Items.Items_Mima > 0)//77
			{
				AddButton(77,-77);
			}
			if(Game_Items.Items_GameCoin > 0)//78
			{
				AddButton(78,-78);
			}
			if(Game_Items.Items_PaintRed > 0)//79
			{
				AddButton(79,-79);
			}
			if(Game_Items.Items_PaintBlack > 0)//80
			{
				AddButton(80,-80);
			}
			if(Game_Items.Items_PaintWhite > 0)//81
			{
				AddButton(81,-81);
			}
			if(Game_Items.Items_PaintBlue > 0)//82
			{
				AddButton(82,-82);
			}
			if(Game_Items.Items_PaintCamouflage > 0)//83
			{
				AddButton(83,-83);
			}
			if(Game_Items.Items_PaintGold > 0)//84
			{
				AddButton(84,-84);
			}
			if(Game_Items.Items_PaintGreen > 0)//85
			{
				AddButton(85,-85);
			}
			if(Game_Items.Items_PaintGrey > 0)//86
			{
				AddButton(86,-86);
			}
			if(Game_Items.Items_PaintYellow > 0)//87
			{
				AddButton(87,-87);
			}
			if(Game_Items.Items_BulletFupao > 0)//88
			{
				AddButton(88,-88);
			}	
			if(Game_Items.Items_Human_Hp1 > 0)//89
			{
				AddButton(89,-89);
			}
			if(Game_Items.Items_Human_Hp2 > 0)//90
			{
				AddButton(90,-90);
			}
			if(Game_Items.Items_Human_Hp3 > 0)//91
			{
				AddButton(91,-91);
			}
			if(Game_Items.Items_Human_Hp4 > 0)//92
			{
				AddButton(92,-92);
			}
			if(Game_Items.Items_Human_Power > 0)//93
			{
				AddButton(93,-93);
			}
			if(Game_Items.Items_GameExchange > 0)//94
			{
				AddButton(94,-94);
			}
			if(Game_Items.Items_Goods > 0)//95
			{
				AddButton(95,-95);
			}
			if(Game_Items.Items_SuperalloyTeeth > 0)//96
			{
				AddButton(96,-96);
			}	
			if(Game_Items.Items_SparePartsKit > 0)//97
			{
				AddButton(97,-97);
			}			
			if(Game_Items.Items_ReturnGaE > 0)//98
			{
                           // Last ID in the sequence; because the string check is by index,
                           // Items_on must reach at least index 98 for this call to succeed.
                           AddButton(98,-98);
			}
		}
	}








	/// <summary>
	/// Adds one button for any ID, using the same y rule as LateUpdate, for example
	/// Items_ReTurn(12) places the button at y -12.
	/// </summary>
	public static void Items_ReTurn(int ID) {
		// AddButton repeats this same test, so the button is added only when the character at the
		// ID is "0", and an out-of-range ID throws here first.
		if(Items_on.Substring(ID,1) == "0"){
			AddButton(ID,-ID);
		}
	}

}

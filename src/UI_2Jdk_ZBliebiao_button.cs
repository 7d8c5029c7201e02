/*
 * Keeps one row of an equipment list in step with static player data. Each LateUpdate, while
 * UI_fire.UI_open is true, it takes the category from UI_2Jdk.UI_ZB_Num (1 to 6) and the item from
 * its own Num (category times 100 plus 1 to 7). It copies that item's name, stats, icon and weight
 * from the matching Player_* static class into its labels. It sets the action button to one of
 * three states by comparing the item with the category's selected index and, for item 2 only, an
 * ownership flag. When UI_2Jdk.on turns false, the row destroys its own GameObject.
 */
using UnityEngine;




/// <summary>
/// Holds no state of its own besides Num. Every displayed value is read again from the Player_*
/// statics each frame, so a change there shows on the next LateUpdate without any notify call.
/// </summary>
public class UI_2Jdk_ZBliebiao_button : MonoBehaviour {
		/// <summary>
		/// Caption of the action button. Its text and colour together show one of three states: 装备
		/// (equip) in white, 获取 (obtain) in white, or 使用中 (in use) in the colour (0.8, 0.5, 0.2).
		/// </summary>
		public UILabel button_label;

		/// <summary>
		/// Encodes the item this row shows as category * 100 + item index 1 to 7, so 305 is item 5
		/// of category 3. It must belong to the category in UI_2Jdk.UI_ZB_Num for anything to be
		/// drawn. A Num of 305 while UI_ZB_Num is 2 matches no inner case and leaves every label as
		/// it was.
		/// </summary>
		public int Num;
		/// <summary>
		/// The row's action button. LateUpdate toggles isEnabled so the in-use item cannot be
		/// pressed, and it writes Num into the UI_2Jdk_ZBliebiao_button_Use component on this
		/// button every frame.
		/// </summary>
		public UIButton Button_Use;

		/// <summary>
		/// Its sprite is chosen by name per row, as Items_ plus a category key and the item index.
		/// For example, row 403 uses Items_Cpu3 and row 607 uses Items_Chassis7.
		/// </summary>
		public UISprite icon;
		public UILabel label_Name;
		/// <summary>
		/// label_Atk and label_Bullet are written only in categories 1 to 3. Categories 4 to 6
		/// never touch them and fill label_Miaoshu and label_Shuxing instead.
		/// </summary>
		public UILabel label_Atk;
		public UILabel label_Def;
		/// <summary>
		/// Shows the current count and the maximum joined by a slash, for categories 1 to 3 only.
		/// </summary>
		public UILabel label_Bullet;
		/// <summary>
		/// Shows the Naijiu value over a fixed 100 in categories 1 to 5. Category 6 writes the
		/// literal -/- here.
		/// </summary>
		public UILabel label_Naijiu;
		/// <summary>
		/// Shows weight with two decimals and a T suffix, after dividing the stored value by 100f.
		/// Every category writes it.
		/// </summary>
		public UILabel label_Weight;

		/// <summary>
		/// Caption for the category-specific stat, written only in categories 4 to 6: 瞄准速度 (aim
		/// speed), 移动速度 (move speed) or 特性 (trait).
		/// </summary>
		public UILabel label_Miaoshu;
		/// <summary>
		/// The value paired with label_Miaoshu, also written only in categories 4 to 6.
		/// </summary>
		public UILabel label_Shuxing;


		/// <summary>
		/// Does no setup. A newly created row keeps whatever its labels held until its first
		/// LateUpdate with UI_fire.UI_open true fills them.
		/// </summary>
		void Start () {

		}
		
		/// <summary>
		/// Runs after every Update in the frame, so it shows equipment changes made during that
		/// frame's Update calls. It rewrites its labels every frame rather than on change, which is
		/// how the row follows edits to the Player_* statics without being told.
		/// </summary>
		void LateUpdate () {
		// Checked before anything else, so closing the screen removes every row. Destroy only
		// takes effect at the end of the frame, so the rest of this method still runs once in the
		// frame where on turns false.
		if(UI_2Jdk.on==false){Destroy(gameObject);}
		// While UI_fire.UI_open is false, the row keeps its last drawn values and its button
		// state, and it is not destroyed.
		if(UI_fire.UI_open)
			{
			// UI_2Jdk.UI_ZB_Num picks which static class supplies the data. Only 1 to 6 are
			// handled, and any other value leaves the row exactly as the previous frame left it.
			switch(UI_2Jdk.UI_ZB_Num)
				{
				// Category 1 reads Player_Zhupao. Its rows are 101 to 107, and the selected item
				// is Player_Zhupao.Zhupao_Num counted from 0, so row 10k is in use when Zhupao_Num
				// is k minus 1.
				case 1:
					switch(Num)
						{
						// Row 101 has no ownership check and only ever shows equip or in use, so
						// it is displayed as always owned.
						case 101:
							icon.spriteName = "Items_Zhupao1";
							label_Name.text=Player_Zhupao.Zhupao1_Name;
							label_Atk.text=Player_Zhupao.Zhupao1_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao1_Def.ToString();
							// String concatenation turns both counts into text. Zhupao1_Bullet 12
							// with Zhupao1_BulletMax 40 shows as 12/40.
							label_Bullet.text=Player_Zhupao.Zhupao1_Bullet+"/"+Player_Zhupao.Zhupao1_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao1_Naijiu+"/100";
							// Example: a stored weight of 1250 gives 1250 / 100f = 12.5, which
							// formats as 12.50T. The 0.00 format always keeps two decimals, so 800
							// shows as 8.00T.
							label_Weight.text=(Player_Zhupao.Zhupao1_Weight/100f).ToString("0.00")+"T";

							// Written every frame, so the UI_2Jdk_ZBliebiao_button_Use component
							// on the button holds the same id as this row even if Num is changed
							// after the row was built.
							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							// The two ifs test opposite conditions, so exactly one runs. With
							// Zhupao_Num 0 the button reads 使用中 and is disabled; with any other
							// value it reads 装备 and is enabled.
							if(Player_Zhupao.Zhupao_Num!=0)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==0)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								// Both fields are set in every branch, not just the text. Without
								// that, a row that leaves the in-use state would stay orange and
								// disabled, because the same row can change state from one frame
								// to the next.
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}

						break;
						// Row 102 is the only row in this category that reads an ownership flag,
						// which gives it three states instead of two.
						case 102:
							icon.spriteName = "Items_Zhupao2";
							label_Name.text=Player_Zhupao.Zhupao2_Name;
							label_Atk.text=Player_Zhupao.Zhupao2_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao2_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao2_Bullet+"/"+Player_Zhupao.Zhupao2_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao2_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao2_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						
						    // With Zhupao2_Have 0 the button offers 获取, whatever Zhupao_Num holds,
						    // so an unowned item is never shown as in use. A Have value other than
						    // 0 or 1 matches none of the three ifs, and the button keeps the state
						    // the previous frame left.
						    if(Player_Zhupao.Zhupao2_Have==0)
								{
								button_label.text="获取";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							// Example: Have 1 with Zhupao_Num 3 gives 装备 and an enabled button,
							// while Have 1 with Zhupao_Num 1 falls to the next if and gives 使用中
							// and a disabled button.
							if(Player_Zhupao.Zhupao2_Have==1&&Player_Zhupao.Zhupao_Num!=1)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao2_Have==1&&Player_Zhupao.Zhupao_Num==1)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
							
						break;
						// Row 103 maps to Zhupao_Num 2. Like rows 104 to 107, it has no ownership
						// check.
						case 103:
							icon.spriteName = "Items_Zhupao3";
							label_Name.text=Player_Zhupao.Zhupao3_Name;
							label_Atk.text=Player_Zhupao.Zhupao3_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao3_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao3_Bullet+"/"+Player_Zhupao.Zhupao3_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao3_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao3_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							if(Player_Zhupao.Zhupao_Num!=2)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==2)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
						break;
						// Row 104 is in use when Zhupao_Num is 3. For example, Zhupao_Num 0 leaves
						// it showing 装备 and enabled.
						case 104:
							icon.spriteName = "Items_Zhupao4";
							label_Name.text=Player_Zhupao.Zhupao4_Name;
							label_Atk.text=Player_Zhupao.Zhupao4_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao4_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao4_Bullet+"/"+Player_Zhupao.Zhupao4_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao4_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao4_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							if(Player_Zhupao.Zhupao_Num!=3)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==3)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
						break;
						// Row 105 is in use when Zhupao_Num is 4.
						case 105:
							icon.spriteName = "Items_Zhupao5";
							label_Name.text=Player_Zhupao.Zhupao5_Name;
							label_Atk.text=Player_Zhupao.Zhupao5_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao5_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao5_Bullet+"/"+Player_Zhupao.Zhupao5_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao5_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao5_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							if(Player_Zhupao.Zhupao_Num!=4)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==4)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
						break;
						// Row 106 is in use when Zhupao_Num is 5.
						case 106:
							icon.spriteName = "Items_Zhupao6";
							label_Name.text=Player_Zhupao.Zhupao6_Name;
							label_Atk.text=Player_Zhupao.Zhupao6_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao6_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao6_Bullet+"/"+Player_Zhupao.Zhupao6_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao6_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao6_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							if(Player_Zhupao.Zhupao_Num!=5)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==5)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
						break;
						// Row 107 is the last row handled in category 1, and it is in use when
						// Zhupao_Num is 6. A Num outside 101 to 107 matches no case here and draws
						// nothing.
						case 107:
							icon.spriteName = "Items_Zhupao7";
							label_Name.text=Player_Zhupao.Zhupao7_Name;
							label_Atk.text=Player_Zhupao.Zhupao7_Atk.ToString();
							label_Def.text=Player_Zhupao.Zhupao7_Def.ToString();
							label_Bullet.text=Player_Zhupao.Zhupao7_Bullet+"/"+Player_Zhupao.Zhupao7_BulletMax;
							label_Naijiu.text=Player_Zhupao.Zhupao7_Naijiu+"/100";
							label_Weight.text=(Player_Zhupao.Zhupao7_Weight/100f).ToString("0.00")+"T";

							Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
							if(Player_Zhupao.Zhupao_Num!=6)
								{
								button_label.text="装备";
								Button_Use.GetComponent<UIButton>().isEnabled=true;
								button_label.color=new Color(1f,1f,1f);
								}
							if(Player_Zhupao.Zhupao_Num==6)
								{
								button_label.text="使用中";
								Button_Use.GetComponent<UIButton>().isEnabled=false;
								button_label.color=new Color(0.8f,0.5f,0.2f);
								}
						break;

						}
				break;

				// Category 2 follows the same pattern against Player_Fupao: rows 201 to 207,
				// selected index Fupao_Num counted from 0, and only row 202 reads an ownership
				// flag.
				case 2:
				switch(Num)
					{
					// Row 201 shows 使用中 when Fupao_Num is 0 and 装备 for every other value.
					case 201:
						icon.spriteName = "Items_Fupao1";
						label_Name.text=Player_Fupao.Fupao1_Name;
						label_Atk.text=Player_Fupao.Fupao1_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao1_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao1_Bullet+"/"+Player_Fupao.Fupao1_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao1_Naijiu+"/100";
						// Same weight rule as category 1: Fupao1_Weight 2475 shows as 24.75T.
						label_Weight.text=(Player_Fupao.Fupao1_Weight/100f).ToString("0.00")+"T";

						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=0)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==0)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}

					
					break;

					// Row 202 reads Fupao2_Have. A value of 0 shows 获取 regardless of Fupao_Num,
					// and 1 shows 使用中 when Fupao_Num is 1 and 装备 otherwise.
					case 202:
						icon.spriteName = "Items_Fupao2";
						label_Name.text=Player_Fupao.Fupao2_Name;
						label_Atk.text=Player_Fupao.Fupao2_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao2_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao2_Bullet+"/"+Player_Fupao.Fupao2_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao2_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao2_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;

						if(Player_Fupao.Fupao2_Have==0)
							{
							button_label.text="获取";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						// The Have==1 condition is repeated in both remaining ifs, so with Have 0
						// only the first branch applies even when Fupao_Num happens to be 1.
						if(Player_Fupao.Fupao2_Have==1&&Player_Fupao.Fupao_Num!=1)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao2_Have==1&&Player_Fupao.Fupao_Num==1)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					// Row 203 is in use when Fupao_Num is 2.
					case 203:
						icon.spriteName = "Items_Fupao3";
						label_Name.text=Player_Fupao.Fupao3_Name;
						label_Atk.text=Player_Fupao.Fupao3_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao3_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao3_Bullet+"/"+Player_Fupao.Fupao3_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao3_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao3_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=2)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==2)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 204 is in use when Fupao_Num is 3.
					case 204:
						icon.spriteName = "Items_Fupao4";
						label_Name.text=Player_Fupao.Fupao4_Name;
						label_Atk.text=Player_Fupao.Fupao4_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao4_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao4_Bullet+"/"+Player_Fupao.Fupao4_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao4_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao4_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=3)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==3)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 205 is in use when Fupao_Num is 4.
					case 205:
						icon.spriteName = "Items_Fupao5";
						label_Name.text=Player_Fupao.Fupao5_Name;
						label_Atk.text=Player_Fupao.Fupao5_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao5_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao5_Bullet+"/"+Player_Fupao.Fupao5_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao5_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao5_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=4)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==4)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 206 is in use when Fupao_Num is 5.
					case 206:
						icon.spriteName = "Items_Fupao6";
						label_Name.text=Player_Fupao.Fupao6_Name;
						label_Atk.text=Player_Fupao.Fupao6_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao6_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao6_Bullet+"/"+Player_Fupao.Fupao6_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao6_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao6_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=5)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==5)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 207 is in use when Fupao_Num is 6. This is the highest row category 2
					// draws.
					case 207:
						icon.spriteName = "Items_Fupao7";
						label_Name.text=Player_Fupao.Fupao7_Name;
						label_Atk.text=Player_Fupao.Fupao7_Atk.ToString();
						label_Def.text=Player_Fupao.Fupao7_Def.ToString();
						label_Bullet.text=Player_Fupao.Fupao7_Bullet+"/"+Player_Fupao.Fupao7_BulletMax;
						label_Naijiu.text=Player_Fupao.Fupao7_Naijiu+"/100";
						label_Weight.text=(Player_Fupao.Fupao7_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Fupao.Fupao_Num!=6)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Fupao.Fupao_Num==6)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					}
				break;

				// Category 3 reads Player_SE, with rows 301 to 307 and the selected index Se_Num
				// counted from 0. It fills the same labels as categories 1 and 2, including attack
				// and bullet counts.
				case 3:
				switch(Num)
					{
					// Row 301 shows 使用中 when Se_Num is 0 and 装备 for every other value.
					case 301:
						icon.spriteName = "Items_Se1";
						label_Name.text=Player_SE.Se1_Name;
						label_Atk.text=Player_SE.Se1_Atk.ToString();
						label_Def.text=Player_SE.Se1_Def.ToString();
						label_Bullet.text=Player_SE.Se1_Bullet+"/"+Player_SE.Se1_BulletMax;
						// Example: Se1_Naijiu 60 shows as 60/100.
						label_Naijiu.text=Player_SE.Se1_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se1_Weight/100f).ToString("0.00")+"T";

						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=0)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==0)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}

					
					break;

					// Row 302 reads Se2_Have. A value of 0 offers 获取, and 1 shows 使用中 when Se_Num
					// is 1 and 装备 otherwise.
					case 302:
						icon.spriteName = "Items_Se2";
						label_Name.text=Player_SE.Se2_Name;
						label_Atk.text=Player_SE.Se2_Atk.ToString();
						label_Def.text=Player_SE.Se2_Def.ToString();
						label_Bullet.text=Player_SE.Se2_Bullet+"/"+Player_SE.Se2_BulletMax;
						label_Naijiu.text=Player_SE.Se2_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se2_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;

						// Only values 0 and 1 of Se2_Have are matched. Any other value leaves the
						// button's text, colour and enabled flag unchanged from the previous
						// frame.
						if(Player_SE.Se2_Have==0)
							{
							button_label.text="获取";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se2_Have==1&&Player_SE.Se_Num!=1)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se2_Have==1&&Player_SE.Se_Num==1)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					// Row 303 is in use when Se_Num is 2.
					case 303:
						icon.spriteName = "Items_Se3";
						label_Name.text=Player_SE.Se3_Name;
						label_Atk.text=Player_SE.Se3_Atk.ToString();
						label_Def.text=Player_SE.Se3_Def.ToString();
						label_Bullet.text=Player_SE.Se3_Bullet+"/"+Player_SE.Se3_BulletMax;
						label_Naijiu.text=Player_SE.Se3_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se3_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=2)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==2)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 304 is in use when Se_Num is 3.
					case 304:
						icon.spriteName = "Items_Se4";
						label_Name.text=Player_SE.Se4_Name;
						label_Atk.text=Player_SE.Se4_Atk.ToString();
						label_Def.text=Player_SE.Se4_Def.ToString();
						label_Bullet.text=Player_SE.Se4_Bullet+"/"+Player_SE.Se4_BulletMax;
						label_Naijiu.text=Player_SE.Se4_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se4_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=3)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==3)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 305 is in use when Se_Num is 4.
					case 305:
						icon.spriteName = "Items_Se5";
						label_Name.text=Player_SE.Se5_Name;
						label_Atk.text=Player_SE.Se5_Atk.ToString();
						label_Def.text=Player_SE.Se5_Def.ToString();
						label_Bullet.text=Player_SE.Se5_Bullet+"/"+Player_SE.Se5_BulletMax;
						label_Naijiu.text=Player_SE.Se5_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se5_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=4)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==4)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 306 is in use when Se_Num is 5.
					case 306:
						icon.spriteName = "Items_Se6";
						label_Name.text=Player_SE.Se6_Name;
						label_Atk.text=Player_SE.Se6_Atk.ToString();
						label_Def.text=Player_SE.Se6_Def.ToString();
						label_Bullet.text=Player_SE.Se6_Bullet+"/"+Player_SE.Se6_BulletMax;
						label_Naijiu.text=Player_SE.Se6_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se6_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=5)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==5)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 307 is in use when Se_Num is 6.
					case 307:
						icon.spriteName = "Items_Se7";
						label_Name.text=Player_SE.Se7_Name;
						label_Atk.text=Player_SE.Se7_Atk.ToString();
						label_Def.text=Player_SE.Se7_Def.ToString();
						label_Bullet.text=Player_SE.Se7_Bullet+"/"+Player_SE.Se7_BulletMax;
						label_Naijiu.text=Player_SE.Se7_Naijiu+"/100";
						label_Weight.text=(Player_SE.Se7_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_SE.Se_Num!=6)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_SE.Se_Num==6)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					}
				break;

				// Category 4 reads Player_Cpu and replaces the attack and ammunition fields with
				// one captioned stat: label_Miaoshu gets 瞄准速度 and label_Shuxing gets the RotSpeed
				// value. label_Atk and label_Bullet are not written here, so they keep whatever
				// they last held.
				case 4:
				switch(Num)
					{
					// Row 401 shows 使用中 when Cpu_Num is 0 and 装备 otherwise.
					case 401:
						icon.spriteName = "Items_Cpu1";
						label_Name.text=Player_Cpu.Cpu1_Name;
						label_Miaoshu.text="瞄准速度";
						// RotSpeed is shown with two decimals: 1.5 becomes 1.50 and 0.333 becomes
						// 0.33.
						label_Shuxing.text=Player_Cpu.Cpu1_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu1_Def.ToString();
						// The Naijiu value is still shown against 100 in this category, unlike
						// category 6.
						label_Naijiu.text=Player_Cpu.Cpu1_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu1_Weight/100f).ToString("0.00")+"T";

						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=0)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==0)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					case 402:
						icon.spriteName = "Items_Cpu2";
						label_Name.text=Player_Cpu.Cpu2_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu2_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu2_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu2_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu2_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;

						// Row 402 reads Cpu2_Have. A value of 0 offers 获取, and 1 gives 使用中 when
						// Cpu_Num is 1 and 装备 otherwise.
						if(Player_Cpu.Cpu2_Have==0)
							{
							button_label.text="获取";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu2_Have==1&&Player_Cpu.Cpu_Num!=1)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu2_Have==1&&Player_Cpu.Cpu_Num==1)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					// Row 403 is in use when Cpu_Num is 2.
					case 403:
						icon.spriteName = "Items_Cpu3";
						label_Name.text=Player_Cpu.Cpu3_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu3_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu3_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu3_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu3_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=2)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==2)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 404 is in use when Cpu_Num is 3.
					case 404:
						icon.spriteName = "Items_Cpu4";
						label_Name.text=Player_Cpu.Cpu4_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu4_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu4_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu4_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu4_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=3)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==3)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 405 is in use when Cpu_Num is 4.
					case 405:
						icon.spriteName = "Items_Cpu5";
						label_Name.text=Player_Cpu.Cpu5_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu5_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu5_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu5_Naijiu+"/100";

						label_Weight.text=(Player_Cpu.Cpu5_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=4)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==4)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 406 is in use when Cpu_Num is 5.
					case 406:
						icon.spriteName = "Items_Cpu6";
						label_Name.text=Player_Cpu.Cpu6_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu6_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu6_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu6_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu6_Weight/100f).ToString("0.00")+"T";

						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=5)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==5)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 407 is in use when Cpu_Num is 6.
					case 407:
						icon.spriteName = "Items_Cpu7";
						label_Name.text=Player_Cpu.Cpu7_Name;
						label_Miaoshu.text="瞄准速度";
						label_Shuxing.text=Player_Cpu.Cpu7_RotSpeed.ToString("0.00");

						label_Def.text=Player_Cpu.Cpu7_Def.ToString();
						label_Naijiu.text=Player_Cpu.Cpu7_Naijiu+"/100";
						label_Weight.text=(Player_Cpu.Cpu7_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Cpu.Cpu_Num!=6)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Cpu.Cpu_Num==6)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					}
				break;

				// Category 5 reads Player_Power and, like category 4, shows one captioned stat
				// instead of attack and bullets, with the caption 移动速度. The selected index is
				// Power_Num counted from 0.
				case 5:
				switch(Num)
					{
					// Row 501 shows 使用中 when Power_Num is 0 and 装备 otherwise.
					case 501:
						icon.spriteName = "Items_Power1";
						label_Name.text=Player_Power.Power1_Name;
						label_Miaoshu.text="移动速度";
						// MoveSpeed is multiplied by 100 before formatting, unlike RotSpeed in
						// category 4. A stored 0.05 shows as 5.00, and 0.123 shows as 12.30.
						label_Shuxing.text=(Player_Power.Power1_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power1_Def.ToString();
						label_Naijiu.text=Player_Power.Power1_Naijiu+"/100";
						// Here weight is divided by 100 while speed is multiplied by 100.
						// Power1_Weight 900 shows as 9.00T.
						label_Weight.text=(Player_Power.Power1_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=0)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==0)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					case 502:
						icon.spriteName = "Items_Power2";
						label_Name.text=Player_Power.Power2_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power2_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power2_Def.ToString();
						label_Naijiu.text=Player_Power.Power2_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power2_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						// Row 502 reads Power2_Have. A value of 0 offers 获取, and 1 gives 使用中 when
						// Power_Num is 1 and 装备 otherwise.
						if(Player_Power.Power2_Have==0)
							{
							button_label.text="获取";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power2_Have==1&&Player_Power.Power_Num!=1)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power2_Have==1&&Player_Power.Power_Num==1)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					// Row 503 is in use when Power_Num is 2.
					case 503:
						icon.spriteName = "Items_Power3";
						label_Name.text=Player_Power.Power3_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power3_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power3_Def.ToString();
						label_Naijiu.text=Player_Power.Power3_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power3_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=2)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==2)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 504 is in use when Power_Num is 3.
					case 504:
						icon.spriteName = "Items_Power4";
						label_Name.text=Player_Power.Power4_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power4_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power4_Def.ToString();
						label_Naijiu.text=Player_Power.Power4_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power4_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=3)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==3)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 505 is in use when Power_Num is 4.
					case 505:
						icon.spriteName = "Items_Power5";
						label_Name.text=Player_Power.Power5_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power5_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power5_Def.ToString();
						label_Naijiu.text=Player_Power.Power5_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power5_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=4)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==4)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 506 is in use when Power_Num is 5.
					case 506:
						icon.spriteName = "Items_Power6";
						label_Name.text=Player_Power.Power6_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power6_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power6_Def.ToString();
						label_Naijiu.text=Player_Power.Power6_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power6_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=5)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==5)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 507 is in use when Power_Num is 6.
					case 507:
						icon.spriteName = "Items_Power7";
						label_Name.text=Player_Power.Power7_Name;
						label_Miaoshu.text="移动速度";
						label_Shuxing.text=(Player_Power.Power7_MoveSpeed*100f).ToString("0.00");

						label_Def.text=Player_Power.Power7_Def.ToString();
						label_Naijiu.text=Player_Power.Power7_Naijiu+"/100";
						label_Weight.text=(Player_Power.Power7_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Power.Power_Num!=6)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Power.Power_Num==6)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					}
				break;

				// Category 6 reads Player_Chassis. Its captioned stat is 特性, filled with a TX
				// string rather than a number, and the Naijiu label gets a fixed -/- because no
				// Naijiu value is read in this category.
				case 6:
				switch(Num)
					{
					// Row 601 shows 使用中 when Chassis_Num is 0 and 装备 otherwise.
					case 601:
						icon.spriteName = "Items_Chassis1";
						label_Name.text=Player_Chassis.Chassis1_Name;
						label_Miaoshu.text="特性";
						// Chassis1_TX is assigned as it is, with no number formatting, so the
						// label shows exactly the stored text.
						label_Shuxing.text=Player_Chassis.Chassis1_TX;

						label_Def.text=Player_Chassis.Chassis1_Def.ToString();
						// This is the only category that writes a literal here instead of a value
						// over 100.
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis1_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=0)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==0)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					case 602:
						icon.spriteName = "Items_Chassis2";
						label_Name.text=Player_Chassis.Chassis2_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis2_TX;

						label_Def.text=Player_Chassis.Chassis2_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis2_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						// Row 602 reads Chassis2_Have. A value of 0 offers 获取, and 1 gives 使用中
						// when Chassis_Num is 1 and 装备 otherwise.
						if(Player_Chassis.Chassis2_Have==0)
							{
							button_label.text="获取";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis2_Have==1&&Player_Chassis.Chassis_Num!=1)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis2_Have==1&&Player_Chassis.Chassis_Num==1)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					// Row 603 is in use when Chassis_Num is 2.
					case 603:
						icon.spriteName = "Items_Chassis3";
						label_Name.text=Player_Chassis.Chassis3_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis3_TX;

						label_Def.text=Player_Chassis.Chassis3_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis3_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=2)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==2)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 604 is in use when Chassis_Num is 3.
					case 604:
						icon.spriteName = "Items_Chassis4";
						label_Name.text=Player_Chassis.Chassis4_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis4_TX;

						label_Def.text=Player_Chassis.Chassis4_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis4_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=3)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==3)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 605 is in use when Chassis_Num is 4.
					case 605:
						icon.spriteName = "Items_Chassis5";
						label_Name.text=Player_Chassis.Chassis5_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis5_TX;

						label_Def.text=Player_Chassis.Chassis5_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis5_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=4)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==4)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 606 is in use when Chassis_Num is 5.
					case 606:
						icon.spriteName = "Items_Chassis6";
						label_Name.text=Player_Chassis.Chassis6_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis6_TX;

						label_Def.text=Player_Chassis.Chassis6_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis6_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=5)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==5)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
					break;
					// Row 607 is the last row of the last category and is in use when Chassis_Num
					// is 6. A Num outside 601 to 607 draws nothing while this category is
					// selected.
					case 607:
						icon.spriteName = "Items_Chassis7";
						label_Name.text=Player_Chassis.Chassis7_Name;
						label_Miaoshu.text="特性";
						label_Shuxing.text=Player_Chassis.Chassis7_TX;

						label_Def.text=Player_Chassis.Chassis7_Def.ToString();
						label_Naijiu.text="-/-";
						label_Weight.text=(Player_Chassis.Chassis7_Weight/100f).ToString("0.00")+"T";
						Button_Use.GetComponent<UI_2Jdk_ZBliebiao_button_Use>().Num=Num;
						if(Player_Chassis.Chassis_Num!=6)
							{
							button_label.text="装备";
							Button_Use.GetComponent<UIButton>().isEnabled=true;
							button_label.color=new Color(1f,1f,1f);
							}
						if(Player_Chassis.Chassis_Num==6)
							{
							button_label.text="使用中";
							Button_Use.GetComponent<UIButton>().isEnabled=false;
							button_label.color=new Color(0.8f,0.5f,0.2f);
							}
						
					break;
					}
				break;

				}

			}
		}
}

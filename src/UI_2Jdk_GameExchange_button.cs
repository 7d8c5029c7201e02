/*
 * Fills in one exchange entry from its Num, which UI_2Jdk_GameExchange sets to 107, 207, 307, 407,
 * 507 or 607. Every frame while UI_fire.UI_open is true, it sets the sprite and takes the name
 * from the matching part class. It also shows a fixed price of 100 plus Items_GameExchange_name
 * and a description, and hands Num to the buy button's UI_2Jdk_GameExchange_button_use. When the
 * matching *7_Have flag becomes 1 the entry destroys itself, which drops a bought part from the
 * list.
 */
using UnityEngine;

public class UI_2Jdk_GameExchange_button : MonoBehaviour {
    /// <summary>
    /// The hundreds digit picks the part class (1 is Player_Zhupao, up to 6 for Player_Chassis),
    /// matching the case labels below.
    /// </summary>
    public int Num;
    public UISprite icon;
    public UILabel label_Name;
    public UILabel label_Jiage;
    public UILabel label_Miaoshu;
    public UIButton Button_Use;
    void Start () {
	
	}
	
	void LateUpdate () {
        if (UI_fire.UI_open == true)
        {
            switch (Num)
            {
                case 107:
                    icon.spriteName = "Items_Zhupao7";
                    label_Name.text = Player_Zhupao.Zhupao7_Name;
                    // The leading "" makes this string concatenation. Without it, 100 + ' ' would
                    // be int arithmetic and give 132.
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "攻击可以破坏目标部分机能";
                    // Passed on every frame, so the buy button always acts on this entry's current
                    // ID.
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_Zhupao.Zhupao7_Have == 1)
                    {
                        // Destroy takes effect at the end of the frame, so the rest of this case
                        // still runs once.
                        Destroy(this.gameObject);
                    }
                    break;

                case 207:
                    icon.spriteName = "Items_Fupao7";
                    label_Name.text = Player_Fupao.Fupao7_Name;
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "拥有独立AI的浮游攻击机体";
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_Fupao.Fupao7_Have == 1)
                    {
                        Destroy(this.gameObject);
                    }
                    break;

                case 307:
                    icon.spriteName = "Items_Se7";
                    label_Name.text = Player_SE.Se7_Name;
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "装载捕获电网的导弹装置";
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_SE.Se7_Have == 1)
                    {
                        Destroy(this.gameObject);
                    }
                    break;

                case 407:
                    icon.spriteName = "Items_Cpu7";
                    label_Name.text = Player_Cpu.Cpu7_Name;
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "拥有抵挡短暂炮击的防御系统";
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_Cpu.Cpu7_Have == 1)
                    {
                        Destroy(this.gameObject);
                    }
                    break;

                case 507:
                    icon.spriteName = "Items_Power7";
                    label_Name.text = Player_Power.Power7_Name;
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "特殊材质制成，免疫引擎破坏攻击";
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_Power.Power7_Have == 1)
                    {
                        Destroy(this.gameObject);
                    }
                    break;

                case 607:
                    icon.spriteName = "Items_Chassis7";
                    label_Name.text = Player_Chassis.Chassis7_Name;
                    label_Jiage.text = "" + 100 + ' ' + Game_Items.Items_GameExchange_name;
                    label_Miaoshu.text = "特殊材质制成，免疫破甲攻击";
                    Button_Use.GetComponent<UI_2Jdk_GameExchange_button_use>().Num = Num;
                    if (Player_Chassis.Chassis7_Have == 1)
                    {
                        Destroy(this.gameObject);
                    }
                    break;

                // Any other ID, including the default 0, removes the entry on the first frame the
                // UI is open.
                default:
                    Destroy(this.gameObject);
                    break;
            }
        }
    }
}

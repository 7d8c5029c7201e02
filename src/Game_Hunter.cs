/*
 * Keeps a static snapshot of the player's hunter stats for display, refreshed from Player_1 and
 * other game counters. Each refresh copies level, experience and the good-evil value, derives a
 * kill ratio that picks a rank label, sets Player_1.Title_ID from level and good-evil value, and
 * picks a hunter name from the good-evil value, a kill-based factor and level. LateUpdate runs a
 * refresh once three or more seconds have passed while UI_fire.UI_open is true, or on the frame
 * after ReTurn is set. Start sets ReTurn so the first frame fills the snapshot. HunterGaE changes
 * and saves the underlying Player_1 value, and the static copy catches up on the next refresh.
 */
using UnityEngine;

public class Game_Hunter : MonoBehaviour {
	/// <summary>
	/// Seconds since the last refresh. It grows every frame whether or not the UI is open, and is
	/// cleared only when a refresh runs.
	/// </summary>
	float timer;
	/// <summary>
	/// Setting this forces a refresh on the next LateUpdate regardless of timer or UI state; the
	/// refresh clears it. Being public and static, any code can set it.
	/// </summary>
	static public bool ReTurn=false;
	/// <summary>
	/// Static copies of Player_1 fields that other code reads between refreshes, so they are only
	/// as current as the last refresh.
	/// </summary>
	public static int Hunter_lv;
	public static int Hunter_exp;
	public static int Hunter_expNext;
	public static string Hunter_name;
	/// <summary>
	/// Kill credit divided by kill credit plus penalties, set in LateUpdate. For non-negative
	/// inputs it lies between 0 and 1.
	/// </summary>
	public static float Hunter_kill;
	/// <summary>
	/// Factor from the kill ratio and Player.Kill_Num that picks one of three columns of hunter
	/// names. Unlike the other fields it is per instance, not static.
	/// </summary>
	float Hunter_power_temp;
	public static string Hunter_power_name;
	/// <summary>
	/// Copy of Player_1.Hunter_GaE taken at refresh; it drives both Title_ID and the hunter name.
	/// </summary>
	public static int Hunter_GaE;
	/// <summary>
	/// Requests a refresh so the snapshot is filled on the first LateUpdate instead of after three
	/// seconds.
	/// </summary>
	void Start () 
	{
		ReTurn=true;
	}	

	/// <summary>
	/// Adds Value, which may be negative, to Player_1.Hunter_GaE, shows Value after a fixed label
	/// as a tip at Game.Player_V3, and writes the new total to PlayerPrefs. The static Hunter_GaE
	/// copy here is not changed, so titles and names follow only after the next refresh.
	/// </summary>
	public static void HunterGaE(int Value )
	{
		Player_1.Hunter_GaE+=Value;
		UI_fire.Little_Tip(Game.Player_V3,"善恶值"+Value);

		PlayerPrefs.SetInt ("Hunter_GaE", Player_1.Hunter_GaE);
	}
	void LateUpdate()
	{
		// && binds tighter than ||, so this reads ((timer += dt) >= 3 && UI open) || ReTurn. The
		// addition is in the leftmost operand and runs every frame; after five seconds with the UI
		// closed, opening it refreshes on that same frame.
		if((timer += Time.deltaTime) >= 3 && UI_fire.UI_open==true || ReTurn)
		{
			// Clearing both the flag and the timer restarts the three-second wait from this
			// refresh.
			ReTurn=false;
			timer =0;
			// The title and name logic below reads these copies, not Player_1, so each refresh
			// works from the values taken here.
			Hunter_lv=Player_1.Hunter_Lv;
			Hunter_exp=Player_1.Hunter_exp;
			Hunter_expNext=Player_1.Hunter_expNext;

			// Kill credit is kills plus 100 per boss; each saved game over and each level adds 100
			// to the denominator. Example: 200 kills, 1 boss, 2 game overs, level 4 gives 300 /
			// (300 + 200 + 400) = 0.333. The ints are cast to float first, so if every term is
			// zero the result is NaN, not an exception.
			Hunter_kill=(float)(Player_1.Hunter_KillNum+100*Game.Kill_Boss_All)/(float)(Player_1.Hunter_KillNum+100*Game.Kill_Boss_All+100*Game.GameOver_save+100*Player_1.Hunter_Lv);
			Hunter_GaE=Player_1.Hunter_GaE;
			// Since Hunter_kill is at most about 1, this is close to 1000 / (2000 + Kill_Num):
			// about 0.5 when Kill_Num is 0, about 0.333 when Kill_Num is 1000. It rises above 0.66
			// only when Kill_Num is below about -485.
			Hunter_power_temp=(Hunter_kill+1000)/(Hunter_kill+Player.Kill_Num+2000);

			// Each test covers a band (lower, upper] 0.05 wide; the first also takes zero and
			// below, and the last starts at 0.95. These are separate ifs, so where two tests match
			// the later assignment wins. The 0.333 example lands in (0.30, 0.35]. For a NaN ratio
			// no test matches and the previous label stays.
			if(Hunter_kill<=0.05)
			{Hunter_power_name="下等蝼蚁";}	
			if(Hunter_kill<=0.10 && Hunter_kill>0.05)
			{Hunter_power_name="中等蝼蚁";}	
			if(Hunter_kill<=0.15 && Hunter_kill>0.10)
			{Hunter_power_name="上等蝼蚁";}	
			if(Hunter_kill<=0.20 && Hunter_kill>0.15)
			{Hunter_power_name="下等家犬";}
			if(Hunter_kill<=0.25 && Hunter_kill>0.20)
			{Hunter_power_name="中等家犬";}	
			if(Hunter_kill<=0.30 && Hunter_kill>0.25)
			{Hunter_power_name="上等家犬";}	
			if(Hunter_kill<=0.35 && Hunter_kill>0.30)
			{Hunter_power_name="下等人类";}	

			if(Hunter_kill<=0.40 && Hunter_kill>0.35)
			{Hunter_power_name="水平极低";}				
			if(Hunter_kill<=0.45 && Hunter_kill>0.40)
			{Hunter_power_name="水平过低";}				
			if(Hunter_kill<=0.50 && Hunter_kill>0.45)
			{Hunter_power_name="水平偏低";}				
			if(Hunter_kill<=0.55 && Hunter_kill>0.50)
			{Hunter_power_name="一般水平";}				
			if(Hunter_kill<=0.60 && Hunter_kill>0.55)
			{Hunter_power_name="比较出色";}				
			if(Hunter_kill<=0.65 && Hunter_kill>0.60)
			{Hunter_power_name="比较突出";}				
			if(Hunter_kill<=0.70 && Hunter_kill>0.65)
			{Hunter_power_name="异常出色";}				
			if(Hunter_kill<=0.75 && Hunter_kill>0.70)
			{Hunter_power_name="精英实力";}				
			if(Hunter_kill<=0.80 && Hunter_kill>0.75)
			{Hunter_power_name="精英顶端";}				
			if(Hunter_kill<=0.85 && Hunter_kill>0.80)
			{Hunter_power_name="专家实力";}				
			if(Hunter_kill<=0.90 && Hunter_kill>0.85)
			{Hunter_power_name="无人能及";}	
			if(Hunter_kill<=0.95 && Hunter_kill>0.90)
			{Hunter_power_name="极限斗者";}	
			if(Hunter_kill>=0.95)
			{Hunter_power_name="传说战神";}	

			// For levels 4 to 10 the title ID's hundreds digit comes from the good-evil value (1
			// for -64 to 64, 2 for 65 and up, 3 for -65 and below) and its last digit is level
			// minus 3. Example: level 6 with value 70 gives 203. The three branches cover every
			// integer, so each listed level always assigns; any other level sets 0.
			switch (Hunter_lv)
			{
			case 4:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=101;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=201;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=301;
					}
				}

				break;
			case 5:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=102;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=202;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=302;
					}
				}

				break;		
			case 6:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=103;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=203;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=303;
					}
				}
				
				break;		
			case 7:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=104;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=204;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=304;
					}
				}
				
				break;		
			case 8:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=105;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=205;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=305;
					}
				}
				
				break;		
			case 9:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=106;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=206;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=306;
					}
				}
				
				break;	
			case 10:
				{
					if(Hunter_GaE<65 && Hunter_GaE>-65)
					{	
						Player_1.Title_ID=107;
					}
					else if(Hunter_GaE>=65)
					{
						Player_1.Title_ID=207;
					}
					else if(Hunter_GaE<=-65)
					{
						Player_1.Title_ID=307;
					}
				}
				
				break;	
			default:
				Player_1.Title_ID=0;
				break;
			}



			// Names are picked in three nested layers: a good-evil band, then a Hunter_power_temp
			// column (up to 0.33, up to 0.66, above 0.66), then a level band (3 and below, 4-5,
			// 6-7, 8-9, 10 and up). The good-evil bands below cover every integer and the level
			// bands cover every level, so a name is always set unless Hunter_power_temp is NaN. In
			// that case the previous name stays. This first band is -100 and below.
			if(Hunter_GaE<=-100)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色钢铁";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的巨兽";}	
					if(Hunter_lv>9)
					{Hunter_name="红色恶魔";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色兵器";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的凶器";}	
					if(Hunter_lv>9)
					{Hunter_name="死之气息";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="极恶之手";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的魔人";}	
					if(Hunter_lv>9)
					{Hunter_name="人间死神";}
				}
			}


			// Values -99 to -80. The table matches the one above except for the names at level 10
			// and up.
			if(Hunter_GaE<=-80 && Hunter_GaE>-100)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色钢铁";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的巨兽";}	
					if(Hunter_lv>9)
					{Hunter_name="血腥怪物";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色兵器";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的凶器";}	
					if(Hunter_lv>9)
					{Hunter_name="毁灭者";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="极恶之手";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的魔人";}	
					if(Hunter_lv>9)
					{Hunter_name="地狱的仆人";}
				}
			}









			// Values -79 to -50. Levels up to 5 get the same name in all three columns.
			if(Hunter_GaE<=-50 && Hunter_GaE>-80)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="钢铁巨兽";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的巨兽";}	
					if(Hunter_lv>9)
					{Hunter_name="残酷的怪物";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="钢铁兵器";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的凶器";}	
					if(Hunter_lv>9)
					{Hunter_name="罪恶之星";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="邪恶之手";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的魔人";}	
					if(Hunter_lv>9)
					{Hunter_name="末世的罪犯";}
				}
			}



			// Values -49 to -25. Here levels 3 and below and levels 4-5 each get a different name
			// per column, unlike the bands on either side.
			if(Hunter_GaE<=-25 && Hunter_GaE>-50)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="凶恶的巨兵";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾的武器";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="脱缰的巨兽";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的巨兽";}	
					if(Hunter_lv>9)
					{Hunter_name="冰冷的怪物";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="凶恶的兵器";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾的兵器";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="钢铁兵器";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的凶器";}	
					if(Hunter_lv>9)
					{Hunter_name="破坏之星";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="凶恶的人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾的人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="冷血杀手";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="极恶的魔人";}	
					if(Hunter_lv>9)
					{Hunter_name="末世的普通人";}
				}
			}



			// Values -24 to -10. This table is the same as the one for -100 and below.
			if(Hunter_GaE<=-10 && Hunter_GaE>-25)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色钢铁";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的巨兽";}	
					if(Hunter_lv>9)
					{Hunter_name="红色恶魔";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="血色兵器";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的凶器";}	
					if(Hunter_lv>9)
					{Hunter_name="死之气息";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="愚蠢的滥杀之徒";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="暴戾之徒";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="极恶之手";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="史上最恶的魔人";}	
					if(Hunter_lv>9)
					{Hunter_name="人间死神";}
				}
			}

			








			// The neutral band, -9 to 10 inclusive. Levels 3 and below share one name in the first
			// two columns and get another above 0.66.
			if(Hunter_GaE<=10 && Hunter_GaE>-10)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="迷惘的猎人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="钢铁狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的战车";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战车";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="迷惘的猎人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="强悍的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的战神";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战神";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="善良的猎人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="疾风狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的猎人";}
				}
			}



			// Values 11 to 25. Same as the neutral band except levels 3 and below, which get one
			// name in all three columns.
			if(Hunter_GaE<=25 && Hunter_GaE>10)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="温柔的人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="钢铁狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的战车";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战车";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="温柔的人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="强悍的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的战神";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战神";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="温柔的人";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="出色的荒野猎人";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="疾风狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="闻风丧胆的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的猎人";}
				}
			}


			// Values 26 to 50. The 51-80 and 80-99 bands below repeat this table exactly.
			if(Hunter_GaE<=50 && Hunter_GaE>25)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="纯白之堡垒";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="钢铁守护者";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的守护者";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="正义的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="纯白之战神";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战神";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="风暴狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="荣耀的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的猎人";}
				}
			}



			// Values 51 to 80. A value of exactly 80 also passes the next band's test, which
			// assigns again. The two tables match, so the name does not change.
			if(Hunter_GaE<=80 && Hunter_GaE>50)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="纯白之堡垒";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="钢铁守护者";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的守护者";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="正义的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="纯白之战神";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战神";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="风暴狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="荣耀的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的猎人";}
				}
			}


			// Values 80 to 99.
			if(Hunter_GaE<100 && Hunter_GaE>=80)
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="纯白之堡垒";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="钢铁守护者";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的守护者";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="正义的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="纯白之战神";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的战神";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="风暴狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="荣耀的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="传说的猎人";}
				}
			}




			// Values 100 and up. Same as the 26-99 table except for the names at level 10 and up.
			if(Hunter_GaE>=100 )
			{
				if(Hunter_power_temp <=0.33)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="纯白之堡垒";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="钢铁守护者";}	
					if(Hunter_lv>9)
					{Hunter_name="正义的巨神兵";}	
				}
				if(Hunter_power_temp >0.33 && Hunter_power_temp<=0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="正义的狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="纯白之战神";}	
					if(Hunter_lv>9)
					{Hunter_name="荣耀的骑士";}
				}
				if(Hunter_power_temp >0.66)
				{
					if(Hunter_lv<=3)
					{Hunter_name="正义的骑士";}	
					if(Hunter_lv<=5 && Hunter_lv>3)
					{Hunter_name="正义的荒野骑士";}	
					if(Hunter_lv<=7 && Hunter_lv>5)
					{Hunter_name="风暴狩猎者";}	
					if(Hunter_lv<=9 && Hunter_lv>7)
					{Hunter_name="荣耀的猎人";}	
					if(Hunter_lv>9)
					{Hunter_name="人间天使";}
				}
			}
			
		}
	}
}

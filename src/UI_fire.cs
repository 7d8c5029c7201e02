/*
 * Drives the in-game HUD each frame from static game state that other scripts write. It copies
 * player HP/SP, gold, coordinates and FPS into labels and bars, slides panels in and out with
 * position and alpha tweens, and pauses or resumes play through Game.Stop while the menu is open.
 * Other code talks to it mostly by setting public static flags (UI_open, Npc_Hp_on_retrun, To_on,
 * the Say_*_on prompts, the cooldown flags), which LateUpdate or FixedUpdate reads and clears, so
 * a flag set anywhere takes effect on the next pass. Start resets those statics and loads the
 * sound and vibration settings from PlayerPrefs. Little_Tip spawns floating text from the prefab
 * that Start copies into a static field.
 */
using UnityEngine;

public class UI_fire : MonoBehaviour {
	
	//引导
	public UISprite[] Tip_sprite;//需要显示的条
	/// <summary>
	/// Seconds into the three-step tip rotation: LateUpdate shows tip 0 below 5, tip 1 from 5, and
	/// at 10 sets tip_on so the third tip stays; opening the menu sets it to 10.
	/// </summary>
	public static float tip_timer;//轮播
	/// <summary>
	/// While true the rotation is stopped with the third sprite shown; while false the timer
	/// advances and the first two sprites alternate.
	/// </summary>
	public static bool tip_on = true;//轮播开关	
	
	public UIScrollBar Bar_Player_HP;
	public UIScrollBar Bar_Player_SP;
	
	public UISprite Behit_tip;
	
	public UILabel Label_gold;

	/// <summary>
	/// While true the enemy health panel is shown; LateUpdate clears it 5 seconds after it was last
	/// raised.
	/// </summary>
	public static bool Npc_Hp_on = false;
	/// <summary>
	/// Request flag: the next LateUpdate with the menu closed turns Npc_Hp_on on and restarts its
	/// 5-second timer, so repeated requests keep the panel up.
	/// </summary>
	public static bool Npc_Hp_on_retrun = false;
	public UISprite Npc_icon_di;
	public static float Npc_Hp_on_timer;
	public UIScrollBar Npc_Hp_bar;
	/// <summary>
	/// Current and maximum health for the enemy bar, whose size is their ratio clamped to 0..1.
	/// </summary>
	public static int Npc_Hp_bar_Hp;
	public static int Npc_Hp_bar_HpMax;
	/// <summary>
	/// Picks the enemy icon by exact string match in LateUpdate; names not listed get the default
	/// sprite.
	/// </summary>
	public static string Npc_Name;
	public UILabel Label_Npc_Name;
	public UISprite Npc_icon;
	public static string Npc_icon_name;
	public UIButton Button_DogUse;
	
	//UI开启
	public static bool UI_open = false;
	/// <summary>
	/// Selects which menu page LateUpdate activates while UI_open is true: 0 and 1 each show one
	/// map panel plus the shared button panel, 2 shows the minigame panel and scene and sets
	/// Game.PlayGame_on; other values change no panel.
	/// </summary>
	public static int UI_Num = 0;
	public UIPanel UI_Panel_dk_tank;
	public UIPanel UI_Panel_dk_town;
	public UIPanel UI_Panel_dk_TankTown_button;
	public UIPanel UI_Panel_dk_gameFrogRace;
	public GameObject GameFrogRace_Scene;
	public UISprite icon_Tank;
	public UISprite icon_Town;
	//UI组
	public UISprite playing_top;
	public UIPanel playing_skill;
	public UIPanel playing_human_skill;
	public UIButton playing_stop;
	public UISprite dk_jiao1;
	public UISprite dk_jiao2;
	public UISprite dk_jiao3;
	public UISprite dk_jiao4;
	public UIButton dk_close;
	public UIPanel dk_di;
	
	public UIPanel Tip_Dead;
	public UISprite Tip_Dead_di;
	public UILabel Tip_Dead_label;
	/// <summary>
	/// Death hint index, picked once in Start from 0..29; 0..20 have their own text and 21..29 all
	/// fall to the default line.
	/// </summary>
	private int Tip_Dead_label_temp;
	/// <summary>
	/// Seconds since death, driving the 5, 15 and 18 second steps of the death screen.
	/// </summary>
	private float Tip_Dead_timer;
	public UISprite Tip_Dead_heidi;
	
	//传送
	public UISprite ToNextScene_tip;
	public UISprite ToNextScene_heidi;
	/// <summary>
	/// While true a 1-second fade runs; the flag also hides the touch controls and skill bars.
	/// </summary>
	public static bool ToNextScene_heidi_on;
	private float ToNextScene_heidi_timer;
	//传送到区域
	public static bool To_on = false;
	private float To_on_timer;
	//镇子名
	public UISprite Sprite_Town_name;
	public UILabel label_Town_name;
	public static string Town_name;
	/// <summary>
	/// Shows Town_name for 3 seconds or until the menu opens, whichever comes first.
	/// </summary>
	public static bool TownName_on = false;
	private float TownName_timer;

	//FPS	
	public UILabel label_Fps;
	/// <summary>
	/// FPS is frames counted over a window of fpsMeasuringDelta seconds; e.g. 120 frames in 2.01 s
	/// gives 59.7, shown as 60.
	/// </summary>
	private float timePassed = 0.0f;
 	private int m_FrameCount = 0; 		
 	private float m_FPS  = 0.0f; 	
	public float fpsMeasuringDelta = 2.0f; 
	
	//玩家坐标显示
	public UILabel label_csys;
	
	//玩家HP显示
	public UILabel label_qili;
	
	//浮动对白	
	public static GameObject Behit_Get;
	public GameObject Behit_Get_obj;
	
	//UI提示控件
	//空间移动
	public static bool Say_right_on = false;
	public GameObject Say_right;
	public static bool Say_error_on = false;
	public GameObject Say_error;
	public static bool Say_opendoor_on = false;
	public GameObject Say_opendoor;
	public static bool Say_closedoor_on = false;
	public GameObject Say_closedoor;
	public static bool Say_CowMilk_on = false;
	public GameObject Say_CowMilk;
	public static bool Say_penqi_on = false;
	public GameObject Say_penqi;
	public static bool Say_Sleep_on = false;
	public GameObject Say_Sleep;
	public static bool Say_Dog1_on = false;
	public GameObject Say_Dog1;
	public static bool Say_Long1_on = false;
	public GameObject Say_Long1;
	public static bool Say_Long2_on = false;
	public GameObject Say_Long2;
	public static bool Say_Defeat_on = false;
	public GameObject Say_Defeat;
	public static bool Say_Chongdian1_on = false;
	public GameObject Say_Chongdian1;
	public static bool Say_inTeam_on = false;
	public GameObject Say_inTeam;
	
	/// <summary>
	/// LateUpdate indexes 0..3, so at least four panels are needed; index 1 also follows UI_2Jdk.on
	/// while the menu is closed.
	/// </summary>
	public UIPanel[] Panel_UI_for_SetFalse;
	public GameObject EsayTouch_obj;
	
	//角色类型	
	public UIPanel Panel_keycode;
	
	//药品CD	
	public static bool HPup_on = false;
	public static float HPup_cd;//CD的秒数
	public static bool SPup_on = false;
	public static float SPup_cd;//CD的秒数
	/// <summary>
	/// Set to 15 in Start; this class only assigns it.
	/// </summary>
	public static int HpSp_UseCD;
	//人类药品CD
	public static bool Human_HPup_on = false;
	public static float Human_HPup_cd;//CD的秒数
	/// <summary>
	/// Set to 20 in Start; this class only assigns it.
	/// </summary>
	public static int Human_HPup_UseCD;
	//人类技能补充	
	public static bool Human_Power_on = false;
	public static float Human_Power_cd;//CD的秒数
	/// <summary>
	/// Set to 60 in Start; this class only assigns it.
	/// </summary>
	public static int Human_Power_UseCD;
	/// <summary>
	/// Active only while the Human_Power cooldown is running.
	/// </summary>
	public UISprite UI_HumanPower;

	//音乐
	public static int BGM_Open = 0;
	
	//震动
	public static int ZhenDong_Open = 0;
	
	//退出游戏
	public static bool Game_Out_on = false;
	private float Game_Out_timer;
	
	public UIToggle Toggle_0;
	/// <summary>
	/// Makes the toggle and map tab reset run only on the first frame of each menu opening; cleared
	/// while the menu is closed.
	/// </summary>
	private bool Toggle_return = false;
	
	//右侧队员冻结标记
	public static bool MyDog_on = false;
	
	//设定
	private bool GM_ON = false;
	
	/// <summary>
	/// Static fields outlive scene loads, so Start puts the shared flags back to their idle values
	/// each time this HUD is created.
	/// </summary>
	void Start () {		
	//音乐
	BGM_Open = PlayerPrefs.GetInt("BGM_Open", 1);	
	//震动
	ZhenDong_Open = PlayerPrefs.GetInt("ZhenDong_Open", 0);	
		// Starting at 8 with tip_on false, the rotation begins on the second tip and reaches the
		// final tip after 2 seconds.
		tip_timer = 8f;
		tip_on = false;	
		Npc_Hp_on = false;
		Npc_Hp_on_retrun = false;
		UI_open = false;
		//传送
		To_on = false;
		TownName_on = false;	
		//死亡引导随机选择
		Tip_Dead_label_temp = Random.Range(0,30);
		//fps
		this.timePassed = 0.0f; 			
		EsayTouch_obj.SetActive(false);//关闭简易操作面板
		//浮动对白
		Behit_Get = Behit_Get_obj;
		//药品CD
		HPup_on = false;
		HPup_cd = 0.0f;

		SPup_on = false;
		SPup_cd = 0.0f;

		// Cooldown lengths are set here; the running counters start at zero so no cooldown is
		// active on entry.
		HpSp_UseCD = 15;
		//人类药品CD	
		Human_HPup_on = false;
		//人类技能补充	
		Human_Power_on = false;
		
		Human_HPup_UseCD = 20;
		Human_Power_UseCD = 60;
		
		UI_HumanPower.gameObject.SetActive(false);//关闭

		//右侧队员冻结	
		MyDog_on = false;
	}
	
	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime is the fixed timestep, so cooldowns tick at physics rate;
	/// e.g. 15 s at a 0.02 s step ends after 750 steps.
	/// </summary>
	void FixedUpdate() {
		//药品CD
		if(HPup_on == true){
			// Subtracting inside the test and then forcing 0 keeps a negative remainder from
			// carrying into the next cooldown.
			if((HPup_cd -= Time.deltaTime) <= 0f){
				HPup_cd = 0f;
				HPup_on = false;
			}
		}

		if(SPup_on == true){
			if((SPup_cd -= Time.deltaTime) <= 0f){
				SPup_cd = 0f;
				SPup_on = false;
			}
		}
		//人类药品恢复CD
		if(Human_HPup_on == true){
			if((Human_HPup_cd -= Time.deltaTime) <= 0f){
				Human_HPup_cd = 0f;
				Human_HPup_on = false;
			}
		}
		
		if(Human_Power_on == true){
			// Re-activated every step while running, so the indicator appears even when the
			// cooldown was started by code that did not show it.
			UI_HumanPower.gameObject.SetActive(true);//技能恢复CD开启
			if((Human_Power_cd -= Time.deltaTime) <= 0f){
				Human_Power_cd = 0f;
				Human_Power_on = false;
				UI_HumanPower.gameObject.SetActive(false);//技能恢复CD关闭
			}
		}
	}
	/// <summary>
	/// LateUpdate runs after every Update, so flags other scripts set during Update are seen in the
	/// same frame.
	/// </summary>
	void LateUpdate () {
		if(Game_Out_on == true){
			// The timer only accumulates while the flag is set; it is reset before quitting.
			if((Game_Out_timer += Time.deltaTime) >= 1f){
				Game_Out_timer = 0f;
				Game_Out_on = false;
				Application.Quit();
				Debug.Log("退出咯");
			}
		}

		if(BGM_Open == 0){
			this.GetComponent<AudioSource>().mute = true;
		}

		if(BGM_Open == 1){
			this.GetComponent<AudioSource>().mute = false;
		}
		
		// Menu closed: hides the menu panels, except panel 1, which stays visible while UI_2Jdk.on
		// is true.
		if(UI_open == false){
			Panel_UI_for_SetFalse[0].gameObject.SetActive(false);
			if(UI_2Jdk.on == false){
			Panel_UI_for_SetFalse[1].gameObject.SetActive(false);
			}
			if(UI_2Jdk.on == true){
			Panel_UI_for_SetFalse[1].gameObject.SetActive(true);
			}
			Panel_UI_for_SetFalse[2].gameObject.SetActive(false);
			Panel_UI_for_SetFalse[3].gameObject.SetActive(false);
			
			Toggle_return = false;
		}
		
		if(UI_open == true){
			Panel_UI_for_SetFalse[0].gameObject.SetActive(true);
			Panel_UI_for_SetFalse[1].gameObject.SetActive(true);
			Panel_UI_for_SetFalse[2].gameObject.SetActive(true);
			Panel_UI_for_SetFalse[3].gameObject.SetActive(true);
			// Runs once per opening: selects the first toggle and the first map tab.
			if(Toggle_return == false){
			Toggle_0.GetComponent<UIToggle>().value = true;
			Toggle_return = true;
			UI_dk_town.Tag_Num = 0;//初始区域地图
			}
		}

	    //FPS部分	
		if(Time.timeScale != 0){
        this.m_FrameCount = this.m_FrameCount + 1; 
        this.timePassed = this.timePassed + Time.deltaTime; 
 
        if (this.timePassed > this.fpsMeasuringDelta) 
        { 
            this.m_FPS = this.m_FrameCount / this.timePassed; 
            this.timePassed = 0.0f; 
            this.m_FrameCount = 0; 
        } 
		}
        label_Fps.text = "FPS:" + this.m_FPS.ToString("0");
		
		//坐标显示
		label_csys.text = "X：" + Game.Player_V3.x.ToString("0.0") + " Y：" + Game.Player_V3.y.ToString("0.0");

		//自动功能开启就关闭引导
		if(Player.Autoing == true || Player_1.Autoing == true){
			if(Game.InTown == false){
				tip_timer = 0f;
				tip_on = false;				
			}
		}
		
		// In town tip_on is cleared every frame, so after reaching 10 the rotation restarts and
		// tips 0 and 1 keep alternating.
		if(Game.InTown == true){
			tip_on = false;
		}
		
		//引导滚动的参数		
		if(tip_on == false){
		Tip_sprite[0].GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
		Tip_sprite[1].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);
		Tip_sprite[2].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);
		}
		
		
		//各引导时间 
		if(Player.Autoing == false && Player_1.Autoing == false && tip_on == false){
		tip_timer += Time.deltaTime;
		if(tip_timer < 5f){
		Tip_sprite[0].GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);
		Tip_sprite[1].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);	
		Tip_sprite[2].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);			
		}
		if(tip_timer >= 5f){
		Tip_sprite[0].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);
		Tip_sprite[1].GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);	
		Tip_sprite[2].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);	
		}	
		if(tip_timer >= 10f){
			tip_timer = 0f;
			tip_on = true;
		}
		}
		if(tip_on == true){
		Tip_sprite[0].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);
		Tip_sprite[1].GetComponent<UISprite>().color = new Color(0f,0f,0f,0f);	
		Tip_sprite[2].GetComponent<UISprite>().color = new Color(1f,1f,1f,1f);	
		}
		//HP&SP界面赋值
		switch(Game.User_Num){
		case 0://蚂蚁
		//fix超出范围
		Game.Player_HP = Mathf.Clamp(Game.Player_HP, 0, Game.Player_HP_max);
		Game.Player_SP = Mathf.Clamp(Game.Player_SP, 0, Game.Player_SP_max);
		
		label_qili.text = "HP:" + Game.Player_HP + "/" + Game.Player_HP_max +"  SP:" + Game.Player_SP + "/" + Game.Player_SP_max;
		
		Bar_Player_HP.barSize = Mathf.Clamp((float)Game.Player_HP/(float)Game.Player_HP_max, 0f, 1f);
		Bar_Player_SP.barSize = Mathf.Clamp((float)Game.Player_SP/(float)Game.Player_SP_max, 0f, 1f);
		//蚂蚁
		if(Game.Player_SP <= 0){
		Bar_Player_SP.GetComponent<UIScrollBar>().alpha = 0f;
		//蚂蚁无SP
		Behit_tip.GetComponent<TweenAlpha>().to = Mathf.Clamp(1f - (float)Game.Player_HP/(float)Game.Player_HP_max, 0f, 1f);
		Behit_tip.GetComponent<TweenAlpha>().duration = Mathf.Clamp((float)Game.Player_HP/(float)Game.Player_HP_max*5f+0.1f, 0f, 5f);
		}
		//SP恢复时需要恢复bar数值
		if(Game.Player_SP > 0){
		Bar_Player_SP.GetComponent<UIScrollBar>().alpha = 1f;
		Behit_tip.GetComponent<TweenAlpha>().to = 0f;
		}
		break;
		case 1://人类
		//fix超出范围
		Game.Player_human_Hp = Mathf.Clamp(Game.Player_human_Hp, 0, Game.Player_human_HpMax);
		// The MP cap is 100 plus Title_MpMax; the (int) cast drops any fraction before clamping.
		Player_1.Human_Mp = Mathf.Clamp((int)Player_1.Human_Mp, 0, 100 + Player_1.Title_MpMax);
		label_qili.text = "HP:" + Game.Player_human_Hp + "/" + Game.Player_human_HpMax +"  MP:" + (int)Player_1.Human_Mp + "/" + (100 + Player_1.Title_MpMax);
		
		Bar_Player_HP.barSize = Mathf.Clamp((float)Game.Player_human_Hp/(float)Game.Player_human_HpMax, 0f, 1f);
		//人类没有SP，直接赋值
		Bar_Player_SP.barSize = 0f;
		Bar_Player_SP.GetComponent<UIScrollBar>().alpha = 0f;
		Behit_tip.GetComponent<TweenAlpha>().to = Mathf.Clamp(1f - (float)Game.Player_human_Hp/(float)Game.Player_human_HpMax, 0f, 1f);
		Behit_tip.GetComponent<TweenAlpha>().duration = Mathf.Clamp((float)Game.Player_human_Hp/(float)Game.Player_human_HpMax*5f+0.1f, 0f, 5f);
		break;
		}
		
		//金币数值
		Label_gold.text = "GOLD：" + Game.Gold;
		
		//主按键显示
		if(Game.InTown == true
		    || UI_open == true || UI_2Jdk.on == true || UI_3Jdk_Tip.on == true || UI_NpcSay.NpcSay_on == true || UI_3Jdk_Mima.on == true
		    || UI_3Jdk_ItemsUse.on == true || UI_3Jdk_Repairkit.on == true || Player.Lock_Tag_UI_on == true || UI_button_slow.on == true
			|| UI_3Jdk_Tab_OffOn.on == true || Game.Dead == true || (Game.User_Num == 0 && Game.KeyCode_Num == 0)
			|| ToNextScene_heidi_on == true || Game.InLift_on == true){
			EsayTouch_obj.SetActive(false);
			Panel_keycode.GetComponent<TweenPosition>().PlayReverse();
		}
		
		//主技能显示
		if(Game.InTown == true
		    || UI_open == true || UI_2Jdk.on == true || UI_3Jdk_Tip.on == true || UI_NpcSay.NpcSay_on == true || UI_3Jdk_Mima.on == true
		    || UI_3Jdk_ItemsUse.on == true || UI_3Jdk_Repairkit.on == true || UI_button_slow.on == true
			|| UI_3Jdk_Tab_OffOn.on == true || Game.Dead == true
			|| ToNextScene_heidi_on == true || Game.InLift_on == true){
			playing_skill.GetComponent<TweenPosition>().PlayReverse();
			playing_human_skill.GetComponent<TweenPosition>().PlayReverse();
		}
		
		// Only with no blocking state: touch controls show for User_Num 1, or for 0 with
		// KeyCode_Num 1, and only while Lock_Tag_UI_on is false.
		if(Game.InTown == false && UI_open == false && UI_2Jdk.on == false && UI_3Jdk_Tip.on == false && UI_NpcSay.NpcSay_on == false
		    && UI_3Jdk_Mima.on == false && UI_3Jdk_ItemsUse.on == false && UI_3Jdk_Repairkit.on == false && UI_button_slow.on == false
			&& UI_3Jdk_Tab_OffOn.on == false && Game.Dead == false 
			&& ToNextScene_heidi_on == false && Game.InLift_on == false){
			
			if(Game.User_Num == 1 || (Game.User_Num == 0 && Game.KeyCode_Num == 1)){
			if(Player.Lock_Tag_UI_on == false){
			EsayTouch_obj.SetActive(true);//打开简易操作面板
			Panel_keycode.GetComponent<TweenPosition>().PlayForward();

			}
			}
			//安全区
			if(Game.Safe_on == false){
			
				if(Game.User_Num == 0){
					playing_skill.GetComponent<TweenPosition>().PlayForward();
					playing_human_skill.GetComponent<TweenPosition>().PlayReverse();
				}
				if(Game.User_Num == 1){
					playing_skill.GetComponent<TweenPosition>().PlayReverse();
					playing_human_skill.GetComponent<TweenPosition>().PlayForward();				
				}
			}
			
		}
		// This runs after the block above, so in a safe zone its reverse calls are the last ones
		// that frame and both skill bars stay hidden.
		if(Game.Safe_on == true){
			playing_skill.GetComponent<TweenPosition>().PlayReverse();
			playing_human_skill.GetComponent<TweenPosition>().PlayReverse();
		}
		//小地图框开启
		if(UI_open == true){
				// Page selection; the minigame scene is turned on here and turned off below
				// whenever PlayGame_on is false.
				switch(UI_Num){
				case 0:
				UI_Panel_dk_tank.gameObject.SetActive(true);
				UI_Panel_dk_town.gameObject.SetActive(false);
				UI_Panel_dk_TankTown_button.gameObject.SetActive(true);
				UI_Panel_dk_gameFrogRace.gameObject.SetActive(false);
				Game.PlayGame_on = false;
				break;
				case 1:
				UI_Panel_dk_tank.gameObject.SetActive(false);
				UI_Panel_dk_town.gameObject.SetActive(true);
				UI_Panel_dk_TankTown_button.gameObject.SetActive(true);
				UI_Panel_dk_gameFrogRace.gameObject.SetActive(false);
				Game.PlayGame_on = false;				
				break;				
				case 2:
				UI_Panel_dk_tank.gameObject.SetActive(false);
				UI_Panel_dk_town.gameObject.SetActive(false);
				UI_Panel_dk_TankTown_button.gameObject.SetActive(false);
				UI_Panel_dk_gameFrogRace.gameObject.SetActive(true);
				GameFrogRace_Scene.gameObject.SetActive(true);
				Game.PlayGame_on = true;				
				break;
				}
		}
		if(Game.PlayGame_on == false){
			GameFrogRace_Scene.gameObject.SetActive(false);
		}
		//面板显示
		if(UI_open == true){
			tip_timer = 10f;
			if(UI_NpcSay.NpcSay_on == false && Game.PlayGame_on == false){
			Game.Stop = true;//游戏暂停
			}
			playing_top.GetComponent<TweenPosition>().PlayReverse();
			playing_skill.GetComponent<TweenPosition>().PlayReverse();
			playing_human_skill.GetComponent<TweenPosition>().PlayReverse();
			playing_stop.GetComponent<TweenPosition>().PlayReverse();
			dk_jiao1.GetComponent<TweenPosition>().PlayForward();
			dk_jiao2.GetComponent<TweenPosition>().PlayForward();
			dk_jiao3.GetComponent<TweenPosition>().PlayForward();
			dk_jiao4.GetComponent<TweenPosition>().PlayForward();
			dk_close.GetComponent<TweenPosition>().PlayForward();
			dk_di.GetComponent<TweenPosition>().PlayForward();			
		}
		// Menu closed: play resumes only if neither NPC dialogue nor the UI_2Jdk panel is open.
		if(UI_open == false){
			if(UI_NpcSay.NpcSay_on == false && UI_2Jdk.on == false){
			Game.Stop = false;//游戏继续
			}			
			playing_top.GetComponent<TweenPosition>().PlayForward();
			playing_stop.GetComponent<TweenPosition>().PlayForward();
			dk_jiao1.GetComponent<TweenPosition>().PlayReverse();
			dk_jiao2.GetComponent<TweenPosition>().PlayReverse();
			dk_jiao3.GetComponent<TweenPosition>().PlayReverse();
			dk_jiao4.GetComponent<TweenPosition>().PlayReverse();
			dk_close.GetComponent<TweenPosition>().PlayReverse();
			dk_di.GetComponent<TweenPosition>().PlayReverse();
			
			// The dog button shows for any nonzero User_Dog_On.
			if(Game.User_Dog_On == 0){
				Button_DogUse.gameObject.SetActive(false);
			}
			
			if(Game.User_Dog_On != 0){
				Button_DogUse.gameObject.SetActive(true);
			}			
			//敌人血条			
			if(Npc_Hp_on == true){
				Npc_icon_di.gameObject.SetActive(true);
				if((Npc_Hp_on_timer += Time.deltaTime) >= 5f){
					Npc_Hp_on_timer = 0f;
					Npc_Hp_on = false;
				}		
			}
			if(Npc_Hp_on == false){
				Npc_icon_di.gameObject.SetActive(false);
			}
			
			// The icon switch below runs every frame against the current Npc_Name.
			Npc_Hp_bar.barSize = Mathf.Clamp((float)Npc_Hp_bar_Hp/(float)Npc_Hp_bar_HpMax, 0f, 1f);
			Label_Npc_Name.text = Npc_Name;
			switch(Npc_Name){
			case "流星蚁":
			Npc_icon.spriteName = "Npc_201";
			break;
			case "巨石漫游者":
			Npc_icon.spriteName = "Npc_202";
			break;
			case "沙漠巨鳄":
			Npc_icon.spriteName = "Npc_203";
			break;
			case "死亡卡车":
			Npc_icon.spriteName = "Npc_204";
			break;
			case "巨大侦查者":
			Npc_icon.spriteName = "Npc_205";
			break;
			case "巨型炮-NR1":
			Npc_icon.spriteName = "Npc_207";
			break;
			case "生化巨蟹":
			Npc_icon.spriteName = "Npc_208";
			break;
			case "狂暴坦克":
			Npc_icon.spriteName = "Npc_209";
			break;
			case "嗜血变形虫":
			Npc_icon.spriteName = "Npc_210";
			break;
			case "废墟领主":
			Npc_icon.spriteName = "Npc_211";
			break;
			case "双子鲨-棕":
			Npc_icon.spriteName = "Npc_212";
			break;
			case "双子鲨-蓝":
			Npc_icon.spriteName = "Npc_213";
			break;			
			default:
			Npc_icon.spriteName = "Npc_0";
			break;
			}
			// The request is handled after the 5-second check, so a new hit restarts the timer
			// from 0 on this same frame.
			if(Npc_Hp_on_retrun == true){
				Npc_Hp_on = true;
				Npc_Hp_on_timer = 0f;
				Npc_Hp_on_retrun = false;
			}
		}
		
		//传送
		if(To_on == true){
			ToNextScene_tip.GetComponent<TweenPosition>().PlayForward();
			Game.Stop = false;//游戏继续
			if((To_on_timer += Time.deltaTime) >= 1f){
			ToNextScene_tip.GetComponent<TweenPosition>().PlayReverse();
			To_on_timer = 0f;
			To_on = false;
			Game.InTown = false;//关门

			}
		}
		//闪瞎黑屏
		if(ToNextScene_heidi_on == true){
			ToNextScene_heidi.GetComponent<TweenAlpha>().PlayReverse();
			if((ToNextScene_heidi_timer += Time.deltaTime) >= 1f){
				ToNextScene_heidi_timer = 0f;
				ToNextScene_heidi_on = false;
				ToNextScene_heidi.GetComponent<TweenAlpha>().PlayForward();
			}
		}
		
		//镇子名
		if(TownName_on == true){
			label_Town_name.text = Town_name;
			Sprite_Town_name.GetComponent<TweenPosition>().PlayForward();
			if((TownName_timer += Time.deltaTime) >= 3f || UI_open == true){
			TownName_timer = 0f;
			TownName_on = false;
			Sprite_Town_name.GetComponent<TweenPosition>().PlayReverse();
			label_Town_name.text = string.Empty;
			}
		}
		// Death timeline: the hint panel slides in at once, the backdrop fades in at 5 s, the
		// black cover at 15 s, and at 18 s the "relift" scene loads asynchronously with the timer
		// reset.
		if(Game.Dead == true){
			Tip_Dead_timer += Time.deltaTime;
			Tip_Dead.gameObject.SetActive(true);
			Tip_Dead.GetComponent<TweenPosition>().PlayForward();
			// The index was fixed in Start, so the same hint is written every frame of this death.
			switch(Tip_Dead_label_temp){
			case 0:
			Tip_Dead_label.text = "战斗时，跟上敌人的移动方式，能更好瞄准";
			break;
			case 1:
			Tip_Dead_label.text = "采取边跑边攻击，脱离敌人攻击范围并进行反击，才是最好的战术";
			break;
			case 2:
			Tip_Dead_label.text = "负重或引擎损坏时会降低移动速度";
			break;
			case 3:
			Tip_Dead_label.text = "若武器损坏或弹药不足，将不能射击";
			break;
			case 4:
			Tip_Dead_label.text = "战车会自动瞄准最近的敌人，而C装置影响瞄准速度";
			break;
			case 5:
			Tip_Dead_label.text = "装甲片是战车的安全保障，记得及时补充，失去装甲时，防御力会变得极低";
			break;
			case 6:
			Tip_Dead_label.text = "战车拥有一定的耐久值，根据驾驶等级和强化提升，并会自动恢复";
			break;	
			case 7:
			Tip_Dead_label.text = "耐久值过低时，请赶紧逃跑吧";
			break;			
			case 8:
			Tip_Dead_label.text = "部分副炮是无限弹药的，在对付威胁小的敌人时就使用它吧";
			break;			
			case 9:
			Tip_Dead_label.text = "迷路时，可以使用传真装置哦，当然这也是逃跑神器";
			break;				
			case 10:
			Tip_Dead_label.text = "物品仓库不占重量，所以尽情去获取一切吧";
			break;			
			case 11:
			Tip_Dead_label.text = "阻击模式下可以直接锁定某敌人，也可以探测到当前范围内被埋藏的物品";
			break;			
			case 12:
			Tip_Dead_label.text = "请学会使用倒车功能..";
			break;				
			case 13:
			Tip_Dead_label.text = "战争不是英雄主义，纵使一身终极装备也抗不住被蚂蚁围殴";
			break;		
			case 14:
			Tip_Dead_label.text = "今天,你支持作者了么..点个广告、留个好评都可以滴";
			break;			
			case 15:
			Tip_Dead_label.text = "血肉之躯无法与战车匹敌！";
			break;			
			case 16:
			Tip_Dead_label.text = "你的行为会影响善恶值，这将会决定你在这个世界的命运";
			break;				
			case 17:
			Tip_Dead_label.text = "夜晚时间，怪物会变得更可怕";
			break;						
			case 18:
			Tip_Dead_label.text = "若难以点击目标时，请拉近视野镜头";
			break;				
			case 19:
			Tip_Dead_label.text = "上北下南左西右东，是看地图的基本学识哟";
			break;				
			case 20:
			Tip_Dead_label.text = "没留下恐惧的，还叫什么赏金首";
			break;			
			default:
			Tip_Dead_label.text = "这个世界还有更多的冒险在等着你";
			break;
			}			
			if(Tip_Dead_timer >= 5f){
				Tip_Dead_di.GetComponent<TweenAlpha>().PlayForward();
			}
			if(Tip_Dead_timer >= 15f){
				Tip_Dead_heidi.GetComponent<TweenAlpha>().PlayForward();
			}
			if(Tip_Dead_timer >= 18f){
				Tip_Dead_timer = 0f;
				UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("relift");
			}
		}
		
		//提示区
		if(Say_right_on == true){
			Instantiate(Say_right, Say_right.transform.position, Say_right.transform.rotation);			
			Say_right_on = false;
		}
		if(Say_error_on == true){
			Instantiate(Say_error, Say_error.transform.position, Say_error.transform.rotation);			
			Say_error_on = false;
		}
		if(Say_opendoor_on == true){
			Instantiate(Say_opendoor, Say_opendoor.transform.position, Say_opendoor.transform.rotation);			
			Say_opendoor_on = false;
		}
		if(Say_closedoor_on == true){
			Instantiate(Say_closedoor, Say_closedoor.transform.position, Say_closedoor.transform.rotation);			
			Say_closedoor_on = false;
		}
		if(Say_CowMilk_on == true){
			Instantiate(Say_CowMilk, Say_CowMilk.transform.position, Say_CowMilk.transform.rotation);			
			Say_CowMilk_on = false;
		}
		if(Say_penqi_on == true){
			Instantiate(Say_penqi, Say_penqi.transform.position, Say_penqi.transform.rotation);			
			Say_penqi_on = false;
		}	
		if(Say_Sleep_on == true){
			Instantiate(Say_Sleep, Say_Sleep.transform.position, Say_Sleep.transform.rotation);			
			Say_Sleep_on = false;
		}
		if(Say_Dog1_on == true){
			Instantiate(Say_Dog1, Say_Dog1.transform.position, Say_Dog1.transform.rotation);			
			Say_Dog1_on = false;
		}

		if(Say_Long1_on == true){
			Instantiate(Say_Long1, Say_Long1.transform.position, Say_Long1.transform.rotation);			
			Say_Long1_on = false;
		}
		if(Say_Long2_on == true){
			Instantiate(Say_Long2, Say_Long2.transform.position, Say_Long2.transform.rotation);			
			Say_Long2_on = false;
		}			
		if(Say_Defeat_on == true){
			Instantiate(Say_Defeat, Say_Defeat.transform.position, Say_Defeat.transform.rotation);			
			Say_Defeat_on = false;
		}	
		if(Say_Chongdian1_on == true){
			Instantiate(Say_Chongdian1, Say_Chongdian1.transform.position, Say_Chongdian1.transform.rotation);			
			Say_Chongdian1_on = false;
		}	
		if(Say_inTeam_on == true){
			Instantiate(Say_inTeam, Say_inTeam.transform.position, Say_inTeam.transform.rotation);			
			Say_inTeam_on = false;
		}
		
		//设定
		if(Player.Name == "作弊者模式" && GM_ON == false){
			GM_ON = true;
			Game_Items.Items_zhupaoNeed = 9999;
			Game_Items.Items_fupaoNeed = 9999;
			Game_Items.Items_seNeed = 9999;
			Game_Items.Items_cpuNeed = 9999;
			Game_Items.Items_powerNeed = 9999;
			Game_Items.Items_chassisNeed = 9999;
			Game.Gold = 99999999;
			
			Game_Items.Items_wallet1 = 9999;
			Game_Items.Items_wallet2 = 9999;
			Game_Items.Items_wallet3 = 9999;
			Game_Items.Items_Armoredbag1 = 9999;
			Game_Items.Items_Armoredbag2 = 9999;
			Game_Items.Items_Armoredbag3 = 9999;
			
			Game_Items.Items_muppet = 1;//情报
			Game_Items.Items_repairkit = 9999;
			Game_Items.Items_hp1 = 9999;
			Game_Items.Items_hp2 = 9999;
			Game_Items.Items_hp3 = 9999;
			Game_Items.Items_hp4 = 9999;
			Game_Items.Items_hp5 = 9999;			
			
			Game_Items.Items_BulletZhupao = 9999;
			Game_Items.Items_chuanzhenNeed = 9999;
			Game_Items.Items_BulletSE = 9999;
			Game_Items.Items_Chest = 9999;
			Game_Items.Items_BossSeal = 9999;
			Game_Items.Items_Game = 1;//情报
			
			Game_Items.Items_SpecialSkill_1 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_2 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_3 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_4 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_5 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_6 = 9999;//技能道具
			Game_Items.Items_SpecialSkill_7 = 9999;//技能道具
			
			Game_Items.Items_Map = 1;//地图
			Game_Items.Items_Key = 1;//钥匙
			
			Game_Items.Items_CowMilk = 9999;
			Game_Items.Items_TurtleMeat = 9999;
			Game_Items.Items_TurtleShell = 9999;
			Game_Items.Items_FormicAcid = 9999;
			Game_Items.Items_CrabMeat = 9999;
			Game_Items.Items_WornTyre = 9999;
			Game_Items.Items_Coin = 9999;
			Game_Items.Items_Pebble = 9999;
			Game_Items.Items_PeristalticCell = 9999;
			Game_Items.Items_GreenCell = 9999;
			Game_Items.Items_GlowStones = 9999;
			Game_Items.Items_Rag = 9999;
			Game_Items.Items_PureWater = 9999;
			Game_Items.Items_MuddyWater = 9999;
			Game_Items.Items_Camouflage = 9999;
			Game_Items.Items_Olefin = 9999;
			Game_Items.Items_AirConditioner = 9999;
			Game_Items.Items_Gasoline = 9999;
			Game_Items.Items_Radar = 9999;
			Game_Items.Items_Ornithocopros = 9999;
			Game_Items.Items_Lead = 9999;
			Game_Items.Items_Wrench = 9999;
			Game_Items.Items_OldElectron = 9999;
			Game_Items.Items_Screw = 9999;
			Game_Items.Items_Scrap = 9999;
			Game_Items.Items_CocProve = 9999;
			Game_Items.Items_MaraudersID = 9999;
			Game_Items.Items_GodSadBracelet = 9999;
			Game_Items.Items_ArbiterLock = 9999;
			Game_Items.Items_Rose = 9999;
			//石头上找到的
			Game_Items.Items_TigerFood = 9999;
			Game_Items.Items_StrongHair = 9999;
			Game_Items.Items_VariationFish = 9999;
			Game_Items.Items_Iron = 9999;
			Game_Items.Items_StrongAntLegs = 9999;
			Game_Items.Items_AStiffTurtleShell = 9999;
			Game_Items.Items_ShinyAlligatorSkin = 9999;
			Game_Items.Items_MemoryMetal = 9999;
			Game_Items.Items_PowerfulGenerator = 9999;
			Game_Items.Items_GiantCrabPincers = 9999;
			Game_Items.Items_BurningCircuitBoard = 9999;
			Game_Items.Items_UnknownMetal = 9999;
			
			//迷彩
			Game_Items.Items_Mima = 9999;
			Game_Items.Items_GameCoin = 9999;
			
			Game_Items.Items_PaintRed = 9999;
			Game_Items.Items_PaintBlack = 9999;
			Game_Items.Items_PaintWhite = 9999;
			Game_Items.Items_PaintBlue = 9999;
			Game_Items.Items_PaintCamouflage = 9999;
			Game_Items.Items_PaintGold = 9999;
			Game_Items.Items_PaintGreen = 9999;
			Game_Items.Items_PaintGrey = 9999;
			Game_Items.Items_PaintYellow = 9999;
			
			Game_Items.Items_BulletFupao = 9999;
			Game_Items.Items_Human_Hp1 = 9999;
			Game_Items.Items_Human_Hp2 = 9999;
			Game_Items.Items_Human_Hp3 = 9999;
			Game_Items.Items_Human_Hp4 = 9999;
			Game_Items.Items_Human_Power = 9999;//技能恢复
			Game_Items.Items_GameExchange = 399;//游戏券
			Game_Items.Items_Goods = 399;//游戏商品
			Game_Items.Items_SuperalloyTeeth = 399;//超合金牙齿
			Game_Items.Items_SparePartsKit = 99;			
			
			Game_Items.Items_ReturnGaE = 1;//换赛车
		Player_Zhupao.Zhupao2_Have = 1;
		Player_Zhupao.Zhupao3_Have = 1;
		Player_Zhupao.Zhupao4_Have = 1;
		Player_Zhupao.Zhupao5_Have = 1;
		Player_Zhupao.Zhupao6_Have = 1;
		//副炮
		Player_Fupao.Fupao2_Have = 1;
		Player_Fupao.Fupao3_Have = 1;
		Player_Fupao.Fupao4_Have = 1;
		Player_Fupao.Fupao5_Have = 1;
		Player_Fupao.Fupao6_Have = 1;
		//特殊
		Player_SE.Se2_Have = 1;
		Player_SE.Se3_Have = 1;
		Player_SE.Se4_Have = 1;
		Player_SE.Se5_Have = 1;
		Player_SE.Se6_Have = 1;
		//电子仪
		Player_Cpu.Cpu2_Have = 1;
		Player_Cpu.Cpu3_Have = 1;
		Player_Cpu.Cpu4_Have = 1;
		Player_Cpu.Cpu5_Have = 1;
		Player_Cpu.Cpu6_Have = 1;
		//引擎
		Player_Power.Power2_Have = 1;
		Player_Power.Power3_Have = 1;
		Player_Power.Power4_Have = 1;
		Player_Power.Power5_Have = 1;
		Player_Power.Power6_Have = 1;		
		//底盘
		Player_Chassis.Chassis2_Have = 1;
		Player_Chassis.Chassis3_Have = 1;
		Player_Chassis.Chassis4_Have = 1;
		Player_Chassis.Chassis5_Have = 1;
		Player_Chassis.Chassis6_Have = 1;
			
		//传送地图解锁
		Game.Town_Save_Lado = 1;
		Game.Town_Save_Beaubourg = 1;
		Game.Town_Save_MacaVillage = 1;
		Game.Town_Save_Aola = 1;
		Game.Town_Save_Rock = 1;
		Game.Town_Save_Fog = 1;
		Game.Town_Save_UR = 1;

		Player_1.Hunter_exp = 99999999;
		
		}
		
		// For other names, while Game.Game_timer is at most 3600 s, gold at or above 1001001000
		// shows a floating tip at the player and sets both HP values to 0.
		if(Player.Name != "作弊者模式" && Game.Game_timer <= 3600f){
			if(Game.Gold >= 1001001000 || Game.Gold == 1001001000){
				Little_Tip(Game.Player_V3, "！？");
				Player.Hp = 0;
				Player_1.Human_Hp = 0;

			}
		}
		
		
	}
	
	/// <summary>
	/// The text and colour are written onto the shared prefab itself before it is cloned, so the
	/// clone carries them; Behit_Get must have been set by Start first.
	/// </summary>
	public static void Little_Tip(Vector3 Tag_v3, string Say){
		Behit_Get.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f);
		Behit_Get.GetComponent<TextMesh>().text = Say;
		// Keeps x and y but fixes z at -99.
		Vector3 Tag_v31 = new Vector3(Tag_v3.x, Tag_v3.y, -99f);
		
		Instantiate(Behit_Get, Tag_v31, Behit_Get.transform.rotation);
	}
}

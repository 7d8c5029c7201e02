/*
 * Runs the hotel screen and the sleep sequence that follows a paid stay. On the first `LateUpdate`
 * after the UI opens with `UI_Num` 1, it fills the five bed slots and picks a random night
 * message. `Hotel(Lv)` is called by the bed buttons after they take the gold. It advances game
 * time, shortens every boss timer, heals the party by `Lv`/5 of max HP and sets `Sleeping`. While
 * `Sleeping` is true, `LateUpdate` plays a ten-second timed sequence, then hides the panel and
 * clears the flag.
 */
using UnityEngine;

public class UI_2Jdk_Hotel : MonoBehaviour {

	public UISprite[] icon;
	public UILabel[] label_name;
	public UILabel[] label_jiage;
	public UILabel[] label_tip;

	/// <summary>
	/// Shared with the bed buttons, which stay disabled while this is true.
	/// </summary>
	public static bool Sleeping;
	public UIPanel Panel_Sleep;
	public UISprite Sleep_Heidi;
	public UILabel Label_tip;
	/// <summary>
	/// Message chosen when the hotel UI opens and shown during the middle of the sleep sequence.
	/// </summary>
	private string tip_text;
	private int Tip_Sleeplabel_temp;
	/// <summary>
	/// Seconds elapsed since the current sleep began; set back to 0 when the sequence ends.
	/// </summary>
	private float Tip_Sleep_timer;

	/// <summary>
	/// Bed prices in gold, indexed 1 to 5 to match the button `Num` and the `Lv` given to `Hotel`.
	/// </summary>
	public static int Price_1;
	public static int Price_2;
	public static int Price_3;
	public static int Price_4;
	public static int Price_5;
	/// <summary>
	/// Amount of game time added by the last stay.
	/// </summary>
	public static int Timer;

	void Start () {
		on = false;
		Sleeping = false;
		Tip_Sleeplabel_temp = 0;
		Tip_Sleep_timer = 0;

		Price_1 = 3500;
		Price_2 = 5700;
		Price_3 = 8000;
		Price_4 = 10000;
		Price_5 = 12000;

		Label_tip.text = string.Empty;
	}

	/// <summary>
	/// The forward tweens are re-issued on every frame while sleeping.
	/// </summary>
	void LateUpdate () {
		if(Sleeping)
		{
			Panel_Sleep.gameObject.SetActive(true);
			Panel_Sleep.GetComponent<TweenPosition>().PlayForward();
			Sleep_Heidi.GetComponent<TweenAlpha>().PlayForward();
			Tip_Sleep_timer += Time.deltaTime;
			// Sleep timeline: from 3 s the message shows. From 8 s the overlay fades back and the
			// message is blanked; because both blocks run on the same frame, the label stays empty
			// from then on. At 10 s everything resets.
			if(Tip_Sleep_timer >= 3f)
			{
				Label_tip.text = tip_text;
			}
			if(Tip_Sleep_timer >= 8f)
			{
				Sleep_Heidi.GetComponent<TweenAlpha>().PlayReverse();
				Label_tip.text = string.Empty;
				Game.InTown = false;
			}
			if(Tip_Sleep_timer >= 10f)
			{
				// Restores the saved BGM setting, default 1, which `Hotel` had forced to 0.
				UI_fire.BGM_Open = PlayerPrefs.GetInt("BGM_Open",1);
				Tip_Sleep_timer = 0;
				Sleeping = false;
				Panel_Sleep.GetComponent<TweenPosition>().PlayReverse();
				Panel_Sleep.gameObject.SetActive(false);
			}
		}
		// `on` makes the slot fill run once per opening. It stays true until set back to false,
		// here only in `Start`.
		if(UI_fire.UI_open && UI_fire.UI_Num == 1 && !on)
		{
			on = true;

			Price_1 = 3500;
			Price_2 = 5700;
			Price_3 = 8000;
			Price_4 = 10000;
			Price_5 = 12000;

			// `Random.Range` with ints excludes the upper bound, giving 0 to 9. Cases 0 to 3 each
			// have a 1-in-10 chance, and the default message has 6 in 10.
			Tip_Sleeplabel_temp =  Random.Range (0, 10);
			switch(Tip_Sleeplabel_temp)
			{
				case 0:tip_text = "嗡嗡嗡……";break;
				case 1:tip_text = "怎么就睡不着呢";break;
				case 2:tip_text = "明天该去哪里";break;case 3:tip_text = "嗡嗡……嗡嗡嗡……";break;
				default:tip_text = "安安静静的一晚……";break;
			}

			icon[0].spriteName = "Items_Bed1";
			label_name[0].text = "冰冷的地铺";
			label_jiage[0].text = Price_1.ToString() + " G";
			label_tip[0].text = "没办法的话，只能将就躺一会了";
			
			icon[1].spriteName = "Items_Bed2";
			label_name[1].text = "冰冷的铁架床";
			label_jiage[1].text = Price_2.ToString() + " G";
			label_tip[1].text = "还能睡个好觉的样子";
			
			icon[2].spriteName = "Items_Bed3";
			label_name[2].text = "厚实的软床垫";
			label_jiage[2].text = Price_3.ToString() + " G";
			label_tip[2].text = "看来能舒适的躺了";
			
			icon[3].spriteName = "Items_Bed4";
			label_name[3].text = "华丽的大床";
			label_jiage[3].text = Price_4.ToString() + " G";
			label_tip[3].text = "相比这满是尘土的世界，有点不习惯";
			
			icon[4].spriteName = "Items_Bed5";
			label_name[4].text = "奇怪的大床";
			label_jiage[4].text = Price_5.ToString() + " G";
			label_tip[4].text = "？？";
		}
		else
		{
		}
	}
	
	public static bool on = false;

	/// <summary>
	/// Expects `Lv` from 1 to 5. Any other value leaves `Timer` at its previous value, which is
	/// still applied.
	/// </summary>
	public static void Hotel(int Lv)
	{
		switch(Lv)
		{
			case 1: Timer = 900; break;
			case 2: Timer = 1800; break;
			case 3: Timer = 2700; break;
			case 4: Timer = 3600; break;
			case 5: Timer = 4000; break;
		}

		// Every boss timer is cut by the same amount that game time advances.
		Game.Game_timer += Timer;
		Game.Boss_StarAnt_Timer -= Timer;
		Game.Boss_StoneRover_Timer -= Timer;
		Game.Boss_DesertCrocodile_Timer -= Timer;
		Game.Boss_DeathTruck_Timer -= Timer;
		Game.Boss_MachineCrab_Timer -= Timer;
		Game.Boss_RageTank_Timer -= Timer;
		Game.Boss_GarbageLord_Timer -= Timer;
		Game.Boss_Amoeba_Timer -= Timer;
		Game.Boss_Ufo_Timer -= Timer;
		Game.Boss_GeminiShark_Timer -= Timer;
		Game.Boss_Artillery_Timer -= Timer;
		Game.Boss_Apostle9_eyes_Timer -= Timer;
		Game.Boss_Apostle9_Timer -= Timer;
		Game.Boss_gemasiTank_Timer -= Timer;

		// Heals `Lv`/5 of max HP, truncated, with no cap here. Example: `Lv` 2 with `Hp_max` 500
		// adds 0.4 × 500 = 200.
		Player.Hp += (int)(Lv/5.0f * Player.Hp_max);
		Player_1.Human_Hp += (int)(Lv/5.0f * Player_1.Human_HpMax);

		Apc_Nina.Hp += (int)(Lv/5.0f * Apc_Nina.Hp_max);
		Apc_NinaMoto.Hp += (int)(Lv/5.0f * Apc_NinaMoto.Hp_max);

		Apc_Louis.Hp += (int)(Lv/5.0f * Apc_Louis.Hp_max);
		Apc_LouisTank.Hp += (int)(Lv/5.0f * Apc_LouisTank.Hp_max);

		Apc_Kaluo.Hp += (int)(Lv/5.0f * Apc_Kaluo.Hp_max);
		Apc_KaluoTank.Hp += (int)(Lv/5.0f * Apc_KaluoTank.Hp_max);

		// Closes the UI and starts the sleep sequence that `LateUpdate` runs.
		Game.ReTurn = true;
		UI_fire.UI_open = false;
		Sleeping = true;
		UI_fire.BGM_Open = 0;
		UI_fire.Say_Sleep_on = true;

		// The ad is opened only when the network is reachable via local area network.
		if(Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
		{
			Game.Game_OpenADS();
		}
	}


}

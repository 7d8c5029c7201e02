/*
 * Links the AppStore purchase flags to the purchase panel. LateUpdate runs only while
 * UI_fire.UI_open is set. It shows or hides Panel_iOS_Buy from iOS_Buy_on, and it greys out the
 * seven buy buttons while AppStore.buying is true. Update polls the one-shot result flags on
 * AppStore and grants the bought gold or items. It then shows a tip through UI_3Jdk_Tip and clears
 * each flag so each result is handled once.
 */
using UnityEngine;

public class AppStore_obj : MonoBehaviour {
	public UIPanel Panel_iOS_Buy;//buy
	public UIButton button_Buy1;
	public UILabel label_Buy1;
	public UIButton button_Buy2;
	public UILabel label_Buy2;
	public UIButton button_Buy3;
	public UILabel label_Buy3;
	public UIButton button_Buy4;
	public UILabel label_Buy4;
	public UIButton button_Buy5;
	public UILabel label_Buy5;
	public UIButton button_Buy6;
	public UILabel label_Buy6;
	public UIButton button_Buy7;
	public UILabel label_Buy7;

	//正在显示UI_buy界面
	public static bool iOS_Buy_on = false;

	// Use this for initialization
	void Start () {
	}
	void LateUpdate() {
		// When UI_open is false nothing here runs, so the panel and buttons keep whatever state
		// they last had.
		if (UI_fire.UI_open == true) {
			if (iOS_Buy_on == true) {
				Panel_iOS_Buy.gameObject.SetActive (true);
				// Called every frame while the flag is on; the tweens move and fade the panel in.
				Panel_iOS_Buy.GetComponent<TweenPosition> ().PlayForward ();
				Panel_iOS_Buy.GetComponent<TweenAlpha> ().PlayForward ();
				
			}
			if (iOS_Buy_on == false) {
				Panel_iOS_Buy.gameObject.SetActive (false);
				Panel_iOS_Buy.GetComponent<TweenPosition> ().PlayReverse ();
				Panel_iOS_Buy.GetComponent<TweenAlpha> ().PlayReverse ();
			}
			//购买进行中时，禁用购买按钮
			if (AppStore.buying == true) {
				// Disabled buttons get a 40% grey label so the locked state is visible.
				button_Buy1.GetComponent<UIButton> ().isEnabled = false;
				label_Buy1.color = new Color (0.4f, 0.4f, 0.4f);
				
				button_Buy2.GetComponent<UIButton> ().isEnabled = false;
				label_Buy2.color = new Color (0.4f, 0.4f, 0.4f);

				button_Buy3.GetComponent<UIButton> ().isEnabled = false;
				label_Buy3.color = new Color (0.4f, 0.4f, 0.4f);

				button_Buy4.GetComponent<UIButton> ().isEnabled = false;
				label_Buy4.color = new Color (0.4f, 0.4f, 0.4f);

				button_Buy5.GetComponent<UIButton> ().isEnabled = false;
				label_Buy5.color = new Color (0.4f, 0.4f, 0.4f);

				button_Buy6.GetComponent<UIButton> ().isEnabled = false;
				label_Buy6.color = new Color (0.4f, 0.4f, 0.4f);

				button_Buy7.GetComponent<UIButton> ().isEnabled = false;
				label_Buy7.color = new Color (0.4f, 0.4f, 0.4f);
			}
			if (AppStore.buying == false) {
				// Re-enables the buttons and restores white labels once no purchase is pending.
				button_Buy1.GetComponent<UIButton> ().isEnabled = true;
				label_Buy1.color = new Color (1f, 1f, 1f);

				button_Buy2.GetComponent<UIButton> ().isEnabled = true;
				label_Buy2.color = new Color (1f, 1f, 1f);

				button_Buy3.GetComponent<UIButton> ().isEnabled = true;
				label_Buy3.color = new Color (1f, 1f, 1f);

				button_Buy4.GetComponent<UIButton> ().isEnabled = true;
				label_Buy4.color = new Color (1f, 1f, 1f);

				button_Buy5.GetComponent<UIButton> ().isEnabled = true;
				label_Buy5.color = new Color (1f, 1f, 1f);

				button_Buy6.GetComponent<UIButton> ().isEnabled = true;
				label_Buy6.color = new Color (1f, 1f, 1f);

				button_Buy7.GetComponent<UIButton> ().isEnabled = true;
				label_Buy7.color = new Color (1f, 1f, 1f);
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if (AppStore.BuySuccess == true) {
			// Ids 1 to 3 add gold, 4 adds game coins and 5 to 7 add goods; any other id grants
			// nothing but still reaches the flag reset below.
			switch (AppStore.BuyID){
			case 1:
				Game.Gold += 100000;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 100000金币";
				break;
			case 2:
				Game.Gold += 300000;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 300000金币";
				break;
			case 3:
				Game.Gold += 1000000;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 1000000金币";
				break;
			case 4:
				Game_Items.Items_GameCoin += 100;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 "+ Game_Items.Items_GameCoin_name + "×100";
				break;
			case 5:
				Game_Items.Items_Goods += 12;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Goods_name + "×12";
				break;
			case 6:
				Game_Items.Items_Goods += 30;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Goods_name + "×30";
				break;
			case 7:
				Game_Items.Items_Goods += 100;
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 "+Game_Items.Items_Goods_name + "×100";
				break;
			}
			// Clearing the flag makes the grant happen once per reported success.
			AppStore.BuySuccess = false;
			Game.Game_AllReTurn ();
		}
		// A restore result is only acknowledged; nothing is granted here.
		if (AppStore.ReStore == true) {
			AppStore.ReStore = false;
		}
		if (AppStore.GoOnFail_on == true) {
			AppStore.GoOnFail_on = false;
			UI_3Jdk_Tip.on = true;
			UI_3Jdk_Tip.Label_text = "购买失败,请重试";
		}
		// A network failure gets its own message, separate from the generic retry tip above.
		if (AppStore.CheckNet_on == true) {
			AppStore.CheckNet_on = false;
			UI_3Jdk_Tip.on = true;
			UI_3Jdk_Tip.Label_text = "购买失败,网络异常";
		}
	}

}

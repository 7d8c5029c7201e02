/*
 * Drives a pop-up panel and its sub-panels from static flags that other code sets, replaying NGUI
 * tweens on every LateUpdate. While `on` is true the main panel tweens forward, the game is paused
 * unless an NPC dialogue is active, and UI_2jdk_Num picks one sub-panel to slide in and a title
 * for the label. While `on` is false every sub-panel tweens back, the map camera is switched off,
 * and Game.Stop is cleared only if neither UI_fire nor NPC dialogue still holds it. Return
 * reverses six sub-panels once and is then cleared; if `on` stays true, the chosen sub-panel plays
 * forward again in the same call.
 */
using UnityEngine;

public class UI_2Jdk : MonoBehaviour {

	/// <summary>
	/// One-shot request, consumed and reset in the next LateUpdate.
	/// </summary>
	public static bool Return;
	public UIPanel Panel_2jdk;
	/// <summary>
	/// Handled values are 0, 1, 2, 4, 5, 6 and 99; any other value opens only the main panel and
	/// leaves the label text unchanged.
	/// </summary>
	public static int UI_2jdk_Num;
	/// <summary>
	/// Read only when UI_2jdk_Num is 2; values 1 to 6 pick a name from Game, and other values leave
	/// the label as it was.
	/// </summary>
	public static int UI_ZB_Num;
	public static bool on = false;
	public UIPanel Panel_Items;
	public UIPanel Panel_Chuanzhen;
	public UIPanel Panel_ZBliebiao;
	public UIPanel Panel_AboutApp;
	public UIPanel Panel_TaskList;
	public UIPanel Panel_map;
	public UIPanel Panel_Human;
	public GameObject Camera_map;
	public UILabel label_2jdk_name;

	// Use this for initialization
	void Start () {
		// The map camera is active only while sub-panel 5 is open.
		Camera_map.SetActive (false);
	}
	
	// Update is called once per frame
	void LateUpdate () {
		if(Return){
			Panel_Items.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_Chuanzhen.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_ZBliebiao.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_AboutApp.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_TaskList.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_map.GetComponent<TweenPosition> ().PlayReverse ();
			Return = false;
		}
		// PlayReverse is issued again on every frame while closed, so other code only has to flip
		// `on`.
		if(!on){
			Panel_2jdk.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_2jdk.GetComponent<TweenScale> ().PlayReverse ();
			Panel_2jdk.GetComponent<TweenAlpha> ().PlayReverse ();
			Panel_Items.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_Chuanzhen.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_ZBliebiao.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_AboutApp.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_TaskList.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_map.GetComponent<TweenPosition> ().PlayReverse ();
			Panel_Human.GetComponent<TweenPosition> ().PlayReverse ();


			// Unpausing is skipped while another UI still needs the game stopped.
			if (!UI_fire.UI_open && !UI_NpcSay.NpcSay_on) {
				Game.Stop = false;
			}

			Camera_map.SetActive(false);
		}

		if(on){

			Panel_2jdk.GetComponent<TweenPosition> ().PlayForward ();
			Panel_2jdk.GetComponent<TweenScale> ().PlayForward ();
			Panel_2jdk.GetComponent<TweenAlpha> ().PlayForward ();
			if (!UI_NpcSay.NpcSay_on) {
				Game.Stop = true;
			}

			switch (UI_2jdk_Num) {
			case 0:
				label_2jdk_name.text = "物品仓库";
				Panel_Items.GetComponent<TweenPosition> ().PlayForward ();
				break;	
			case 1:
				label_2jdk_name.text = "传真系统";
				Panel_Chuanzhen.GetComponent<TweenPosition> ().PlayForward ();
				break;	
			case 2:
				// The title here comes from Game's name fields, not from a fixed string.
				switch(UI_ZB_Num){
				case 1:
					label_2jdk_name.text = Game.Player_zhupao_Name;
					break;
				case 2:
					label_2jdk_name.text = Game.Player_fupao_Name;
					break;
				case 3:
					label_2jdk_name.text = Game.Player_se_Name;
					break;
				case 4:
					label_2jdk_name.text = Game.Player_cpu_Name;
					break;
				case 5:
					label_2jdk_name.text = Game.Player_power_Name;
					break;
				case 6:
					label_2jdk_name.text = Game.Player_chassis_Name;
					break;
				}
				Panel_ZBliebiao.GetComponent<TweenPosition> ().PlayForward ();
				break;	
			case 4:
				label_2jdk_name.text = "冒险日志";
				Panel_TaskList.GetComponent<TweenPosition> ().PlayForward ();
				break;	
			case 5:
				label_2jdk_name.text = "卫星地图";
				Panel_map.GetComponent<TweenPosition> ().PlayForward ();
				// Enabled only in this case; closing the panel disables the camera again.
				Camera_map.SetActive(true);
				break;	
			case 6:
				label_2jdk_name.text = "角色属性";
				Panel_Human.GetComponent<TweenPosition> ().PlayForward ();
				break;
			case 99:
				label_2jdk_name.text = "关于游戏";
				Panel_AboutApp.GetComponent<TweenPosition> ().PlayForward ();
				break;	
			}
		}

	}
}

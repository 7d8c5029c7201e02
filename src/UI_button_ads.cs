/*
 * Drives an ad prompt panel and its buttons from the static flag on. Each instance plays a role
 * chosen by Num: 0 shows or hides the panel and fills its labels, 1 is the watch-ad button, and 2
 * closes the prompt. PlayerInTown sets on to open the prompt, and the Num 2 button clears it.
 */
using UnityEngine;

public class UI_button_ads : MonoBehaviour {
	
	public static bool on=false;
	public UIPanel Panel_3Jdk_Tip_ads; 
	public UILabel Label_tip;
	public UILabel label_tip2;
	public int Num;
	public UILabel label_text;
	int GetReWard_on;
	
	void Start () {
	
	}
	
	void LateUpdate () {
	
		// Nothing in any role updates while UI_fire.UI_open is false, so the panel keeps its last
		// state while the UI is closed.
		if(UI_fire.UI_open){
			switch(Num){
				case 0:
				if(!on){
				Panel_3Jdk_Tip_ads.GetComponent<TweenPosition>().PlayReverse();
				Panel_3Jdk_Tip_ads.GetComponent<TweenScale>().PlayReverse();
				Panel_3Jdk_Tip_ads.GetComponent<TweenAlpha>().PlayReverse();
				Panel_3Jdk_Tip_ads.gameObject.SetActive(false);
				}
				
				if(on){
				Panel_3Jdk_Tip_ads.gameObject.SetActive(true);
				Panel_3Jdk_Tip_ads.GetComponent<TweenPosition>().PlayForward();
				Panel_3Jdk_Tip_ads.GetComponent<TweenScale>().PlayForward();
				Panel_3Jdk_Tip_ads.GetComponent<TweenAlpha>().PlayForward();
				}
				
				if(Application.internetReachability==NetworkReachability.NotReachable){ //没连上任何网络
					Label_tip.text="[FF0000FF]【未连上任何网络】";
				}
				if(Application.internetReachability==NetworkReachability.ReachableViaLocalAreaNetwork){ //wifi
					Label_tip.text="[00FF37FF]【已连上Wi-Fi】";
				}	
				if(Application.internetReachability==NetworkReachability.ReachableViaCarrierDataNetwork){ //流量
					Label_tip.text="[FF0000FF]【当前使用移动网络，注意流量！】";
				}
				
				
				// Views left before the parts-box reward. With GetReWard_temp_Tag 5 and
				// GetReWard_temp 2 the label shows 3; at 1 or below it says the next view earns
				// it.
				GetReWard_on=Game_Items.GetReWard_temp_Tag - Game_Items.GetReWard_temp;		
				if(GetReWard_on>1){
					label_tip2.text="观看打赏视频可以随机获得道具哦\n（还有"+GetReWard_on+"次将获得零件箱奖励）";
				}		
				if(GetReWard_on<=1){
					label_tip2.text="观看打赏视频可以随机获得道具哦\n（下次将获得零件箱奖励）";
				}	
				
				break;
				
				case 1:
					// The watch button is disabled and greyed while either ad flag is on, and
					// enabled in white otherwise.
					if(UnityAdsExample.on || TGSDK_obj.on){ //广告反馈更新
						GetComponent<UIButton>().isEnabled=false;
						label_text.color=new Color(0.4f,0.4f,0.4f);
					}
					if(!UnityAdsExample.on && !TGSDK_obj.on){
						GetComponent<UIButton>().isEnabled=true;
						label_text.color=new Color(1.0f,1.0f,1.0f);
					}
				break;
				
				case 2:

				break;
				
				
			}
			
			
			
		}
		
	}
	
	void OnClick(){
		switch(Num){
			case 1:
			Game.Game_OpenADS();
			break;
			case 2:
			on=false;
			break;
		}
	}
	
}

/*
 * Shows or hides a tip panel from the static on flag, checked every frame. When on, it plays the
 * position, scale and alpha tweens forward, activates the panel and copies the static Label_text
 * into the label. When off, it plays them in reverse and deactivates the panel at once.
 */
using UnityEngine;

public class UI_3Jdk_Tip : MonoBehaviour { 

	public static bool on = false;
	public UIPanel Panel_3Jdk_Tip;
	public UILabel Panel_3Jdk_Tip_Label;

	public static string Label_text;

	void Start (){

	}

	void LateUpdate (){

		if (on == false) {

			Panel_3Jdk_Tip.GetComponent<TweenPosition>().PlayReverse();
			Panel_3Jdk_Tip.GetComponent<TweenScale>().PlayReverse();
			Panel_3Jdk_Tip.GetComponent<TweenAlpha>().PlayReverse();
			Panel_3Jdk_Tip.gameObject.SetActive(false);
		
		}

		if (on == true) {
					
			Panel_3Jdk_Tip.GetComponent<TweenPosition>().PlayForward();
			Panel_3Jdk_Tip.GetComponent<TweenScale>().PlayForward();
			Panel_3Jdk_Tip.GetComponent<TweenAlpha>().PlayForward();
			Panel_3Jdk_Tip.gameObject.SetActive(true);

			Panel_3Jdk_Tip_Label.text = Label_text;
				
		}
			
	}
}

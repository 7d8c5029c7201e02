/*
 * Copies the task panel's scene references into static fields so that static AddButton and
 * Tip_ReTurn can reach them; AddButton relies on Start having filled them and TaskList_on. Each
 * LateUpdate, while the UI is open on page 4, it shows text_tip for the selected entry or clears
 * it when nothing is selected.
 */
using UnityEngine;

public class UI_2Jdk_TaskList : MonoBehaviour {

	public static 	int 			Num_ID;

	public static 	string			TaskList_on;

	public   		UILabel 		label_tip;
	public 	static 	string			text_tip;

	public 	static  UILabel		button_label;
	public   		UILabel			button_label_obj;

	public 	static 	GameObject 		Grid_Tag;
	public   		GameObject		Grid_Tag_obj;

	public 	static 	GameObject		TaskList_button;
	public   		GameObject		TaskList_button_obj;

	public 	static 	UIGrid			Grid_Tag2;
	public   		UIGrid			Grid_Tag_obj2;

	public   		UIScrollView	ScrollView_obj;
	public 	static 	UIScrollView	ScrollView;

	public   		UIScrollView	ScrollView_Tip_obj;
	public 	static 	UIScrollView	ScrollView_Tip;

	// Use this for initialization
	void Start ()
	{
    	Grid_Tag = Grid_Tag_obj;
    	Grid_Tag2 = Grid_Tag_obj2;
    	TaskList_button =TaskList_button_obj;
    	button_label = button_label_obj;
    	ScrollView = ScrollView_obj;
    	ScrollView_Tip = ScrollView_Tip_obj;
		// One character per slot, all "0" at first; a "1" marks a slot whose button has already
		// been cloned.
		TaskList_on = "000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
		ScrollView.ResetPosition();
	}
	
	// Update is called once per frame
	void LateUpdate () 
	{
		if(UI_fire.UI_open==true && UI_2Jdk.UI_2jdk_Num==4)
		{
			if(Num_ID!=0)
			{
				label_tip.text = text_tip;
			}
			if(Num_ID==0)
			{
				label_tip.text = "";
			}
		}
        // While UI_2Jdk.on is false on this page, the grid is re-enabled and the scroll position
        // reset every frame.
        if(UI_fire.UI_open==true && UI_2Jdk.UI_2jdk_Num==4 && UI_2Jdk.on==false)
        {
			Grid_Tag2.enabled = true;	
			ScrollView.ResetPosition();		
    	}
	}

	public static void Tip_ReTurn()
	{
		ScrollView_Tip.ResetPosition();	
	}

	/// <summary>
	/// Uses Button_Num_ID as the slot index, as the entry itself does, and resets the selection
	/// Num_ID to 0 afterwards.
	/// </summary>
	public static void AddButton(int Button_Num_ID, float obj_y, string Name, string Task_save)
	{
		// A slot already at "1" has its button, so none is cloned again.
		if(TaskList_on.Substring(Button_Num_ID, 1)=="0")
		{
			// Strings are immutable, so the flag is flipped by removing one character and
			// inserting "1" at the same index.
			TaskList_on = TaskList_on.Remove(Button_Num_ID,1);
			TaskList_on = TaskList_on.Insert(Button_Num_ID, "1");
			// The template's ID, save key and label are set before cloning, so the new child under
			// Grid_Tag gets them.
			TaskList_button.GetComponent<UI_2Jdk_TaskList_button>().Num_ID=Button_Num_ID;
			TaskList_button.GetComponent<UI_2Jdk_TaskList_button>().Task_Save=Task_save;
			button_label.text = Name;
			GameObject Clone_obj = NGUITools.AddChild(Grid_Tag, TaskList_button);
			Transform Clone_Tag = Clone_obj.transform;
			// obj_y places the clone, for example -3 for slot 3.
			Clone_Tag.localPosition = new Vector3(0f, obj_y, 0f);
		}
		Num_ID=0;

		Grid_Tag2.enabled = true;
		Game.Game_AllReTurn();
		ScrollView.ResetPosition();
	}
}

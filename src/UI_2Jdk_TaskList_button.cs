/*
 * One entry in the task list that is active while UI_2Jdk.UI_2jdk_Num is 4. It highlights itself
 * when its Num_ID matches the shared UI_2Jdk_TaskList.Num_ID, and it removes itself once its saved
 * task value in PlayerPrefs reaches 9999.
 */
using UnityEngine;

public class UI_2Jdk_TaskList_button : MonoBehaviour {

public int Num_ID;
public UILabel label_name;
public string Task_Save;
int Task_max;
public GameObject all;

// Use this for initialization
void Start () {
	
}

// Update is called once per frame
void LateUpdate () {
if(UI_fire.UI_open==true){
if(UI_2Jdk.UI_2jdk_Num==4){
if(Num_ID==1 && UI_2Jdk.on==false){
GetComponent<UIToggle>().value=true;UI_2Jdk_TaskList.Num_ID=1;label_name.color=new Color(1f,1f,1f);
}
if(Num_ID!=UI_2Jdk_TaskList.Num_ID){
label_name.color=new Color(0.4f,0.4f,0.4f);}
if(Num_ID==UI_2Jdk_TaskList.Num_ID){
label_name.color=new Color(1f,1f,1f);}
switch(Num_ID){
case 0:
label_name.text=string.Empty;
break;
case 1:
if(PlayerPrefs.GetInt("Task_Main_ID",0)<9999){
label_name.text=Game_Task.Task_Main_name;}
if(PlayerPrefs.GetInt("Task_Main_ID",0)>=9999){
// Writes "0" at index Num_ID of TaskList_on, using Remove then Insert so the string length stays
// the same, and destroys the whole entry object. Entry 1 reads the fixed key Task_Main_ID, and the
// other entries read their own Task_Save key.
Game.Game_AllReTurn();UI_2Jdk_TaskList.TaskList_on=UI_2Jdk_TaskList.TaskList_on.Remove(Num_ID,1);UI_2Jdk_TaskList.TaskList_on=UI_2Jdk_TaskList.TaskList_on.Insert(Num_ID,"0");GameObject.Destroy(all);
}
break;
default:
if(PlayerPrefs.GetInt(Task_Save,0)>=9999){
Game.Game_AllReTurn();UI_2Jdk_TaskList.TaskList_on=UI_2Jdk_TaskList.TaskList_on.Remove(Num_ID,1);UI_2Jdk_TaskList.TaskList_on=UI_2Jdk_TaskList.TaskList_on.Insert(Num_ID,"0");GameObject.Destroy(all);
}
break;
}
}
}
}

void OnClick(){
UI_2Jdk_TaskList.Num_ID=Num_ID;UI_2Jdk_TaskList.Tip_ReTurn();
Game.Game_AllReTurn();
}
}

using UnityEngine;

/// <summary>
/// Main quest. Callers (dialogues, bosses) write Task_Main_ID; this class loads and saves it, names
/// it for the task list and adds the main-quest entry (slot 1), like the FeederTask side quests.
/// </summary>
public class Game_Task : MonoBehaviour {

	/// <summary>
	/// Main quest step: 0 = not started, 9999 or above = finished. Saved under "Task_Main_ID".
	/// </summary>
	public static int Task_Main_ID;

	/// <summary>
	/// 任务名字, derived from Task_Main_ID every frame; "" where the code gives no name.
	/// </summary>
	public static string Task_Main_name = "";

	/// <summary>
	/// 是否已显示
	/// </summary>
	bool on;

	/// <summary>
	/// The value last written to PlayerPrefs, so a change is saved at once.
	/// </summary>
	int Save_ID;

	float timer = 1;

	/// <summary>
	/// Loaded in Awake because other scripts compare Task_Main_ID in their Start.
	/// </summary>
	void Awake () {
		Task_Main_ID = PlayerPrefs.GetInt("Task_Main_ID", 0);
		Save_ID = Task_Main_ID;
		on = false;
	}

	void LateUpdate () {
		// 任务升级 by the kill counters the dialogues reset when the step starts.
		// 10 "给我去从重甲坦克那取3个零件回来吧" (UI_NpcSay.cs:2829)
		if (Task_Main_ID == 10 && Game.TaskKill_tank_1 >= 3) {
			Task_Main_ID = 11;
		}
		// 19 "帮我打倒里面的大乌龟" (UI_NpcSay.cs:3131)
		if (Task_Main_ID == 19 && Game.TaskKill_Boss_StoneRover >= 1) {
			Task_Main_ID = 20;
		}

		Task_Main_name = Task_name(Task_Main_ID);

		// Saved every second and at once on a change, so the list button (which reads the key)
		// sees a finished quest too.
		if (Task_Main_ID != Save_ID || (timer += Time.deltaTime) >= 1) {
			timer = 0;
			Save_ID = Task_Main_ID;
			PlayerPrefs.SetInt("Task_Main_ID", Task_Main_ID);
			// Keeps the task button from being added more than once per instance.
			if (!on && Task_Main_ID != 0 && Task_Main_ID < 9999) {
				UI_2Jdk_TaskList.AddButton(1, -1, Task_Main_name, "Task_Main_ID");
				on = true;
			}
		}
	}

	/// <summary>
	/// Names from the 【任务升级】 comments in UI_NpcSay.cs; other steps have none in the code.
	/// </summary>
	static string Task_name (int ID) {
		switch (ID) {
		case 1: return "开始";
		case 2: return "打败波布古巨鳄";
		case 8: return "开始";
		case 9: return "给队友治疗";
		case 10: return "希尔德胡德的重甲坦克";
		case 11: return "帮助卢卡修复卫星地图";
		case 12: return "送最后一部分材料回去";
		case 17: return "太阳城的执政官";
		case 18: return "对波布灰色者行为表态";
		case 19: return "齿轮机械王";
		default: return "";
		}
	}
}

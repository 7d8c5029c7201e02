/*
 * Shows a captive NPC that turns into the boss. Before the first kill, Start aims the camera and
 * opens a dialogue. Once something sets the static On, the transformation animation plays for 1 s
 * and the object is replaced by Boss_Amoeba_Obj. After a recorded kill, the replacement happens on
 * the first LateUpdate instead. Clicking opens dialogue only within 2 units and outside auto
 * combat.
 */
using UnityEngine;

public class Npc_Boss_Amoeba_Girl : MonoBehaviour
{
	public Animator Apn_an;

	public static bool On;

	/// <summary>
	/// Makes the replacement run once even though LateUpdate keeps running until Destroy takes
	/// effect at the end of the frame.
	/// </summary>
	private bool On_2;

	public GameObject Boss_Amoeba_Obj;

	private bool Near_on;

	private float toPlayer_V3;

	private float timer;

	private bool Boss_on;

	private float Boss_timer;

	private void Start()
	{
		Apn_an.Play("Wait");
		
		On = false;
		
		On_2 = false;

		Boss_on = false;

		if (Game.Boss_Amoeba_Kill == 0)
		{
			MainCamera.Look_tag_on = true;
			
			MainCamera.Look_tag_timer = 0f;
			
			MainCamera.Tag_v3 = base.transform.position;
			
			UI_NpcSay.NpcSay_on = true;
			
			UI_NpcSay.NpcSay_Num = 9029;
		}
	}

	private void LateUpdate()
	{
		toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - base.transform.position.x) * (Game.Player_V3.x - base.transform.position.x) + (Game.Player_V3.y - base.transform.position.y) * (Game.Player_V3.y - base.transform.position.y));

		if (toPlayer_V3 <= 2f)
		{
			Near_on = true;
		}

		if (toPlayer_V3 > 2f)
		{
			Near_on = false;
		}

		if ((timer += Time.deltaTime) >= 3f)
		{
			timer = 0f;

			UI_fire.Little_Tip(base.transform.position, "救救我！");
		}

		if (Game.Boss_Amoeba_Kill == 0 && On)
		{
			Apn_an.Play("ToEffect");

			if ((Boss_timer += Time.deltaTime) >= 1f)
			{
				On = false;

				Boss_timer = 0f;

				Boss_on = true;
			}
		}

		if (Boss_on && !On_2)
		{
			On_2 = true;

			// Destroy is deferred, so spawning afterwards still uses this object's transform.
			Object.Destroy(base.gameObject);

			if (Boss_Amoeba_Obj != null)
			{
				Object.Instantiate(Boss_Amoeba_Obj, base.transform.position, base.transform.rotation);

				MainCamera.MC_temp = 3;

				MainCamera.ReTurn_on = true;
			}
		}

		if (Game.Boss_Amoeba_Kill == 1 && !On_2)
		{
			On_2 = true;

			Object.Instantiate(Boss_Amoeba_Obj, base.transform.position, base.transform.rotation);

			Object.Destroy(base.gameObject);
		}
	}

	private void OnMouseDown()
	{
		if (!Player.Autoing && !Player_1.Autoing && Near_on)
		{
			UI_NpcSay.NpcSay_on = true;
			
			UI_NpcSay.NpcSay_Num = 9030;
		}
		
		if (!Player.Autoing && !Player_1.Autoing && !Near_on)
		{
			UI_fire.Little_Tip(Game.Player_V3, "距离太远");
		}
		
		if (Player.Autoing || Player_1.Autoing)
		{
			UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
		}
	}
}

using UnityEngine;

/// <summary>
/// The UFO boss's skill-3 beam, on Skill_3_Line only (the timer is shared, so a second copy would
/// count it twice). The boss shows the line for 8 seconds per use and raises Retrun at the start;
/// the beam grows from nothing to full length over those 8 seconds.
/// </summary>
public class Npc_Boss_UFO_Aola_Skill3 : MonoBehaviour {
	/// <summary>
	/// Restart request (sic); consumed here. Static because the line is inactive between uses.
	/// </summary>
	public static bool Retrun;
	/// <summary>
	/// Seconds since the beam started.
	/// </summary>
	public static float line_timer;

	/// <summary>
	/// The line's full length, as set on the object.
	/// </summary>
	float Line_scale_x;

	void Awake () {
		Line_scale_x = transform.localScale.x;
	}

	void Update () {
		if (Retrun) {
			Retrun = false;
			line_timer = 0;
		}
		line_timer += Time.deltaTime;
		transform.localScale = new Vector3(Line_scale_x * Mathf.Clamp(line_timer / 8, 0f, 1f), transform.localScale.y, transform.localScale.z);
	}
}

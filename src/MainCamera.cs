using UnityEngine;

/// <summary>
/// Camera rig: follows the player, looks at a point for a moment when asked, and applies the zoom
/// step. Sits on the parent of the Camera, so ShakeCamera can jitter the child's localPosition.
/// </summary>
public class MainCamera : MonoBehaviour {
	/// <summary>
	/// Set by look-at sites (boss intros, dialogues); the rig looks at Tag_v3 until the timer runs
	/// out, then clears it.
	/// </summary>
	public static bool Look_tag_on;
	/// <summary>
	/// Seconds spent looking at Tag_v3; callers reset it when they set Look_tag_on.
	/// </summary>
	public static float Look_tag_timer;
	/// <summary>
	/// Point to look at.
	/// </summary>
	public static Vector3 Tag_v3;
	/// <summary>
	/// Zoom step, -3..3; the buttons step it by 1 and a boss intro sets 3 (zoomed out).
	/// </summary>
	public static int MC_temp;
	/// <summary>
	/// Set to re-apply the zoom step on the next LateUpdate.
	/// </summary>
	public static bool ReTurn_on;

	/// <summary>
	/// Seconds a look-at lasts.
	/// </summary>
	float Look_tag_time = 2f;

	public Camera MC_camera;

	void Start () {
		// Statics survive a scene reload.
		Look_tag_on = false;
		Look_tag_timer = 0;
		ReTurn_on = true;
	}

	void LateUpdate () {
		if (Look_tag_on) {
			transform.position = new Vector3(Tag_v3.x, Tag_v3.y, transform.position.z);
			if ((Look_tag_timer += Time.deltaTime) >= Look_tag_time) {
				Look_tag_timer = 0;
				Look_tag_on = false;
			}
		} else {
			transform.position = new Vector3(Game.Player_V3.x, Game.Player_V3.y, transform.position.z);
		}

		//镜头缩放
		if (ReTurn_on) {
			ReTurn_on = false;
			MC_temp = Mathf.Clamp(MC_temp, -3, 3);
			MC_camera.orthographicSize = 10 + 2 * MC_temp;
		}
	}
}

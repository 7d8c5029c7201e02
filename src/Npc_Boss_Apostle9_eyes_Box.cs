/*
 * Shows Box once the boss has been seen alive and slides it vertically toward Box_csys at 2 units
 * per second. The boss's death hides it.
 */
using UnityEngine;

public class Npc_Boss_Apostle9_eyes_Box : MonoBehaviour {
	
	public GameObject Box;
	public GameObject Box_csys;

	/// <summary>
	/// Latches on the first alive sighting; nothing in this class turns it off.
	/// </summary>
	private bool Firing;

	// Use this for initialization
	void Start () {
		Firing = false;
	}
	
	void LateUpdate () {
		if (Firing == true) {
			Box.gameObject.SetActive (true);
			Box.transform.position = new Vector3 (Box.transform.position.x, Mathf.MoveTowards (Box.transform.position.y, Box_csys.transform.position.y, 2 * Time.deltaTime), Box.transform.position.z);
		}

		if (Npc_Boss_Apostle9_eyes.Dead == false && Npc_Boss_Apostle9_eyes.Seeing == true) {
			Firing = true;
		}
		if (Npc_Boss_Apostle9_eyes.Dead == true || (Npc_Boss_Apostle9_eyes.Seeing == false && Firing == false)) {
			Box.gameObject.SetActive (false);
		}
	}
}

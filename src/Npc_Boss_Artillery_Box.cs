/*
 * Reveals two boxes once the living artillery boss sees the player, then slides each along x
 * toward its csys object. From then on they stay shown until the boss dies.
 */
using UnityEngine;

public class Npc_Boss_Artillery_Box : MonoBehaviour {

	public GameObject box1;
	public GameObject box2;
	public GameObject box1_csys;
	public GameObject box2_csys;


	private bool Firing;


	// Use this for initialization
	void Start () {
		Firing = false;

	}
	
	// Update is called once per frame
	void LateUpdate () {
		
		if (Firing) {
			box1.gameObject.SetActive (true);
			box2.gameObject.SetActive (true);
			// MoveTowards limits each step to deltaTime × 5 and never overshoots. At 60 fps that
			// is about 0.083 units per frame, with y and z kept.
			box1.transform.position = new Vector3 (Mathf.MoveTowards (box1.transform.position.x, box1_csys.transform.position.x, Time.deltaTime * 5), box1.transform.position.y, box1.transform.position.z);
			box2.transform.position = new Vector3 (Mathf.MoveTowards (box2.transform.position.x, box2_csys.transform.position.x, Time.deltaTime * 5), box2.transform.position.y, box2.transform.position.z);
		}
		if (!Npc_Boss_Artillery.Dead && Npc_Boss_Artillery.Seeing) {
			Firing = true;
		}
		if (Npc_Boss_Artillery.Dead || (!Npc_Boss_Artillery.Seeing && !Firing)) {
			box1.gameObject.SetActive (false);
			box2.gameObject.SetActive (false);

		}
	}
}

using UnityEngine;

public class DestroyByInTown : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Also removed whenever PlayGame_on is set, not only in town.
		if(Game.InTown || Game.PlayGame_on)
			{Destroy(this.gameObject);}
	}
}

using UnityEngine;

public class Scene_langan : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// Runs every frame; values other than 0 and 1 leave the collider as it is.
		switch(Game.User_Num){
		case 0:
			GetComponent<Collider2D>().isTrigger=false;
			break;
		case 1:
			GetComponent<Collider2D>().isTrigger=true;
			break;
		}
	}
}

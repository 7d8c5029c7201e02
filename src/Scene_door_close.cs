using UnityEngine;

public class Scene_door_close : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other) {
		switch(other.tag){
		case "Player":
			// The tip is shown again on every Player entry.
			UI_3Jdk_Tip.on=true;
			UI_3Jdk_Tip.Label_text="无法脱离";
			break;
		}
    }
}

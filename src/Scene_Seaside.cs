using UnityEngine;

public class Scene_Seaside : MonoBehaviour {
	public int Num;
	// Use this for initialization
	void Start () {
		// At entry 110, the Num 1 object is kept only when Seaside_on is false and the Num 0
		// object only when it is true. Entry 124 removes the Num 0 object.
		if(Game.OutDian_Num==110){
			if(Game.Seaside_on==true&&Num==1){
				Destroy(gameObject);
			}
			if(Game.Seaside_on==false&&Num==0){
				Destroy(gameObject);
			}
		}
		if(Game.OutDian_Num==124&&Num==0){
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

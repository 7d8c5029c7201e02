using UnityEngine;

public class DestroyTimer : MonoBehaviour {

	public float timer;
	public int Num;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Num other than 0 lets the object survive going back to town.
		if(Game.InTown && Num==0)
			{Destroy(this.gameObject);}
	}

	void LateUpdate()
	{
		Destroy(gameObject, timer);
	}
}

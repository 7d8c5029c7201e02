using UnityEngine;

/// <summary>
/// Spawns Add_obj once at start and removes itself after timer seconds or on return to town.
/// </summary>
public class DestroyAdd : MonoBehaviour {

	public float timer;
	public GameObject Add_obj;

	// Use this for initialization
	void Start () 
	{
		Instantiate(Add_obj, transform.position, Add_obj.transform.rotation);
	}
	
	// Update is called once per frame
	void Update () {
		if(Game.InTown)
			{Destroy(this.gameObject);}
	}

	void LateUpdate()
	{
		// Called every frame; each call requests the same delayed destroy again.
		Destroy(gameObject, timer);
	}

}

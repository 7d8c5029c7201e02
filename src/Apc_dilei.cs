using UnityEngine;

/// <summary>
/// Mine that arms when an Npc touches it and explodes 1.5 s later.
/// </summary>
public class Apc_dilei : MonoBehaviour {
	public Animator Npc_an;		//动画组件
	public GameObject baozha;		//爆炸预设体
	private float timer;			// 计时
	private bool on;				//能不能点火

	// Use this for initialization
	void Start () {
		on = false;
		timer = 0;
		// Stays silent until armed.
		GetComponent<AudioSource>().mute = true;
	}
	// Update is called once per frame
	void Update () {
	}
	void FixedUpdate () {
		if (on) 
		{
			Npc_an.Play ("fire");
			GetComponent<AudioSource>().mute = false;
			// Counts from arming; the spawn happens before the self-destroy.
			if ((timer += Time.deltaTime) >= 1.5) 
			{
				timer = 0;
				Instantiate(baozha,transform.position,transform.rotation);
				Destroy (gameObject);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		// Only the first Npc contact arms it; later contacts are ignored.
		if (on == false) 
		{
			if (other.tag == "Npc")
			{
				on = true;
			}
		}
	}
}

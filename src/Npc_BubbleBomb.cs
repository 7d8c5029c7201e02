/*
 * Arms a bomb when a Player- or Apc-tagged collider enters its trigger: the animation triples in
 * speed, and half a second later LateUpdate spawns both effects and destroys the object.
 */
using UnityEngine;

public class Npc_BubbleBomb : MonoBehaviour {
	
	public Animator Npc_an;
	public GameObject Effect_baozha;
	public GameObject Effect_dead;
	private float timer;
	private bool on;
	// Use this for initialization
	void Start () {
		timer = 0;
		Npc_an.speed = 1;
		on = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void LateUpdate () {
		if (on == true) {
			if ((timer += Time.deltaTime) >= 0.5) {
				timer = 0;
				Instantiate (Effect_baozha, transform.position, transform.rotation);
				Instantiate (Effect_dead, transform.position, transform.rotation);
				Destroy (gameObject);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D other){//这个子物体与另外一个物体的刚体发生碰撞。粗略的小于等于的判断
		if (other.tag == "Player" || other.tag == "Apc") {
			Npc_an.speed = 3;
			on = true;
		}
	}
}

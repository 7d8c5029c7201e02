/*
 * Drives one projectile from spawn to removal. On Start it launches the body along its local up
 * axis and rolls a damage value into a shared static field on Game, chosen by the faction in Name
 * and the weapon kind in Pao_Type. The trigger callbacks match the other collider's tag against
 * that faction and weapon kind, and set Hit_on when the bullet should stop. Bullets with Power 0
 * are judged on entry and Power 1 bullets while overlapping. Update then strips the collider so no
 * more contacts register, and FixedUpdate destroys the object and spawns the explosion and any
 * follow-up bullets, which is the same spawning path used when the lifetime runs out.
 */
using UnityEngine;

public class Bullet_Fly : MonoBehaviour {

	/// <summary>
	/// Faction key that the switches in Start and both trigger handlers branch on; a value matching
	/// no case rolls no damage and can only be stopped by Scene.
	/// </summary>
	public string Name;
	/// <summary>
	/// Weapon kind: it picks which Player attack stat is rolled and which enemy hit tags stop the
	/// bullet, and kinds ending in _Top let the bullet fly over Scene colliders.
	/// </summary>
	public string Pao_Type;
	public float speed; // 设置子弹的飞行速度

	public GameObject Effect_baozha;

	/// <summary>
	/// Base damage for Npc and Apc bullets, rolled to roughly 90% up to just under 110%.
	/// </summary>
	public int Atk_Num;
	/// <summary>
	/// Lifetime in seconds before the bullet expires in FixedUpdate.
	/// </summary>
	public float Dead_timer;
	private float timer;

	/// <summary>
	/// 0 deals damage in OnTriggerEnter2D and 1 in OnTriggerStay2D; a value of 1 also turns
	/// Power_box into a trigger on touching Scene_bian.
	/// </summary>
	public int Power;
	public Collider2D Power_box;
	/// <summary>
	/// 0 means the first qualifying contact on entry ends the bullet; any other value lets it fly
	/// on while each body contact still writes a fresh damage roll.
	/// </summary>
	public int Penetrate;

	/// <summary>
	/// Only 0 spawns Effect_baozha when the lifetime runs out; a hit spawns it whatever this holds.
	/// </summary>
	public int Boom_on;
	/// <summary>
	/// Set by the trigger handlers once the bullet should end; while it is true both handlers skip
	/// all their checks.
	/// </summary>
	private bool Hit_on;
	/// <summary>
	/// Keeps the hit branch of FixedUpdate to a single run, since Hit_on stays true until the
	/// object is actually gone.
	/// </summary>
	private bool Hit_done;

	/// <summary>
	/// 1 spawns Bullet_obj at each of the eight B1_V3 markers, 2 spawns one copy at this bullet's
	/// own pose, and any other value spawns nothing.
	/// </summary>
	public int Bullet_SpecialSkill_Num;

	public GameObject Bullet_obj;
	public GameObject B1_V3_1;
	public GameObject B1_V3_2;
	public GameObject B1_V3_3;
	public GameObject B1_V3_4;
	public GameObject B1_V3_5;
	public GameObject B1_V3_6;
	public GameObject B1_V3_7;
	public GameObject B1_V3_8;

	void Start()
	{
		// Velocity is set once here; the Rigidbody2D carries the bullet after that.
		GetComponent<Rigidbody2D> ().velocity = transform.up * speed;
		Hit_on = false;
		switch (Name) 
		{
		case "Player":
			if (Pao_Type == "Zhupao") {
					// Random.Range with int arguments excludes the upper bound, so
					// Atk_Zhupao_bullet 100 gives Range(90, 110) and a result from 90 to 109. The
					// casts truncate, so a stat of 5 yields Range(4, 5) and always 4.
					Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
						(int)(Player.Atk_Zhupao_bullet * 1.1));
			}
			if (Pao_Type == "Fupao") {
					Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
						(int)(Player.Atk_Fupao_bullet * 1.1));
			}
			if (Pao_Type == "Se") {
					Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
						(int)(Player.Atk_SE_bullet * 1.1));
			}
			// The _Top variants roll from the same stats as their plain counterparts.
			if (Pao_Type == "Zhupao_Top") {
					Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
						(int)(Player.Atk_Zhupao_bullet * 1.1));
			}
			if (Pao_Type == "Fupao_Top") {
					Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
						(int)(Player.Atk_Fupao_bullet * 1.1));
			}
			if (Pao_Type == "Se_Top") {
					Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
						(int)(Player.Atk_SE_bullet * 1.1));
			}
			break;
		case "Player_1":
			if (Pao_Type == "Skill_1") {
					// Human_Atk 100 gives Range(20, 25), so 20 to 24; Skill_2 and Skill_3 scale
					// the same way to about 2x and 5x.
					Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 0.2), 
						(int)(Player_1.Human_Atk * 0.25));
					
			}
			if (Pao_Type == "Skill_2") {
					Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 2.0), 
						(int)(Player_1.Human_Atk * 2.1));
					
			}
			if (Pao_Type == "Skill_3") {
					Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 5.0), 
						(int)(Player_1.Human_Atk * 5.1));
					
			}
			break;
		case "Npc":
			// Atk_Num 50 gives Range(45, 55), a roll from 45 to 54.
			Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
			break;
		case "Npc_Top":
			Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
			break;
		case "Apc":
			Game.Apc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
			break;
		case "Apc_Top":
			Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
			break;
		}
	}

	void Update()
	{
		// Entering town clears every live bullet, whatever its timer.
		if (Game.InTown)
			Destroy (gameObject);

		// Removing the collider stops further trigger callbacks, so a stopped bullet cannot
		// register another contact before it is gone.
		if (Hit_on)
			Destroy (GetComponent<Collider2D> ());
	}

	void FixedUpdate()
	{
		//销毀
		if ((timer += Time.deltaTime) >= Dead_timer)	
		{
			// In FixedUpdate Time.deltaTime reports the fixed step, so with a 0.02 s step and
			// Dead_timer 1 the bullet expires around the fiftieth physics tick.
			timer = 0;
			// Destroy takes effect only after this update, so the Instantiate calls below can
			// still read transform and the B1_V3 markers.
			Destroy(gameObject);
			if (Boom_on == 0) {
				Instantiate (Effect_baozha, transform.position, transform.rotation);
			}
			switch (Bullet_SpecialSkill_Num) 
			{
			case 1:
				// The markers supply pose only; each copy of Bullet_obj is spawned unparented at
				// that marker's position and rotation.
				Instantiate (Bullet_obj, B1_V3_1.transform.position, B1_V3_1.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_2.transform.position, B1_V3_2.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_3.transform.position, B1_V3_3.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_4.transform.position, B1_V3_4.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_5.transform.position, B1_V3_5.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_6.transform.position, B1_V3_6.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_7.transform.position, B1_V3_7.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_8.transform.position, B1_V3_8.transform.rotation);
				break;
			case 2:
				Instantiate (Bullet_obj, transform.position, transform.rotation);
				break;
			}
		}

		if (Hit_on && !Hit_done) 
		{
			// Several FixedUpdate steps can run in one frame before the deferred Destroy lands,
			// and this flag keeps the explosion and follow-up bullets from spawning more than
			// once.
			Hit_done = true;
			Destroy (gameObject);
			Instantiate (Effect_baozha, transform.position, transform.rotation);
			switch (Bullet_SpecialSkill_Num) 
			{
			case 1:
				Instantiate (Bullet_obj, B1_V3_1.transform.position, B1_V3_1.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_2.transform.position, B1_V3_2.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_3.transform.position, B1_V3_3.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_4.transform.position, B1_V3_4.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_5.transform.position, B1_V3_5.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_6.transform.position, B1_V3_6.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_7.transform.position, B1_V3_7.transform.rotation);
				Instantiate (Bullet_obj, B1_V3_8.transform.position, B1_V3_8.transform.rotation);
				break;
			case 2:
				Instantiate (Bullet_obj, transform.position, transform.rotation);
				break;
			}
		}
	}

	//穿透判定
	void OnTriggerEnter2D (Collider2D other)
	{
		// Only Power 1 bullets react here: Power_box becomes a trigger, so from then on it reports
		// overlaps instead of colliding physically.
		if (other.tag == "Scene_bian")
		{
			if (Power == 1)
				Power_box.isTrigger = true;
		}

		// Every check below is skipped once the bullet has stopped, so one contact never counts
		// twice.
		if (Hit_on == false) 
		{
			switch (Name) 
			{
			case "Player":
				// Body contact with an Npc or Apc re-rolls Game.Player_Atk before flagging the
				// hit, so the value written last is the roll for this contact.
				if ((other.tag == "Npc" && Power == 0) || (other.tag == "Apc" && Power == 0)) {
						if (Pao_Type == "Zhupao") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
								(int)(Player.Atk_Zhupao_bullet * 1.1));
						}
						if (Pao_Type == "Fupao") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
								(int)(Player.Atk_Fupao_bullet * 1.1));
						}
						if (Pao_Type == "Se") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
								(int)(Player.Atk_SE_bullet * 1.1));
						}
						if (Pao_Type == "Zhupao_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
								(int)(Player.Atk_Zhupao_bullet * 1.1));
						}
						if (Pao_Type == "Fupao_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
								(int)(Player.Atk_Fupao_bullet * 1.1));
						}
						if (Pao_Type == "Se_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
								(int)(Player.Atk_SE_bullet * 1.1));
						}
					if (Penetrate == 0) 
					{
						Hit_on = true;
					}
					
				}
				
				// Hit tags form a matrix: Zhupao is stopped only by Npc_Zhupao_Hit, Fupao by all
				// three Npc hit tags, and Se by the Zhupao and Se tags; the _Top weapon kinds
				// match none of these.
				if (other.tag == "Npc_Zhupao_Hit" && Pao_Type == "Zhupao" && Penetrate == 0)
					Hit_on = true;

				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Fupao" && Penetrate == 0)
				{
					Hit_on = true;
				}
				
				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Se" && Penetrate == 0)
					Hit_on = true;
				// Npc_AThood and Boss_AThood stop any non-penetrating bullet regardless of weapon
				// kind.
				if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}

				break;
			case "Player_1":
				
				// Same body-contact rule as the Player branch, rolling from Player_1.Human_Atk by
				// skill.
				if ((other.tag == "Npc" && Power == 0) || (other.tag == "Apc" && Power == 0)) {
					if (Pao_Type == "Skill_1") {
						Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 0.2), 
							(int)(Player_1.Human_Atk * 0.25));
						
					}
					if (Pao_Type == "Skill_2") {
						Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 2.0), 
							(int)(Player_1.Human_Atk * 2.1));
						
					}
					if (Pao_Type == "Skill_3") {
						Game.Player_Atk = Random.Range ((int)(Player_1.Human_Atk * 5.0), 
							(int)(Player_1.Human_Atk * 5.1));
						
					}
					if (Penetrate == 0) {
						Hit_on = true;
					}
					
				}
				
				// Skill_2 and Skill_3 are stopped by Npc_Zhupao_Hit, Skill_1 by all three Npc hit
				// tags, and Skill_2 also by Npc_Se_Hit.
				if (other.tag == "Npc_Zhupao_Hit")
					if (Pao_Type == "Skill_2" || Pao_Type == "Skill_3")
						if (Penetrate == 0)
							Hit_on = true;

				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Skill_1" && Penetrate == 0)
					Hit_on = true;
				
				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Skill_2" && Penetrate == 0)
					Hit_on = true;
				if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}
				
				break;
			case "Npc":
				// Npc bullets mirror the Player matrix: they damage Player or Apc bodies and are
				// stopped by the matching Player_ or Apc_ hit tags.
				if (other.tag == "Player" || other.tag == "Apc") 
				{
					if (Power == 0) {
							Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
						if (Penetrate == 0) 
						{
							Hit_on = true;
						}
					}
				}
				if ((other.tag == "Player_Zhupao_Hit" && Pao_Type == "Zhupao") 
					|| (other.tag == "Apc_Zhupao_Hit" && Pao_Type == "Zhupao"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type == "Fupao")
					|| ((other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type == "Fupao"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type == "Se")
					|| ((other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type == "Se"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (other.tag == "Player_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}
				break;
			// Identical to Npc; the _Top name only matters in the Scene check at the end.
			case "Npc_Top":
				if (other.tag == "Player" || other.tag == "Apc") 
				{
					if (Power == 0) {
						Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
						if (Penetrate == 0) 
						{
							Hit_on = true;
						}
					}
				}
				if ((other.tag == "Player_Zhupao_Hit" && Pao_Type == "Zhupao") 
					|| (other.tag == "Apc_Zhupao_Hit" && Pao_Type == "Zhupao"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type == "Fupao")
					|| ((other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type == "Fupao"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type == "Se")
					|| ((other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type == "Se"))
				{
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (other.tag == "Player_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}
				break;
			case "Apc":
				// An Apc bullet damages the Player only when it carries no special skill, while
				// Apc_Top below never damages the Player.
				if ((other.tag == "Npc" && Power == 0) || (other.tag == "Player" && Power == 0 && Bullet_SpecialSkill_Num == 0))
				{
					Game.Apc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (other.tag == "Npc_Zhupao_Hit" && Pao_Type == "Zhupao" && Penetrate == 0)
					Hit_on = true;

				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Fupao" && Penetrate == 0)
				{
					Hit_on = true;
				}
				
				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Se" && Penetrate == 0)
					Hit_on = true;
				
				if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}

				break;
			case "Apc_Top":
				if (other.tag == "Npc" && Power == 0)
				{
						Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					if (Penetrate == 0)
					{
						Hit_on = true;
					}
				}
				if (other.tag == "Npc_Zhupao_Hit" && Pao_Type == "Zhupao" && Penetrate == 0)
					Hit_on = true;
				
				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Fupao" && Penetrate == 0)
				{
					Hit_on = true;
				}
				
				if ((other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit") 
					&& Pao_Type == "Se" && Penetrate == 0)
					Hit_on = true;
				
				if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood") 
				{
					if (Penetrate == 0)
						Hit_on = true;
				}
				break;
			}

			// Scene stops only non-penetrating bullets whose Name and Pao_Type both lack the _Top
			// forms, so Top variants fly over scenery.
			if (other.tag == "Scene")
			{
				if (Name != "Apc_Top" && Name != "Npc_Top" && Pao_Type != "Zhupao_Top" 
					&& Pao_Type != "Fupao_Top" && Pao_Type != "Se_Top" && Penetrate == 0) 
				{
					Hit_on = true;
				}
			}

		}
	}

	/// <summary>
	/// Counterpart for Power 1 bullets, run on every physics step while overlapping. It ignores
	/// Penetrate, so any matching contact ends the bullet, and it has no Player_1 branch, so
	/// Player_1 bullets never damage through it.
	/// </summary>
	void OnTriggerStay2D (Collider2D other)
	{
		if (other.tag == "Scene_bian")
		{
			if (Power == 1)
				Power_box.isTrigger = true;
		}

		if (Hit_on == false) 
		{
			switch (Name) 
			{
			case "Player":
				if ((other.tag == "Npc" && Power == 1) || (other.tag == "Apc" && Power == 1)) {
						if (Pao_Type == "Zhupao") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
								(int)(Player.Atk_Zhupao_bullet * 1.1));
						}
						if (Pao_Type == "Fupao") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
								(int)(Player.Atk_Fupao_bullet * 1.1));
						}
						if (Pao_Type == "Se") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
								(int)(Player.Atk_SE_bullet * 1.1));
						}
						if (Pao_Type == "Zhupao_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Zhupao_bullet * 0.9), 
								(int)(Player.Atk_Zhupao_bullet * 1.1));
						}
						if (Pao_Type == "Fupao_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_Fupao_bullet * 0.9), 
								(int)(Player.Atk_Fupao_bullet * 1.1));
						}
						if (Pao_Type == "Se_Top") {
							Game.Player_Atk = Random.Range ((int)(Player.Atk_SE_bullet * 0.9), 
								(int)(Player.Atk_SE_bullet * 1.1));
						}
					Hit_on = true;
				}
				break;
			case "Npc":
				// && binds tighter than ||, so this reads as (Player and Power 1) or (Apc and
				// Power 1).
				if (other.tag == "Player" && Power == 1 || other.tag == "Apc" && Power == 1) 
				{
					Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					Hit_on = true;
				}
				break;
			case "Npc_Top":
				if (other.tag == "Player" && Power == 1 || other.tag == "Apc" && Power == 1) 
				{
					Game.Npc_Atk = Random.Range ((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					Hit_on = true;
				}
				break;
			case "Apc":
				// Same special-skill gate as in OnTriggerEnter2D.
				if ((other.tag == "Npc" && Power == 1) || (other.tag == "Player" && Power == 1 && Bullet_SpecialSkill_Num == 0))
				{
						Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					Hit_on = true;
				}
				break;
			case "Apc_Top":
				if (other.tag == "Npc" && Power == 1)
				{
						Game.Apc_Atk = Random.Range((int)(Atk_Num * 0.9), (int)(Atk_Num * 1.1));
					Hit_on = true;
				}
				break;
			}

			// Unlike the entry check, Penetrate is not tested here, so a non-Top bullet
			// overlapping Scene always stops.
			if (other.tag == "Scene")
			{
				if (Name != "Apc_Top" && Name != "Npc_Top" && Pao_Type != "Zhupao_Top" && Pao_Type != "Fupao_Top" 
					&& Pao_Type != "Se_Top")
				{
					Hit_on = true;
				}
			}

		}
	}
}

/*
 * Keeps this turret sliding along x toward the player, turns Paotai_rot to face the player, and
 * fires a bullet from Hitdian every 0.3 s while any of the nine Map_MonsterTunnel2 pairs has its
 * on flag set and its out flag clear. Start places it at x = -57 when Game.OutDian_Num is 58 and
 * at 57 otherwise.
 */
using UnityEngine;

public class Map_MonsterTunnel2_paotai : MonoBehaviour {
	public GameObject Paotai_rot;
	float Paotai_rot_z;
	public Animator fire_an;
	public GameObject	Hitdian;
	public GameObject	Bullet_obj;
	float	timer;

	// Use this for initialization
	void Start () {
		if(Game.OutDian_Num==58){
			this.transform.position=new Vector3(-57f,this.transform.position.y,this.transform.position.z);
		}
		if(Game.OutDian_Num!=58){
			this.transform.position=new Vector3(57f,this.transform.position.y,this.transform.position.z);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void LateUpdate () {
		// Atan only spans -90..90 degrees, so the sign of the x difference below picks the
		// half-turn. Example: turret at (10,0), player at (0,0): atan(0) = 0, dx > 0, so +90 gives
		// 90.
		Paotai_rot_z=(180/Mathf.PI)*Mathf.Atan((this.transform.position.y-Game.Player_V3.y)/(this.transform.position.x-Game.Player_V3.x));
		if(this.transform.position.x-Game.Player_V3.x<0){
			Paotai_rot_z-=90;
		}else{
			Paotai_rot_z+=90;
		}
		// Turns at most 80 degrees per second, the shorter way around, so the barrel sweeps rather
		// than snaps.
		Paotai_rot.transform.rotation=Quaternion.Euler(0,0,Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z,Paotai_rot_z,80*Time.deltaTime));

		// Follows the player's x at 1 unit per second within -57..57.
		this.transform.position=new Vector3(Mathf.Clamp(Mathf.MoveTowards(
			this.transform.position.x,Game.Player_V3.x,Time.deltaTime*1f),-57,57),
			this.transform.position.y,this.transform.position.z);

		if((Map_MonsterTunnel2.ID_1_on&&!Map_MonsterTunnel2.ID_1_out)||
			(Map_MonsterTunnel2.ID_2_on&&!Map_MonsterTunnel2.ID_2_out)||
			(Map_MonsterTunnel2.ID_3_on&&!Map_MonsterTunnel2.ID_3_out)||
			(Map_MonsterTunnel2.ID_4_on&&!Map_MonsterTunnel2.ID_4_out)||
			(Map_MonsterTunnel2.ID_5_on&&!Map_MonsterTunnel2.ID_5_out)||
			(Map_MonsterTunnel2.ID_6_on&&!Map_MonsterTunnel2.ID_6_out)||
			(Map_MonsterTunnel2.ID_7_on&&!Map_MonsterTunnel2.ID_7_out)||
			(Map_MonsterTunnel2.ID_8_on&&!Map_MonsterTunnel2.ID_8_out)||
			(Map_MonsterTunnel2.ID_9_on&&!Map_MonsterTunnel2.ID_9_out)){
			timer+=Time.deltaTime;
			// timer only grows while a pair is active, so a partial count carries into the next
			// active stretch.
			if(timer>=0.3f){
				timer=0;
				Instantiate(Bullet_obj,Hitdian.transform.position,Hitdian.transform.rotation);
				fire_an.Play("fire");
			}
		}
	}
}

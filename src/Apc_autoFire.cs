/*
 * Aims a turret at the point Game.Tag_npc_v3 and fires while that point is within See_Num and a
 * living player is in auto mode; otherwise it swings back to Start_z. LateUpdate recomputes range
 * and Autoing every frame before turning or firing.
 */
using UnityEngine;

public class Apc_autoFire : MonoBehaviour {
	public float Fire_CD;			//发射频率
	private float timer_CD;			//CD计时器
	public Animator an_fire;				//动画组件
	public GameObject Bullet;		//炮弹预设引用
	public GameObject Hitdian;		//炮口创建位置
	private float Paotai_rot_z;		//朝向角度
	public float Start_z;			//默认角度
	private float See_temp;			//视觉监测 	ATK_temp
	public float See_Num;			//视觉监测 	ATK_Num
	public float Rot_Speed;
	private bool Autoing;
	// Use this for initialization
	void Start () {
		Start_z = transform.eulerAngles.z;
		// Starts the cooldown at a random point between 0 and Fire_CD (Fire_CD 2 gives 0 to 2), so
		// the first shot comes sooner and at varied times.
		timer_CD = Random.Range (0, Fire_CD * 100)/100;
		Autoing = false;
		if (Rot_Speed <= 0)
			Rot_Speed = 100;
	}
	// Update is called once per frame
	void Update () {
	}

	void LateUpdate(){
		//监测范围
		See_temp = Mathf.Sqrt((Game.Tag_npc_v3.x-transform.position.x) * (Game.Tag_npc_v3.x-transform.position.x) + (Game.Tag_npc_v3.y-transform.position.y) * (Game.Tag_npc_v3.y-transform.position.y));

		//在范围内
		if (See_temp <= See_Num) 
		{
			if ((Player.Dead == false && Player.Autoing == true) || (Player_1.Dead == false && Player_1.Autoing == true)) 
			{
				Autoing = true;
			}
		}
		//在范围外
		if (See_temp > See_Num || (Game.User_Num == 0 && (Player.Dead == true || Player.Autoing == false)) || (Game.User_Num == 1 && (Player_1.Dead == true || Player_1.Autoing == false)))
		{
			Autoing = false;
		}

		if (Autoing) {
			// Converts atan(dy/dx) to degrees; the ±90 shift picks the half-plane so local up
			// faces the target, e.g. a target 10 units to the right gives 0, then -90.
			Paotai_rot_z = 57.29578f * Mathf.Atan ((transform.position.y - Game.Tag_npc_v3.y)/(transform.position.x - Game.Tag_npc_v3.x));
			if (transform.position.x - Game.Tag_npc_v3.x < 0)
				Paotai_rot_z = Paotai_rot_z - 90;
			else
				Paotai_rot_z = Paotai_rot_z + 90;
			transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Paotai_rot_z, Rot_Speed * Time.deltaTime));
			// The timer keeps its value while the turret is idle.
			if ((timer_CD += Time.deltaTime) >= Fire_CD){
				timer_CD = 0;
				Instantiate (Bullet, Hitdian.transform.position, Hitdian.transform.rotation);
				an_fire.Play ("fire");
			}
		} 
		if (Autoing == false) {
			transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Start_z, Rot_Speed *Time.deltaTime));
		}
	}

}

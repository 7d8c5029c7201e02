/*
 * Runs one boss tank that waits at its spawn point, chases and shoots the player or allied units,
 * takes damage and debuffs from tagged projectiles, and pays out rewards when destroyed. Start
 * sets its spawn position, random facing, identity and stats. Each LateUpdate refreshes distances,
 * chase state, the rage multiplier, armor and debuff timers. FixedUpdate then uses those values to
 * steer the hull, aim the turret and fire. The trigger callbacks write hits, debuffs and contact
 * flags back into the same fields, and much state is shared through static fields on Game,
 * UI_fire, UI_NpcSay and others, so every NPC reads and overwrites the same nearest-target and
 * boss flags.
 */
using UnityEngine;

public class Npc_Boss_gemasiTank : MonoBehaviour {



	/// <summary>
	/// Spawn position: the leash distance is measured from here, and the tank teleports or drives
	/// back here when it disengages.
	/// </summary>
	private Vector3 Start_v3;//起始坐标v3
	private Vector3 Start_Rotv3;//起始角度v3
	private float RotV3_z_temp;//中间角度
	private float toStart_V3;//到起始点的距离
	/// <summary>
	/// Leash radius, copied from Game.Boss_toStartMax on each refresh; a chase can only begin while
	/// toStart_V3 is below it.
	/// </summary>
	private float toStart_V3_max;//允许的最大追击距离
	/// <summary>
	/// True while the tank is locked on and chasing; false sends it back toward its spawn point.
	/// </summary>
	private bool Seeing;//被发现
	private float Seeing_timer;//发现时寄存
	/// <summary>
	/// Three-second lock that starts whenever the chase state is decided, so entering or leaving
	/// chase can happen at most once every 3 s.
	/// </summary>
	private bool Seeing_on;//跳过
	/// <summary>
	/// Detection radius in world units; the integer half and third of it (8 and 5 for 16) also set
	/// the strafing and firing bands in FixedUpdate.
	/// </summary>
	private int See_Num;//NPC被发现的范围


	/// <summary>
	/// Set while the target is inside the firing band; the main shell and the bomb each clear it,
	/// so one Firing frame launches or starts at most one attack.
	/// </summary>
	private bool Firing;
	private float toPlayer_V3;//到玩家的距离距离
	/// <summary>
	/// Lets the tank reset the shared nearest-NPC record only once after it stops being nearest,
	/// rather than every frame.
	/// </summary>
	private bool toPlayer_Near_retrun;//重置最近npc坐标返回true
	private float toTag_V3;
	private float Tank_rot_z;//车的旋转角度
	private float Tank_rot_z_temp;//车的旋转角度中间量
	public GameObject Paotai_rot;//炮台旋转
	private float Paotai_rot_z;//炮台旋转角度
	/// <summary>
	/// Set each LateUpdate: 1 × Boss_power normally, −0.5 × Boss_power (reversing) during the
	/// back-off manoeuvre.
	/// </summary>
	private float Speed;//速度




	/// <summary>
	/// True during the one-second reverse-and-veer manoeuvre that follows staying in contact with
	/// an obstacle.
	/// </summary>
	private bool Speed_RD;//随机走位
	/// <summary>
	/// 0 or 1; picks the side (+ or −) for the veer, strafe and circle offsets, and a new trigger
	/// contact flips it.
	/// </summary>
	private int Rot_temp;//随机方向左右
	private bool Rot_temp_on;//随机方向左右缓存开关
	private bool RD_on;//走位随机开关
	private float RD_on_timer;//走位随机缓存
	/// <summary>
	/// RD_on_timer counts contact time up to RD_on_timer2, a whole 1 or 2 seconds that is rerolled
	/// after each manoeuvre.
	/// </summary>
	private float RD_on_timer2;//走位随机缓存2
	private float RD_timer;//随机走位时间

	public GameObject Effect_track;//履带效果
	private float Track_timer;//履带效果疏散

	public Animator fire1_an;//炮口红光
	public GameObject Hitdian;//出弹点
	public GameObject Bullet;//子弹
	/// <summary>
	/// Keeps accumulating while not firing, so the first shot after entering range can go out at
	/// once.
	/// </summary>
	private float Hit_cd;//冷却时间
	private string Name;//NPC名字
	private int Hp;//当前血量
	private int Hp_max;//最大血量
	private int Def_all_temp;//防御临时计算
	/// <summary>
	/// Def_all_temp is raw armor (1450 × Boss_power, halved by armor break); Def_all turns it into
	/// a damage-reduction fraction against Game.Game_Def.
	/// </summary>
	private float Def_all; //总防御
	public Animator Behit_di;//受击闪烁-底盘
	public Animator Behit_top;//受击闪烁-炮塔
	private int Behit_crit;//被暴击随机数
	private int Behit_atk;//被攻击后减血值

	public GameObject Behit_num;//受击时预设伤害文本
	public GameObject Behit_Get;//死亡后预设奖励文本
	private Vector3 Behit_num_v3;//受击文本和死亡奖励文本坐标



	/// <summary>
	/// Set by any damaging hit and held for 5 s; it pulls the tank into chase even outside the
	/// detection radius, as long as it is inside its leash.
	/// </summary>
	private bool BeHit_InOut;//被攻击后开启惩罚走位 -开关
	private float BeHit_InOut_timer;//被攻击后开启惩罚走位 -计时


	private int Debuff_temp;//随机数临时存储
	private bool Debuff_move_on;//受到江湖壹号debuff开关 -速度减半
	private float Debuff_move_timer;//计时
	private bool Debuff_auto_on;//受到V开关 -炮塔转速减半
	private float Debuff_auto_timer;//计时
	private bool Debuff_def_on;//受到破甲弹 -防御减半开关
	private float Debuff_def_timer;//计时

	public GameObject Effect_dead;//死亡爆炸效果
	public GameObject Tank_di , Tank_top;//NPC完整图层
	public GameObject Tank_dead_di , Tank_dead_top;//死亡残骸图层 平时透明
	private bool Dead;//死亡-开关
	private float Dead_timer;//尸体存在时间

	private int Exp;//奖励经验
	private int Gold;//奖励金币

	/// <summary>
	/// True once the tank has left combat and released the boss flag and its arrow; chase clears
	/// it, so those releases run once per disengagement.
	/// </summary>
	private bool Out_on;//脱离跟踪
	/// <summary>
	/// Starts at 1 so the first far-away LateUpdate refreshes distances immediately.
	/// </summary>
	private float timer = 1f;
	/// <summary>
	/// True while the player is beyond Game.SeeOut; FixedUpdate and OnTriggerEnter2D then do
	/// nothing, and distances refresh only once a second.
	/// </summary>
	private bool SeeOut=true;//是否看到屏幕

	public GameObject skill_Bullet;
	private float skill_timer;
	public GameObject skill2_hitdian;
	public GameObject skill2_Bullet_1;
	public GameObject skill2_Bullet_2;
	private float skill2_timer;
	private float skill2_CD;
	public Animator skill2_an;
	private bool skill2_on;//开启攻击
	/// <summary>
	/// skill2_CD spaces secondary-gun volleys 0.5 s apart; skill2_hit counts them, and the burst
	/// ends after the fourth.
	/// </summary>
	private int skill2_hit;
	/// <summary>
	/// Rage multiplier from remaining Hp (1, 1.8 or 2.6); it scales speed and armor and divides the
	/// skill cooldowns.
	/// </summary>
	private float Boss_power;//提高攻击、移速实现
	/// <summary>
	/// Ensures the intro dialogue and camera pan run only the first time this tank locks on.
	/// </summary>
	private bool NpcSay_on;

	private int MyTag_npc_ID;//npc单独标记
	/// <summary>
	/// Chooses the chase target: 1–3 read Game.Apc1_V3 to Apc3_V3, and any other value means the
	/// player.
	/// </summary>
	private int Tag_Apc_ID;//npc追逐顺位
	private Vector3 Tag_V3;//npc追逐目标二次运算
	/// <summary>
	/// Rerolls Tag_Apc_ID on reaching 20 s; it starts and restarts at a random 0–9 s, so rerolls
	/// come every 11–20 s.
	/// </summary>
	private float Tag_Apc_ID_ReTurn_Timer;//npc追逐顺位强制刷新计时



	void Start () {//在第一帧更新之前调用 Start。
		Name = "戈麦斯战车";//NPC名字
		Hp_max =26800;//最大血量
		Hp = Hp_max;//当前血量 = 最大血量
		Exp =30000;//奖励经验
		Gold = 1500;//奖励金币
		See_Num=16;//发现Player距离
		Start_v3 = transform.position;//记录起始坐标
		// Integer Random.Range gives −100..99, so the stored z is −1.00..0.99 and is written
		// straight into the quaternion's z component, not as Euler degrees.
		RotV3_z_temp = UnityEngine.Random.Range (-100, 100);//随机角度范围
		Start_Rotv3 = new Vector3 (transform.rotation.x, transform.rotation.y, RotV3_z_temp/100);//记录随机角度
		transform.rotation = new Quaternion (transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);//NPC随机角度设置
		// Integer Range(1, 3) yields 1 or 2 seconds of contact before the tank backs off.
		RD_on_timer2 = UnityEngine.Random.Range (1, 3);//走位随机计时赋值
		Rot_temp = UnityEngine.Random.Range (0, 2);//随机左右赋值





		//开关定义
		SeeOut = true;
		Seeing = false;
		Seeing_on = false;
		Firing = false;
		toPlayer_Near_retrun = false;

		Speed_RD = false;
		Rot_temp_on = false;
		RD_on = false;
		BeHit_InOut = false;

		Out_on = false;
		Dead = false;
		NpcSay_on = false;
		skill2_on = false;

		// Incremented before being read, so each NPC takes the next unused number.
		Game.Tag_npc_ID += 1;//npc 全局标记+1
		MyTag_npc_ID = Game.Tag_npc_ID;//npc 单独标记
		gameObject.name = "Npc_"+MyTag_npc_ID;//npc 重新命名 
		Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);//npc追逐顺位强制刷新计时随机数
	}


	void LateUpdate () {//在更新所有 Update 函数后调用的每帧 LateUpdate。
		// Any instance is destroyed while the shared boss timer is positive; the death branch
		// below sets it to 3600, which keeps this boss removed until that timer returns to zero.
		if (Game.Boss_gemasiTank_Timer > 0) {
			Destroy (this.gameObject);
		}
		// Far from the player, distances and the text position are refreshed only once per second
		// and nothing else runs.
		if (toPlayer_V3 > Game.SeeOut) {//判断NPC是否看到自己，看不到不在计算，当然，性能差的手机可以直接删除判断，用全部运算
			SeeOut = true;
			if ((timer += Time.deltaTime) >= 1) {
				timer = 0;
				toStart_V3_max = Game.Boss_toStartMax;
				// Planar distance using x and y only; z is ignored.
				toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
				toStart_V3 = Mathf.Sqrt ((Start_v3.x -transform.position.x) * (Start_v3.x-transform.position.x) + (Start_v3.y-transform.position.y) * (Start_v3.y-transform.position.y));
				Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			}
		}
		// Near the player everything below runs every frame; toPlayer_V3 starts at 0, so the first
		// frame normally takes this path.
		if (toPlayer_V3 <= Game.SeeOut) {//判断NPC是否看到自己，看不到不在计算，当然，性能差的手机可以直接删除判断，用全部运算
			SeeOut = false;
			toStart_V3_max = Game.Boss_toStartMax;//偏离巢穴距离
			toPlayer_V3 = Mathf.Sqrt ((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
			toTag_V3 = Mathf.Sqrt ((Tag_V3.x - transform.position.x) * (Tag_V3.x - transform.position.x) + (Tag_V3.y - transform.position.y) * (Tag_V3.y - transform.position.y));
			toStart_V3 = Mathf.Sqrt ((Start_v3.x -transform.position.x) * (Start_v3.x-transform.position.x) + (Start_v3.y-transform.position.y) * (Start_v3.y-transform.position.y));
			Behit_num_v3 = new Vector3 (transform.position.x, transform.position.y, -50);
			if (Dead == false) {//判断NPC是否死亡

				// Shared nearest-NPC record for the UI arrow: any NPC closer than the stored
				// distance overwrites it with its own distance, position and ID.
				if (toPlayer_V3 <= Game.near_Npc_v3 && Out_on==false) {//判断离玩家最近的坐标，用于UI界面箭头指向
					Game.near_Npc_v3 = toPlayer_V3;//离玩家最近的坐标，即离玩家最近的npc 
					Game.Tag_npc_v3 = transform.position;//NPC坐标 到 引用可汗坐标控制器
					Game.Tag_npcTrack_ID = MyTag_npc_ID;//NPC Name 到 引用可汗坐标控制器
					toPlayer_Near_retrun = false;
				}
				// Once farther than the record, the tank wipes it to 99999999 a single time so the
				// NPCs rebuild it on the next frames.
				if (toPlayer_V3 > Game.near_Npc_v3 && toPlayer_Near_retrun == false) {
					Game.near_Npc_v3 = 99999999;//防止列表过大，只记录部分
					toPlayer_Near_retrun = true;//防止一直重复计算许多帧
				}


				//RD_on == true ，被撞住 走位开关
				if (RD_on == true) {
					// After 1–2 s of continuous contact, switch to the back-off manoeuvre;
					// OnTriggerExit2D clears RD_on and the timer first if contact ends.
					if ((RD_on_timer += Time.deltaTime) >= RD_on_timer2) {
						RD_on_timer = 0;
						Speed_RD = true;
						RD_on = false;
						RD_on_timer2 = UnityEngine.Random.Range (1, 3);//随机重置
					}
				}

				if (Speed_RD == false) {
					Speed = 1.0f *Boss_power;//常态速度
				}

				if (Speed_RD == true) {
					Speed = -0.5f *Boss_power;//退进速度
					if ((RD_timer += Time.deltaTime) >= 1) {
						RD_timer = 0;
						Speed_RD = false;
					}
				}

				//判断被发现
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && Seeing_on==false || BeHit_InOut==true && toStart_V3 < toStart_V3_max && Seeing_on==false)//进入追逐模式
				{
					Seeing = true;
					Seeing_on = true;
				}
				// Leaves chase when the player is beyond See_Num and the tank is past its leash,
				// or the player is dead, but never within 5 s of being hit.
				if (toPlayer_V3 > See_Num && toStart_V3 > toStart_V3_max || Game.Dead==true)//追逐过远/玩家死亡 巡航
				{
					if (Seeing_on == false && BeHit_InOut==false) {
						Seeing = false;
						Seeing_on = true;
					}
				}

				if (BeHit_InOut == true) {//受击状态
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5) {
						BeHit_InOut_timer = 0;
						BeHit_InOut = false;
					}
				}


				// While the player is in town the tank snaps back to its spawn point and spawn
				// rotation every frame.
				if (Game.InTown == true) {//若NPC进入多多镇，回起点
					transform.position = Start_v3;
					transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				}

				//判开锁
				if (Seeing_on == true) {
					// Releases the chase-decision lock 3 s after it was set.
					if ((Seeing_timer += Time.deltaTime) >= 3) {
						Seeing_on = false;
						Seeing_timer = 0;
					}
				}

				//将透明图层关了
				Tank_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				Tank_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
				Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
				Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			}
			// Clamp keeps heals from exceeding Hp_max and damage totals at 0 or above; the death
			// check below still catches 0.
			Hp = Mathf.Clamp (Hp, 0, Hp_max);//Hp范围
			// Uses the previous frame's Def_all_temp, which is set at the end of this method; e.g.
			// with Def_all_temp 1450 and Game.Game_Def 1450, Def_all is 0.5.
			Def_all = (float)Def_all_temp / (Game.Game_Def + Def_all_temp);//计算减伤比例
		}

		// Integer division: with 26800 max Hp the bands are ≥13400 (×1), 8933–13399 (×1.8) and
		// <8933 (×2.6).
		if (Hp >= Hp_max / 2) {
			Boss_power = 1f;
		}
		if (Hp < Hp_max / 2 && Hp >= Hp_max / 3) {
			Boss_power = 1.8f;
		}
		if (Hp < Hp_max / 3) {
			Boss_power = 2.6f;
		}





		// Dead is set at the end of this block, so the rewards run exactly once.
		if (Hp <= 0 && Dead == false) {//判断是否死亡
			Game.Boss_on = false;
			Game.Boss_gemasiTank_Timer = 3600;
			UI_fire.Say_Defeat_on = true;//千万别在Hp <= 0执行，否则会直接对话。
			Game.BulletTime_on = true;
			// Checked before the first-kill block: on a first kill without Se4 only Se4 is
			// granted; later kills, or a first kill with Se4, give one extra item.
			if (Game.Boss_gemasiTank_Kill == 1||Player_SE.Se4_Have==1 ) {
				UI_3Jdk_Tip.on = true;
				UI_3Jdk_Tip.Label_text = "获得 " + Game_Items.Items_seNeed_name;
				Game_Items.Items_seNeed += 1;
			}
			if (Game.Boss_gemasiTank_Kill == 0) {
				PlayerPrefs.SetInt ("Boss_gemasiTank_Kill", 1);
				Game.Boss_gemasiTank_Kill = 1;
				if (Player_SE.Se4_Have == 0) {
					UI_3Jdk_Tip.on = true;
					UI_3Jdk_Tip.Label_text = "获得 " + Player_SE.Se4_Name;
					Player_SE.Se4_Have = 1;
					PlayerPrefs.SetInt ("Se4_Have", 1);
				}
			}

			Game.ReTurnNpcV3 (MyTag_npc_ID);//返回箭头
			Instantiate (Effect_dead, transform.position, Effect_dead.transform.rotation);//爆炸效果
			//将不透明图层关了
			Tank_di.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_top.GetComponent<SpriteRenderer> ().color = new Color (0, 0, 0, 0);
			Tank_dead_di.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
			Tank_dead_top.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);

			ShakeCamera.Zhendong = true;//震动效果
			Game.Gold += Gold;//金币
			Player.Kill_Num += 1;//杀敌+1
			Game.Kill_Boss_All += 1;
			PlayerPrefs.SetInt ("Kill_Boss_All", Game.Kill_Boss_All);
			Game.Kill_Boss_gemasiTank += 1;//击杀戈麦斯战车+1
			Game.TaskKill_Boss_gemasiTank += 1;//击杀戈麦斯战车+1
			PlayerPrefs.SetInt ("Kill_Boss_gemasiTank", Game.Kill_Boss_gemasiTank);//记录击杀数
			PlayerPrefs.SetInt ("TaskKill_Boss_gemasiTank", Game.TaskKill_Boss_gemasiTank);//记录击杀数
			Game.Player_ExpUp = Exp;//经验
			Game.ExpUp();//经验升级判断
			// The new tag also counts as an obstacle in other NPCs' contact checks, as it does in
			// this tank's own OnTriggerEnter2D.
			gameObject.tag="Scene";//角色死亡的时候更改Tag，用于让NPC避让尸体

			//死亡奖励UI
			Behit_Get.GetComponent<TextMesh> ().color = new Color (1, 1, 1);//颜色
			Behit_Get.GetComponent<TextMesh> ().text ="EXP "+ Exp + " Gold "+ Gold;//写上受击后伤害
			Instantiate (Behit_Get, Behit_num_v3, Behit_Get.transform.rotation);//生成伤害UI

			// Integer range 0..19: cases 0–3 each drop one item at a 1-in-20 chance (20% in
			// total), otherwise nothing drops.
			switch (UnityEngine.Random.Range (0, 20)) {
			case 0:
				Game_Items.Items_MemoryMetal += 1;
				Game_Items.GetItems (Game_Items.Items_MemoryMetal_name);
				break;
			case 1:
				Game_Items.Items_Gasoline += 1;
				Game_Items.GetItems (Game_Items.Items_Gasoline_name);
				break;
			case 2:
				Game_Items.Items_Scrap += 1;
				Game_Items.GetItems (Game_Items.Items_Scrap_name);
				break;
			case 3:
				Game_Items.Items_Goods += 1;
				Game_Items.GetItems (Game_Items.Items_Goods_name);
				break;
			}


			// Pushes the final Hp of 0 to the shared health bar.
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;//NPC名字
			UI_fire.Npc_Hp_bar_Hp = Hp;//Hp实时传值
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;//HpMax实时传值
			Dead = true;
			Destroy (gameObject,Game.Npc_DestroyTimer);//几分钟后NPC尸体消失
		}




		//破甲弹 防御
		if (Debuff_def_on == true) {
			// Armor break halves the armor for 5 s; this runs every frame, even when far away, so
			// the value stays current.
			Def_all_temp = (int)(725 * Boss_power);
			if ((Debuff_def_timer += Time.deltaTime) >= 5) {
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		if (Debuff_def_on == false) {
			Def_all_temp = (int)(1450 * Boss_power);
		}

		//V meter 射速
		if (Debuff_auto_on == true) {
			if ((Debuff_auto_timer += Time.deltaTime) >= 3) {
				Debuff_auto_timer = 0;
				Debuff_auto_on = false;
			}
		}

		//江湖壹号 油门
		if (Debuff_move_on == true) {
			if ((Debuff_move_timer += Time.deltaTime) >= 5) {
				Debuff_move_timer = 0;
				Debuff_move_on = false;
			}
		}
	}


	void FixedUpdate () {//在每固定帧率而不是每帧调用的函数。
		// Nothing moves or fires while dead, while an NPC dialogue is open, or while the player is
		// beyond Game.SeeOut.
		if (Dead == false && UI_NpcSay.NpcSay_on == false&&SeeOut==false) {
			//脱战状态
			if (Seeing == false && toPlayer_V3 > 30) {
				transform.position = Start_v3;
				transform.rotation = new Quaternion (Start_Rotv3.x, Start_Rotv3.y, Start_Rotv3.z, transform.rotation.w);
				if (Out_on == false) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);//返回箭头
				}
			}

			// Not chasing but close, or the player is dead: the tank drives back home, releasing
			// the boss flag and arrow once.
			if (Seeing == false && toPlayer_V3 <= 30 || Game.Dead == true) {//未锁定状态
				if (Out_on == false) {
					Game.Boss_on = false;
					Out_on = true;
					Game.ReTurnNpcV3 (MyTag_npc_ID);//返回箭头
				}
				// Drives only while more than 0.1 units off the spawn point on either axis, so it
				// stops instead of jittering on arrival.
				if (transform.position.x > (Start_v3.x + 0.1) || transform.position.y > (Start_v3.y + 0.1) || transform.position.x < (Start_v3.x - 0.1) || transform.position.y < (Start_v3.y - 0.1)) {
					// 57.29578 converts radians to degrees; ±90 turns the sprite's up axis toward
					// the point. E.g. home directly to the right: atan(0)=0, dx<0, so −90,
					// pointing up along +x.
					Tank_rot_z_temp = 57.29578f * Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x));//计算出NPC起始朝向角度
					if ((transform.position.x - Start_v3.x) < 0) {//因为NPC是顺时针转动，所以用此方法校验角度
						Tank_rot_z_temp = Tank_rot_z_temp - 90;
					} else {
						Tank_rot_z_temp = Tank_rot_z_temp + 90;
					}
					if (Speed_RD == false) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					if (Speed_RD == true) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 30;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 30;
							break;
						}
					}
					//如果是"Touch号".调用幻灵限制变速
					if (Debuff_move_on == false) {//常态
						// Turns at most 100°/s toward the heading, then moves along local up, so
						// negative Speed reverses.
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));//旋转向目标坐标
						transform.Translate (Vector3.up * Time.deltaTime * Speed);//移动
						// Track marks spawn faster at higher speed: Speed 1 gives 0.158 s, 2.6
						// gives about 0.091 s, −0.5 gives 0.221 s.
						if ((Track_timer += Time.deltaTime) >= Mathf.Clamp (0.2f - 0.021f * (Speed / 0.5f), 0.01f, 3f)) {//履带效果
							Track_timer = 0;
							Instantiate (Effect_track, transform.position, transform.rotation);
						}
					}
				}
			}

			//锁定状态
			if (Seeing == true && Game.Dead==false) {
				Out_on = false;//返回追逐状态

				//模拟链表追逐 (人工智能是真的烂)
				switch (Tag_Apc_ID) {
				case 1:
					if (Game.Apc1_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc1_V3;
					}
					if (Game.Apc1_V3 == Game.Null_V3) {
						Tag_Apc_ID =2;
					}
					break;
				case 2:
					if (Game.Apc2_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc2_V3;
					}
					if (Game.Apc2_V3 == Game.Null_V3) {
						Tag_Apc_ID =3;
					}
					break;
				case 3:
					if (Game.Apc3_V3 != Game.Null_V3) {
						Tag_V3 = Game.Apc3_V3;
					}
					if (Game.Apc3_V3 == Game.Null_V3) {
						Tag_Apc_ID =0;
					}
					break;
				default:
					Tag_V3 = Game.Player_V3;
					break;
				}
				if((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime)>=20){
					Tag_Apc_ID_ReTurn_Timer = UnityEngine.Random.Range (0, 10);//npc追逐顺位强制刷新计时随机数
					Tag_Apc_ID = UnityEngine.Random.Range (0, 4);//强制重置随机数
				}

				// The first lock-on opens dialogue 3 and pans the camera to the boss; the dialogue
				// flag also pauses this FixedUpdate until it closes.
				if (NpcSay_on == false) {
					NpcSay_on = true;
					UI_NpcSay.NpcSay_on = true;
					UI_NpcSay.NpcSay_Num = 3;
					MainCamera.Look_tag_on = true;
					MainCamera.Look_tag_timer = 0;
					MainCamera.Tag_v3 = transform.position;
				}

				// Keeps the shared boss flag raised every step while chasing.
				Game.Boss_on = true;
				Tank_rot_z_temp = 57.29578f * Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));//计算出NPC起始朝向角度
				if ((transform.position.x - Tag_V3.x) < 0) {//因为NPC是顺时针转动，所以用此方法校验角度
					Tank_rot_z_temp = Tank_rot_z_temp - 90;
				} else {
					Tank_rot_z_temp = Tank_rot_z_temp + 90;
				}


				// Beyond 8 units it heads straight at the target; at 5–8 it strafes at ±60° and
				// fires; at 5 or less it circles at ±90° and fires.
				if (Speed_RD == false) {
					if (toTag_V3 > See_Num / 2) {
						Tank_rot_z = Tank_rot_z_temp;
					}
					if (toTag_V3 <= See_Num / 2 && toTag_V3 > See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 60;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 60;
							break;
						}
						Firing = true;
					}
					if (toTag_V3 <= See_Num / 3) {
						switch (Rot_temp) {
						case 0:
							Tank_rot_z = Tank_rot_z_temp + 90;
							break;
						case 1:
							Tank_rot_z = Tank_rot_z_temp - 90;
							break;
						}
						Firing = true;
					}
				}
				// During the back-off manoeuvre it veers ±30° and holds fire.
				if (Speed_RD == true) {
					switch (Rot_temp) {
					case 0:
						Tank_rot_z = Tank_rot_z_temp + 30;
						break;
					case 1:
						Tank_rot_z = Tank_rot_z_temp - 30;
						break;
					}
					Firing = false;
				}
				//如果是"Touch号".调用幻灵限制变速
				if (Debuff_move_on == false) {//常态
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));//旋转向目标坐标
					transform.Translate (Vector3.up * Time.deltaTime * Speed);//移动
					if ((Track_timer += Time.deltaTime) >= Mathf.Clamp (0.2f - 0.021f * (Speed / 0.5f), 0.01f, 3f)) {
						Track_timer = 0;
						Instantiate (Effect_track, transform.position, transform.rotation);
					}
				}







				//炮塔旋转
				Paotai_rot_z = 57.29578f * Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x));//计算出NPC起始朝向角度
				if ((transform.position.x - Tag_V3.x) < 0) {//因为NPC是顺时针转动，所以用此方法校验角度
					Paotai_rot_z = Paotai_rot_z - 90;
				} else {
					Paotai_rot_z = Paotai_rot_z + 90;
				}
				// Turns at 120°/s; while Debuff_auto_on is set the turret stays where it is.
				if (Debuff_auto_on == false) {
					Paotai_rot.transform.rotation = Quaternion.Euler (0, 0, Mathf.MoveTowardsAngle (Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 120 * Time.deltaTime));
				}
				//炮塔旋转






				//开火
				if ((Hit_cd += Time.deltaTime) >= (0.2) && Firing == true ) {
					
					// At most one shell every 0.2 s while Firing is set.
					Instantiate (Bullet, Hitdian.transform.position, Hitdian.transform.rotation);//每0.2放一次
					fire1_an.Play ("fire");
					Hit_cd = 0;
					Firing = false;
				}

				//江湖炸弹
				if ((skill_timer += Time.deltaTime) >= (10 / Boss_power)&&Firing==true) {
					skill_timer = 0;
					Instantiate (skill_Bullet, Game.Player_V3, skill_Bullet.transform.rotation);
					Firing = false;
				}

				//苏沃副炮
				if (skill2_on == false) {
					// The secondary-gun burst arms every 15/Boss_power seconds (15, about 8.33 or
					// 5.77 s) on a Firing frame.
					if ((skill2_timer += Time.deltaTime) >= (15 / Boss_power)&&Firing==true) {
						skill2_timer = 0;
						skill2_on = true;
					}
				}
				if (skill2_on == true) {
					// Once armed, the burst runs without Firing: four volleys 0.5 s apart, each
					// spawning both bullet prefabs.
					if ((skill2_CD += Time.deltaTime) >= (0.5)) {
						skill2_CD = 0;
						skill2_hit += 1;
						Instantiate (skill2_Bullet_1, skill2_hitdian.transform.position, skill2_hitdian.transform.rotation);
						Instantiate (skill2_Bullet_2, skill2_hitdian.transform.position, skill2_hitdian.transform.rotation);
						skill2_an.Play ("fire");
						if (skill2_hit >= 4) {
							skill2_on = false;
							skill2_hit = 0;
						}
					}
				}
				//开火
			}
		}
	}


	//碰撞检测

	void OnTriggerEnter2D(Collider2D other){//这个子物体与另外一个物体的刚体发生碰撞。粗略的小于等于的判断
		
		// Hits are ignored while dead or while the player is beyond Game.SeeOut.
		if (Dead == false && SeeOut==false) {
			//撞到建筑物走位开关
			if (other.tag == "Scene" || other.tag == "Npc"||other.tag == "Player"||other.tag == "Apc") {//如果撞墙了
				RD_on = true;//走位开关
			}




			//戈麦斯战车开始受敌人伤害哦！！！！！
			//炮弹伤害
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") {//如果被主炮弹击中-出血
				//开启受击站场
				BeHit_InOut = true;
				// Rolls 0..100, so the crit chance is (Game.Crit+1)/101 for Crit in 0..100.
				Behit_crit = UnityEngine.Random.Range (0, 101);//随机暴击数值
				//暴击范围
				if (Behit_crit > Game.Crit) {
					// E.g. Player_Atk 1000, Def_all 0.5 and Player_AtkDef 50 deal 550, or 825 on a
					// crit; damage is never below 1.
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * (1-Def_all )+ Game.Player_AtkDef), 1, 99999999);
					Hp = Hp - Behit_atk;//受伤逻辑
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);//颜色
				}
				if (Behit_crit <= Game.Crit) {
					Behit_atk = Mathf.Clamp ((int)(Game.Player_Atk * 1.5*(1-Def_all )+ Game.Player_AtkDef * 1.5), 1, 99999999);
					Hp = Hp - Behit_atk;//受伤逻辑
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0.8f, 0.3f);//颜色
				}
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;//写上受击后伤害
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
				Behit_di.Play ("Behit_di");//开始受击闪烁-底盘
				Behit_top.Play ("Behit_top");//开始受击闪烁-炮塔
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;//NPC名字
				UI_fire.Npc_Hp_bar_Hp = Hp;//Hp实时传值
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;//HpMax实时传值
			}


			//阿帕奇伤害
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") {//如果被主炮弹击中-出血
				//开启受击站场
				BeHit_InOut = true;
				// Allied hits get neither crits nor the flat bonus, only armor reduction.
				Behit_atk = Mathf.Clamp ((int)(Game.Apc_Atk * (1-Def_all )), 1, 99999999);
				Hp = Hp - Behit_atk;//受伤逻辑
				Behit_num.GetComponent<TextMesh> ().color = new Color (1, 1, 1);//颜色
				Behit_num.GetComponent<TextMesh> ().text = "-" + Behit_atk;//写上受击后伤害
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
				Behit_di.Play ("Behit_di");//开始受击闪烁-底盘
				Behit_top.Play ("Behit_top");//开始受击闪烁-炮塔
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;//NPC名字
				UI_fire.Npc_Hp_bar_Hp = Hp;//Hp实时传值
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;//HpMax实时传值
			}


			//破甲弹
			if (other.tag == "Player_debuff_def") {
				// Each debuff projectile has a 1-in-5 chance (Range 0..4 equal to 0) to apply.
				Debuff_temp = UnityEngine.Random.Range (0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);//颜色
					Behit_num.GetComponent<TextMesh> ().text = "破甲";//写上受击后伤害
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
					Debuff_def_on = true;
				}
			}
			//滴答雷达
			if (other.tag == "Player_debuff_auto") {
				Debuff_temp = UnityEngine.Random.Range (0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);//颜色
					Behit_num.GetComponent<TextMesh> ().text = "零件损坏";//写上受击后伤害
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
					Debuff_auto_on = true;
				}
			}
			//江湖壹号
			if (other.tag == "Player_debuff_move") {
				Debuff_temp = UnityEngine.Random.Range (0, 5);
				if (Debuff_temp == 0) {
					Behit_num.GetComponent<TextMesh> ().color = new Color (1, 0, 0);//颜色
					Behit_num.GetComponent<TextMesh> ().text = "引擎损坏";//写上受击后伤害
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
					Debuff_move_on = true;
				}
			}

			//加血buff
			if (other.tag == "Npc_buff_spup") {
				// The LateUpdate clamp caps healing at Hp_max.
				Hp = Hp + Game.Npc_buff_spup;
				Behit_num.GetComponent<TextMesh> ().color = new Color (0, 1, 0);//颜色
				Behit_num.GetComponent<TextMesh> ().text = "+"+Game.Npc_buff_hpup;//写上受击后伤害
				Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);//生成伤害UI
				Behit_di.Play ("Behit_di");//开始受击闪烁-底盘
				Behit_top.Play ("Behit_top");//开始受击闪烁-炮塔
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;//NPC名字
				UI_fire.Npc_Hp_bar_Hp = Hp;//Hp实时传值
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;//HpMax实时传值
			}



			//如果撞墙了
			if (Rot_temp_on == false && Rot_temp == 0) {//0向右，
				Rot_temp_on = true;
				Rot_temp = 1;
			}
			if (Rot_temp_on == false && Rot_temp == 1) {//1向左
				Rot_temp_on = true;
				Rot_temp = 0;
			}
		}
	}



	void OnTriggerExit2D(Collider2D other){//这个子物体与另外一个物体的刚体发生碰撞。粗略的小于等于的判断
		// Leaving an obstacle cancels the pending back-off and allows the next flip.
		if(other.tag == "Scene" || other.tag == "Npc"||other.tag == "Player"||other.tag == "Apc"){//如果撞墙了
			RD_on = false;//走位开关
			RD_on_timer = 0;
			Rot_temp_on = false;
		}
		if (other.tag == "Track_Tip") {//判断是否在警戒线内
			Player.InSeeRot_on = false;//判断是否在警戒线内-关闭
		}
	}

	void OnTriggerStay2D(Collider2D other){//这个物体的碰撞器已经碰到了另外一个物体的刚体
		// While a Track_Tip collider overlaps the living tank, Player.InSeeRot_on stays true;
		// leaving it clears the flag even when dead.
		if (Dead == false && other.tag == "Track_Tip") {//判断是否在警戒线内
			Player.InSeeRot_on = true;//判断是否在警戒线内-开启
		}
	}

	void OnMouseDown(){
		if (UI_fire.UI_open == false && Player.Lock_Tag_UI_on == true&&Dead==false) {//关闭界面、系统设置开启
			// Clicking a living tank makes it the shared chase target, but only while the fire UI
			// is closed and target locking is on.
			Game.Tag_npcTag_ID = MyTag_npc_ID;//追逐目标切换
		}
	}
}

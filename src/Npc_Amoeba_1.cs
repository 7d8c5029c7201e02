/*
 * Runs one enemy unit in a 2D Unity scene. It measures its distance to the player and to its spawn
 * point, chooses between chasing and returning home, takes hits through tagged trigger colliders,
 * and handles its own death. LateUpdate refreshes distances and timed state flags, and does so
 * only once per second while the player is beyond Game.SeeOut. FixedUpdate reads those flags to
 * move the unit toward its spawn point, the player, or an Apc position. Trigger callbacks change
 * Hp and set short-lived flags that LateUpdate times out, and most results are shared through
 * static fields on Game, Player and UI_fire.
 */
using UnityEngine;

public class Npc_Amoeba_1 : MonoBehaviour {
/// <summary>
/// Scales Hp, Exp, Gold and armor. Any value other than 1 spawns two Amoeaba_obj on death, and only
/// the value 4 counts toward kill totals.
/// </summary>
public int Amoeba_Num;//种族数量
public GameObject Amoeaba_obj;//复制对象
public GameObject  Dead_obj;//死亡后扑街obj
	private Vector3 Start_v3;
	private Vector3 Start_Rotv3;
	private float RotV3_z_temp;//位置随机值
	private float toStart_V3;//距离出生点
	private float toStart_V3_max;//视距
	private bool Seeing;//视野状态
	private float Seeing_timer;//视野等待返回时间
	private bool Seeing_on;//视野内锁定
	private int See_Num;//视野
	private bool Firing;//攻击中
	private float Firing_timer;//攻击计时
	public GameObject Hit_obj;//攻击动画对象
	public GameObject Hitdian;//攻击点
	private bool BeHitting;
	private float BeHitting_timer;
	private float timer = 1f;//刷新时间
	private float toPlayer_V3;
	private bool toPlayer_Near_retrun;
	private float Npc_rot_z;//开始朝向 zhou
	private float Speed;//速度
	private float Hit_cd;
	/// <summary>
	/// While true, FixedUpdate does no movement at all.
	/// </summary>
	private bool SeeOut = true;//超看视角不运行  区别 Update函数和FixedUpdate
	public Animator Npc_an;//动画对象
	
	//基础属性
	private string Name;
	private int Hp;//血量
	private int Hp_max;//血量
	private int Def_all_temp;//减伤临时存储数据
	private float Def_all;//总减伤率
	private int Behit_crit;//是否被爆击
	private int Behit_atk;//伤害数据
	public GameObject Behit_num;//对象
	public GameObject Behit_Get;//获得对象
	private Vector3 Behit_num_v3;//伤害数字产生地点
	private bool BeHit_InOut;//被攻击自动进入攻击状态
	private float BeHit_InOut_timer;





	

	#region Debuff_List
//Debuff_list
	private bool Debuff_def_on;//破甲Debuff状态
	private float Debuff_def_timer;//破甲Debuff时间

	#endregion Debuff_List






	#region Dead
//Dead
	private bool Out_on;//超出被攻击区域状态
	
	private bool Dead;
	private float Dead_timer;

	private int Exp;
	private int Gold;
	private int MyTag_npc_ID;
	#endregion Dead

	#region Tag


private int Tag_Apc_ID;
private Vector3 Tag_V3;
private float Tag_Apc_ID_ReTurn_Timer;

	#endregion Tag
	private float Apc_Track_timer;//小队等待 非小队3s 返回
// Use this for initialization
	void  Start (){
		Name = "变形虫";
		
		// For example, Amoeba_Num 4 gives Hp_max 8000.
		Hp_max = 2000 * Amoeba_Num;
		Hp = Hp_max;
		// The integer Range gives 600..1299, so the base is 0.6..1.299, plus 0.5/Amoeba_Num. With
		// Amoeba_Num 4 that is 0.725..1.424. Amoeba_Num must be nonzero, because 1f/0 is infinite.
		Speed = (Random.Range (600, 1300) / 1000f) * 1f + 0.5f * (1f/Amoeba_Num);
		Exp = 30 * Amoeba_Num;
		Gold = 30 * Amoeba_Num;

		See_Num = 13;

			
		Start_v3 = transform.position;//初始坐标
		// The integer Range gives -100..99, which becomes -1..0.99 after dividing by 100. It is
		// written straight into the quaternion z component, not used as an angle, and Start_Rotv3
		// keeps it so resets restore the same value.
		RotV3_z_temp = Random.Range(-100,100);
		Start_Rotv3 = new Vector3(transform.rotation.x,transform.rotation.y,(RotV3_z_temp/100));
		transform.rotation = new Quaternion(transform.rotation.x,transform.rotation.y,Start_Rotv3.z,transform.rotation.w);//初始zhou向

		SeeOut = true;

		Seeing = false;
		Seeing_on = false;
		
		Firing = false;
		toPlayer_Near_retrun = false;


		BeHit_InOut = false;


		Out_on = false;
		Dead = false;

		// Incrementing the shared counter gives each instance its own ID. That ID names the object
		// and is passed to Game.ReTurnNpcV3 and to the target fields.
		Game.Tag_npc_ID += 1;
		MyTag_npc_ID = Game.Tag_npc_ID;//区分ID
		gameObject.name = "Npc_" + MyTag_npc_ID;
		// This is an integer from 0 to 9. FixedUpdate rerolls at 20, so the first change of chase
		// target comes after 11 to 20 seconds of chasing.
		Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);//产生并肩随即时间
		
	}
	
	// Update is called once per frame
	void  LateUpdate() {
		// toPlayer_V3 starts at 0, so the first LateUpdate always takes the in-view branch and
		// computes real distances.
		if (toPlayer_V3 > Game.SeeOut)//远视距不刷新
		{
			SeeOut = true;
			// timer starts at 1, so the first far frame recomputes at once.
			if ((timer += Time.deltaTime) >= 1f) {//1秒
				timer = 0f;
				toStart_V3_max = Game.Npc_toStartMax;
				//计算距离方程
				toPlayer_V3 = Mathf.Sqrt((float)((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)));
				toStart_V3 = Mathf.Sqrt((float)((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)));

				// z of -50 is where floating damage and reward text is spawned.
				Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50);


			
			}	
		}//镜头外不刷新 以只计算和FixedUpate()	
		
		// This runs after the far branch, so a far refresh that finds the player close falls
		// through into this branch in the same frame.
		if (toPlayer_V3 <= Game.SeeOut)//镜头内产生
		{
			SeeOut = false;

			toStart_V3_max = Game.Npc_toStartMax;
			//计算距离方程
			toPlayer_V3 = Mathf.Sqrt((float)((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y)));
			toStart_V3 = Mathf.Sqrt((float)((Start_v3.x - transform.position.x) * (Start_v3.x - transform.position.x) + (Start_v3.y - transform.position.y) * (Start_v3.y - transform.position.y)));

			Behit_num_v3 = new Vector3(transform.position.x,transform.position.y,-50);

			if (!Dead) {

				// Game.near_Npc_v3 holds the shared nearest distance. Any unit at or under it
				// claims the slot by writing its distance, position and ID.
				if (toPlayer_V3 <= Game.near_Npc_v3 && !Out_on) {//锁定追踪玩家方位

					Game.near_Npc_v3 = toPlayer_V3;
					Game.Tag_npc_v3 = transform.position;
					Game.Tag_npcTrack_ID = MyTag_npc_ID;
					toPlayer_Near_retrun = false;
				}
			
				// When this unit falls behind the recorded nearest distance, it resets the shared
				// minimum once, which lets units claim the slot again on later frames.
				if (toPlayer_V3 > Game.near_Npc_v3 && !toPlayer_Near_retrun)//暂时返回视野外
				{
					Game.near_Npc_v3 = 100000000;
					toPlayer_Near_retrun = true;

				}
			

				//视野内方程
				if (toPlayer_V3 <= See_Num && toStart_V3 < toStart_V3_max && !Seeing_on || BeHit_InOut && toStart_V3 < toStart_V3_max && !Seeing_on)//进入
				{
					
					Seeing = true;
					Seeing_on = true;
				}
			
				if (toPlayer_V3 > See_Num || toStart_V3 > toStart_V3_max || Game.Dead)//离开
				{
					
					// Setting Seeing_on here starts the same 3-second lock used on entry.
					if (!Seeing_on && !BeHit_InOut) {
						
						Seeing = false;
						Seeing_on = true;
					
					}
				}


				//被攻击自动进入状态时间方程
				if (BeHit_InOut) {
					// The 5-second window only counts frames where the unit is in view and alive.
					if ((BeHit_InOut_timer += Time.deltaTime) >= 5f) {
						BeHit_InOut_timer = 0f;
						BeHit_InOut = false;
					}
				}

				if (Game.InTown) {//传送状态
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);//初始zhou向
				}//传送状态



				// Seeing_on blocks further entry changes until 3 seconds have passed.
				if (Seeing_on) {//视野等待时间
				
					if ((Seeing_timer += Time.deltaTime) >= 3f) {
						Seeing_on = false;
						Seeing_timer = 0f;
					}
				}//视野等待时间

			}//Dead
			// Pulls back any heal overshoot from Npc_buff_hpup.
			Hp = Mathf.Clamp (Hp,0,Hp_max);
			// Def_all is d/(Game_Def+d). For example, d 800 with Game_Def 800 gives 0.5. d is the
			// previous frame's value, because the debuff section runs later in this method.
			Def_all = (float)Def_all_temp/(float)(Game.Game_Def + Def_all_temp);
		}//LateUpdate_镜头内产生

		
		if (BeHitting) {//被攻击状态时间方程

			// Both state flags last about 0.2 seconds and gate the attack in OnTriggerStay2D.
			if ((BeHitting_timer += Time.deltaTime) >= (double)0.2){
				BeHitting_timer = 0f;
				BeHitting = false;
			}
		}//被攻击状态时间方程
		
		if (Firing){//攻击状态时间方程

			if ((Firing_timer += Time.deltaTime) >= (double)0.2){
				Firing_timer = 0f;
				Firing = false;
			}
		}//攻击状态时间方程
		
		//死亡方程
		if (Hp <= 0 && !Dead) {
			// Death is checked every frame, in view or not, and first releases this unit's
			// tracking slot.
			Game.ReTurnNpcV3 (MyTag_npc_ID);
			Game.Gold += Gold;
			// Only the largest size, 4, adds to the kill counters and saves them to PlayerPrefs.
			if (Amoeba_Num == 4){
				Player.Kill_Num = Player.Kill_Num + 1;
				Game.Kill_Amoeba_1 += 1;
				Game.TaskKill_Amoeba_1 += 1;
				PlayerPrefs.SetInt("Kill_Amoeba_1",Game.Kill_Amoeba_1);//杀人数
				PlayerPrefs.SetInt("TaskKill_Amoeba_1",Game.TaskKill_Amoeba_1);//任务杀人数
			}
			// Exp is handed over through Game.Player_ExpUp before Game.ExpUp is called.
			Game.Player_ExpUp = Exp;
			Game.ExpUp();
			gameObject.tag = "Scene_bian";//加tag解决多次击杀bug
			// This edits the prefab's TextMesh before Instantiate copies it, so the spawned text
			// carries these values. The same prefab is edited again for the split message.
			Behit_Get.GetComponent<TextMesh>().color = new UnityEngine.Color (1,1,1);
			Behit_Get.GetComponent<TextMesh>().text = "EXP " + Exp + " Gold " + Gold;
			Instantiate(Behit_Get, Behit_num_v3 , Behit_Get.transform.rotation);
			// The integer Range gives 0..29, so case 0 is a 1-in-30 drop.
			int by = (int)Random.Range(0,30);//概率生产物品
			switch (by){
				case 0:
					Game_Items.Items_PeristalticCell += 1;
					Game_Items.GetItems(Game_Items.Items_PeristalticCell_name);
					break;
			}
			
			// Amoeba_Num 1 is the last size and does not split.
			if (Amoeba_Num != 1){
				Behit_Get.GetComponent<TextMesh>().text = "细胞分裂";
				Instantiate(Behit_Get, Behit_num_v3 , Behit_Get.transform.rotation);
				Instantiate(Amoeaba_obj,transform.position,transform.rotation);
				Instantiate(Amoeaba_obj,transform.position,transform.rotation);//复制对象
			}
			UI_fire.Npc_Hp_on_retrun = true;
			UI_fire.Npc_Name = Name;
			UI_fire.Npc_Hp_bar_Hp = Hp;
			UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			
			// Destroy takes effect at the end of the frame, so Dead keeps the trigger callbacks
			// and this block from running again before then.
			Dead = true;

			Instantiate(Dead_obj,transform.position,transform.rotation);//死亡尸体对象
			Destroy(gameObject);
		}//死亡方程
		

//Debuff部分
	//破甲
		if (Debuff_def_on) {
			// The armor debuff halves Def_all_temp from 200 to 100 per Amoeba_Num for 5 seconds.
			// For example, Amoeba_Num 4 with Game_Def 800 gives 400/1200, about 0.33.
			Def_all_temp = 100 * Amoeba_Num;
			if ((Debuff_def_timer += Time.deltaTime) >= 5f){
				Debuff_def_timer = 0;
				Debuff_def_on = false;
			}
		}
		
		if (!Debuff_def_on) {
			Def_all_temp = 200 * Amoeba_Num;
		}



	}//Update()
	
	/// <summary>
	/// Moves the unit only while it is alive, no NPC dialogue is open, and the player is in view.
	/// </summary>
	void  FixedUpdate (){
		
		
		if (!Dead) {//Dead == false
			if (!UI_NpcSay.NpcSay_on && !SeeOut) {
				// A unit that is not chasing and is more than 30 from the player snaps home and
				// releases its slot once.
				if (!Seeing && toPlayer_V3 > 30)
				{
					transform.position = Start_v3;
					transform.rotation = new Quaternion(Start_Rotv3.x,Start_Rotv3.y,Start_Rotv3.z,transform.rotation.w);//初始zhou向
					
					if (!Out_on) {
						Out_on = true;
						Game.ReTurnNpcV3 (MyTag_npc_ID);
					}
					
				}
				// A unit that is not chasing but still near the player walks home instead of
				// teleporting.
				if (!Seeing && toPlayer_V3 <= 30 || Game.Dead) {
					if (!Out_on) {
						Out_on = true;
						Game.ReTurnNpcV3 (MyTag_npc_ID);
						
					}
					// Inside a 0.1 box around the spawn point it plays the wait animation.
					if (transform.position.x <= Start_v3.x + 0.1) {
						if (transform.position.y <= Start_v3.y + 0.1) {
							if (transform.position.x >= Start_v3.x - 0.1) {
								if (transform.position.y >= Start_v3.y - 0.1) {
									Npc_an.Play ("Wait");
								}

							}
						}
					}
					if (transform.position.x > Start_v3.x + 0.1 || transform.position.y > Start_v3.y + 0.1 ||
					   transform.position.x < Start_v3.x - 0.1 || transform.position.y < Start_v3.y - 0.1) {
						
						//计算出朝向方程 std.numeric.atan(Vector3.x*180/3.14+180)
						Npc_rot_z = (float)(57.29578 * Mathf.Atan ((transform.position.y - Start_v3.y) / (transform.position.x - Start_v3.x)));
						if (transform.position.x - Start_v3.x < 0) {
							Npc_rot_z = Npc_rot_z - 90;
						} else {
							Npc_rot_z = Npc_rot_z + 90;
						}
						//zhou向旋转
						transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Npc_rot_z, 300 * Time.deltaTime));
						
						if (!Firing) {
							Npc_an.Play ("Run");
							// Moves along local up, which the rotation above points toward the
							// target.
							transform.Translate (Vector3.up * Time.deltaTime * Speed);				
						}
					}				
				}
				
				
				
				if (Seeing && !Game.Dead) {
					Out_on = false;
					//追踪小队方程

					switch (Tag_Apc_ID){

					// Game.Null_V3 marks an absent Apc. Each FixedUpdate steps Apc 1 to 2 to 3 and
					// then to 0, the player, until it finds a live position.
					case 1:
						if (Game.Apc1_V3 != Game.Null_V3)
						{
							Tag_V3 = Game.Apc1_V3;
						}
						if (Game.Apc1_V3 == Game.Null_V3)
						{
							Tag_Apc_ID = 2;
							
						}
						break;
					case 2:
						if (Game.Apc2_V3 != Game.Null_V3)
						{
							Tag_V3 = Game.Apc2_V3;
						}
						if (Game.Apc2_V3 == Game.Null_V3)
						{
							Tag_Apc_ID = 3;
						}
						break;
					case 3:
						if (Game.Apc3_V3 != Game.Null_V3)
						{
							Tag_V3 = Game.Apc3_V3;
						}
						if (Game.Apc3_V3 == Game.Null_V3)
						{
							Tag_Apc_ID = 0;
						}
						break;
					default : 
						Tag_V3 = Game.Player_V3;
						break;


					}

					// Rerolls the chase target to 0..3 and restarts the timer at 0..9, so the next
					// reroll comes 11 to 20 seconds later.
					if ((Tag_Apc_ID_ReTurn_Timer += Time.deltaTime) >= 20)
					{
						Tag_Apc_ID_ReTurn_Timer = Random.Range(0,10);
						Tag_Apc_ID = Random.Range (0,4);
					}
					//追踪小队方程
					//计算出朝向方程 std.numeric.atan(Vector3.x*180/3.14+180)
					Npc_rot_z = (float)(57.29578 * Mathf.Atan ((transform.position.y - Tag_V3.y) / (transform.position.x - Tag_V3.x)));
					if (transform.position.x - Tag_V3.x < 0) {
						Npc_rot_z = Npc_rot_z - 90;
					} else {
						Npc_rot_z = Npc_rot_z + 90;
					}
					//zhou向旋转
					transform.localEulerAngles = new Vector3 (0, 0, Mathf.MoveTowardsAngle (transform.eulerAngles.z, Npc_rot_z, 300 * Time.deltaTime));
					
					if (!Firing) {
						Npc_an.Play ("Run");
						transform.Translate (Vector3.up * Time.deltaTime * Speed);
					}
				}
			}//镜头内产生
		}//Dead=false
	}//FixedUpdate()
	
	
	
	
//-----------------------	碰撞方程	---------------------------
	void OnTriggerEnter2D(Collider2D other){	//碰撞进入
		
		if (!Dead) {
			if (other.tag =="Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")//other为碰撞对象
			{

			}//进入墙壁暂停
		
			//被普攻触发
			if (other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit")
			{
				BeHit_InOut = true;

			// The integer Range gives 0..100. A hit crits when the roll is at or under Game.Crit,
			// so Crit 20 covers 21 of 101 values.
			Behit_crit = (int)Random.Range(0,101);//爆击概率

			if (Behit_crit > Game.Crit)
			{//没有爆击
				// For example, Atk 100, Def_all 0.5 and AtkDef 10 give 60. The clamp keeps every
				// hit at least 1.
				Behit_atk = Mathf.Clamp((int)((Game.Player_Atk * (1-Def_all) + Game.Player_AtkDef)),1,99999999);
				Hp = Hp - Behit_atk;

					Behit_num.GetComponent<TextMesh>().color = new UnityEngine.Color (1,1,1);//没有爆击的颜色 白色	

				
			}//没有爆击
			
			if (Behit_crit <= Game.Crit)
			{//爆击了
				// The same inputs give 90 on a crit.
				Behit_atk = Mathf.Clamp((int)(Game.Player_Atk * 1.5 * (1-Def_all) + Game.Player_AtkDef * 1.5),1,99999999);
				Hp = Hp - Behit_atk;


					Behit_num.GetComponent<TextMesh>().color = new UnityEngine.Color (1,0.8f,0.3f);//爆击的黄色		
					
			}//爆击了
			

			Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;//伤害数字
			
			// Uses the position saved at the last LateUpdate refresh.
			Instantiate(Behit_num, Behit_num_v3 , Behit_num.transform.rotation);//伤害数字产生

			Npc_an.Play("Behit");

				BeHitting = true;

				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}//被普攻触发

			//被apc普攻触发
			if (other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit")
			{
				BeHit_InOut = true;
				// Apc hits never crit and ignore Player_AtkDef.
				Behit_atk = Mathf.Clamp((int)((Game.Apc_Atk * (1-Def_all))),1,99999999);
				Hp = Hp - Behit_atk;

					Behit_num.GetComponent<TextMesh>().color = new UnityEngine.Color (1,1,1);//没有爆击的颜色 白色

				Behit_num.GetComponent<TextMesh>().text = "-" + Behit_atk;//伤害数字
				
				Instantiate(Behit_num, Behit_num_v3 , Behit_num.transform.rotation);//伤害数字产生
				
				Npc_an.Play("Behit");
				
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}//被apc普攻触发

			//Debuff
			if (other.tag == "Player_debuff_def")
			{
				Behit_num.GetComponent<TextMesh>().color = new UnityEngine.Color (1,0,0);//红色
				Behit_num.GetComponent<TextMesh>().text = "破甲";//伤害数字
				
				Instantiate(Behit_num, Behit_num_v3 , Behit_num.transform.rotation);//伤害数字产生
				Debuff_def_on = true;
			}

			//被NPC加血
			if (other.tag == "Npc_buff_hpup")
			{
				// Hp may exceed Hp_max until the next in-view LateUpdate clamps it.
				Hp = Hp + Game.Npc_buff_hpup;
				
				Behit_num.GetComponent<TextMesh>().color = new UnityEngine.Color (0,1,0);//绿色
				Behit_num.GetComponent<TextMesh>().text = "+" +Game.Npc_buff_hpup;//伤害数字
				
				Instantiate(Behit_num, Behit_num_v3 , Behit_num.transform.rotation);//伤害数字产生
				
				Npc_an.Play("Behit");
				
				BeHitting = true;
				
				UI_fire.Npc_Hp_on_retrun = true;
				UI_fire.Npc_Name = Name;
				UI_fire.Npc_Hp_bar_Hp = Hp;
				UI_fire.Npc_Hp_bar_HpMax = Hp_max;
			}
		}//Dead=false

	}//OnTriggerEnter2D






	void OnTriggerExit2D(Collider2D other){	//碰撞离开
		if (other.tag =="Scene" || other.tag == "Npc" || other.tag == "Player" || other.tag == "Apc")//other为碰撞对象
		{





		}//离开墙壁开始
		if (other.tag == "Track_Tip")
		{
			// Clears the flag that OnTriggerStay2D sets while Track_Tip overlaps.
			Player.InSeeRot_on = false;
		}
	}
	
	void OnTriggerStay2D(Collider2D other){	//碰触方程
		if (!Dead) {	
			
			if (other.tag == "Player" || other.tag == "Apc")//other为碰撞对象
			{
			
				// Firing and BeHitting each last 0.2 seconds, so a touching unit attacks at most
				// once per 0.2 seconds and never while in hit stun.
				if (!Firing && !BeHitting && !Game.Dead) {
					Firing = true;
					Instantiate (Hit_obj, Hitdian.transform.position, Hitdian.transform.rotation);
				
					//攻击吸血
					Hp = Mathf.Clamp (Hp + Hp_max / 100, 0, Hp_max);
				
					Behit_num.GetComponent<TextMesh> ().color = new UnityEngine.Color (0, 1, 0);//绿色表示加血
					Behit_num.GetComponent<TextMesh> ().text = "+" + Hp_max / 100;
				
					Instantiate (Behit_num, Behit_num_v3, Behit_num.transform.rotation);
				}
			}//攻击吸血
			
			//判断玩家进入视野开始
			if (other.tag == "Track_Tip")//other为碰撞对象
			{
				

				Player.InSeeRot_on = true;

				
			}//玩家进入视野结束
		}//Dead=false
		
	}//碰触方程

	/// <summary>
	/// Clicking this unit makes it the selected target, but only while no UI is open and the lock
	/// UI is on.
	/// </summary>
	void OnMouseDown(){//点击方程

		if (!UI_fire.UI_open)//点击部分没有打开UI时
		{


			if (Player.Lock_Tag_UI_on && !Dead) {

				Game.Tag_npcTag_ID = MyTag_npc_ID;
				
			}//Player_Lock_Tag_UI_on


			

		}//if_Npc_UI_on

	}
}

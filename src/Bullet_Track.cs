/*
 * Steers a 2D projectile toward an aim point and marks it finished when it arrives, times out or
 * touches a matching trigger. Start chooses the aim point by the shooter kind in Name: Player and
 * Apc kinds find an Npc object by name, while Npc kinds use the player or Apc positions kept in
 * Game. Start can add a random volley offset and also rolls damage into the shared Game field for
 * that shooter. LateUpdate refreshes the aim when tracking, waits out Wait_Timer, then turns,
 * moves and checks arrival. Once Hit_on is set by LateUpdate or a trigger callback, the next
 * LateUpdate spawns the explosion once and schedules removal.
 */
using UnityEngine;

public class Bullet_Track : MonoBehaviour
{
    private 	int 		Start_ID								;  //起始者ID
	public 		int 		NpcStart_ID								;  //起始者ID

	public 		string 		TagID_Name								;  //目标物 名称
	public  GameObject 		TagID_obj								;  //目标物 物体
	private  Vector3 		TagID_v3								;   //目标物 位置

	public 		string 		Name									;   //自身变量
	public 		string 		Pao_Type								;   //炮类型
	public  	int 		speed_Start_on									;   //初始速度
	public  	float 		speed_Start									;   //初始速度
	private  	float 		speed_tab_timer								;   //提速timer
	public  	float 		speed									;   //自身速度
	private  	float 		Speed									;   //自身速度
	
	public 		float 		RotSpeed								;   //转向速度
	private  	Vector3 	Tag_v3								;   //目标物 坐标
	private 	float 		rot_z									;   //转向 角度	
	private 	float 		rot_z_temp								;   //转向 角度	  
	public 		float 		Dead_timer								;   //消亡时间

	private 	float 		timer									;   //计时器	
	public 		int 		Track_on								;   //跟踪开关
	public 		int 		Rot_on								    ;   //摇摆开关
	private 	float 		Rot_timer								;   //计时器	
	public 		int 		Rot_temp								;   //转向
	public 		float 		Rot_CD								    ;   //转向CD

	private 	bool  		Rot_temp_on								;   //转向开关
	public  	int 		Volley_on								;   //偏离开关
	private 	float 		Volley_X								;  //偏离X
	private 	float 		Volley_Y								;  //偏离Y

	
    public      float       Wait_Timer								;  //等待时间	
    private     bool        Wait_on								    ;  //等待开关

    public 		GameObject 	Effect_baozha							;   //爆炸特效	

    public		int			Atk_Num 								;  //伤害输出

	/// <summary>
	/// Half-width of the square around Tag_v3 that counts as arrival: 0.3 from Start, narrowed to
	/// 0.1 on every frame that tracking runs.
	/// </summary>
	private 	float 		To_Tag_Value								;   //自毁范围大小
	/// <summary>
	/// Set once the bullet is finished, by the arrival check or by either trigger handler; after
	/// that LateUpdate no longer turns or moves it.
	/// </summary>
	private 	bool  		Hit_on								;   //公用碰撞开关
	/// <summary>
	/// Keeps the explosion step to one run, because Hit_on stays true for the rest of the bullet's
	/// life.
	/// </summary>
	private 	bool  		on								;   //单用碰撞开关

	public  GameObject icon								    ; //icon

    void Start()
    {
    	// Player and Apc bullets aim at the object named "Npc_" plus an ID. A nonzero lock ID wins
    	// over the track ID: lock 0 with track 5 gives "Npc_5". If no object matches, TagID_obj
    	// stays null and TagID_v3 keeps its default.
    	if(Name=="Player" || Name=="Apc" || Name=="Apc_Top")
    	{
    		if(Game.Tag_npcTag_ID==0)
    		{
    			TagID_Name="Npc_"+ Game.Tag_npcTrack_ID;
			}		 
	    	if(Game.Tag_npcTag_ID!=0)
    		{
    			TagID_Name="Npc_"+ Game.Tag_npcTag_ID;
			}
			TagID_obj = GameObject.Find(TagID_Name);
			if(TagID_obj!=null){TagID_v3 = TagID_obj.transform.position;}
		}
		To_Tag_Value=0.3f;
		Start_ID=Game.Tag_npcTrack_ID;
		// A zero turn speed falls back to 500 degrees per second.
		if(RotSpeed==0){RotSpeed=500;}
		if(Volley_on==1)
		{
			// Random.Range(int,int) excludes its max and the division is integer, so each offset
			// is a whole number from -8 to 7; for example 5432/1000 gives 5.
			Volley_X=Random.Range(-8000, 8000)/1000;
			Volley_Y=Random.Range(-8000, 8000)/1000;
		}

    	switch (Name)
    	{
    		case "Player":
    			// The damage base depends on the gun type. A Pao_Type other than these three
    			// leaves Game.Player_Atk unchanged.
    			if(Pao_Type=="Zhupao")
    			{Game.Player_Atk = Random.Range((int)((Player.Atk_Zhupao_bullet)*0.9),(int)((Player.Atk_Zhupao_bullet)*1.1));}
   				if(Pao_Type=="Fupao")
    			{Game.Player_Atk = Random.Range((int)((Player.Atk_Fupao_bullet)*0.9),(int)((Player.Atk_Fupao_bullet)*1.1));}
    			if(Pao_Type=="Se")
    			{Game.Player_Atk = Random.Range((int)((Player.Atk_SE_bullet)*0.9),(int)((Player.Atk_SE_bullet)*1.1));}
   				// The aim point is the target's position at launch, plus any volley offset.
   				if(Volley_on==0){Tag_v3 = TagID_v3;}
   				if(Volley_on==1){Tag_v3 = new Vector3(TagID_v3.x+Volley_X,TagID_v3.y+Volley_Y,TagID_v3.z);}
    			
    		break;
    		case "Npc":
    			// Damage is rolled about ±10% around the base. With Atk_Num 100 the call is
    			// Range(90, 110), whose max is excluded, so the result is 90 to 109.
    			Game.Npc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
   				if(Volley_on==0)
   				{
   					// The default case covers NpcStart_ID 0 and any value outside 1 to 3, and aims
   					// at the player.
   					switch (NpcStart_ID)
   					{
   						default: Tag_v3 = Game.Player_V3; break;
   						case 1: Tag_v3 = Game.Apc1_V3; break;
   						case 2: Tag_v3 = Game.Apc2_V3; break;
   						case 3: Tag_v3 = Game.Apc3_V3; break;
   					}				
   				}
   				if(Volley_on==1)
   				{
   					switch (NpcStart_ID)
   					{
   						default: Tag_v3 = new Vector3(Game.Player_V3.x+Volley_X,Game.Player_V3.y+Volley_Y,Game.Player_V3.z); break;
   						case 1: Tag_v3 = new Vector3(Game.Apc1_V3.x+Volley_X,Game.Apc1_V3.y+Volley_Y,Game.Apc1_V3.z); break;
   						case 2: Tag_v3 = new Vector3(Game.Apc2_V3.x+Volley_X,Game.Apc2_V3.y+Volley_Y,Game.Apc2_V3.z); break;
   						case 3: Tag_v3 = new Vector3(Game.Apc3_V3.x+Volley_X,Game.Apc3_V3.y+Volley_Y,Game.Apc3_V3.z); break;
   					}
   				}
       		break;
    		case "Npc_Top":
    			Game.Npc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));	
  				if(Volley_on==0)
   				{
					switch (NpcStart_ID)
   					{
   						default: Tag_v3 = Game.Player_V3; break;
   						case 1: Tag_v3 = Game.Apc1_V3; break;
   						case 2: Tag_v3 = Game.Apc2_V3; break;
   						case 3: Tag_v3 = Game.Apc3_V3; break;
   					}		
   				}
   				if(Volley_on==1)
   				{
   					switch (NpcStart_ID)
   					{
   						default: Tag_v3 = new Vector3(Game.Player_V3.x+Volley_X,Game.Player_V3.y+Volley_Y,Game.Player_V3.z); break;
   						case 1: Tag_v3 = new Vector3(Game.Apc1_V3.x+Volley_X,Game.Apc1_V3.y+Volley_Y,Game.Apc1_V3.z); break;
   						case 2: Tag_v3 = new Vector3(Game.Apc2_V3.x+Volley_X,Game.Apc2_V3.y+Volley_Y,Game.Apc2_V3.z); break;
   						case 3: Tag_v3 = new Vector3(Game.Apc3_V3.x+Volley_X,Game.Apc3_V3.y+Volley_Y,Game.Apc3_V3.z); break;
   					}
   				}
    		break;
    		case "Apc":
    			Game.Apc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
   				if(Volley_on==0){Tag_v3 = TagID_v3;}
   				if(Volley_on==1){Tag_v3 = new Vector3(TagID_v3.x+Volley_X,TagID_v3.y+Volley_Y,TagID_v3.z);}
    		break;
    		case "Apc_Top":
    			Game.Apc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));	
   				if(Volley_on==0){Tag_v3 = TagID_v3;}
   				if(Volley_on==1){Tag_v3 = new Vector3(TagID_v3.x+Volley_X,TagID_v3.y+Volley_Y,TagID_v3.z);}
    		break;
    	}
    	// A positive Wait_Timer holds the bullet in place until LateUpdate counts it down.
    	if(Wait_Timer>0)
    	{
    		Wait_on=true;    		
    	}
    	Hit_on=false;
    	on=false;
    }

    void FixedUpdate()
    {

    }
    
    void LateUpdate()
    {  	
    	// Entering town removes the bullet at once, with no explosion.
    	if(Game.InTown)
			{Destroy(this.gameObject);}
    	// After a hit: spawn the explosion, remove the object after 1.5 s, clear the tag so tag
    	// comparisons stop matching it, and hide the icon, which must be assigned.
    	if(Hit_on==true && on==false)
    	{ 
            on=true;          
            Instantiate(Effect_baozha, transform.position, transform.rotation);            
    		Destroy(gameObject, 1.5f);
    		tag = "Untagged";
 			icon.gameObject.SetActive(false); 		
    	}  	  	

    	if(Hit_on==false)
    	{
    		// With tracking on, the aim point is recomputed every frame instead of staying where
    		// Start put it.
    		if(Track_on==1)
    		{
		    	if(Name=="Player" || Name=="Apc" || Name=="Apc_Top")
		    	{
			    	if(TagID_obj!=null)
			    	{
			    		TagID_v3 = TagID_obj.transform.position;
			    	}
			    	// If the target is gone, the shared lock ID is cleared so later shots fall
			    	// back to the track ID; TagID_v3 keeps the last position seen.
			    	if(TagID_obj==null)
			    	{
			    		Game.Tag_npcTag_ID=0;
			    	}
		    	}
		    	To_Tag_Value=0.1f;
    			switch (Name)
    			{
		    		case "Player":
		    			// Only Se shells follow the target's new position. Other Player shells
		    			// keep the aim point from Start, and no volley offset is added here.
		    			if(Pao_Type=="Se")
		    			{Tag_v3 = TagID_v3;}
		    		break;
		    		case "Npc":
		   				if(Volley_on==0)
		   				{
		   					switch (NpcStart_ID)
		   					{
		   						default: Tag_v3 = Game.Player_V3; break;
		   						case 1: Tag_v3 = Game.Apc1_V3; break;
		   						case 2: Tag_v3 = Game.Apc2_V3; break;
		   						case 3: Tag_v3 = Game.Apc3_V3; break;
		   					}				
		   				}
		   				if(Volley_on==1)
		   				{
		   					switch (NpcStart_ID)
		   					{
		   						default: Tag_v3 = new Vector3(Game.Player_V3.x+Volley_X,Game.Player_V3.y+Volley_Y,Game.Player_V3.z); break;
		   						case 1: Tag_v3 = new Vector3(Game.Apc1_V3.x+Volley_X,Game.Apc1_V3.y+Volley_Y,Game.Apc1_V3.z); break;
		   						case 2: Tag_v3 = new Vector3(Game.Apc2_V3.x+Volley_X,Game.Apc2_V3.y+Volley_Y,Game.Apc2_V3.z); break;
		   						case 3: Tag_v3 = new Vector3(Game.Apc3_V3.x+Volley_X,Game.Apc3_V3.y+Volley_Y,Game.Apc3_V3.z); break;
		   					}
		   				}
		       		break;
		    		case "Npc_Top":
		  				if(Volley_on==0)
		   				{
							switch (NpcStart_ID)
		   					{
		   						default: Tag_v3 = Game.Player_V3; break;
		   						case 1: Tag_v3 = Game.Apc1_V3; break;
		   						case 2: Tag_v3 = Game.Apc2_V3; break;
		   						case 3: Tag_v3 = Game.Apc3_V3; break;
		   					}		
		   				}
		   				if(Volley_on==1)
		   				{
		   					switch (NpcStart_ID)
		   					{
		   						default: Tag_v3 = new Vector3(Game.Player_V3.x+Volley_X,Game.Player_V3.y+Volley_Y,Game.Player_V3.z); break;
		   						case 1: Tag_v3 = new Vector3(Game.Apc1_V3.x+Volley_X,Game.Apc1_V3.y+Volley_Y,Game.Apc1_V3.z); break;
		   						case 2: Tag_v3 = new Vector3(Game.Apc2_V3.x+Volley_X,Game.Apc2_V3.y+Volley_Y,Game.Apc2_V3.z); break;
		   						case 3: Tag_v3 = new Vector3(Game.Apc3_V3.x+Volley_X,Game.Apc3_V3.y+Volley_Y,Game.Apc3_V3.z); break;
		   					}
		   				}
		    		break;
		    		case "Apc":
		   				if(Volley_on==0){Tag_v3 = TagID_v3;}
		   				if(Volley_on==1){Tag_v3 = new Vector3(TagID_v3.x+Volley_X,TagID_v3.y+Volley_Y,TagID_v3.z);}
		    		break;
		    		case "Apc_Top":
		   				if(Volley_on==0){Tag_v3 = TagID_v3;}
		   				if(Volley_on==1){Tag_v3 = new Vector3(TagID_v3.x+Volley_X,TagID_v3.y+Volley_Y,TagID_v3.z);}
		    		break;
		    	}
    		}
    		// The wait runs before any turning or moving. The lifetime timer below keeps counting
    		// during it.
    		if(Wait_on)
    		{
    			Wait_Timer-=Time.deltaTime;
    			if(Wait_Timer<=0)
    			{
    				Wait_on=false;
    				Wait_Timer=0;
    			}
    		}
    		if (Wait_on==false && Hit_on==false)
    		{
    			if(Name=="Player" || Name=="Apc" || Name=="Apc_Top")
    			{
    				// Takes the angle of the line to the aim point, then adds or subtracts 90 so
    				// the bullet's up axis faces it. Example: an aim point straight to the right
    				// gives dy 0 and a negative dx, so atan is 0 and 0 - 90 = -90, and Euler z -90
    				// points up toward +x. An aim point straight below gives dx 0 and a positive
    				// dy, so atan(+infinity) is 90 and 90 + 90 = 180.
    				rot_z_temp = Mathf.Rad2Deg*Mathf.Atan((transform.position.y-Tag_v3.y)/(transform.position.x-Tag_v3.x));			
					if(transform.position.x - Tag_v3.x <0)
					{rot_z_temp = rot_z_temp - 90 ;}
					else {rot_z_temp = rot_z_temp + 90 ;}
    			}
    			if(Name=="Npc" || Name=="Npc_Top")
    			{
    				rot_z_temp = Mathf.Rad2Deg*Mathf.Atan((transform.position.y-Tag_v3.y)/(transform.position.x-Tag_v3.x));			
					if(transform.position.x - Tag_v3.x <0 )
					{rot_z_temp = rot_z_temp - 90 ;}
					else {rot_z_temp = rot_z_temp + 90 ;}
    			}
				if(Rot_on==0)
				{
					rot_z = rot_z_temp;
				}
				// Swing mode sets the heading 30 degrees to one side of the aim, and switches
				// sides every Rot_CD seconds.
				if(Rot_on==1)
				{
					if((Rot_timer+=Time.deltaTime) >= Rot_CD)
					{
						Rot_timer=0;	
						// Rot_temp_on stops the second test from undoing the flip the first test
						// just made in the same tick; it is cleared right after.
						if(Rot_temp==0 && Rot_temp_on==false)
						{
							Rot_temp=1;
							Rot_temp_on=true;
						}
						if(Rot_temp==1 && Rot_temp_on==false)
						{
							Rot_temp=0;
							Rot_temp_on=true;
						}
						Rot_temp_on=false;
					}		
					// A Rot_temp other than 0 or 1 matches neither case, so rot_z keeps its
					// previous value.
					switch (Rot_temp)
					{
						case 0: rot_z = rot_z_temp+30;	break;
						case 1: rot_z = rot_z_temp-30;	break;					
					}
				}

				
				// With speed_Start_on set to 1, the first 0.05 s of movement uses speed_Start and
				// later frames use speed. This timer only counts frames in which the bullet moves.
				if(speed_Start_on==1)
				{
					speed_tab_timer += Time.deltaTime;	
					if(speed_tab_timer <= 0.05)
					{Speed=speed_Start;}
					if(speed_tab_timer > 0.05)
					{Speed=speed;}
				}
				if(speed_Start_on==0)
				{Speed=speed;}

				// MoveTowardsAngle turns at most RotSpeed*deltaTime degrees per frame, the short
				// way round. At 500 degrees per second and 0.02 s per frame, that is up to 10
				// degrees.
				transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(this.transform.eulerAngles.z, rot_z, RotSpeed * Time.deltaTime));				
				// Moves along the bullet's own up axis, so its direction comes only from the
				// rotation.
				transform.Translate (Vector3.up * Time.deltaTime*Speed);
			}

			// The bullet is finished when its lifetime reaches Dead_timer or its x and y fall
			// inside the square of half-width To_Tag_Value around Tag_v3; z is ignored.
			if((timer+=Time.deltaTime) >= Dead_timer || 
				(transform.position.x <= Tag_v3.x+To_Tag_Value && transform.position.y <= Tag_v3.y+To_Tag_Value && 
				 transform.position.x >= Tag_v3.x-To_Tag_Value && transform.position.y >= Tag_v3.y-To_Tag_Value))
			{
				timer = 0;
				Hit_on=true;
			}
    	}    	
    }
    /// <summary>
    /// Only a bullet not yet finished reacts. Which tags stop it depends on the shooter kind and
    /// Pao_Type.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
    	if(Hit_on==false)
    	{
    	switch (Name)
    			{
    				case "Player":
    				// Hitting an Npc body re-rolls player damage before finishing.
    				if (other.tag == "Npc")
    				{
    					if(Pao_Type=="Zhupao")
   						{Game.Player_Atk = Random.Range((int)((Player.Atk_Zhupao_bullet)*0.9),(int)((Player.Atk_Zhupao_bullet)*1.1));}
   						if(Pao_Type=="Fupao")
    					{Game.Player_Atk = Random.Range((int)((Player.Atk_Fupao_bullet)*0.9),(int)((Player.Atk_Fupao_bullet)*1.1));}
    					if(Pao_Type=="Se")
   						{Game.Player_Atk = Random.Range((int)((Player.Atk_SE_bullet)*0.9),(int)((Player.Atk_SE_bullet)*1.1));}
    					Hit_on=true;
    				}
    				// Npc_Zhupao_Hit stops Zhupao shells. Fupao shells stop on any of the three
    				// Npc hit tags, and Se shells stop on the Zhupao and Se tags. Npc_AThood and
    				// Boss_AThood stop every type.
    				if (other.tag == "Npc_Zhupao_Hit" && Pao_Type=="Zhupao")
    				{
    					Hit_on=true;
    				}
    				if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Fupao")
    					{Hit_on=true;}
    				}
    				if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Se")
    					{Hit_on=true;}
    				}    				
    				if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood")
    				{Hit_on=true;}   				
    				break;
    				case "Npc":
    				if (other.tag == "Player" || other.tag == "Apc")
    				{
    					Game.Npc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
    					Hit_on=true;
    				}
    				// Npc shells follow the same per-gun-type rules, matched against both the
    				// Player and the Apc versions of each hit tag.
    				if (other.tag == "Player_Zhupao_Hit" && Pao_Type=="Zhupao" || other.tag == "Apc_Zhupao_Hit" && Pao_Type=="Zhupao")
    				{
    					Hit_on=true;
    				}
    				if ((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type=="Fupao" || 
    					(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type=="Fupao")
    				{
    					Hit_on=true;
    				}
    				if ((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type=="Se" || 
    					(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type=="Se")
    				{
    					Hit_on=true;
    				}
    				if (other.tag == "Player_AThood" || other.tag == "Boss_AThood")
    				{Hit_on=true;}    				
    				break;
    				case "Npc_Top":
    				if (other.tag == "Player" || other.tag == "Apc")
    				{
    					Game.Npc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
    					Hit_on=true;
    				}
    				if (other.tag == "Player_Zhupao_Hit" && Pao_Type=="Zhupao" || other.tag == "Apc_Zhupao_Hit" && Pao_Type=="Zhupao")
    				{
    					Hit_on=true;
    				}
    				if ((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Fupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type=="Fupao" || 
    					(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Fupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type=="Fupao")
    				{
    					Hit_on=true;
    				}
    				if ((other.tag == "Player_Zhupao_Hit" || other.tag == "Player_Se_Hit") && Pao_Type=="Se" || 
    					(other.tag == "Apc_Zhupao_Hit" || other.tag == "Apc_Se_Hit") && Pao_Type=="Se")
    				{
    					Hit_on=true;
    				}
    				if (other.tag == "Player_AThood" || other.tag == "Boss_AThood")
    				{Hit_on=true;}    				
    				break;
    				case "Apc":
    				if (other.tag == "Npc")
    				{
    					Game.Apc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
    					Hit_on=true;
    				}
    				if (other.tag == "Npc_Zhupao_Hit" && Pao_Type=="Zhupao")
    				{
    					Hit_on=true;
    				}
    				if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Fupao")
    					{Hit_on=true;}
    				}
    				if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Se")
    					{Hit_on=true;}
    				}
    				 if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood")
    				{Hit_on=true;}   				
    				break;
    				case "Apc_Top":
    				 if (other.tag == "Npc")
    				{
    					Game.Apc_Atk = Random.Range((int)((Atk_Num)*0.9),(int)((Atk_Num)*1.1));
    					Hit_on=true;
    				}
    				 if (other.tag == "Npc_Zhupao_Hit" && Pao_Type=="Zhupao")
    				{
    					Hit_on=true;
    				}
    				 if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Fupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Fupao")
    					{Hit_on=true;}
    				}
    				 if (other.tag == "Npc_Zhupao_Hit" || other.tag == "Npc_Se_Hit")
    				{
    					if(Pao_Type=="Se")
    					{Hit_on=true;}
    				}
    				 if (other.tag == "Npc_AThood" || other.tag == "Boss_AThood")
    				{Hit_on=true;}   				
    				break;
    			}
    			// Scene contact finishes every kind except the two Top kinds.
    			if (other.tag == "Scene" && Name!="Apc_Top" && Name!="Npc_Top" )//除Top类外，碰到Scene直接爆
    			{Hit_on=true;}
    	}
	}


    /// <summary>
    /// Unlike Enter, this check repeats on every physics step of the overlap and does not test
    /// Hit_on. Setting Hit_on again is harmless because the on flag limits the explosion to one
    /// run.
    /// </summary>
    void OnTriggerStay2D(Collider2D other)
    {
		if (other.tag == "Scene" && Name!="Apc_Top" && Name!="Npc_Top")//除Top类外，碰到Scene直接爆
		{Hit_on=true;}
    }
}

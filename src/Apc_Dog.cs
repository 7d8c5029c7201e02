/*
 * Drives an NPC whose behaviour is chosen by Num. LateUpdate stores the planar distance to
 * Game.Player_V3 and a tip position, and FixedUpdate reads them on its next step, so its decisions
 * use values from the last rendered frame. With Num 0 the NPC walks to the player whenever it is
 * within See_Num and barks at random intervals, and otherwise wanders around Start_v3. With Num 1
 * it wanders until a click sets Come_on, then follows the player until close and wanders again
 * from where it stopped.
 */
using UnityEngine;

public class Apc_Dog : MonoBehaviour {
    //与主角的距离
    private float Juli;
    //大统一时间
    private float timer_temp;
    //大统一种类
    public int Num;
    //大统一来的标示
    private bool Come_on;
    /// <summary>
    /// Prefab spawned at the NPC's position and rotation on every bark, both timed and clicked.
    /// </summary>
    public GameObject Dog_say;
    //靠近主角的距离
    private float toPlayer_V3;
    //旋转的角度
    private float Rot_z;
    //靠近主角判定
    public float See_Num;
    //靠近的目标
    private Vector3 Tag_v3;
    //速度
    public float Speed;
    //伤害Ui的位置
    public GameObject Behit_Get;
    /// <summary>
    /// The NPC's x and y with z fixed at -50, refreshed every LateUpdate and passed to
    /// UI_fire.Little_Tip as the tip position.
    /// </summary>
    private Vector3 Behit_num_v3;


    public Animator Apc_an;
    //奔跑的时间
    private float timer_run;
    //奔跑的目标
    private Vector3 run_on_tag;
    /// <summary>
    /// Centre of the wander area, moved to the current position whenever the NPC stops next to the
    /// player.
    /// </summary>
    private Vector3 Start_v3;

    //说话的时间
    private float Say_timer;
    /// <summary>
    /// The wander target starts at the spawn point, so the NPC stands still until the first timer
    /// runs out; integer Random.Range(3, 10) returns 3 to 9, so that takes 3 to 9 seconds.
    /// </summary>
    void Start () {
        Start_v3 = transform.position;
        run_on_tag = Start_v3;
        // Half-width of the square around the player in which following stops: the NPC has arrived
        // when both x and y are within 0.5 of the player.
        Juli = 0.5f;
        timer_temp = Random.Range(3, 10);
        Come_on = false;
    }
	
	
	
	private void LateUpdate()
    {
        toPlayer_V3 = Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
        Behit_num_v3 = new Vector3(this.transform.position.x, this.transform.position.y, -50);
    }

    private void FixedUpdate()
    {
        if (Num == 0)
        {
            if (toPlayer_V3 <= See_Num)
            {
                // Being outside the 0.5 square on either axis means the NPC is still approaching;
                // this is a per-axis test, not the distance stored in toPlayer_V3.
                if (transform.position.x > Game.Player_V3.x + Juli || transform.position.y > Game.Player_V3.y + Juli || transform.position.x < Game.Player_V3.x - Juli || transform.position.y < Game.Player_V3.y - Juli)
                {
                   
                    //开始计算怪物的角度
                    Rot_z = Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x)) * Mathf.Rad2Deg;
                    
                    // Atan only covers -90 to 90 degrees, so the sign of dx (NPC minus target)
                    // picks the half plane and the ±90 turns local up toward the target. Example:
                    // a target directly right gives dx < 0, Atan(0) = 0 and Rot_z = -90, which
                    // points up to the right. A target directly above gives dx = 0 and dy < 0, a
                    // ratio of negative infinity, Atan of -90, then +90, so up stays up.
                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Rot_z = Rot_z - 90;
                    }
                    else { Rot_z = Rot_z + 90; }
                    transform.localEulerAngles = new Vector3(0, 0, Rot_z);
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Apc_an.Play("Move");

                    
                }
                else
                {
                    
                    // Switches to Wait only after the current clip has played through once
                    // (normalizedTime reaches 1).
                    if (Apc_an.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
                    {
                        Apc_an.Play("Wait");
                    }
                    // Re-centring here means that once the player leaves See_Num, the NPC wanders
                    // around the spot where it stopped.
                    Start_v3 = transform.position;
                }
                // Say_timer counts only while the player is in range. timer_temp is shared with
                // the wander timer, so a reset by either one sets a new 3 to 9 second limit for
                // both.
                if ((Say_timer += Time.deltaTime) >= timer_temp)
                {
                    timer_temp = Random.Range(3, 10);
                    Say_timer = 0;
                    
                    Instantiate(Dog_say, transform.position, transform.rotation);
                    UI_fire.Little_Tip(Behit_num_v3, "汪！");
                }
            }
            else {
                // These nested checks and the test below use opposite conditions on the same 0.1
                // square around run_on_tag, so exactly one of Wait or the move runs each step.
                if (transform.position.x <= run_on_tag.x + 0.1)
                {
                    if (transform.position.y <= run_on_tag.y + 0.1)
                    {
                        if (transform.position.x >= run_on_tag.x - 0.1)
                        {
                            if (transform.position.y >= run_on_tag.y - 0.1)
                            {
                                Apc_an.Play("Wait");
                            }
                        }
                    }
                }


                if (transform.position.x > run_on_tag.x + 0.1 || transform.position.y > run_on_tag.y + 0.1 || transform.position.x < run_on_tag.x - 0.1 || transform.position.y < run_on_tag.y - 0.1)
                {
                    //开始计算怪物的角度
                    Rot_z = Mathf.Atan((transform.position.y - run_on_tag.y) / (transform.position.x - run_on_tag.x)) * Mathf.Rad2Deg;
                    if (transform.position.x - run_on_tag.x < 0)
                    {
                        Rot_z = Rot_z - 90;
                    }
                    else { Rot_z = Rot_z + 90; }
                    transform.localEulerAngles = new Vector3(0, 0, Rot_z);
                    Apc_an.Play("Move");
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);


                }
                // Integer Random.Range(-3, 3) yields -3 to 2. A Start_v3 of (0, 0) therefore gives
                // targets from (-3, -3) to (2, 2), drawn whether or not the last target was
                // reached.
                if ((timer_run += Time.deltaTime) >= timer_temp)
                {
                    timer_temp = Random.Range(3, 10);
                    timer_run = 0;
                    run_on_tag = new Vector3(Start_v3.x + Random.Range(-3, 3), Start_v3.y + Random.Range(-3, 3), Start_v3.z);
                }
            }

         }
        if (Num == 1)
        {
            // Only a click sets Come_on. While it is set, the NPC follows the player at any
            // distance.
            if (Come_on == true)
            {
                
                if (transform.position.x > Game.Player_V3.x + Juli || transform.position.y > Game.Player_V3.y + Juli || transform.position.x < Game.Player_V3.x - Juli || transform.position.y < Game.Player_V3.y - Juli)
                {
                    //开始计算怪物的角度
                    Rot_z = Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x)) * Mathf.Rad2Deg;
                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Rot_z = Rot_z - 90;
                    }
                    else { Rot_z = Rot_z + 90; }
                    // Unlike Num 0, the turn is capped at 300 degrees per second, so the NPC
                    // curves toward the player.
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Rot_z, 300 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Apc_an.Play("Move");
                }
                else { Come_on = false;
                    Apc_an.Play("Wait");
                    Start_v3 = transform.position;
            }
            }
            if (Come_on == false)
            {

                // Within 3 units the NPC only waits, and its wander timer does not advance.
                if (toPlayer_V3 >3)
                {
                    if (transform.position.x <= run_on_tag.x + 0.1)
                    {
                        if (transform.position.y <= run_on_tag.y + 0.1)
                        {
                            if (transform.position.x >= run_on_tag.x - 0.1)
                            {
                                if (transform.position.y >= run_on_tag.y - 0.1)
                                {
                                    Apc_an.Play("Wait");
                                }
                            }
                        }
                    }


                    if (transform.position.x > run_on_tag.x + 0.1 || transform.position.y > run_on_tag.y + 0.1 || transform.position.x < run_on_tag.x - 0.1 || transform.position.y < run_on_tag.y - 0.1)
                    {
                        //开始计算怪物的角度
                        Rot_z = Mathf.Atan((transform.position.y - run_on_tag.y) / (transform.position.x - run_on_tag.x)) * Mathf.Rad2Deg;
                        if (transform.position.x - run_on_tag.x < 0)
                        {
                            Rot_z = Rot_z - 90;
                        }
                        else { Rot_z = Rot_z + 90; }
                        transform.localEulerAngles = new Vector3(0, 0, Rot_z);
                        Apc_an.Play("Move");
                        transform.Translate(Vector3.up * Time.deltaTime * Speed);


                    }
                    if ((timer_run += Time.deltaTime) >= timer_temp)
                    {
                        timer_temp = Random.Range(3, 10);
                        timer_run = 0;
                        run_on_tag = new Vector3(Start_v3.x + Random.Range(-3, 3), Start_v3.y + Random.Range(-3, 3), Start_v3.z);
                    }
                }
                if (toPlayer_V3 <= 3)
                {
                    Apc_an.Play("Wait");
                }
            }
         }


        
    }


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (Num == 1)
        {
            if (other.tag == "Scene")
            {
                // 20 exceeds every possible timer_temp, which is at most 9, so the next wander
                // step draws a new target instead of keeping the current one.
                timer_run = 20;
                Apc_an.Play("Wait");
            }
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        
    }
    private void OnTriggerStay2D(Collider2D other)
    {
        
    }

    private void OnMouseDown()
    {
        if (UI_fire.UI_open == false)
        {
            // A click barks only when neither Autoing flag is set; for Num 1 it also starts
            // following.
            if (Player.Autoing == false && Player_1.Autoing == false)
            {
                UI_fire.Little_Tip(Behit_num_v3, "汪！");
                Instantiate(Dog_say, transform.position, transform.rotation);
                if (Num == 1)
                {
                    Come_on = true;
                }
            }
            
            // While either flag is set, the click shows a message at the player's position
            // instead.
            if (Player.Autoing == true || Player_1.Autoing == true)
            {
                UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
            }
        }
    }

}

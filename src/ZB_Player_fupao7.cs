/*
 * Steers one floating drone that follows the player and, while active, circles and shoots at the
 * current target. Update measures 2D distances and sets on when User_Num is 0, Player.Autoing and
 * Player.Fire_fupao_on are true, Fupao7_Bullet is above 0, Player_fupao_OK is true and Fupao_Num
 * is 6. FixedUpdate then either flies back toward the player or orbits the target and fires on a
 * cooldown. LateUpdate picks the speed and schedules a 2-second recall to the player when any of
 * three conditions holds: InTown, more than 40 units away, or ZB_All.ReTurn.
 */
using UnityEngine;

public class ZB_Player_fupao7 : MonoBehaviour {
    /// <summary>
    /// Num 0 gives a -5 degree follow skew and any other value +5. Rot_temp copies Num, and only 0
    /// and 1 have close-range cases, so other values keep the last heading near the target.
    /// </summary>
    public int Num;
    bool on;
    public Animator top_an;
    public GameObject Bullet_obj;

    float RotV3_z_temp;
    Vector3 Start_Rotv3;
    float toPlayer_V3;
    float Tank_rot_z;
    float Tank_rot_z_temp;
    public GameObject Paotai_rot;
    float Paotai_rot_z;
    int See_Num;
    Vector3 Tag_v3;
    float toNpc_V3;
    int Rot_temp;
    float Num_temp;
    float Speed;
    public Animator fire_an;
    public GameObject Hitdian;
    float Hit_cd;
    public GameObject an_all;
    bool ReTurn_on;
    float ReTurn_timer;
    public GameObject Penhuo;

    void Start()
    {
        on = false;
        Hit_cd = 0;
        Rot_temp = Num;
        // Integer division turns 20 into bands: above 10 (approach), from above 6 up to 10
        // (60-degree turn) and 6 or less (90-degree turn).
        See_Num = 20;
        // For example, Fupao7_Lv 5 gives 2.5 + 1.0 = 3.5 units per second while firing.
        Speed = 2.5f + Player_Fupao.Fupao7_Lv * 0.2f;
        if(Num == 0)
        {
            Num_temp = -5;
        }
        else
        {
            Num_temp = 5;
        }

        ReTurn();
    }
    void Update ()
    {
        // Only x and y are used, so differences in z do not count toward either distance.
        toPlayer_V3 =Mathf.Sqrt((Game.Player_V3.x - transform.position.x) * (Game.Player_V3.x - transform.position.x) + (Game.Player_V3.y - transform.position.y) * (Game.Player_V3.y - transform.position.y));
        // Uses the Tag_v3 from the previous FixedUpdate, so the range band lags a target change by
        // one step.
        toNpc_V3 = Mathf.Sqrt((Tag_v3.x - transform.position.x) * (Tag_v3.x - transform.position.x) + (Tag_v3.y - transform.position.y) * (Tag_v3.y - transform.position.y));

        if(Game.User_Num == 0 && Player.Autoing == true && Player_Fupao.Fupao7_Bullet > 0 && Game.Player_fupao_OK == true && Player.Fire_fupao_on == true && Player_Fupao.Fupao_Num == 6)
        {
            on = true;
        }
        else
        {
            on = false;
        }
    }
    void ReTurn()
    {
        if (Game.User_Num == 0)
        {
            // Only User_Num 0 repositions. Penhuo is shown again after LateUpdate hid it when the
            // recall began.
            Penhuo.gameObject.SetActive(true);
            transform.position = Game.Player_V3;
            RotV3_z_temp = Random.Range(-100, 100);
            // Random.Range on ints excludes 100, so the value lies in -1.00 to 0.99. It is written
            // straight into the quaternion's z component.
            Start_Rotv3 = new Vector3(transform.rotation.x, transform.rotation.y, RotV3_z_temp / 100);
            transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y, Start_Rotv3.z, transform.rotation.w);
        }
    }
    void LateUpdate()
    {
        // ReTurn_on is re-set on every frame a condition holds, so the timer keeps running and the
        // drone snaps to the player every 2 seconds until it clears.
        if(Game.InTown == true || toPlayer_V3 >= 40 || ZB_All.ReTurn == true)
        {
            ReTurn_on = true;
            Penhuo.gameObject.SetActive(false);
        }

        if(ReTurn_on == true)
        {
            ReTurn_timer += Time.deltaTime;
            if(ReTurn_timer >= 2)
            {
                ReTurn_timer = 0;
                ReTurn_on = false;
                ReTurn();
            }
        }

        // Recomputed every frame, so a level change applies at once. Outside firing mode the speed
        // drops to a fixed 1.8.
        if(Player.Autoing == true && Player.Fire_fupao_on == true)
        {
            Speed = 2.5f + Player_Fupao.Fupao7_Lv * 0.2f;
        }
        if(Player.Autoing == false || Player.Fire_fupao_on == false)
        {
            Speed = 1.8f;
        }
    }
    void FixedUpdate()
    {
        if(on == false)
        {
            top_an.Play("off");
            if (Game.User_Num == 0)
            {
                // Moves only while more than 1 unit from the player on x or y, so it hovers inside
                // a 2x2 box.
                if (transform.position.x > Game.Player_V3.x + 1 || transform.position.y > Game.Player_V3.y + 1 || transform.position.x < Game.Player_V3.x - 1 || transform.position.y < Game.Player_V3.y - 1)
                {
                    // 57.29578 turns radians into degrees, and ±90 by the sign of dx gives a
                    // heading from local up. For example, with the drone at (0,0) and the player
                    // at (10,0), atan(0) is 0 and dx is negative, so the heading is -90. That
                    // points up toward +x, which Translate then follows.
                    Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Game.Player_V3.y) / (transform.position.x - Game.Player_V3.x));
                    if (transform.position.x - Game.Player_V3.x < 0)
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp - 90;
                    }
                    else
                    {
                        Tank_rot_z_temp = Tank_rot_z_temp + 90;
                    }
                    Tank_rot_z = Tank_rot_z_temp + Num_temp;
                    // The body turns at most 100 degrees per second and the turret 300, and
                    // MoveTowardsAngle takes the shorter way around.
                    transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
                    transform.Translate(Vector3.up * Time.deltaTime * Speed);
                    Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Tank_rot_z, 300 * Time.deltaTime));
                }
            }
        }
        if(on == true)
        {
            top_an.Play("on");
            // A nonzero Tag_npcTag_ID picks Game.TagID_v3, otherwise Game.Tag_npc_v3.
            if (Game.Tag_npcTag_ID != 0)
            {
                Tag_v3 = Game.TagID_v3;
            }
            else
            {
                Tag_v3 = Game.Tag_npc_v3;
            }

            Tank_rot_z_temp = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
            if (transform.position.x - Tag_v3.x < 0)
            {
                Tank_rot_z_temp = Tank_rot_z_temp - 90;
            }
            else
            {
                Tank_rot_z_temp = Tank_rot_z_temp + 90;
            }

            if(toNpc_V3 > See_Num/2)
            {
                Tank_rot_z = Tank_rot_z_temp + Num_temp;
            }
            if(toNpc_V3 <= See_Num /2 && toNpc_V3 > See_Num / 3)
            {
                switch(Rot_temp)
                {
                    case 0:
                        Tank_rot_z = Tank_rot_z_temp + 60;
                        break;
                    case 1:
                        Tank_rot_z = Tank_rot_z_temp - 60;
                        break;
                }
            }
            if(toNpc_V3 <= See_Num / 3)
            {
                switch (Rot_temp)
                {
                    case 0:
                        Tank_rot_z = Tank_rot_z_temp + 90;
                        break;
                    case 1:
                        Tank_rot_z = Tank_rot_z_temp - 90;
                        break;
                }
            }
            transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, 100 * Time.deltaTime));
            transform.Translate(Vector3.up * Time.deltaTime * Speed);

            // The turret aims straight at the target with no Num_temp offset, turning up to 180
            // degrees per second, so it keeps tracking while the body circles.
            Paotai_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Tag_v3.y) / (transform.position.x - Tag_v3.x));
            if (transform.position.x - Tag_v3.x < 0)
            {
                Paotai_rot_z = Paotai_rot_z - 90;
            }
            else
            {
                Paotai_rot_z = Paotai_rot_z + 90;
            }
            Paotai_rot.transform.rotation = Quaternion.Euler(0, 0, Mathf.MoveTowardsAngle(Paotai_rot.transform.eulerAngles.z, Paotai_rot_z, 180 * Time.deltaTime));

            // Each shot spends one Fupao7_Bullet. Once that reaches 0, Update clears on and firing
            // stops.
            Hit_cd += Time.deltaTime;
            if(Hit_cd >= Game.Player_fupao_HitCD)
            {
                Instantiate(Bullet_obj, Hitdian.transform.position, Hitdian.transform.rotation);
                fire_an.Play("fire");
                Hit_cd = 0;
                Player_Fupao.Fupao7_Bullet -= 1;
            }
        }
    }
}

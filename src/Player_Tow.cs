/*
 * Moves a towed object behind the Player_TowDian point. Start hides its visuals and, for Num 101,
 * turns towing on only when FeederTask_00006 is at stage 2. Update measures the distance to the
 * tow point and makes the collider solid after two seconds. LateUpdate snaps the object onto the
 * tow point when the static ReTurn is set, then steers it toward that point.
 * Tombstone_FeederTask_00006_on stores where it stopped and ends the tow.
 */
using UnityEngine;

public class Player_Tow : MonoBehaviour
{
    public int Num;

    private float Waittimer = 0.0f;
    bool Tow_On;
    public GameObject Player_TowDian;
    Vector3 Player_TowDian_V3;
    float toPlayer_Tow_V3;

    float RotV3_z_temp;
    float Tank_rot_z;
    float Speed;
    float Near_temp;
    public GameObject All_obj;

    /// <summary>
    /// Static, so any script can request a snap back; Start also sets it so the object is placed on
    /// the first eligible LateUpdate.
    /// </summary>
    public static bool ReTurn = false;

    public Collider2D Box;
    private bool Box_on;
    private float Box_waittimer;

    public GameObject Tuowei_obj;
    public static bool Tombstone_FeederTask_00006_on;

    // Use this for initialization
    void Start()
    {
        Tow_On = false;
        ReTurn = true;
        Near_temp = 0.3f;
        if (Tuowei_obj != null)
        {
            Tuowei_obj.gameObject.SetActive(false);
        }


        All_obj.gameObject.SetActive(false);

        Box.isTrigger = true;
        Box_on = false;

        switch (Num)
        {
            case 101:
                if (FeederTask_00006.FeederTask_00006_Save == 2)
                {
                    Tow_On = true;
                    Player.Tow_on = true;
                }
                else
                {
                    Tow_On = false;
                    // The object is not disabled but moved to 9999999, 9999999.
                    transform.position = new Vector3(9999999, 9999999, 0);
                }
                break;
        }

        Tombstone_FeederTask_00006_on = false;
    }

    // Update is called once per frame
    void Update()
    {


        if (Tow_On)
        {
            Player_TowDian_V3 = Player_TowDian.transform.position;
            toPlayer_Tow_V3 = Mathf.Sqrt((Player_TowDian_V3.x - transform.position.x) * (Player_TowDian_V3.x - transform.position.x) + (Player_TowDian_V3.y - transform.position.y) * (Player_TowDian_V3.y - transform.position.y));

            if (!Box_on)
            {
                Box.isTrigger = true;
                // Box stays a trigger for two seconds, counted only while towing. Each snap back
                // resets Box_on, so the wait restarts.
                if ((Box_waittimer += Time.deltaTime) >= 2.0f)
                {
                    Box_waittimer = 0.0f;
                    Box_on = true;
                }
            }

            if (Box_on)
            {
                Box.isTrigger = false;
            }

        }

        // The first instance whose Update sees this static flag clears it, so only that instance
        // handles the request.
        if (Tombstone_FeederTask_00006_on)
        {
            Tombstone_FeederTask_00006();
            Tombstone_FeederTask_00006_on = false;
        }


    }

    private void FixedUpdate()
    {


    }

    private void LateUpdate()
    {


        if (ReTurn)
        {
            // After ReTurn the object waits at least 0.3 seconds. Then, only while towing and
            // while Game.User_Num is 0, it shows All_obj and jumps onto the tow point position
            // cached in Update.
            if ((Waittimer += Time.deltaTime) >= 0.3f)
            {
                if (Tow_On)
                {
                    if (Game.User_Num == 0)
                    {
                        All_obj.gameObject.SetActive(true);
                        Box_on = false;

                        

                        Waittimer = 0.0f;
                        transform.position = Player_TowDian_V3;
                        ReTurn = false;
                    }
                }
                



            }
        }

        if (Tow_On && Game.User_Num == 0)
        {
            Player.Tow_on = true;
            // The object moves only when it is outside a square of half-width Near_temp (0.3)
            // around the tow point.
            if (transform.position.x > (Player_TowDian_V3.x + Near_temp) || transform.position.y > (Player_TowDian_V3.y + Near_temp) || transform.position.x < (Player_TowDian_V3.x - Near_temp) || transform.position.y < (Player_TowDian_V3.y - Near_temp))
            {
                // 57.29578 converts radians to degrees. The ±90 aims the local up axis at the tow
                // point: with the tow point directly to the left, dx is positive, Atan gives 0 and
                // +90 points up toward negative x.
                Tank_rot_z = 57.29578f * Mathf.Atan((transform.position.y - Player_TowDian_V3.y) / (transform.position.x - Player_TowDian_V3.x));
                if (transform.position.x - Player_TowDian_V3.x < 0)
                {
                    Tank_rot_z -= 90;
                }
                else
                {
                    Tank_rot_z += 90;
                }
                // A step of 10000 degrees per second is about 167 degrees per frame at 60 frames
                // per second, so the turn is nearly instant.
                transform.localEulerAngles = new Vector3(0, 0, Mathf.MoveTowardsAngle(transform.eulerAngles.z, Tank_rot_z, (100.0f * 100.0f) * Time.deltaTime));

                transform.Translate(Vector3.up * Time.deltaTime * Speed);

                if (Tuowei_obj != null)
                {
                    Tuowei_obj.gameObject.SetActive(true);
                }

            }

            // Speed depends on the distance d. If d ≤ 1 it is Game.Player_MoveSpeed, if 1 < d ≤ 3
            // it adds 1, and if d > 3 it adds 4. For example, d = 5 passes both later checks and
            // ends at base + 4.
            if (toPlayer_Tow_V3 <= 1.0f)
            {
                Speed = Game.Player_MoveSpeed;
            }
            if (toPlayer_Tow_V3 > 1.0f)
            {
                Speed = Game.Player_MoveSpeed + 1.0f;
            }
            if (toPlayer_Tow_V3 > 3.0f)
            {
                Speed = Game.Player_MoveSpeed + 4.0f;
            }

            // From 30 units away it hides and sets ReTurn, so about 0.3 seconds later it reappears
            // on the tow point.
            if (toPlayer_Tow_V3 >= 30.0f)
            {
                All_obj.gameObject.SetActive(false);
                Box_on = false;
                ReTurn = true;
            }

        }
        else
        {
            // When the object is not towing, or Game.User_Num is not 0, it is shown without its
            // trail.
            All_obj.gameObject.SetActive(true);

            if (Tuowei_obj != null)
            {
                Tuowei_obj.gameObject.SetActive(false);
            }
        }


    }

    /// <summary>
    /// 碰撞体
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
        }

        if (other.tag == "Player_Zhupao_Hit")
        {
        }
        if (other.tag == "Player_Fupao_Hit")
        {
        }
        if (other.tag == "Player_Se_Hit")
        {
        }

        if (other.tag == "Player_debuff_move")
        {
        }
        if (other.tag == "Player_debuff_auto")
        {
        }
        if (other.tag == "Player_debuff_def")
        {
        }

        if (other.tag == "Npc_Zhupao_Hit")
        {
        }
        if (other.tag == "Npc_Fupao_Hit")
        {
        }
        if (other.tag == "Npc_Se_Hit")
        {
        }

    }

    void OnTriggerExit2D(Collider2D other)
    {

    }


    void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
        }
    }

    private void OnMouseDown()
    {
        // For Num 101, a click opens NPC dialogue 9033 unless Game.UI_Town_Num is 59, where a
        // short tip appears instead. While Player.Autoing or Player_1.Autoing is set, only the
        // other tip is shown.
        if (!Player.Autoing && !Player_1.Autoing)
        {
            switch (Num)
            {
                case 101:

                    if (Game.UI_Town_Num != 59)
                    {
                        UI_NpcSay.NpcSay_on = true;
                        UI_NpcSay.NpcSay_Num = 9033;
                    }
                    else
                    {
                        UI_fire.Little_Tip(Game.Player_V3, "先离开这里");
                    }
                    break;

            }
        }

        if (Player.Autoing || Player_1.Autoing)
        {
            UI_fire.Little_Tip(Game.Player_V3, "战斗中，不要分心");
        }


    }


    /// <summary>
    /// 触发存档
    /// </summary>
    void Tombstone_FeederTask_00006()
    {
        if(Num == 101)
        {
            // Stores the map, rotation and position under fixed PlayerPrefs keys and sets
            // SpecificObject_all.ReTurn. It then ends the tow, moves the object far away and
            // clears Player.Tow_on.
            PlayerPrefs.SetInt("Tombstone_FeederTask_00006_MapID", Game.UI_Town_Num);
            PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_Rot", transform.eulerAngles.z);
            PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_X", transform.position.x);
            PlayerPrefs.SetFloat("Tombstone_FeederTask_00006_Y", transform.position.y);

            SpecificObject_all.ReTurn = true;

            Tow_On = false;
            transform.position = new Vector3(9999999, 9999999, 0);
            Player.Tow_on = false;
        }
    }
}

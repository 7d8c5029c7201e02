/*
 * Runs repeated four-lane frog races. Update spawns frogs into lanes 1–4 with distinct kinds,
 * handles restarts, and shows the result once a frog ends the race, granting the reward one time.
 * Frogs and this controller share state through static fields: frogs publish names, tips and x
 * positions and set WinnerID, Over_on and ReWard_on, while Destroy_on tells them to remove
 * themselves. LateUpdate moves the camera to follow the leading frog.
 */
using UnityEngine;

public class PlayGame_FrogRace : MonoBehaviour
{
    public GameObject Game_FlocRace_Camera;
    public GameObject Csys1;
    public GameObject Csys2;
    public GameObject Csys3;
    public GameObject Csys4;


    private bool on;

    public static bool Start_on;
    public static bool User_on;
    public static bool Over_on;
    public static bool ReStart_on;
    /// <summary>
    /// Seconds into the restart wait. It starts at 10, so the first restart completes on its first
    /// frame.
    /// </summary>
    public static float ReStart_on_timer;
    public static bool ReWard_on;
    private float ReWard_on_timer;

    public static int UseID;
    public static int WinnerID;

    private int temp;
    /// <summary>
    /// ApcIDs given to lanes 1–4, compared against new draws to keep the kinds distinct.
    /// </summary>
    public static int on_temp1;
    public static int on_temp2;
    public static int on_temp3;
    public static int on_temp4;

    public GameObject Apc_obj;
    private bool Apc_on1;
    private bool Apc_on2;
    private bool Apc_on3;
    private bool Apc_on4;

    public static string Apc_Name1;
    public static string Apc_Name2;
    public static string Apc_Name3;
    public static string Apc_Name4;
    public static string Apc_Tip1;
    public static string Apc_Tip2;
    public static string Apc_Tip3;
    public static string Apc_Tip4;
    public static float Apc_Run1;
    public static float Apc_Run2;
    public static float Apc_Run3;
    public static float Apc_Run4;

    public static bool Destroy_on;
    public static int Round;
    /// <summary>
    /// Exchange items paid for a win: 1 + Round / 3 in integer division, so rounds 0–2 pay 1 and
    /// rounds 3–5 pay 2.
    /// </summary>
    public static int GameCoin;

    /// <summary>
    /// Furthest frog x in the current race; the camera follows it.
    /// </summary>
    public static float Max_x = 0;
    public GameObject UI_view;
    public GameObject Text_winner;
    public GameObject Text_tip;
    private bool GetReward_on;

    public static int Win_Round_FrogRace;
    public static int Round_Max_FrogRace;
    // Start is called before the first frame update
    void Start()
    {
        // ReStart increments Round, so Round is set back to 0 afterward for the first race.
        ReStart();
        ReStart_on_timer =10;
        Round = 0;
        GameCoin = 1;

        Win_Round_FrogRace = PlayerPrefs.GetInt("Win_Round_FrogRace", 0);
        Round_Max_FrogRace = PlayerPrefs.GetInt("Round_Max_FrogRace", 0);
    }
    /// <summary>
    /// Resets per-race state. -11.03 is the start x shared by Max_x and the four positions, and it
    /// is also the camera's lower clamp.
    /// </summary>
    private void ReStart()
    {
        UI_view.gameObject.SetActive(false);

        on = false;
        Start_on = false;
        User_on = false;
        Over_on = false;
        UseID = 0;
   
        Apc_on1 = false;
        Apc_on2 = false;
        Apc_on3 = false;
        Apc_on4 = false;
        Max_x = -11.03f;

        Apc_Run1 = -11.03f;
        Apc_Run2 = -11.03f;
        Apc_Run3 = -11.03f;
        Apc_Run4 = -11.03f;
        Round++;
        GetReward_on = false;
    }
    // Update is called once per frame
    void Update()
    {
        // Spawning is skipped during a restart. Each frame draws one kind from 1–6, and a lane
        // fills only when all earlier lanes are filled and the draw differs from their kinds. At
        // most one lane fills per frame. Example: draws 4, 4, 2, 5, 2, 1 fill lanes 1–4 with 4, 2,
        // 5, 1 over six frames.
        if (on == false && Game.PlayGame_on &&ReStart_on==false)
        {
            temp = Random.Range(1, 7);
            if (Apc_on1 == false)
            {
                Apc_on1 = true;
                on_temp1 = temp;
                // The fields are set on Apc_obj itself before Instantiate, so the clone starts
                // with that kind and lane.
                Apc_obj.GetComponent<FrogRace_Apc>().ApcID = on_temp1;
                Apc_obj.GetComponent<FrogRace_Apc>().RunwayID = 1;
                Instantiate(Apc_obj, Csys1.transform.position, Quaternion.identity);
            }
            if (Apc_on2 == false && on_temp1 != temp&&Apc_on1== true)
            {
                Apc_on2 = true;
                on_temp2 = temp;
                Apc_obj.GetComponent<FrogRace_Apc>().ApcID = on_temp2;
                Apc_obj.GetComponent<FrogRace_Apc>().RunwayID = 2;
                Instantiate(Apc_obj, Csys2.transform.position, Quaternion.identity);

            }
            if (Apc_on3 == false && temp != on_temp1 && temp != on_temp2 && Apc_on2 == true && Apc_on1 == true)
            {
                Apc_on3 = true;
                on_temp3 = temp;
                Apc_obj.GetComponent<FrogRace_Apc>().ApcID = on_temp3;
                Apc_obj.GetComponent<FrogRace_Apc>().RunwayID = 3;
                Instantiate(Apc_obj, Csys3.transform.position, Quaternion.identity);
            }
            if (Apc_on4 == false && temp != on_temp1 && temp != on_temp2 && temp != on_temp3 && Apc_on3 == true && Apc_on2 == true && Apc_on1 == true)
            {
                Apc_on4 = true;
                on_temp4 = temp;
                Apc_obj.GetComponent<FrogRace_Apc>().ApcID = on_temp4;
                Apc_obj.GetComponent<FrogRace_Apc>().RunwayID = 4;
                Instantiate(Apc_obj, Csys4.transform.position, Quaternion.identity);
                // All four lanes are filled, so spawning stops until ReStart clears on.
                on = true;
                
                
            }
                
        }
        // While restarting, Destroy_on stays raised so the frogs remove themselves. After 3 s it
        // drops and ReStart prepares the next race.
        if (ReStart_on)
        {
            Destroy_on = true;
            if ((ReStart_on_timer += Time.deltaTime) >= 3)
            {
                ReStart_on_timer = 0;
                Destroy_on = false;
                ReStart_on = false;
                ReStart();

            }
        }
        GameCoin = 1 + Round / 3;

        if (Over_on)
        {
            UI_view.gameObject.SetActive(true);
            switch (WinnerID)
            {
                case 1:
                    Text_winner.GetComponent<TextMesh>().text = "胜利者：1号 "+Apc_Name1;
                    break;
                case 2:
                    Text_winner.GetComponent<TextMesh>().text = "胜利者：2号 " + Apc_Name2;
                    break;
                case 3:
                    Text_winner.GetComponent<TextMesh>().text = "胜利者：3号 " + Apc_Name3;
                    break;
                case 4:
                    Text_winner.GetComponent<TextMesh>().text = "胜利者：4号 " + Apc_Name4;
                    break;
            }
            // The result text refreshes on every frame that Over_on holds, but GetReward_on limits
            // the round count, the payout and the saves to once per race.
            if (GetReward_on == false)
            {
                GetReward_on = true;
                Round_Max_FrogRace++;
                PlayerPrefs.SetInt("Round_Max_FrogRace", Round_Max_FrogRace);
  
                // ReStart resets UseID to 0, which matches no lane 1–4. The round counts as a loss
                // unless other code sets UseID to the winning lane.
                if (UseID == WinnerID)
                {
                    Text_tip.GetComponent<TextMesh>().color = new Color(255f / 255f, 153f / 255f, 0f / 255f);
                    Text_tip.GetComponent<TextMesh>().text = "获得： " + Game_Items.Items_GameExchange_name + " ×"+ GameCoin;
                    Game_Items.Items_GameExchange +=GameCoin;
                    Game_Items.ReTurn = true;
                    UI_fire.Say_right_on = true;


                    Win_Round_FrogRace++;
                    PlayerPrefs.SetInt("Win_Round_FrogRace", Win_Round_FrogRace);

                }
                else
                {
                    Text_tip.GetComponent<TextMesh>().color = new Color(255f / 255f, 0f / 255f, 0f / 255f);
                    Text_tip.GetComponent<TextMesh>().text = "可惜了";
                    UI_fire.Say_error_on = true;
                }
            }

        }
        if (ReWard_on)
        {
            // Clears ReWard_on 3 s after a frog raised it.
            if ((ReWard_on_timer += Time.deltaTime) >= 3)
            {
                ReWard_on_timer = 0;
                ReWard_on = false;

            }
        }

    }
    /// <summary>
    /// Max_x only grows during a race, so the camera does not move back until ReStart resets it.
    /// The camera x is clamped to ±11.03.
    /// </summary>
    private void LateUpdate()
    {
        if(Max_x< Apc_Run1)
        {
            Max_x = Apc_Run1;
        }
        if (Max_x < Apc_Run2)
        {
            Max_x = Apc_Run2;
        }
        if (Max_x < Apc_Run3)
        {
            Max_x = Apc_Run3;
        }
        if (Max_x < Apc_Run4)
        {
            Max_x = Apc_Run4;
        }
        Game_FlocRace_Camera.transform.position = new Vector3(
            Mathf.Clamp(Max_x,
                        -11.03f, 11.03f)
                        ,Game_FlocRace_Camera.transform.position.y,
                        Game_FlocRace_Camera.transform.position.z);
    }
}

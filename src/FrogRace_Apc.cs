/*
 * Drives one racing frog. Start picks its stats, display name and a random mood line from ApcID,
 * then publishes the name and line to the race controller's static slots for its RunwayID. Update
 * reports the frog's x to PlayGame_FrogRace every frame. Once the race starts, the frog alternates
 * between idle pauses and hops toward a target a set distance ahead. Touching the finish trigger
 * first records RunwayID as the winner and ends the race. The frog removes itself when Destroy_on
 * is raised, when UI_fire.UI_open is false, or when a restart comes after this frog has raced.
 */
using UnityEngine;

public class FrogRace_Apc : MonoBehaviour
{
    /// <summary>
    /// Lane 1–4. It selects which PlayGame_FrogRace name, tip and position slots this frog writes,
    /// and it is the value reported as WinnerID.
    /// </summary>
    public int RunwayID;
    /// <summary>
    /// Frog kind 1–6. It picks the stats and the Apc_an entry, so Apc_an needs at least seven
    /// elements because it is indexed directly by ApcID. Other values leave the stats at zero and
    /// the name and tip null.
    /// </summary>
    public int ApcID;

    private string Name;
    private string tip;
    private int tip_temp;
    /// <summary>
    /// Multiplier rolled together with the mood line. It scales the hop length and is subtracted
    /// from the pause threshold, so a higher value means longer hops and shorter pauses.
    /// </summary>
    private float Power_temp;

    /// <summary>
    /// True while hopping toward ToMoveTag; false while waiting for the next hop.
    /// </summary>
    private bool Run_on;
    private float Run_ToMoveX;
    private float Run_Power;
    private float ToMoveTag;
    /// <summary>
    /// Hop speed in world units per second, used as the MoveTowards step rate.
    /// </summary>
    private float Speed;
    /// <summary>
    /// Seconds accumulated toward the end of the current pause. It starts at a random whole number,
    /// so frogs begin their first hops at different times.
    /// </summary>
    private float Cd;
    /// <summary>
    /// Base pause length of this kind, before the random extra and the Power_temp reduction.
    /// </summary>
    private float Cd_run;
    /// <summary>
    /// Extra pause of 0.00–2.99 s, rolled each time a hop ends.
    /// </summary>
    private float Cd_temp;

    private int Temp;
    public Animator[] Apc_an;
    private int Wait_temp;
    // Start is called before the first frame update

    private bool on;
    void Start()
    {
        on = false;
        // Integer Random.Range excludes the upper bound: Cd gets 0–5, tip_temp gets 0–4 (4 falls
        // to the default mood), and Wait_temp gets 0 or 1.
        Cd = Random.Range(0, 6);
        tip_temp = Random.Range(0, 5);
        Wait_temp = Random.Range(0, 2);
        
        // Each case sets hop power, base pause and speed, shows this kind's Animator in its Wait
        // state, and picks one of five mood lines. Example: ApcID 1 with tip_temp 2 gives hops of
        // 1.8 × 1.2 = 2.16 units.
        switch (ApcID)
        {
            case 1:
                Name = "拿破仑";
                Run_Power = 1.8f;
                Cd_run = 1.5f+0.5f;
                Speed = 1.3f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "露出了死鱼的眼神";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "心情不错的样子";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "鼓起来了！";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "毫无波动地看着前方";
                        Power_temp = 1.0f;
                        break;
                }
                break;
            case 2:
                Name = "沙皇";
                Run_Power = 4.5f;
                Cd_run = 1.0f + 3.5f;
                Speed = 2.2f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "在思考着什么";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "眼神变得犀利起来了";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "鼓起来了！";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "毫无波动地注视着前方";
                        Power_temp = 1.0f;
                        break;
                }
                break;
            case 3:
                Name = "路易";
                Run_Power = 2.5f;
                Cd_run = 1.0f + 2.5f;
                Speed = 1.5f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "很失落的样子";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "皮肤变光滑了";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "低下了腰~";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "毫无波动地看着前方";
                        Power_temp = 1.0f;
                        break;
                }
                break;
            case 4:
                Name = "凯撒";
                Run_Power = 3.0f;
                Cd_run = 1.5f + 2.0f;
                Speed = 1.2f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "发出了呱呱声";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "发出了叭叭声";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "发出了嘟嘟声";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "很安静的样子";
                        Power_temp = 1.0f;
                        break;
                }
                break;
            case 5:
                Name = "亚瑟";
                Run_Power = 4.0f;
                Cd_run = 1.5f + 2.0f;
                Speed = 1.3f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "点起了烟..";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "心情不错的样子";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "吐了口烟..";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "毫无波动地看着前方";
                        Power_temp = 1.0f;
                        break;
                }
                break;
            case 6:
                Name = "哈利";
                Run_Power = 6.0f;
                Cd_run = 2.0f + 6.0f;
                Speed = 3f;
                Apc_an[ApcID].gameObject.SetActive(true);
                Apc_an[ApcID].Play("Wait");
                switch (tip_temp)
                {
                    case 0:
                        tip = "传出了哐当声";
                        Power_temp = 0.5f;
                        break;
                    case 1:
                        tip = "发出了咕咕声";
                        Power_temp = 0.8f;
                        break;
                    case 2:
                        tip = "在嘀咕什么";
                        Power_temp = 1.2f;
                        break;
                    case 3:
                        tip = "神秘的气息？！";
                        Power_temp = 1.5f;
                        break;
                    default:
                        tip = "毫无波动地看着前方";
                        Power_temp = 1.0f;
                        break;
                }
                break;
        }
        // Publishes name and mood so the controller's result text can name the winner; a RunwayID
        // outside 1–4 publishes nothing.
        switch (RunwayID)
        {
            case 1:
                PlayGame_FrogRace.Apc_Name1 = Name;
                PlayGame_FrogRace.Apc_Tip1 = tip;
                break;
            case 2:
                PlayGame_FrogRace.Apc_Name2 = Name;
                PlayGame_FrogRace.Apc_Tip2 = tip;
                break;
            case 3:
                PlayGame_FrogRace.Apc_Name3 = Name;
                PlayGame_FrogRace.Apc_Tip3 = tip;
                break;
            case 4:
                PlayGame_FrogRace.Apc_Name4 = Name;
                PlayGame_FrogRace.Apc_Tip4 = tip;
                break;
        }
        
    }

    // Update is called once per frame
    void Update()
    {  
        // on becomes true only after this frog has seen Start_on, so a restart flag raised before
        // the race starts does not remove newly spawned frogs; Destroy_on removes them regardless.
        // Destroy takes effect at the end of the frame, so the rest of Update still runs.
        if ((PlayGame_FrogRace.ReStart_on&&on)
            ||UI_fire.UI_open==false
            ||PlayGame_FrogRace.Destroy_on)
        {
            Destroy(this.gameObject);
        }
        // Reports x every frame, even before the start. The controller's LateUpdate takes the
        // largest of the four values so the camera follows the leader.
        switch (RunwayID)
        {
            case 1:
                PlayGame_FrogRace.Apc_Run1 = this.transform.position.x;
                break;
            case 2:
                PlayGame_FrogRace.Apc_Run2 = this.transform.position.x;
                break;
            case 3:
                PlayGame_FrogRace.Apc_Run3 = this.transform.position.x;
                break;
            case 4:
                PlayGame_FrogRace.Apc_Run4 = this.transform.position.x;
                break;
        }
        if (PlayGame_FrogRace.Start_on)
        {
            on = true;
            if (Run_on)
            {
                // The stop check runs before the move, so a frog that reaches its target in one
                // frame stops on the next. 13.837 matches the upper limit of the clamp below.
                if (this.transform.position.x >= ToMoveTag 
                    || this.transform.position.x >= 13.837f)
                {
                    Run_on = false;
                    // An integer from 0 to 299 divided by 100 gives the next pause an extra
                    // 0.00–2.99 s.
                    Cd_temp = Random.Range(0, 300) / 100f;
                }
                 if (this.transform.position.x < ToMoveTag)
                {
                    if (this.transform.position.x < 13.837f)
                    {
                        Apc_an[ApcID].Play("Run");
                        // MoveTowards never overshoots ToMoveTag, and the clamp keeps x within
                        // ±13.837.
                        this.transform.position = new Vector3(
                            Mathf.Clamp(Mathf.MoveTowards(this.transform.position.x, ToMoveTag, Time.deltaTime * Speed),
                                        -13.837f, 13.837f), this.transform.position.y, this.transform.position.z);
                    }
                }

            }
            // Also runs in the same frame a hop ends, so ToMoveTag is refreshed at once.
            if (!Run_on)
            {
                // Only kinds 3 and 6 switch back to Wait here; the other kinds keep the last
                // animation they played.
                if (ApcID == 3 || ApcID == 6)
                {
                    Apc_an[ApcID].Play("Wait");
                }

                    
                // The target is recomputed from the current x on every idle frame, so when a hop
                // begins it is one hop length ahead of where the frog stands.
                Run_ToMoveX = Run_Power * Power_temp;
                ToMoveTag = this.transform.position.x + Run_ToMoveX;
                // Cd grows by the frame time, and the pause ends at Cd_run + Cd_temp − Power_temp.
                // Example: ApcID 1 (Cd_run 2.0), Power_temp 1.2 and Cd_temp 0.5 give a 1.3 s
                // pause. A starting Cd of up to 5 can pass this threshold on the first frame.
                if ((Cd += Time.deltaTime) >= (Cd_run +Cd_temp- Power_temp))
                {
                    Cd = 0;
                    // Coin flip: only Wait_temp 0 starts a hop. Otherwise Cd has already restarted
                    // from zero and the frog waits another full pause.
                    Wait_temp = Random.Range(0, 2);
                    if(this.transform.position.x < 13.837f&& Wait_temp ==0)
                    {
                        Run_on = true;
                    }
                }
            }
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only the first frog to enter the finish trigger while Over_on is false is recorded,
        // because setting Over_on blocks later arrivals. The controller clears ReWard_on 3 s
        // later.
        if(other.tag == "Game_FrogRace_End"
            &&PlayGame_FrogRace.Over_on==false)
        {
            PlayGame_FrogRace.WinnerID = RunwayID;
            PlayGame_FrogRace.Over_on = true;
            PlayGame_FrogRace.ReWard_on = true;
           
        }
    }
}

/*
 * Loads the next scene while showing a progress label. Start caps the frame rate at 60 with vsync
 * off, unloads unused assets, forces a garbage collection and picks a random tip. When another
 * script raises the static on flag, as UI_Relift and UI_Start do, Update starts the Loading
 * coroutine once and clears the flag. If this component's Name is "playing", the Dead_save value
 * in PlayerPrefs chooses between the "playing" (0) and "relift" (1) scenes; any other Name loads
 * "playing".
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System.Collections;
using System;
public class UI_loading : MonoBehaviour {
    public UILabel Text;
    public UILabel Tip;
    public string Name;
    public static bool on = false;
    private int Dead_save;
    // Use this for initialization
    void Start () {
        // vSyncCount must be 0, or Unity ignores targetFrameRate.
        Application.targetFrameRate = 60;
        QualitySettings.vSyncCount = 0;
        Resources.UnloadUnusedAssets();
        GC.Collect();
        Text.text = "[ Loading...0% ]";
        if(Tip != null)
        {
            // The integer overload returns 0 to 19. Cases 0 to 10 each have a 1-in-20 chance, and
            // the nine values 11 to 19 all fall to default, giving it 9 in 20.
            switch (UnityEngine.Random.Range(0, 20))
            {
                case 0:
                    Tip.text ="希望喜欢的玩家可以支持一下点点广告（请点到跳转），纯靠信念来坚持果然太天真了Orz...";
                    break;
                    case 1:
                    Tip.text = "破解版是更新不了的...";
                    break;
                case 2:
                    Tip.text = "个人制作不像商业团队那样有保障的，比如遇上个感冒发烧、加班、烧主板(x2)什么鬼的直接就无力了";
                break;
                case 3:
                    Tip.text = "嘿嘿嘿...没啥好氪的";
                    break;
                case 4:
                    Tip.text = "这是个肝不了的游戏...做完整起码好几年，现在就当体验去玩吧，有生之年系列";
                    break;
                case 5:
                    Tip.text = "地图其实不大，这是需要探索的游戏，很快你会适应的";
                break;
                case 6:
                    Tip.text = "别吐槽什么难度太高了..（`v`|||）群里会有大神教你什么叫碾压";
                break;
                case 7:
                    Tip.text = "...主角是谁？是曾经一代人所憧憬的偶像吧";
                break;
                case 8:
                    Tip.text = "...攻略什么的，你们去写吧，剧透不好..";
                    break;
                case 9:
                    Tip.text = "找不到战车的话，设置里可以查看战车所在地图";
                    break;
                case 10:
                    Tip.text = "没使用的装备是不占重量的";
                    break;
                default:
                    Tip.text = "这是由“独行的旅人”独力制作的游戏，是需要长期完善的，BUG会很多，并且有些BUG以本美工能力根本解决不了（比如iOS的卡顿闪退），希望理解..谢谢";
                    break;
            }
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (on)
        {
            Dead_save = PlayerPrefs.GetInt("Dead_save", 0);
            if (Name == "playing")
            {
                // A Dead_save value other than 0 or 1 starts no load, yet on is still cleared
                // below, so that request is dropped.
                switch (Dead_save)
                {
                    case 0:
                        StartCoroutine(Loading("playing"));
                        break;
                    case 1:
                        StartCoroutine(Loading("relift"));
                        break;
                }
                on = false;
            }
            else {
                StartCoroutine(Loading("playing"));
                on = false;
            }
        }
	}
    /// <summary>
    /// The parameter hides the Name field; the scene loaded is always the argument passed in.
    /// </summary>
    IEnumerator Loading(string Name)
    {
        int displayProgress = 0;
        int toProgress = 0;
        AsyncOperation op = SceneManager.LoadSceneAsync(Name);
        // With activation off, progress stops at 0.9, so this loop exits at 90% and the scene
        // waits until activation is allowed.
        op.allowSceneActivation = false;

        while (op.progress < 0.9f)
        {
            toProgress = (int)(op.progress * 100);
            // The displayed figure climbs by one per frame toward the real value. For example,
            // real progress of 0.45 takes 45 frames to count from 1 to 45. After 90%, the
            // remaining steps up to 100 also advance one per frame.
            while (displayProgress < toProgress)
            {
                ++displayProgress;
                SetLoadingPercentage(displayProgress);
                yield return new WaitForEndOfFrame();
            }
            yield return null;
        }

        toProgress = 100;
        while (displayProgress < toProgress)
        {
            ++displayProgress;
            SetLoadingPercentage(displayProgress);
            yield return new WaitForEndOfFrame();
        }

        // The scene switches only after 100% has been displayed.
        op.allowSceneActivation = true;
    }
    void SetLoadingPercentage(int m)
    {
        Text.text = "[ Loading..." + m.ToString("0") + "% ]";
        
    }
}

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

   /// <summary>
   /// Plays a rewarded video once per request when the static on flag is raised, pausing the game
   /// while the ad shows.
   /// </summary>
   public class UnityAdsExample : MonoBehaviour
{
    public static bool on = false;
    private bool Ads_on=false;

    void Start()
    {
    }
    void Update()
    {
        // Ads_on latches the request so Show is not called again every frame while on stays true;
        // the result callback clears it.
        if (on&&Ads_on==false)
        {
            Ads_on = true;
            ShowRewardedAd();
        }
    }
    void OnGui()
    {
    }
    
    // Implement a function for showing a rewarded video ad:
    public void ShowRewardedAd()
    {
       // When no ad is ready nothing is shown and on stays true; Ads_on is cleared so Update
       // retries on a later frame.
       if (Advertisement.IsReady("rewardedVideo"))
        {
        var options = new ShowOptions { resultCallback = HandleShowResult };
        Advertisement.Show("rewardedVideo", options);
        Debug.Log("出来");
            Game.Stop = true;
    } 
        else
        {
            Ads_on = false;
        }
}
    
    /// <summary>
    /// Every outcome ends the request and unpauses; only a finished ad grants items.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("The ad was successfully shown.");
                Game_Items.Ad_GetItems_on = true;
                UI_fire.Say_right_on = true;
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
        on = false;
        Game.Stop = false;
        Ads_on = false;
        UI_button_ads.on = false;
            Game.Game_CloseADS();
       
    }
}

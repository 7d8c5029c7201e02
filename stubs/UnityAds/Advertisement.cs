// Stand-in for the Unity Ads service (UnityEngine.Advertisements): there is no ad network here, so an ad
// is always ready; Show plays it for a frame and then, as the service does after the ad closes, reports
// it finished through the caller's resultCallback.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed = 0, Skipped = 1, Finished = 2 }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static int shown;
        public static bool IsReady(string placementId = null) { return true; }
        public static void Show(string placementId, ShowOptions options)
        {
            shown++;
            new GameObject("[ad] " + placementId).AddComponent<AdPlaying>().options = options;
        }
    }

    /// <summary>The ad on screen: it ends on the next frame and reports its result.</summary>
    internal class AdPlaying : MonoBehaviour
    {
        internal ShowOptions options;
        void Update()
        {
            Destroy(gameObject);
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

// Stand-in for the Unity Ads service (UnityEngine.Advertisements): there is no ad network here, so an ad
// is always ready and Show reports it finished through the caller's resultCallback.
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
            if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
        }
    }
}

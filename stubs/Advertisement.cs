// Stand-in for Unity Ads. No ad network here: it plays nothing and reports the video as watched to
// its end.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Ad: no ad network here, " + placementId + " counts as watched");
            options.resultCallback?.Invoke(ShowResult.Finished);
        }
    }
}

using System;
using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video ads.
/// </summary>
public class VideoAdHandler : MonoBehaviour
{
    public static VideoAdHandler instance;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows a rewarded video, and calls onFinished only when it was watched to its end.
    /// </summary>
    public void ShowAdvertisement(Action onFinished)
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = result =>
        {
            if (result == ShowResult.Finished)
            {
                onFinished();
            }
        };
        Advertisement.Show("rewardedVideo", options);
    }
}

using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows Unity Ads videos for the game's managers. ShowAd plays an interstitial video; ShowRewardedAd
/// plays a rewarded video and sets AdFinished once the player has watched it to the end, which the
/// caller reads and clears.
/// </summary>
public class UnityAdsExample
{
    public bool AdFinished;

    public void ShowAd()
    {
        Advertisement.Show("video", new ShowOptions());
    }

    public void ShowRewardedAd()
    {
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;
        Advertisement.Show("rewardedVideo", options);
    }

    void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            AdFinished = true;
        }
    }
}

using GoogleMobileAds.Api;
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets up Google Mobile Ads. It registers reward video callbacks, then shows a bottom banner and
/// preloads an interstitial unless ads were removed.
/// </summary>
public class GoogleAdMobAds : MonoBehaviour
{
    public BannerView bannerView;
    public InterstitialAd interstitial;

    private NativeExpressAdView nativeExpressAdView;
    private RewardBasedVideoAd rewardBasedVideo;

    private float deltaTime = 0.0f;

    // Use this for initialization
    void Start()
    {
        // Get singleton reward based video ad reference.
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;

        // Called when an ad request has successfully loaded.
        this.rewardBasedVideo.OnAdLoaded += this.HandleRewardBasedVideoLoaded;
        // Called when an ad request failed to load.
        this.rewardBasedVideo.OnAdFailedToLoad += this.HandleRewardBasedVideoFailedToLoad;
        // Called when an ad is shown.
        this.rewardBasedVideo.OnAdOpening += this.HandleRewardBasedVideoOpened;
        // Called when the ad starts to play.
        this.rewardBasedVideo.OnAdStarted += this.HandleRewardBasedVideoStarted;
        // Called when the user should be rewarded for watching a video.
        this.rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;
        // Called when the ad is closed.
        this.rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;
        // Called when the ad click caused the user to leave the application.
        this.rewardBasedVideo.OnAdLeavingApplication += this.HandleRewardBasedVideoLeftApplication;

        // The SDK is initialized with this app ID before any banner or interstitial is requested.
        string appId = "ca-app-pub-0000000000000000~0000000000";

        // Initialize the Google Mobile Ads SDK.
        MobileAds.Initialize(appId);

        // An unset AdsFreeVersion reads as 0, so ads show by default.
        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            this.RequestBanner();
            this.RequestInterstitial();
            // Show is called right after the load request. bannerView is only created in this
            // branch, so it stays null when ads are removed.
            bannerView.Show();
        }
    }

    // The reward video is a shared singleton, so this instance's handlers come off it, and its
    // banner and interstitial are released, when the scene unloads.
    void OnDestroy()
    {
        this.rewardBasedVideo.OnAdLoaded -= this.HandleRewardBasedVideoLoaded;
        this.rewardBasedVideo.OnAdFailedToLoad -= this.HandleRewardBasedVideoFailedToLoad;
        this.rewardBasedVideo.OnAdOpening -= this.HandleRewardBasedVideoOpened;
        this.rewardBasedVideo.OnAdStarted -= this.HandleRewardBasedVideoStarted;
        this.rewardBasedVideo.OnAdRewarded -= this.HandleRewardBasedVideoRewarded;
        this.rewardBasedVideo.OnAdClosed -= this.HandleRewardBasedVideoClosed;
        this.rewardBasedVideo.OnAdLeavingApplication -= this.HandleRewardBasedVideoLeftApplication;
        if (this.bannerView != null)
            this.bannerView.Destroy();
        if (this.interstitial != null)
            this.interstitial.Destroy();
    }

    /// <summary>
    /// Each call makes a new BannerView and stores it in the field in place of the previous one.
    /// </summary>
    private void RequestBanner()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";

        // Create a 320x50 banner at the bottom of the screen.
        this.bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // Create an empty ad request
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        this.bannerView.LoadAd(request);
    }

    /// <summary>
    /// An InterstitialAd object serves a single show, so a new one is created and loaded for each
    /// further interstitial.
    /// </summary>
    public void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/1111111111"; //For Live

        // The previous interstitial, if any, is released before it is replaced.
        if (this.interstitial != null)
            this.interstitial.Destroy();
        // Initialize an InterstitialAd.
        this.interstitial = new InterstitialAd(adUnitId);

        // Called when an ad request has successfully loaded.
        this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        // Called when an ad request failed to load.
        this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        // Called when an ad is shown.
        this.interstitial.OnAdOpening += this.HandleInterstitialOpened;
        // Called when the ad is closed.
        this.interstitial.OnAdClosed += this.HandleInterstitialClosed;
        // Called when the ad click caused the user to leave the application.
        this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

        // Unlike the banner, the interstitial uses the targeted request with test devices and a
        // keyword.
        this.interstitial.LoadAd(this.CreateAdRequest());
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest CreateAdRequest()
    {
        // Listed test devices receive test ads. The request also adds a keyword, gender, birthday,
        // a child-directed flag set to false and a background colour extra.
        return new AdRequest.Builder()
                .AddTestDevice("SIMULATOR")
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }
    #endregion

    #region Interstitial callback handlers

    /// <summary>
    /// Interstitial handlers only log; closing one does not request the next.
    /// </summary>
    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: "
                            + args.Message);
    }

    private static string outputMessage = string.Empty;
    public static string OutputMessage
    {
        set { outputMessage = value; }
    }


    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
    #endregion

    #region NativeExpress callback handlers

    public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLoaded event received");
    }

    public void HandleNativeExpresseAdFailedToLoad(
        object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleNativeExpressAdFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleNativeExpressAdOpened(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdOpened event received");
    }

    public void HandleNativeExpressAdClosed(object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdClosed event received");
    }

    public void HandleNativeExpressAdLeftApplication(
        object sender, EventArgs args)
    {
        print("HandleNativeExpressAdAdLeftApplication event received");
    }
    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(
        object sender, EventArgs args)
    {
        MonoBehaviour.print(
                "HandleRewardBasedVideoLoaded event received");
    }

    public void HandleRewardBasedVideoFailedToLoad(
        object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
                "HandleRewardBasedVideoFailedToLoad event received with message: "
                                    + args.Message);
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoOpened event received");
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoStarted event received");
    }

    public void HandleRewardBasedVideoClosed(
        object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoClosed event received");
    }

    /// <summary>
    /// Logs the granted reward's type and amount. The run-continue life comes from UnityAdsExample
    /// in RunnerScoreManager, not from this handler.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(
        object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;

        MonoBehaviour.print(
            "HandleRewardBasedVideoRewarded event received for "
                        + amount.ToString() + " " + type);
    }

    public void HandleRewardBasedVideoLeftApplication(
        object sender, EventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoLeftApplication event received");
    }
    #endregion
}

// Stand-in for the Google Mobile Ads (AdMob) plug-in: no ad network here, so requests load at
// once and a shown banner is printed as a phone would show it.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId) => Debug.Log("[admob] initialize " + appId);
    }

    public enum Gender { Unknown, Male, Female }

    public enum AdPosition { Top, Bottom, TopLeft, TopRight, BottomLeft, BottomRight, Center }

    public class AdSize
    {
        public int Width { get; }
        public int Height { get; }
        public AdSize(int width, int height) { Width = width; Height = height; }
        public static readonly AdSize Banner = new AdSize(320, 50);
    }

    public class AdRequest
    {
        public List<string> TestDevices { get; } = new List<string>();
        public List<string> Keywords { get; } = new List<string>();
        public Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
        public Gender? Gender { get; private set; }
        public DateTime? Birthday { get; private set; }
        public bool? TagForChildDirectedTreatment { get; private set; }

        public class Builder
        {
            readonly AdRequest request = new AdRequest();
            public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
            public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
            public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
            public Builder SetBirthday(DateTime birthday) { request.Birthday = birthday; return this; }
            public Builder TagForChildDirectedTreatment(bool tag) { request.TagForChildDirectedTreatment = tag; return this; }
            public Builder AddExtra(string key, string value) { request.Extras[key] = value; return this; }
            public AdRequest Build() => request;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class Reward : EventArgs
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        public event EventHandler<EventArgs> OnAdLoaded;
        /// <summary>
        /// The size is ignored in this stub, unlike the plug-in, which makes the banner that size.
        /// </summary>
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; this.position = position; }
        /// <summary>
        /// The banner loads at once here and raises OnAdLoaded inside this call; the plug-in loads
        /// over the network later and can fail.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log("[admob] banner " + adUnitId + " loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
        public void Show() => Debug.Log("[admob] banner " + adUnitId + " shown at " + position);
        public void Destroy() => Debug.Log("[admob] banner " + adUnitId + " destroyed");
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
        /// <summary>
        /// Each load succeeds at once and raises only OnAdLoaded; the other events are never raised
        /// here, while the plug-in raises them as the ad fails, opens, closes or leaves the app.
        /// </summary>
        public void LoadAd(AdRequest request)
        {
            Debug.Log("[admob] interstitial " + adUnitId + " loaded");
            OnAdLoaded?.Invoke(this, EventArgs.Empty);
        }
        public void Destroy() => Debug.Log("[admob] interstitial " + adUnitId + " destroyed");
    }

    /// <summary>Declared by the scripts and never made.</summary>
    public class NativeExpressAdView { }

    public class RewardBasedVideoAd
    {
        /// <summary>
        /// Nothing in this stub ever raises these events; the plug-in raises them as a rewarded
        /// video loads, plays, rewards and closes.
        /// </summary>
        public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<EventArgs> OnAdStarted;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<EventArgs> OnAdLeavingApplication;
    }
}

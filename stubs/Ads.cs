// Plain stand-ins for the ad SDKs that the Plugin* classes call: AdMob, Unity Ads and Vungle. There is
// no ad network here, so no ad is ready until a test's own call marks one ready (interstitialReady,
// rewardedVideoReady, Advertisement.nextAd, Vungle.nextAd). A shown ad then reports what the SDK
// reports: an interstitial its close; a video its reward when watched to the end, then its close.
using System;
using UnityEngine.Advertisements;

namespace admob {
    public class AdSize {
        public static readonly AdSize Banner = new AdSize();
    }

    public static class AdmobEvent {
        public const string onAdClosed = "onAdClosed";
        public const string onRewarded = "onRewarded";
    }

    public class Admob {
        public delegate void AdmobEventHandler(string eventName, string msg);

        static readonly Admob instance = new Admob();
        public AdmobEventHandler bannerEventHandler, interstitialEventHandler, rewardedVideoEventHandler, nativeBannerEventHandler;
        public bool interstitialReady, rewardedVideoReady;
        public string banner;

        public static Admob Instance() { return instance; }

        public void initAdmob(string bannerID, string interstitialID) { }

        public void loadInterstitial() { }

        public void loadRewardedVideo(string rewardedVideoID) { }

        public bool isInterstitialReady() { return interstitialReady; }

        public bool isRewardedVideoReady() { return rewardedVideoReady; }

        public void showInterstitial() {
            if (!interstitialReady) return;
            interstitialReady = false;
            interstitialEventHandler(AdmobEvent.onAdClosed, "");
        }

        public void showRewardedVideo() {
            if (!rewardedVideoReady) return;
            rewardedVideoReady = false;
            rewardedVideoEventHandler(AdmobEvent.onRewarded, "");
            rewardedVideoEventHandler(AdmobEvent.onAdClosed, "");
        }

        public void showBannerRelative(AdSize size, int position, int marginY, string instanceName) { banner = instanceName; }

        public void removeBanner(string instanceName) {
            if (banner == instanceName) banner = null;
        }
    }
}

namespace UnityEngine.Advertisements {
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement {
        // How the next ad will end; none is ready while it is null.
        public static ShowResult? nextAd;

        public static bool IsReady(string placementId) { return nextAd != null; }

        public static void Show(string placementId, ShowOptions showOptions) {
            var result = nextAd.Value;
            nextAd = null;
            showOptions.resultCallback(result);
        }
    }
}

public class AdFinishedEventArgs {
    public double TimeWatched, TotalDuration;
    public bool IsCompletedView;
}

public static class Vungle {
    public static event Action onAdStartedEvent;
    public static event Action<AdFinishedEventArgs> onAdFinishedEvent;
    public static event Action<bool> adPlayableEvent;
    // The next ad, with how it will end; none is ready while it is null.
    public static AdFinishedEventArgs nextAd;
    public static string appId;

    // Each init starts the SDK afresh, with no listeners.
    public static void init(string androidAppId, string iosAppId, string winAppId) {
        appId = androidAppId;
        onAdStartedEvent = null;
        onAdFinishedEvent = null;
        adPlayableEvent = null;
    }

    public static bool isAdvertAvailable() { return nextAd != null; }

    public static void playAd(bool incentivized, string user, int orientation) {
        var ad = nextAd;
        if (ad == null) return;
        nextAd = null;
        onAdStartedEvent();
        onAdFinishedEvent(ad);
    }
}

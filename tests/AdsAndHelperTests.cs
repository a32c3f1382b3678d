/*
 * Tests build a fresh Mad ad wrapper for each case, record the event names it reports to a
 * handler, and also check the store links, the saved guide flag and component reuse on game
 * objects. NewMad clears Mad's singleton and sets its static switches before adding the component,
 * so each test starts from the first-instance path. The test base does not reset those static
 * switches, so the ads-off test switches Mad.enabled back on before it ends. Ad outcomes are
 * chosen beforehand through the readiness flags on Admob.Instance() and the nextAd values on
 * Advertisement and Vungle.
 */
using System.Collections.Generic;
using admob;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class AdsAndHelperTests : GameTest {
    /// <summary>
    /// Event names passed to Handler, in call order; tests clear it before each show call they
    /// check, so an assertion sees only that call's events.
    /// </summary>
    readonly List<string> events = new List<string>();

    Mad NewMad(bool unityAds, bool vungle) {
        // Clearing the singleton makes the new component take the first-instance path; the second
        // AddComponent in the first test then checks the other path.
        Mad.Instance = null;
        Mad.enabled = true;
        Mad.enabledUnityAds = unityAds;
        Mad.enabledVungle = vungle;
        // Cleared so the assertions can tell whether startup set it, which the tests expect only
        // when Vungle is switched on.
        Vungle.appId = null;
        return new GameObject("Mad").AddComponent<Mad>();
    }

    void Handler(string eventName, string msg) {
        events.Add(eventName);
    }

    [Fact]
    public void AdsStartTheNetworksSwitchedOnAndTakeTheFirstReadyVideo() {
        var mad = NewMad(true, false);
        Assert.Contains("初始化", Debug.lines);
        Assert.Null(Vungle.appId);
        Assert.True(GameObject.Find("Mad").activeSelf);
        // A second Mad while one exists is expected to destroy its own object, and Unity's bool
        // conversion reports a destroyed object as false.
        Assert.False(new GameObject("Mad").AddComponent<Mad>().gameObject);

        mad.ShowBanner(AdSize.Banner, 0);
        Assert.Equal("defaultBanner", Admob.Instance().banner);
        mad.HideBanner();
        Assert.Null(Admob.Instance().banner);
        Assert.False(mad.HasInterstitial());
        Admob.Instance().interstitialReady = true;
        Assert.True(mad.HasInterstitial());
        mad.ShowInterstitial(Handler);
        Assert.Equal(new[] { AdmobEvent.onAdClosed }, events);

        Admob.Instance().rewardedVideoReady = true;
        // With Admob's rewarded video ready, the first call rewards; the second yields only a
        // close, matching the skipped result; the finished result then rewards again.
        Advertisement.nextAd = ShowResult.Skipped;
        events.Clear();
        mad.ShowVideo(Handler);
        Assert.Equal(new[] { AdmobEvent.onRewarded, AdmobEvent.onAdClosed }, events);
        events.Clear();
        mad.ShowVideo(Handler);
        Assert.Equal(new[] { AdmobEvent.onAdClosed }, events);
        Advertisement.nextAd = ShowResult.Finished;
        events.Clear();
        mad.ShowVideo(Handler);
        Assert.Equal(new[] { AdmobEvent.onRewarded, AdmobEvent.onAdClosed }, events);
    }

    [Fact]
    public void VungleVideoRewardsOnlyAWholeViewAndNothingShowsWhileAdsAreOff() {
        var mad = NewMad(false, true);
        // With Vungle on, startup is expected to set this app id.
        Assert.Equal("YOUR_VUNGLE_APP_ID", Vungle.appId);
        Advertisement.nextAd = ShowResult.Finished;
        // Unity Ads is off here, so the finished result set on Advertisement must not count: the
        // incomplete Vungle view alone gives a close without a reward.
        Vungle.nextAd = new AdFinishedEventArgs { IsCompletedView = false };
        mad.ShowVideo(Handler);
        Assert.Equal(new[] { AdmobEvent.onAdClosed }, events);
        Vungle.nextAd = new AdFinishedEventArgs { IsCompletedView = true };
        events.Clear();
        mad.ShowVideo(Handler);
        Assert.Equal(new[] { AdmobEvent.onRewarded, AdmobEvent.onAdClosed }, events);

        // With the master switch off, nothing reports ready and every show call does nothing, even
        // with an interstitial loaded.
        Mad.enabled = false;
        Vungle.nextAd = new AdFinishedEventArgs { IsCompletedView = true };
        Admob.Instance().interstitialReady = true;
        Assert.False(mad.HasVideo() || mad.HasInterstitial());
        events.Clear();
        mad.ShowVideo(Handler);
        mad.ShowInterstitial(Handler);
        mad.ShowBanner(AdSize.Banner, 0);
        Assert.Empty(events);
        Assert.Null(Admob.Instance().banner);
        // Restores the shared statics for the tests that follow.
        Mad.enabled = true;
        Admob.Instance().interstitialReady = false;
    }

    [Fact]
    public void RateUsAndMoreAppOpenTheStorePage() {
        Mad.RateUS();
        Mad.MoreApp(Mad.otherApp);
        // Each store link is the same base URL followed by a package name.
        Assert.Contains("OpenURL " + Mad.URL_GP + Mad.packageName, Debug.lines);
        Assert.Contains("OpenURL " + Mad.URL_GP + Mad.otherApp, Debug.lines);
    }

    [Fact]
    public void GuideFlagIsSavedAndFalseWhenUnset() {
        // The base constructor gives each test an empty save, so the unset flag reads false.
        Assert.False(RaceConst.GuideFinished_LEVEL_34);
        RaceConst.GuideFinished_LEVEL_34 = true;
        Assert.True(RaceConst.GuideFinished_LEVEL_34);
        RaceConst.GuideFinished_LEVEL_34 = false;
        Assert.False(RaceConst.GuideFinished_LEVEL_34);
    }

    [Fact]
    public void GetOrCreateComponentReusesAndCarObjAddsItsPresenter() {
        var car = new GameObject("Car");
        car.AddComponent<CarObj>();
        // Adding CarObj is expected to have added a CarObjPresenter as well.
        var presenter = car.GetComponent<CarObjPresenter>();
        Assert.NotNull(presenter);
        Assert.Same(presenter, car.GetOrCreateComponent<CarObjPresenter>());
        // HideGlass is absent at first, so this call creates it and the next one returns the same
        // instance.
        var glass = car.GetOrCreateComponent<HideGlass>();
        Assert.NotNull(glass);
        Assert.Same(glass, car.GetOrCreateComponent<HideGlass>());
    }
}

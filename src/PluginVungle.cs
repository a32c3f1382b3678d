/*
 * Adapts the Vungle SDK to the MadPlugin ad interface and serves only rewarded video: interstitial
 * calls report none available or only log, and banner calls are empty. Init must run first, since
 * it starts the SDK and subscribes the event handlers.
 */
using UnityEngine;
using admob;


public class PluginVungle : MadPlugin
{
    private Admob.AdmobEventHandler videoHandler;

    public PluginVungle()
    {
        
    }

    private static string APPID = "YOUR_VUNGLE_APP_ID";

    public void Init()
    {
        Vungle.init(APPID,null,null);
        Vungle.onAdStartedEvent += onAdStartedEvent;
        Vungle.onAdFinishedEvent += onAdFinishedEvent;
        Vungle.adPlayableEvent += adPlayableEvent;
    }

    public bool HasInterstitial()
    {
        return false;
    }

    public void ShowInterstitial(Admob.AdmobEventHandler handler)
    {
        Debug.Log("vungle要推出了");
    }

    public void ShowBanner(AdSize size, int position)
    {
       
    }

    public void HideBanner()
    {
    }

    public bool HasVideo()
    {
        return Vungle.isAdvertAvailable();
    }

    public void ShowVideo(Admob.AdmobEventHandler handler)
    {
        // The handler is kept for onAdFinishedEvent, which reports through it after playback.
        videoHandler = handler;
        Vungle.playAd(false, string.Empty, 6);
    }

    private void onAdStartedEvent ()
    {
        Debug.Log ("onAdStartedEvent");
    }
    private void onAdFinishedEvent (AdFinishedEventArgs arg)
    {
        Debug.Log ("onAdFinishedEvent. watched: " + arg.TimeWatched + ", length: " + arg.TotalDuration + ", isCompletedView: " + arg.IsCompletedView);

        // A fully watched view reports onRewarded before onAdClosed, while a skipped one reports
        // only onAdClosed.
        if (arg.IsCompletedView)
        {
            videoHandler(AdmobEvent.onRewarded, null);
        }
        videoHandler(AdmobEvent.onAdClosed, null);
    }
    private void adPlayableEvent (bool playable)
    {
        Debug.Log ("adPlayableEvent: " + playable);
    }
}

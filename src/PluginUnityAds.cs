/*
 * Offers only rewarded video from Unity Ads through the MadPlugin calls; interstitials report none
 * and banner calls do nothing. ShowVideo stores the caller's handler. HandleShowResult turns the
 * show result into Admob event names, so callers handle every provider the same way.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;

/*
 *  是否被激活--Unity Ads
 */
public class PluginUnityAds : MadPlugin {

	private Admob.AdmobEventHandler videoHandler;

	public PluginUnityAds() {
		
	}

	public void Init(){
	
	}

	public bool HasInterstitial(){ 
		return false;
	}

    public void ShowInterstitial(Admob.AdmobEventHandler handler)
    {
        Debug.Log("ads要推出了");
    }

	public void ShowBanner(AdSize size, int position){
		
	}

	public void HideBanner() {
		
	}


	public bool HasVideo(){
		return Advertisement.IsReady("rewardedVideo");
	}

	public void ShowVideo(Admob.AdmobEventHandler handler) {
		videoHandler = handler ;
		// The same placement name is used for the readiness check and for the show.
		if (Advertisement.IsReady("rewardedVideo")) {
			ShowOptions options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show("rewardedVideo", options);
		}
	}

	private void HandleShowResult(ShowResult result)
	{
		Debug.Log ("HandleShowResult:"+result);
		switch (result)
		{
		// Only a finished view sends onRewarded before onAdClosed. A skip or failure sends just
		// onAdClosed, so callers see no reward event.
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			videoHandler (AdmobEvent.onRewarded, null);
			videoHandler (AdmobEvent.onAdClosed, null);
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			videoHandler (AdmobEvent.onAdClosed, null);
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			videoHandler (AdmobEvent.onAdClosed, null);
			break;
		}
	}
}

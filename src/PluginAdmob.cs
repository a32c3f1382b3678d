/*
 * Wraps the Admob singleton behind the MadPlugin calls. Init hooks the event callbacks, sets the
 * unit IDs and preloads an interstitial and a rewarded video. Init must therefore run before any
 * other method that uses ad. Show calls remember the caller's handler, and the event callbacks
 * forward every event to it. A close event queues the next load.
 */
using UnityEngine;
using admob;

/**
 * show on admod
 */ 

public class PluginAdmob :  MadPlugin{

	/*
	 * 谷歌广告，正式广告单元
	 */
	private static string ID_Banner = "YOUR_ADMOB_BANNER_ID"; // banner 
	private static string ID_Interstitial = "YOUR_ADMOB_INTERSTITIAL_ID";// 插屏广告 单元 
	private static string ID_Video = "YOUR_ADMOB_REWARDED_VIDEO_ID";// 视频 单元

	private Admob ad;
	private Admob.AdmobEventHandler intersHandler;
	private Admob.AdmobEventHandler videoHandler;

	public void Init(){
		Debug.Log ("初始化");
		ad = Admob.Instance();  
		ad.bannerEventHandler += onBannerEvent;
		ad.interstitialEventHandler += onInterstitialEvent;  
		ad.rewardedVideoEventHandler += onRewardedVideoEvent;
		ad.nativeBannerEventHandler += onNativeBannerEvent;

		ad.initAdmob(ID_Banner, ID_Interstitial);
	
		ad.loadInterstitial(); 
		ad.loadRewardedVideo (ID_Video );  
	}
   // 是否有插屏广告
	public bool HasInterstitial(){
		
       
        // Checking readiness also requests a load when none is ready, so a false answer now can
        // become true on a later call.
        bool ret = ad.isInterstitialReady ();
		if (!ret) {
			ad.loadInterstitial();
		}
		return ret;
	}  
    // 是否有视频
	public bool HasVideo(){
		bool ret = ad.isRewardedVideoReady();  
		if (!ret) {
			ad.loadRewardedVideo ( ID_Video );
		}
		return ret;
	}

    public void ShowInterstitial(Admob.AdmobEventHandler handler)
    {
        Debug.Log("admob要退出了");
        // The handler stays stored after the ad closes and receives every later interstitial event
        // until it is replaced.
        intersHandler = handler ;
        ad.showInterstitial();  
    }

    public void ShowBanner(AdSize size, int position){
		// Banner calls go to Admob.Instance() directly rather than to ad. The shared name
		// "defaultBanner" is what lets HideBanner remove the banner shown here.
		Admob.Instance().showBannerRelative(size, position, 0, "defaultBanner");
	}

	public void HideBanner() {
		Admob.Instance().removeBanner("defaultBanner");
	}

	public void ShowVideo(Admob.AdmobEventHandler handler) {
		videoHandler = handler ;
		ad.showRewardedVideo ();
	}
	
	private void onInterstitialEvent(string eventName, string msg){
		Debug.Log("handler onAdmobEvent---" + eventName + "   " + msg);  


		if (intersHandler != null) {
			intersHandler (eventName, msg);
		}
		// Reloading on close keeps an interstitial loading for the next HasInterstitial check.
		if (eventName == AdmobEvent.onAdClosed) {
			ad.loadInterstitial ();
			Debug.Log("hehe");
		}

    }    
       
    private void onBannerEvent(string eventName, string msg){
		Debug.Log("handler onAdmobBannerEvent---" + eventName + "   " + msg);  
	}     

	private void onRewardedVideoEvent(string eventName, string msg){

		Debug.Log("handler onRewardedVideoEvent---" + eventName + "   " + msg); 

		if (videoHandler != null) {
			videoHandler (eventName, msg);
		} 

		// Likewise, a closed video starts loading the next one, so HasVideo can report true again
		// later.
		if (eventName == AdmobEvent.onAdClosed) {
			ad.loadRewardedVideo (ID_Video );
		}
	}

	private void onNativeBannerEvent(string eventName, string msg){
		Debug.Log("handler onAdmobNativeBannerEvent---" + eventName + "   " + msg);  
	}
}

/*
 * Routes the game's ad requests to three ad providers through one long-lived object, and opens
 * store pages. The first Mad to wake becomes Instance, survives scene loads and starts each
 * enabled provider in Init. Banners and interstitials go only to the Admob plugin. Rewarded videos
 * try Admob first, then Unity Ads, then Vungle, and each step is gated by its static flag.
 */
using UnityEngine;

public class Mad : MonoBehaviour, MadPlugin {

	public static Mad Instance;

	private MadPlugin mAdmob = new PluginAdmob ();
	private MadPlugin mUnityAds = new PluginUnityAds ();
	private MadPlugin mVungle = new PluginVungle ();

	public static bool enabled = true;
	public static bool enabledUnityAds = true;
	public static bool enabledVungle = true;

	public static string URL_GP = "https://play.google.com/store/apps/details?id=";
	public static string packageName = "com.syrizo.traffic.moto.racing";
	public static string otherApp = "com.syrizo.thegirl";
	public static string MotoGame = "com.syrizo.traffic.moto";
	public static string RacingGame = "com.syrizo.police.car.chase";

	// Unity 方法

	void Awake () {
		// Singleton guard: any later copy destroys itself, so the providers are initialised only
		// once.
		if (Instance == null) {
			Instance = this;
			DontDestroyOnLoad (this.gameObject);
			if (enabled) {
				Init ();
			}
		} else {
			Destroy (this.gameObject);
		}
	}

	// MadPlugin 方法

	public void Init() {
		// Admob starts regardless of the per-provider flags; only Unity Ads and Vungle can be
		// switched off here.
		mAdmob.Init ();

		if (enabledUnityAds) {
			mUnityAds.Init ();
		}
		if (enabledVungle) {
			mVungle.Init ();
		}
	}

	public void ShowBanner(admob.AdSize size, int position){
		if (enabled) {
			mAdmob.ShowBanner(size, position);
		}
	}

	public void HideBanner() {
		if (enabled) {
			mAdmob.HideBanner();
		}
	}

	public bool HasInterstitial(){
        
        return enabled && mAdmob.HasInterstitial();
	}
    
    public void ShowInterstitial(admob.Admob.AdmobEventHandler handler) {
		if (enabled) {
			mAdmob.ShowInterstitial(handler);
		}
	}

	public bool HasVideo(){
		if (enabled) {
			// Short-circuit order matters here. When Admob is ready, Unity Ads and Vungle are
			// never queried. When Admob is not ready, its HasVideo also asks it to load a video.
			return HasVideoAdmob () || HasVideoUnityAds () || HasVideoVungle ();
		}
		return false;
	}

	public void ShowVideo(admob.Admob.AdmobEventHandler handler){
		if (enabled) {
			// This uses the same priority as HasVideo. If no provider is ready, nothing is shown
			// and the handler is never called.
			if (mAdmob.HasVideo ()) {
				mAdmob.ShowVideo (handler);
			} else if (HasVideoUnityAds ()) {
				mUnityAds.ShowVideo (handler);
			} else if (HasVideoVungle ()) {
				mVungle.ShowVideo (handler);
			}
		}
	}

	// 其他方法

	public bool HasVideoAdmob(){
		return enabled && mAdmob.HasVideo ();
	}

	public void ShowVideoAdmob(admob.Admob.AdmobEventHandler handler) {
		if(HasVideoAdmob()) {
			mAdmob.ShowVideo(handler);
		}
	}

	public bool HasVideoUnityAds(){
		// This is gated only by enabledUnityAds, not by the global enabled flag.
		return enabledUnityAds && mUnityAds.HasVideo ();
	}

	public void ShowVideoAds(admob.Admob.AdmobEventHandler handler) {
		if(HasVideoUnityAds()) {
			mUnityAds.ShowVideo(handler);
		}
	}

	public bool HasVideoVungle(){
		return enabledVungle && mVungle.HasVideo ();
	}

	public void ShowVideoVungle(admob.Admob.AdmobEventHandler handler) {
		if(HasVideoVungle()) {
			mVungle.ShowVideo(handler);
		}
	}

	// 公共方法

	public static void RateUS(){
		Debug.Log("RateUS ========== "+packageName);
		// Builds the store link by appending packageName to URL_GP.
		Application.OpenURL (URL_GP+packageName);
	}
	public static void  MoreApp(string _gameName)
    {
        
		Application.OpenURL (URL_GP+_gameName);
    }
}

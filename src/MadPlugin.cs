/*
 * Declares ad operations to implement: setup, banner show and hide, and interstitial and video
 * checks and display.
 */
using admob;
using UnityEngine;

public interface MadPlugin {

    void Init();
    void ShowBanner(AdSize size, int position);
    void HideBanner();
    bool HasInterstitial();
    void ShowInterstitial(Admob.AdmobEventHandler handler);
    bool HasVideo();
    void ShowVideo(Admob.AdmobEventHandler handler);
}

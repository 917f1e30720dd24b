using UnityEngine;

/// <summary>
/// Sits beside AdmobInterstitial and AdmobRewardedVideo on the object tagged AdController; loads
/// the ads at launch and hides the banner while a video or interstitial covers the screen.
/// </summary>
public class AdController : MonoBehaviour {

	//===================================================
	// 広告の初期化（ApplicationController.Startから）
	//===================================================
	void InitAdProc() {
		GetComponent<AdmobInterstitial>().RequestInterstitial();
		GetComponent<AdmobRewardedVideo>().RequestRewardedVideo();
		DispAdBanner();
	}

	//===================================================
	// バナー広告表示
	//===================================================
	public void DispAdBanner() {
		ADGUnitySDK.showADG();
	}

	//===================================================
	// バナー広告非表示
	//===================================================
	public void DeleteAdBanner() {
		ADGUnitySDK.hideADG();
	}

	//===================================================
	// ヒント用リワード動画
	//===================================================
	public void ShowMovieAds() {
		GetComponent<AdmobRewardedVideo>().ShowRewardedVideo(Const.RewardedVideoType.HINT);
	}

	//===================================================
	// インタースティシャル広告
	//===================================================
	public void ShowMovieInterstitialAds() {
		GetComponent<AdmobInterstitial>().ShowInterstitial();
	}
}

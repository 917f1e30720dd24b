using System;
using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobRewardedVideo : MonoBehaviour
{
	// You get your ad unit ID from the AdMob app's settings page.
	public string m_Android_RewardedVideo_adUnitId = string.Empty;
	public string m_iOS_RewardedVideo_adUnitId = string.Empty;

	//AdMobテスト広告適用フラグ
	public bool m_OnTest = true;

	private string adUnitId = "unused";

	//AdMobテスト用広告ユニットID
	string m_TestAdUnitId = "ca-app-pub-3940256099942544/5224354917";
	string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/1712485313";

	private bool m_OnRetry;
	private float m_RetryTimer;

	private AdRequest request;
	private RewardBasedVideoAd rewardBasedVideo;

	//再生してるのがヒントか答え
	private int m_PlayVideoType;

	void Update()
	{
		if( m_OnRetry ){
			m_RetryTimer += Time.deltaTime;
			if( m_RetryTimer > 60 ) {
				m_OnRetry = false;
				RequestRewardedVideo();
			}
		}
	}

	//動画読み込み開始
	public void RequestRewardedVideo()
	{
		// Get singleton reward based video ad reference.
		rewardBasedVideo = RewardBasedVideoAd.Instance;

		// Remove handlers added by an earlier request.
		rewardBasedVideo.OnAdLoaded -= HandleRewardBasedVideoLoaded;
		rewardBasedVideo.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
		rewardBasedVideo.OnAdStarted -= HandleRewardBasedVideoStarted;
		rewardBasedVideo.OnAdRewarded -= HandleRewardBasedVideoRewarded;
		rewardBasedVideo.OnAdClosed -= HandleRewardBasedVideoClosed;

		// Called when an ad request has successfully loaded.
		rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
		// Called when an ad request failed to load.
		rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
		// Called when the ad starts to play.
		rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
		// Called when the user should be rewarded for watching a video.
		rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
		// Called when the ad is closed.
		rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;

		#if UNITY_EDITOR
		adUnitId = "unused";
		#elif UNITY_ANDROID

		//AdMobテスト広告の場合
		if( m_OnTest == true ){
			adUnitId = m_TestAdUnitId;
		}else{
			adUnitId = m_Android_RewardedVideo_adUnitId;
		}

		#elif UNITY_IPHONE

		//AdMobテスト広告の場合
		if( m_OnTest == true ){
			adUnitId = m_TestAdUnitIdiOS;
		}else{
			adUnitId = m_iOS_RewardedVideo_adUnitId;
		}

		#else
		adUnitId = "unexpected_platform";
		#endif

		// Create an empty ad request.
		request = new AdRequest.Builder().Build();
		// Load the rewarded ad with the request.
		rewardBasedVideo.LoadAd(request, adUnitId);
	}

	//動画を見る処理
	public void ShowRewardedVideo(int _videoType)
	{
		//報酬をもらうポイントのIDを保存しておく
		m_PlayVideoType = _videoType;

		//動画読み込み成功
		if(rewardBasedVideo.IsLoaded()){
			//バナー広告を消す
			gameObject.GetComponent<AdController>().DeleteAdBanner();
			//動画開始
			rewardBasedVideo.Show();
		}
		//動画読み込み失敗
		else{
			//エラー文言表示
			GameObject.FindWithTag("UIController").SendMessage("DispErrorAdsBoard");
		}
	}

	//動画読み込み完了
	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		Debug.Log("*** Loaded ***");
	}

	//動画読み込み失敗
	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("*** FailedToLoad ***");
		Debug.Log(
			"HandleRewardBasedVideoFailedToLoad event received with message: " + args.Message);

		m_RetryTimer = 0;
		m_OnRetry = true;
	}

	//動画本編表示完了
	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleRewardBasedVideoOpened event received");
	}

	//動画再生開始
	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		//BGM停止
		GameObject.FindWithTag("GameController").SendMessage("StopMusic");
	}

	//動画本編表示終了
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		//BGM再開
		GameObject.FindWithTag("GameController").SendMessage("PlayMusic");

		//バナー広告を表示させる
		gameObject.GetComponent<AdController>().DispAdBanner();

		if (!rewardBasedVideo.IsLoaded())
		{
			//別動画広告を読み込み開始
			rewardBasedVideo.LoadAd(request, adUnitId);
		}
	}

	//動画見終わって報酬を受け取れるイベント
	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		//ヒントを受け取る処理
		if( m_PlayVideoType == Const.RewardedVideoType.HINT ) {
			GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
		}
		//答えを受け取る処理
		else if( m_PlayVideoType == Const.RewardedVideoType.ANSWER ) {
			GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
		}
	}

	//動画からアプリを離れた時のイベント
	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print(
			"HandleRewardBasedVideoLeftApplication event received");
	}
}

using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour
{
	private InterstitialAd interstitial;

	//インステ表示完了判定変数
	private bool is_close_interstitial;

	private bool m_OnRetry;
	private float m_RetryTimer;

	// You get your ad unit ID from the AdMob app's settings page.
	public string m_Android_Interstitial_adUnitId = string.Empty;
	public string m_iOS_Interstitial_adUnitId = string.Empty;

	//AdMobテスト広告適用フラグ
	public bool m_OnTest = true;

	//AdMobテスト用広告ユニットID
	string m_TestAdUnitId = "ca-app-pub-3940256099942544/1033173712";
	string m_TestAdUnitIdiOS = "ca-app-pub-3940256099942544/4411468910";

	void Update()
	{
		if( m_OnRetry ){
			m_RetryTimer += Time.deltaTime;
			if( m_RetryTimer > 60 ) {
				m_OnRetry = false;
				is_close_interstitial = true;
				RequestInterstitial();
			}
		}
	}

	//インステ読み込み開始
	public void RequestInterstitial()
	{
		string adUnitId = "unused";
		#if UNITY_EDITOR
		adUnitId = "unused";
		#elif UNITY_ANDROID

		//AdMobテスト広告の場合
		if( m_OnTest == true ){
			adUnitId = m_TestAdUnitId;
		}else{
			adUnitId = m_Android_Interstitial_adUnitId;
		}
		#elif UNITY_IPHONE

		//AdMobテスト広告の場合
		if( m_OnTest == true ){
			adUnitId = m_TestAdUnitIdiOS;
		}else{
			adUnitId = m_iOS_Interstitial_adUnitId;
		}
		#else
		adUnitId = "unexpected_platform";
		#endif

		// Initialize an InterstitialAd.

		//閉じる判定が有効の場合、interstitialを一度破棄する
		if( is_close_interstitial == true ){
			interstitial.Destroy();
		}

		interstitial = new InterstitialAd( adUnitId );
		interstitial.OnAdFailedToLoad += HandleOnAdFailedToLoad;
		interstitial.OnAdClosed += HandleOnAdClosed;

		// Create an ad request.
		AdRequest request = new AdRequest.Builder().AddTestDevice("YOUR_TEST_DEVICE_ID").Build();

		// Load the interstitial with the request.
		interstitial.LoadAd( request );

		//閉じる判定フラグをfalseに戻す
		is_close_interstitial = false;
	}

	//インステ表示開始
	public void ShowInterstitial()
	{
		if( interstitial.IsLoaded() ){
			//バナー広告を閉じる
			gameObject.GetComponent<AdController>().DeleteAdBanner();
			//BGMストップ
			GameObject.FindWithTag("GameController").SendMessage("StopMusic");
			//インステ表示開始
			interstitial.Show();
		}
	}

	//広告読み込み成功、表示可能になった時のイベント
	public void HandleOnAdLoaded(object sender, System.EventArgs args){
		MonoBehaviour.print("HandleAdLoaded event received");
	}

	//広告読み込み失敗時のイベント
	public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args){
		m_RetryTimer = 0;
		m_OnRetry = true;
	}

	//広告表示された時のイベント
	public void HandleOnAdOpened(object sender, System.EventArgs args){
		MonoBehaviour.print("HandleAdOpened event received");
	}

	//広告を見終わった時のイベント
	public void HandleOnAdClosed(object sender, System.EventArgs args){
		//閉じる判定フラグをtrueにする
		is_close_interstitial = true;

		//インステ広告のロード開始
		RequestInterstitial();

		//BGM再開
		GameObject.FindWithTag("GameController").SendMessage("PlayMusic");

		//バナー広告を表示させる
		gameObject.GetComponent<AdController>().DispAdBanner();
	}

	//広告からアプリを離れた時のイベント
	public void HandleOnAdLeftApplication(object sender, System.EventArgs args){
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}
}

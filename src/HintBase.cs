/*
 * Runs a paged hint board and lets subclasses change the scene while it is shown. Start caches the
 * button objects, hides every page, chooses the first page and calls BackUpGameObjectState before
 * the first DispPage. Each later page turn goes through DispPage, which shows the page, calls
 * SetObjectState, points the main camera and the PanelWall object at that page's screen number,
 * refreshes the buttons and records events. The page, answer and close handlers wait for a short
 * DOTween punch before acting, and OnDestroy calls RestoreGameObject so subclasses can undo their
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

//ヒント基底クラス
public class HintBase : MonoBehaviour
{
	public int m_HintScreenNo;									//該当画面No
	/// <summary>
	/// One-based: Start subtracts 1, so a value of 2 opens on m_PageNo 1; it applies only when
	/// m_HintScreenNo is nonzero and equals the current screen.
	/// </summary>
	public int m_StartPageNo;									//ヒント開始ページNo;														

	public GameObject[]	m_PageObj = new GameObject[2];			//ヒント画像の親
	/// <summary>
	/// Indexed with the same m_PageNo as m_PageObj, so it needs an entry for every page.
	/// </summary>
	public int[] m_ScreenNo = new int[2];						//背景スクリーンNo
	public bool m_OnAnswer;										//答えボタン有

	public bool m_OnEvent;										//イベント状態を保存する機能有
	public int[] m_EventNo = new int[1];						//イベントNo
	/// <summary>
	/// Pairs by index with m_EventNo: entry i holds a one-based page number, and showing that page
	/// saves event m_EventNo[i]; a first entry of 0 turns saving off.
	/// </summary>
	public int[] m_SaveEventPageNo = new int[1];				//宣言したページで状態を保存する

	protected int m_PageNo;										//現在ページNo

	/// <summary>
	/// Set while a page or answer button's punch tween runs, so a second tap cannot act again
	/// before the first completes.
	/// </summary>
	private bool  m_OnButton;

	private GameObject m_RightButtonObj;
	private GameObject m_LeftButtonObj;
	private GameObject m_AnswerButtonObj;
	private GameObject m_CloseImageObj;

	//============================================================
	//開始
	//============================================================
	private void Start()
	{		
		m_RightButtonObj = gameObject.transform.Find("HintRightButton").gameObject;
		m_LeftButtonObj = gameObject.transform.Find ("HintLeftButton").gameObject;
		m_AnswerButtonObj = gameObject.transform.Find ("HintAnswerButton").gameObject;
		m_CloseImageObj = gameObject.transform.Find ("HintCloseButton/CloseImage").gameObject;

		//ワイドの時だけボタンサイズ変更
		if(ApplicationController.onAspect34)
		{
			m_RightButtonObj.transform.localPosition = new Vector3(310, -378, 0);
			m_LeftButtonObj.transform.localPosition = new Vector3(-310, -378, 0);
			// The answer button gets the same spot as the right button; SetDispButton never shows
			// both, since one needs a page before the last and the other the last page.
			m_AnswerButtonObj.transform.localPosition = new Vector3(310, -378, 0);
		}

		//初期ページ以外は非アクティブ
		for( int i = 0; i < m_PageObj.Length; i++ )
		{
			m_PageObj[i].SetActive( false );
		}
		
		if( m_HintScreenNo != 0 && ApplicationController.nowScreenNo == m_HintScreenNo)
		{
			m_PageNo = m_StartPageNo - 1;
		}
		else
		{
			m_PageNo = 0;
		}
		
		//ゲームオブジェクトの影響を受けるヒントは該当画面フラグを作り、分岐して変更する
		BackUpGameObjectState();
		DispPage();
	}

	//============================================================
	//ページ表示
	//============================================================
	private void DispPage()
	{
		m_PageObj[m_PageNo].SetActive (true);

		//ゲームオブジェクトの影響を受けるヒントはゲームオブジェクトの状態を変更する処理
		SetObjectState();
				
		//カメラを該当する背景スクリーンに向ける
		SetCameraPos();

		//壁の設定
		GameObject.FindWithTag ("PanelWall").SendMessage ("SetHaikei", m_ScreenNo[m_PageNo]);
		
		SetDispButton();
		
		//イベントの保存
		SaveEventInfo();
	}
	
	//============================================================
	//ゲームオブジェクトの情報をバックアップする
	//============================================================
	protected virtual void BackUpGameObjectState()
	{
	}

	//============================================================
	//視点スクリーンのカメラ位置・方向を設定する
	//============================================================
	private void SetCameraPos()
	{
		SetCameraPos setCamPos = new SetCameraPos ();
		ScreenCameraInfo screenInfo = setCamPos.ScreenPos (m_ScreenNo [m_PageNo]);
		GameObject cameraObj = Camera.main.gameObject;
		
		cameraObj.transform.localPosition = screenInfo.cameraPos;
		cameraObj.transform.localRotation = Quaternion.Euler (screenInfo.cameraRotate);
		cameraObj.GetComponent< Camera >().fieldOfView = screenInfo.cameraFOV;
	}
	
	//============================================================
	//ページボタン表示
	//============================================================
	private void SetDispButton()
	{
		m_RightButtonObj.SetActive (false);
		m_LeftButtonObj.SetActive (false);
		m_AnswerButtonObj.SetActive (false);
		
		//最終ページを取得
		int endPage = m_PageObj.Length - 1;
		
		// With two pages, endPage is 1: page 0 shows only the right button, page 1 the left button
		// and, if m_OnAnswer is set, the answer button.
		if (m_PageNo < endPage) {
			m_RightButtonObj.SetActive (true);
		}
		
		if (m_PageNo > 0) {
			m_LeftButtonObj.SetActive (true);
		}
		
		//答えがあり最終ページだったら
		if (m_OnAnswer && m_PageNo == endPage) {
			m_AnswerButtonObj.SetActive (true);
		}

	}
	
	//============================================================
	//右ページボタン
	//============================================================
	private void OnRightButton()
	{
		if (m_OnButton)
			return;		
		
		m_OnButton = true;

		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		GameObject rightArrow = m_RightButtonObj.transform.Find ("RightImageObj").gameObject;
		// DOTween punch of 0.5 on each axis over 0.1 seconds with one vibration and no elasticity;
		// the page moves on only in OnComplete.
		rightArrow.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				m_PageObj[m_PageNo].SetActive(false);
				// The right button is hidden on the last page, which keeps m_PageNo within
				// m_PageObj.
				m_PageNo ++;
				DispPage();
				m_OnButton = false;
			});
	}
	
	//============================================================
	//ゲームオブジェクトの影響を受けるヒントはゲームオブジェクトの状態を変更する処理
	//============================================================
	protected virtual void SetObjectState()
	{
	}

	//============================================================
	//イベントフラグを保存する処理
	//============================================================
	private void SaveEventInfo()
	{
		//イベントフラグを状態へ保存しない
		if (m_OnEvent==false) {
			return;
		}
		
		//ページナンバーの配列が未定義だったら何もしない
		if (m_SaveEventPageNo [0] == 0) {
			return;
		}
				
		//状態を保存する処理
		for(int i=0; i <m_SaveEventPageNo.GetLength(0); i++ )
		{
			// An event is saved only while it is still OFF, so returning to the page does not save
			// it again.
			if( m_SaveEventPageNo[i] == (m_PageNo +1) && ApplicationController.eventInfo[ m_EventNo[i] ] == Const.EventInfo.OFF )
			{
				ApplicationController.SaveEventInfoProc ( m_EventNo[i] );
			}
		}	
	}

	//============================================================
	//左ページボタン
	//============================================================
	private void OnLeftButton()
	{
		if (m_OnButton)
			return;		
		
		m_OnButton = true;
		
		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		GameObject leftArrow = m_LeftButtonObj.transform.Find ("LeftImageObj").gameObject;
		leftArrow.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				m_PageObj[m_PageNo].SetActive(false);
				m_PageNo --;
				DispPage();
				m_OnButton = false;
			});
	}
	
	//============================================================
	//答えボタン
	//============================================================
	private void OnAnserButton()
	{
		if (m_OnButton)
			return;		
		
		m_OnButton = true;
		
		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		GameObject answerImage = m_AnswerButtonObj.transform.Find ("AnswerImageObj").gameObject;
		answerImage.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				// Development builds open the answer board directly; other builds send
				// DispWatchAdsAnswerBoard instead.
				if( Debug.isDebugBuild )
				{
					GameObject.FindWithTag("UIController").SendMessage( "DispAnswerBoard" );
				}
				else
				{
					GameObject.FindWithTag("UIController").SendMessage( "DispWatchAdsAnswerBoard" );
				}
				m_OnButton = false;
			});
	}
	
	//============================================================
	//クローズボタン
	//============================================================
	private void OnCloseButton()
	{
		//サウンド
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		m_CloseImageObj.transform.DOPunchScale (new Vector3 (0.5f, 0.5f, 0.5f), 0.1f, 1, 0.0f)
			.OnComplete(() => {
				// The parent handles closing through CloseProc; when this object is destroyed,
				// OnDestroy restores the scene.
				transform.parent.SendMessage( "CloseProc" );
			});
	}
	
	//============================================================
	//ボードが閉じる時（閉じるボタン・答えボード表示）に復旧させる
	//============================================================
	private void OnDestroy()
	{
		RestoreGameObject();
	}

	//============================================================
	//ゲームオブジェクトの影響を受けるヒントは該当画面フラグを作り分岐して復旧させる
	//============================================================
	protected virtual void RestoreGameObject()
	{
	}
}

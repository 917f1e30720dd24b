/*
 * Runs a seven-press direction lock. Unless event 37 is already on, each arrow press plays a
 * sound, briefly pushes the matching door button in with a coroutine and appends its code to a
 * sliding window of the last seven presses. OnOKButton compares that window with the answer once
 * event SHIKAKE43 is on. Success shows the screen button and records event 37, while any failure
 * clears the window.
 */
using UnityEngine;
using System.Collections;

public class Screen413 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_OKButton;
	public GameObject m_ScreenButton;
	
	// ---- private 変数 ---- //
	private GameObject m_UpButtonObj;
	private GameObject m_DownButtonObj;
	private GameObject m_LeftButtonObj;
	private GameObject m_RightButtonObj;
	
	// ---- const 変数 ---- //
	private const int CONST_UP = 1;
	private const int CONST_DOWN = 2;
	private const int CONST_LEFT = 3;
	private const int CONST_RIGHT = 4;
	
	private const int CONST_EVENT_NO = 37;

	/// <summary>
	/// The oldest press sits at index 0 and the newest at index 6.
	/// </summary>
	private int[] m_AngoTBL = new int[7];

	// Use this for initialization
	void Start () {
		// ロック画像表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		m_OKButton.SetActive(true);
		m_ScreenButton.SetActive(false);

		// ボタンオブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_UpButtonObj = l_RoomController.transform.Find("door/door_shikake_buttonUp").gameObject;
		m_DownButtonObj = l_RoomController.transform.Find("door/door_shikake_buttonDown").gameObject;
		m_LeftButtonObj = l_RoomController.transform.Find("door/door_shikake_buttonLeft").gameObject;
		m_RightButtonObj = l_RoomController.transform.Find("door/door_shikake_buttonRight").gameObject;

		// 暗号テーブルクリア
		ClearAngo();
	}

	// 暗号テーブルクリア
	private void ClearAngo()
	{
		// Zero marks an empty slot. This runs on Start and after every failed check, so a new
		// attempt needs seven fresh presses.
		for (int i = 0; i < m_AngoTBL.Length; i++)
		{
			m_AngoTBL[i] = 0;
		}
	}

	// OKボタン押下
	public void OnOKButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}

		// 暗号チェック
		CheckAngo();
	}

	// 暗号チェック
	private void CheckAngo()
	{
		// Before SHIKAKE43 is on, OK always fails and also wipes the presses entered so far.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE43] == Const.EventInfo.OFF)
		{
			// ロック失敗SE再生
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// 暗号クリア
			ClearAngo();
			return;
		}

		// Only the last seven presses count, so earlier wrong presses are forgotten. Pressing
		// right, down, left, right, up, down, right leaves the table at 4, 2, 3, 4, 1, 2, 4 and
		// opens the lock.
		if (m_AngoTBL[0] == CONST_RIGHT &&
		    m_AngoTBL[1] == CONST_DOWN &&
		    m_AngoTBL[2] == CONST_LEFT &&
		    m_AngoTBL[3] == CONST_RIGHT &&
		    m_AngoTBL[4] == CONST_UP &&
		    m_AngoTBL[5] == CONST_DOWN &&
		    m_AngoTBL[6] == CONST_RIGHT)
		{
			// ロック解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			// イベント終了
			m_OKButton.SetActive(false);
			m_ScreenButton.SetActive(true);

			// イベント情報として保存
			ApplicationController.SaveEventInfoProc(CONST_EVENT_NO);
		}
		else
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			// 暗号クリア
			ClearAngo();
		}
	}

	// 上ボタン押下
	public void OnUpButton()
	{
		// After the lock opens, arrow presses neither move buttons nor change the window.
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		PlayShikakeButtonSound();
		// Coroutines are started by name, so the string must match the method name exactly.
		StartCoroutine("CoUpButtonDown");
		SetAngo(CONST_UP);
	}

	// ボタン音再生
	private void PlayShikakeButtonSound()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
	}

	// ボタンが押下されたときの処理
	private IEnumerator CoUpButtonDown()
	{
		Vector3 pos = m_UpButtonObj.transform.localPosition;
		Vector3 posBak = pos;
		// Moves the button 0.012 along local z for 0.05 seconds, then back to the position read
		// before the push.
		pos.z += 0.012f;

		m_UpButtonObj.transform.localPosition = pos;

		yield return new WaitForSeconds(0.05f);

		m_UpButtonObj.transform.localPosition = posBak;
	}

	// 暗号情報を次に進める
	private void SetAngo(int _buttonNo)
	{
		// 暗号の情報を一つずつ前にシフトする
		for (int i = 0; i < m_AngoTBL.Length - 1; i++)
		{
			// Shifting drops the entry at index 0, keeping the window at seven entries.
			m_AngoTBL[i] = m_AngoTBL[i + 1];
		}

		// 末尾に新しい情報を格納する
		m_AngoTBL[m_AngoTBL.Length - 1] = _buttonNo;
	}
	
	// 下ボタン押下
	public void OnDownButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		PlayShikakeButtonSound();
		StartCoroutine("CoDownButtonDown");
		SetAngo(CONST_DOWN);
	}
	
	// 左ボタン押下
	public void OnLeftButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		PlayShikakeButtonSound();
		StartCoroutine("CoLeftButtonDown");
		SetAngo(CONST_LEFT);
	}
	
	// 右ボタン押下
	public void OnRightButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		PlayShikakeButtonSound();
		StartCoroutine("CoRightButtonDown");
		SetAngo(CONST_RIGHT);
	}
	
	// 下ボタンが押下されたときの処理
	private IEnumerator CoDownButtonDown()
	{
		Vector3 pos = m_DownButtonObj.transform.localPosition;
		Vector3 posBak = pos;
		pos.z += 0.012f;
		
		m_DownButtonObj.transform.localPosition = pos;
		
		yield return new WaitForSeconds(0.05f);
		
		m_DownButtonObj.transform.localPosition = posBak;
	}

	// 左ボタンが押下されたときの処理
	private IEnumerator CoLeftButtonDown()
	{
		Vector3 pos = m_LeftButtonObj.transform.localPosition;
		Vector3 posBak = pos;
		pos.z += 0.012f;
		
		m_LeftButtonObj.transform.localPosition = pos;
		
		yield return new WaitForSeconds(0.05f);
		
		m_LeftButtonObj.transform.localPosition = posBak;
	}

	// 右ボタンが押下されたときの処理
	private IEnumerator CoRightButtonDown()
	{
		Vector3 pos = m_RightButtonObj.transform.localPosition;
		Vector3 posBak = pos;
		pos.z += 0.012f;
		
		m_RightButtonObj.transform.localPosition = pos;
		
		yield return new WaitForSeconds(0.05f);
		
		m_RightButtonObj.transform.localPosition = posBak;
	}

}

/*
 * Drives a two-drum digit lock. Each up or down call moves one entry of the shared
 * ApplicationController.shikake1Pass array by one, wrapping between 0 and 9. Update then turns the
 * matching drum from the old digit's angle to the new one over about a seventh of a second. While
 * a turn runs, onMoveLock is held and further presses are ignored. OnOkButton opens the lock when
 * both entries are 0; it then records event 1 and swaps the arrow buttons for the screen button.
 */
using UnityEngine;

public class Screen120 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_UpDownButtonObj;
	public GameObject m_OKButton;
	public GameObject m_ScreenButtonObj;

	// ---- private 変数 ---- //
	private GameObject[] m_DrumObj = new GameObject[2];
	/// <summary>
	/// Drum angle for each digit 0 to 9, starting at -90 and stepping -36 degrees (360/10); the
	/// index is the digit held in shikake1Pass.
	/// </summary>
	private float[] m_KaitenKakudo = { -90.0f, -126.0f, -162.0f, -198.0f, -234.0f, -270.0f, -306.0f, -342.0f, -18.0f, -54.0f };
	private float m_StartKakudo;
	private float m_EndKakudo;
	private bool m_OnKaiten;
	private float m_Timer;
	private int m_KaitenIdx;

	// ---- const 変数 ---- //
	private const int CONST_EVENT_NO = 1;

	
	// Use this for initialization
	void Start () {
		// ロック画像表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		m_UpDownButtonObj.SetActive(true);
		m_ScreenButtonObj.SetActive(false);

		// ドラムオブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_DrumObj[0] = l_RoomController.transform.Find("shikake_keisan_drum2retsu").gameObject;
		m_DrumObj[1] = l_RoomController.transform.Find("shikake_keisan_drum3retsu").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		if (m_OnKaiten == true)
		{
			m_Timer += Time.deltaTime * 7.0f;
			// LerpAngle takes the shorter way round and clamps the timer to 1. So going from digit
			// 7 (-342) to 8 (-18) turns 36 degrees rather than 324, and the frame that passes 1
			// lands exactly on the end angle.
			float l_Kakudo = Mathf.LerpAngle(m_StartKakudo, m_EndKakudo, m_Timer);
			m_DrumObj[m_KaitenIdx].transform.localEulerAngles = new Vector3(l_Kakudo, 0.0f, 0.0f);
			if (m_Timer > 1.0f)
			{
				m_OnKaiten = false;
				ApplicationController.onMoveLock = false;
			}
		}
	}
	

	// OKボタン押下
	public void OnOkButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}

		// Both drums must show 0; a wrong combination only plays the locked sound and leaves the
		// digits as they are.
		if (ApplicationController.shikake1Pass[0] == 0 &&
		    ApplicationController.shikake1Pass[1] == 0)
		{
			// ロック解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			// イベント終了
			m_UpDownButtonObj.SetActive(false);
			m_OKButton.SetActive(false);
			m_ScreenButtonObj.SetActive(true);
			
			// イベント情報として保存
			ApplicationController.eventInfo[CONST_EVENT_NO] = Const.EventInfo.ON;
			GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
		}
		else
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	// 上矢印ボタン２枚目押下
	public void OnUpButton1()
	{
		UpButtonProc(0);
	}
	
	private void UpButtonProc(int _buttonNo)
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		if (m_OnKaiten == true)
		{
			return;
		}

		// ボタン音SE再生
		PlayShikakeButtonSound();

		// Wrap example: from 9, an up press starts at -54, the entry becomes 10 and is reset to 0,
		// so the drum ends at -90.
		m_StartKakudo = m_KaitenKakudo[ApplicationController.shikake1Pass[_buttonNo]];
		ApplicationController.shikake1Pass[_buttonNo]++;
		if (ApplicationController.shikake1Pass[_buttonNo] > 9)
		{
			ApplicationController.shikake1Pass[_buttonNo] = 0;
		}
		m_EndKakudo = m_KaitenKakudo[ApplicationController.shikake1Pass[_buttonNo]];
		StartKaitenProc(_buttonNo);
	}

	// ボタン音再生
	private void PlayShikakeButtonSound()
	{
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
	}
	
	private void StartKaitenProc(int _buttonNo)
	{
		ApplicationController.onMoveLock = true;
		m_KaitenIdx = _buttonNo;
		m_Timer = 0.0f;
		m_OnKaiten = true;
	}

	// 上矢印ボタン１枚目押下
	public void OnUpButton2()
	{
		UpButtonProc(1);
	}

	// 下矢印ボタン２枚目押下
	public void OnDownButton1()
	{
		DownButtonProc(0);
	}
	
	private void DownButtonProc(int _buttonNo)
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		if (m_OnKaiten == true)
		{
			return;
		}

		// ボタン音SE再生
		PlayShikakeButtonSound();

		m_StartKakudo = m_KaitenKakudo[ApplicationController.shikake1Pass[_buttonNo]];
		ApplicationController.shikake1Pass[_buttonNo]--;
		if (ApplicationController.shikake1Pass[_buttonNo] < 0)
		{
			ApplicationController.shikake1Pass[_buttonNo] = 9;
		}
		m_EndKakudo = m_KaitenKakudo[ApplicationController.shikake1Pass[_buttonNo]];
		StartKaitenProc(_buttonNo);
	}

	// 下矢印ボタン１枚目押下
	public void OnDownButton2()
	{
		DownButtonProc(1);
	}
}

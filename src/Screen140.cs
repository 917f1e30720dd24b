/*
 * Drives a four-piece pizza lock. Each piece button steps its entry in
 * ApplicationController.shikake14Pass forward through 0 to 7, and Update rotates that piece 45
 * degrees about its local z axis over an eighth of a second. onMoveLock is held meanwhile, and
 * presses are ignored until the turn ends. OnOKButton needs event SHIKAKE13 to be on before it
 * checks the pieces; the lock opens at 6, 2, 7, 4, which records event 14.
 */
using UnityEngine;

public class Screen140 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_OKButton;

	// ---- private 変数 ---- //
	private GameObject[] m_PizaObj = new GameObject[4];
	/// <summary>
	/// Piece angle for each of the eight positions, 45 degrees apart; the index is the value in
	/// shikake14Pass.
	/// </summary>
	private float[] m_KaitenKakudo = { 0.0f, 45.0f, 90.0f, 135.0f, 180.0f, 225.0f, 270.0f, 315.0f };
	private float m_StartKakudo;
	private float m_EndKakudo;
	private bool m_OnKaiten;
	private float m_Timer;
	private int m_KaitenIdx;

	// ---- const 変数 ---- //
	private const int CONST_EVENT_NO = 14;

	// Use this for initialization
	void Start () {
		// ロック画像表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		// ピザオブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_PizaObj[0] = l_RoomController.transform.Find("piza1").gameObject;
		m_PizaObj[1] = l_RoomController.transform.Find("piza2").gameObject;
		m_PizaObj[2] = l_RoomController.transform.Find("piza3").gameObject;
		m_PizaObj[3] = l_RoomController.transform.Find("piza4").gameObject;
	}

	// Update is called once per frame
	void Update () {
		if (m_OnKaiten == true)
		{
			m_Timer += Time.deltaTime * 8.0f;
			// LerpAngle picks the shorter turn and clamps the timer at 1, so stepping from 7 (315)
			// to 0 (0) turns forward 45 degrees rather than back 315.
			float l_Kakudo = Mathf.LerpAngle(m_StartKakudo, m_EndKakudo, m_Timer);
			// The x angle stays at -90 for every piece; only z changes.
			m_PizaObj[m_KaitenIdx].transform.localEulerAngles = new Vector3(-90.0f, 0.0f, l_Kakudo);
			if (m_Timer > 1.0f)
			{
				m_OnKaiten = false;
				ApplicationController.onMoveLock = false;
			}
		}
	}

	// OKボタン押下
	public void OnOKButton()
	{
		if (ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON)
		{
			return;
		}
		// Until SHIKAKE13 is on, the OK button fails whatever the pieces show.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE13] == Const.EventInfo.OFF)
		{
			// ロック失敗SE再生
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		if (ApplicationController.shikake14Pass[0] == 6 &&
		    ApplicationController.shikake14Pass[1] == 2 &&
		    ApplicationController.shikake14Pass[2] == 7 &&
		    ApplicationController.shikake14Pass[3] == 4)
		{
			// ロック解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			// イベント終了
			m_OKButton.SetActive(false);
			
			// イベント情報として保存
			ApplicationController.eventInfo[CONST_EVENT_NO] = Const.EventInfo.ON;
			GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
		}
		else
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}
	
	// Piza1ボタン押下
	public void OnPizaButton1()
	{
		PizaButtonProc(0);
	}
	
	private void PizaButtonProc(int _buttonNo)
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
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");
		
		m_StartKakudo = m_KaitenKakudo[ApplicationController.shikake14Pass[_buttonNo]];
		ApplicationController.shikake14Pass[_buttonNo]++;
		// Wraps after 7 so the index stays inside the eight-entry angle table.
		if (ApplicationController.shikake14Pass[_buttonNo] > 7)
		{
			ApplicationController.shikake14Pass[_buttonNo] = 0;
		}
		m_EndKakudo = m_KaitenKakudo[ApplicationController.shikake14Pass[_buttonNo]];
		StartKaitenProc(_buttonNo);
	}
	
	private void StartKaitenProc(int _buttonNo)
	{
		// Update clears this again once the timer passes 1.
		ApplicationController.onMoveLock = true;
		m_KaitenIdx = _buttonNo;
		m_Timer = 0.0f;
		m_OnKaiten = true;
	}
	
	// Piza2ボタン押下
	public void OnPizaButton2()
	{
		PizaButtonProc(1);
	}
	
	// Piza3ボタン押下
	public void OnPizaButton3()
	{
		PizaButtonProc(2);
	}
	
	// Piza4ボタン押下
	public void OnPizaButton4()
	{
		PizaButtonProc(3);
	}
}

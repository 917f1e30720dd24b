/*
 * Runs a four-button colour lock. Each button steps its entry in
 * ApplicationController.shikake16Pass through 0 to 3 and repaints its image from a four-colour
 * table. Start paints all four buttons from the saved entries, so the colours survive leaving the
 * screen. OnOKButton needs event SHIKAKE15 first and opens at 2, 3, 1, 0, recording SHIKAKE16,
 * after which the buttons stop responding.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen322 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_OKButton;
	public GameObject m_ScreenButton;
	public Image[] m_ButtonColorImage = new Image[4];
	
	// ---- private 変数 ---- //
	private Color32[] m_ButtonColor = 
	{ 
		new Color32(255, 127, 127, 255), // 赤
		new Color32(127, 191, 255, 255), // 青
		new Color32(255, 255, 127, 255), // 黄
		new Color32(127, 255, 127, 255), // 緑
	};

	// Use this for initialization
	void Start () {
		m_OKButton.SetActive(true);
		m_ScreenButton.SetActive(false);

		// ロック画像表示
		GameObject.FindWithTag("UIController").SendMessage("DispLockImage", true);

		for (int i = 0; i < m_ButtonColorImage.Length; i++)
		{
			// Each shikake16Pass entry must lie in 0 to 3, the range of m_ButtonColor. The loop
			// runs over the images, so shikake16Pass needs at least as many entries.
			m_ButtonColorImage[i].color = m_ButtonColor[ApplicationController.shikake16Pass[i]];
		}
	}
	
	
	// OKボタン押下
	public void OnOKButton()
	{
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON)
		{
			return;
		}
		// Until SHIKAKE15 is on, OK fails whatever the colours show.
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE15] == Const.EventInfo.OFF)
		{
			// ロック失敗SE再生
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
			return;
		}

		// A wrong combination only plays the locked sound; the colours are kept.
		if (ApplicationController.shikake16Pass[0] == 2 &&
		    ApplicationController.shikake16Pass[1] == 3 &&
		    ApplicationController.shikake16Pass[2] == 1 &&
		    ApplicationController.shikake16Pass[3] == 0)
		{
			// ロック解除
			GameObject.FindWithTag("UIController").SendMessage("UnlockLockImage");
			
			// イベント終了
			m_OKButton.SetActive(false);
			m_ScreenButton.SetActive(true);
			
			// イベント情報として保存
			ApplicationController.eventInfo[Const.Event.SHIKAKE16] = Const.EventInfo.ON;
			GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
		}
		else
		{
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}

	// Button1押下
	public void OnButton1()
	{
		ButtonProc(0);
	}

	private void ButtonProc(int _buttonNo)
	{
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE16] == Const.EventInfo.ON)
		{
			return;
		}

		// ボタン音SE再生
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		// ボタン押下されたのでカウントアップ
		ApplicationController.shikake16Pass[_buttonNo] = CountUpButtonNo(ApplicationController.shikake16Pass[_buttonNo]);

		// ボタン色変更
		m_ButtonColorImage[_buttonNo].color = m_ButtonColor[ApplicationController.shikake16Pass[_buttonNo]];
	}

	private int CountUpButtonNo(int _buttonNo)
	{
		// Example: 3 goes to 4, which is past the last colour, so 0 is returned.
		_buttonNo++;
		if (_buttonNo > 3)
		{
			_buttonNo = 0;
		}
		return _buttonNo;
	}
	
	// Button2押下
	public void OnButton2()
	{
		ButtonProc(1);
	}
	
	// Button3押下
	public void OnButton3()
	{
		ButtonProc(2);
	}
	
	// Button4押下
	public void OnButton4()
	{
		ButtonProc(3);
	}

}

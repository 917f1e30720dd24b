/*
 * Runs a four-symbol lock. Each slot holds a value from 0 to 3 in
 * ApplicationController.shikake25Pass, and that value picks the slot's sprite. Tapping a slot
 * steps its value and redraws it. OK checks the stored values against the solution, but only once
 * four prerequisite events are on. Solving it hides the input buttons, shows the screen button,
 * sets SHIKAKE25 and saves event state, after which every input is ignored.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen424 : MonoBehaviour {
	public GameObject m_ButtonObj;
	public GameObject m_OKButton;
	public GameObject m_ScreenButtonObj;
	public Image[] m_ZukeiImage = new Image[4];
	/// <summary>
	/// Indexed directly by shikake25Pass values, so this needs at least four sprites, one for each
	/// value 0 to 3.
	/// </summary>
	public Sprite[] m_ZukeiSprite = new Sprite[4];
	// Use this for initialization
	void Start () {
		m_ButtonObj.SetActive(true);
		m_OKButton.SetActive(true);
		m_ScreenButtonObj.SetActive(false);

		GameObject uiConObj = GameObject.FindWithTag("UIController");
		uiConObj.SendMessage("DispLockImage", true);
		for(int i = 0; i < m_ZukeiImage.Length; i++) {
			// Shows the stored combination, so progress made on an earlier visit reappears.
			m_ZukeiImage[i].sprite = m_ZukeiSprite[ApplicationController.shikake25Pass[i]];
		}

	}
	
	public void OnOKButton()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE25] == Const.EventInfo.ON) {
			return;
		}

		// If any of SHIKAKE21 to SHIKAKE24 is still off, the press only plays the locked sound,
		// even when the symbols are already correct.
		if( (ApplicationController.eventInfo[Const.Event.SHIKAKE21] == Const.EventInfo.OFF) ||
		    (ApplicationController.eventInfo[Const.Event.SHIKAKE22] == Const.EventInfo.OFF) ||
		    (ApplicationController.eventInfo[Const.Event.SHIKAKE23] == Const.EventInfo.OFF) ||
		    (ApplicationController.eventInfo[Const.Event.SHIKAKE24] == Const.EventInfo.OFF) ) {

			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
			return;
		}

		// The solution is the value sequence 1, 3, 0, 2, compared against the stored values rather
		// than the sprites.
		if(ApplicationController.shikake25Pass[0] == 1 &&
		   ApplicationController.shikake25Pass[1] == 3 &&
		   ApplicationController.shikake25Pass[2] == 0 &&
		   ApplicationController.shikake25Pass[3] == 2 ) {
			GameObject uiConObj = GameObject.FindWithTag("UIController");
			uiConObj.SendMessage("UnlockLockImage");

			m_ButtonObj.SetActive(false);
			m_OKButton.SetActive(false);
			m_ScreenButtonObj.SetActive(true);

			// The flag is set in memory before SaveEventInfo is sent, so the save includes it.
			ApplicationController.eventInfo[Const.Event.SHIKAKE25] = Const.EventInfo.ON;

			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("SaveEventInfo");
		} else {
			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
		}
	}

	public void OnButton1()
	{
		ButtonProc(0);
	}

	void ButtonProc(int _buttonNo)
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE25] == Const.EventInfo.ON) {
			return;
		}

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayButtonTapSound");

		// The stored value is updated first and the sprite is read from it, which keeps the
		// display and the state in step.
		ApplicationController.shikake25Pass[_buttonNo] = CountUpButtonNo(ApplicationController.shikake25Pass[_buttonNo]);
		m_ZukeiImage[_buttonNo].sprite = m_ZukeiSprite[ApplicationController.shikake25Pass[_buttonNo]];
	}

	/// <summary>
	/// Steps through 0 to 3 cyclically. For example, 2 becomes 3, and 3 becomes 4, which wraps to
	/// 0.
	/// </summary>
	int CountUpButtonNo(int _buttonNo)
	{
		_buttonNo++;
		if(_buttonNo > 3) {
			_buttonNo = 0;
		}
		return _buttonNo;
	}

	public void OnButton2()
	{
		ButtonProc(1);
	}

	public void OnButton3()
	{
		ButtonProc(2);
	}

	public void OnButton4()
	{
		ButtonProc(3);
	}

}

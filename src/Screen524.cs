/*
 * Runs a three-letter lock. Each slot holds a value from 0 to 25 in
 * ApplicationController.shikake7Pass, and the value is shown as a letter from A to Z. The up and
 * down buttons step a slot with wraparound. OK compares the shown letters, but only after SHIKAKE6
 * is on. Success hides the inputs, shows the screen button, sets SHIKAKE7 and saves. After that,
 * both OK and the step buttons do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Screen524 : MonoBehaviour {
	public GameObject m_OKButton;
	public GameObject m_ButtonObj;
	public GameObject m_ScreenButtonObj;
	public Text[] m_Text = new Text[3];
	/// <summary>
	/// Index 0 is "A" and index 25 is "Z". The wraparound limits of 0 and 25 in the step methods
	/// match this table's 26 entries.
	/// </summary>
	string[] m_CharTBL = new string[]{"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"};

	// Use this for initialization
	void Start () {
		GameObject uiConObj = GameObject.FindWithTag("UIController");
		uiConObj.SendMessage("DispLockImage", true);

		m_OKButton.SetActive(true);
		m_ButtonObj.SetActive(true);
		m_ScreenButtonObj.SetActive(false);

		for(int i = 0; i < m_Text.Length; i++) {
			// Restores the letters from the stored values, so earlier input is kept between
			// visits.
			m_Text[i].text = m_CharTBL[ApplicationController.shikake7Pass[i]];
		}
	}

	public void OnOKButton()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}
		// Before SHIKAKE6 is on, every OK press gets the locked sound, whatever the letters are.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE6] == Const.EventInfo.OFF) {
			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
			return;
		}

		// Checks the displayed text, which mirrors the stored values. The answer is Q, O, D, which
		// is the value sequence 16, 14, 3.
		if(m_Text[0].text == "Q" &&
		   m_Text[1].text == "O" &&
		   m_Text[2].text == "D") {
			GameObject uiConObj = GameObject.FindWithTag("UIController");
			uiConObj.SendMessage("UnlockLockImage");

			m_OKButton.SetActive(false);
			m_ButtonObj.SetActive(false);
			m_ScreenButtonObj.SetActive(true);

			// Set before SaveEventInfo is sent so the save includes it.
			ApplicationController.eventInfo[Const.Event.SHIKAKE7] = Const.EventInfo.ON;
			
			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("SaveEventInfo");
		} else {
			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
		}
	}

	public void OnUpButton1()
	{
		DropUpText(0);
	}

	void DropUpText(int _textNo)
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}

		PlayShikakeButtonSound();

		ApplicationController.shikake7Pass[_textNo]++;
		// For example, a slot at 25 ("Z") steps to 26, which wraps to 0 ("A").
		if(ApplicationController.shikake7Pass[_textNo] > 25) {
			ApplicationController.shikake7Pass[_textNo] = 0;
		}
		m_Text[_textNo].text = m_CharTBL[ApplicationController.shikake7Pass[_textNo]];
	}

	void PlayShikakeButtonSound()
	{
		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayButtonTapSound");
	}

	public void OnUpButton2()
	{
		DropUpText(1);
	}

	public void OnUpButton3()
	{
		DropUpText(2);
	}

	public void OnDownButton1()
	{
		DropDownText(0);
	}

	void DropDownText(int _textNo)
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE7] == Const.EventInfo.ON) {
			return;
		}

		PlayShikakeButtonSound();

		ApplicationController.shikake7Pass[_textNo]--;
		// For example, a slot at 0 ("A") steps to -1, which wraps to 25 ("Z").
		if(ApplicationController.shikake7Pass[_textNo] < 0) {
			ApplicationController.shikake7Pass[_textNo] = 25;
		}
		m_Text[_textNo].text = m_CharTBL[ApplicationController.shikake7Pass[_textNo]];
	}

	public void OnDownButton2()
	{
		DropDownText(1);
	}

	public void OnDownButton3()
	{
		DropDownText(2);
	}
}

/*
 * Runs a three-dial lock driven by HidokeiController animations. Each dial holds a value from 0 to
 * 11 in ApplicationController.shikake10Pass. A turn button advances its dial's value and starts
 * the matching turn animation. Input is locked until the animation callback runs, and the callback
 * checks the solution. When the solution matches, the lock image unlocks, the screen button
 * appears and event 10 is saved.
 */
using UnityEngine;

public class Screen511 : MonoBehaviour {
	public GameObject m_TurnButtonObj;
	public GameObject m_ScreenButtonObj;

	/// <summary>
	/// True while a dial animation runs. It blocks any further turn until TurnHidokeiCallback
	/// clears it.
	/// </summary>
	bool m_OnTurn;

	/// <summary>
	/// Event number of this lock, used as its solved flag.
	/// </summary>
	const int CONST_EVENT_NO = 10;

	// Use this for initialization
	void Start () {
		GameObject uiConObj = GameObject.FindWithTag("UIController");
		uiConObj.SendMessage("DispLockImage", true);

		m_TurnButtonObj.SetActive(true);
		m_ScreenButtonObj.SetActive(false);

	}

	void CheckProc()
	{
		// Once solved, checking again would repeat the unlock and the save.
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) {
			return;
		}
		// Without SHIKAKE9, even the correct dial values never open the lock.
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF) {
			return;
		}
		// The solution is the dial values 5, 10 and 1.
		if(ApplicationController.shikake10Pass[0] == 5 &&
		   ApplicationController.shikake10Pass[1] == 10 &&
		   ApplicationController.shikake10Pass[2] == 1) {
			GameObject uiConObj = GameObject.FindWithTag("UIController");
			uiConObj.SendMessage("UnlockLockImage");

			m_TurnButtonObj.SetActive(false);
			m_ScreenButtonObj.SetActive(true);

			ApplicationController.SaveEventInfoProc(CONST_EVENT_NO);
		}
	}

	public void OnTurnButton1()
	{
		TurnButtonProc(0);
	}

	void TurnButtonProc(int _buttonNo)
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) {
			return;
		}
		if(m_OnTurn) {
			return;
		}

		// The value changes before the animation starts. For example, 11 becomes 12, which wraps
		// to 0.
		ApplicationController.shikake10Pass[_buttonNo]++;
		if(ApplicationController.shikake10Pass[_buttonNo] > 11) {
			ApplicationController.shikake10Pass[_buttonNo] = 0;
		}
		m_OnTurn = true;
		// The global flag also marks the lock as moving for other code until the callback clears
		// it.
		ApplicationController.onMoveLock = true;

		HidokeiController hidokeiCon = GameObject.FindWithTag("RoomController").GetComponent<HidokeiController>();
		hidokeiCon.TurnHidokei(_buttonNo, TurnHidokeiCallback);
	}
	void TurnHidokeiCallback()
	{
		// The check runs only after the dial stops, so the unlock happens once the animation is
		// finished.
		CheckProc();
		ApplicationController.onMoveLock = false;
		m_OnTurn = false;
	}

	public void OnTurnButton2()
	{
		TurnButtonProc(1);
	}

	public void OnTurnButton3()
	{
		TurnButtonProc(2);
	}

}

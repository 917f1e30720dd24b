/*
 * Runs a press-order lock on ten 3D buttons on the hako_can lid. Each press sinks the button,
 * tints it green and appends its 1-based number to the input sequence. Each button counts once per
 * attempt. OK compares the sequence with the solution once SHIKAKE33 is on. A wrong or early OK
 * plays the locked sound and resets every button. Success unlocks the lock image, shows the screen
 * button, sets event 34 and saves. OnDestroy restores the buttons' looks.
 */
using UnityEngine;

public class Screen528 : MonoBehaviour {
	public GameObject m_OKButton;
	public GameObject m_ScreenButton;
	GameObject[] m_CanButtonObj = new GameObject[10];	//can_button1 ～ can_button10

	/// <summary>
	/// Rest positions are captured in Start. Both the press offset and the resets are measured from
	/// these, never from the current position.
	/// </summary>
	Vector3[] m_CanButtonPos = new Vector3[10];
	/// <summary>
	/// Renderer.material gives this renderer its own material instance, so the tints here affect
	/// only that button.
	/// </summary>
	Material[] m_CanButtonMaterial = new Material[10];

	/// <summary>
	/// Marks buttons already pressed in the current attempt. Repeated presses are ignored until
	/// ClearInputButtonNo runs.
	/// </summary>
	bool[] m_OnButton = new bool[10];
	/// <summary>
	/// Button numbers from 1 to 10 in press order. A value of 0 means that slot is not filled yet.
	/// </summary>
	int[] m_InputButtonNo = new int[10];
	/// <summary>
	/// The next free slot in m_InputButtonNo, from 0 to 10.
	/// </summary>
	int m_InputButtonNoIdx;

	const int CONST_EVENT_NO = 34;

	// Use this for initialization
	void Start () {
		GameObject uiConObj = GameObject.FindWithTag("UIController");
		uiConObj.SendMessage("DispLockImage", true);

		m_OKButton.SetActive(true);
		m_ScreenButton.SetActive(false);

		GameObject objP = GameObject.FindWithTag("RoomController");
		m_CanButtonObj[0] = objP.transform.Find("hako_can_futaGRP/hako_can_button1").gameObject;
		m_CanButtonObj[1] = objP.transform.Find("hako_can_futaGRP/hako_can_button2").gameObject;
		m_CanButtonObj[2] = objP.transform.Find("hako_can_futaGRP/hako_can_button3").gameObject;
		m_CanButtonObj[3] = objP.transform.Find("hako_can_futaGRP/hako_can_button4").gameObject;
		m_CanButtonObj[4] = objP.transform.Find("hako_can_futaGRP/hako_can_button5").gameObject;
		m_CanButtonObj[5] = objP.transform.Find("hako_can_futaGRP/hako_can_button6").gameObject;
		m_CanButtonObj[6] = objP.transform.Find("hako_can_futaGRP/hako_can_button7").gameObject;
		m_CanButtonObj[7] = objP.transform.Find("hako_can_futaGRP/hako_can_button8").gameObject;
		m_CanButtonObj[8] = objP.transform.Find("hako_can_futaGRP/hako_can_button9").gameObject;
		m_CanButtonObj[9] = objP.transform.Find("hako_can_futaGRP/hako_can_button10").gameObject;

		for(int i = 0; i < m_CanButtonPos.Length; i++) {
			m_CanButtonPos[i] = m_CanButtonObj[i].transform.localPosition;
		}
		for(int i = 0; i < m_CanButtonMaterial.Length; i++) {
			m_CanButtonMaterial[i] = m_CanButtonObj[i].GetComponent<Renderer>().material;
		}
		// Starts with every button raised and white and with no presses recorded.
		ClearInputButtonNo();
	}

	/// <summary>
	/// Resets one attempt: the positions and colours go back to rest and both the pressed flags and
	/// the sequence are cleared.
	/// </summary>
	void ClearInputButtonNo()
	{
		for(int i = 0; i < m_CanButtonPos.Length; i++) {
			m_CanButtonObj[i].transform.localPosition = m_CanButtonPos[i];
		}
		for(int i = 0; i < m_CanButtonMaterial.Length; i++) {
			m_CanButtonMaterial[i].color = new Color32(255, 255, 255, 255);
		}
		for(int i = 0; i < m_OnButton.Length; i++) {
			m_OnButton[i] = false;
		}
		for(int i = 0; i < m_InputButtonNo.Length; i++) {
			m_InputButtonNo[i] = 0;
		}
		m_InputButtonNoIdx = 0;
	}

	/// <summary>
	/// Only the visual state is restored here. The input arrays belong to this object and go with
	/// it.
	/// </summary>
	void OnDestroy()
	{
		for(int i = 0; i < m_CanButtonPos.Length; i++) {
			m_CanButtonObj[i].transform.localPosition = m_CanButtonPos[i];
		}
		for(int i = 0; i < m_CanButtonMaterial.Length; i++) {
			m_CanButtonMaterial[i].color = new Color32(255, 255, 255, 255);
		}
	}

	public void OnOKButton()
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) {
			return;
		}
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE33] == Const.EventInfo.OFF) {
			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
			// A failed attempt clears the input even when the prerequisite is missing, so the
			// player starts the sequence again.
			ClearInputButtonNo();
			return;
		}

		// The order is 4, 5, 10, 9, 8, 3, 2, 1, 6, 7. All ten buttons must be pressed, because an
		// unfilled slot stays 0 and cannot match.
		if(m_InputButtonNo[0] == 4 &&
		   m_InputButtonNo[1] == 5 &&
		   m_InputButtonNo[2] == 10 &&
		   m_InputButtonNo[3] == 9 &&
		   m_InputButtonNo[4] == 8 &&
		   m_InputButtonNo[5] == 3 &&
		   m_InputButtonNo[6] == 2 &&
		   m_InputButtonNo[7] == 1 &&
		   m_InputButtonNo[8] == 6 &&
		   m_InputButtonNo[9] == 7 ) {
			GameObject uiConObj = GameObject.FindWithTag("UIController");
			uiConObj.SendMessage("UnlockLockImage");

			m_OKButton.SetActive(false);
			m_ScreenButton.SetActive(true);

			ApplicationController.eventInfo[CONST_EVENT_NO] = Const.EventInfo.ON;

			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("SaveEventInfo");
		} else {
			GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
			audioMixerConObj.SendMessage("PlayLockKeySound");
			// A wrong order resets every button so the next attempt starts from an empty sequence.
			ClearInputButtonNo();
		}
	}

	public void OnButton1()
	{
		ButtonProc(0);
	}

	void ButtonProc(int _buttonNo)
	{
		if(ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON) {
			return;
		}
		// Checked before anything changes, so a second press plays no sound and records nothing.
		if(m_OnButton[_buttonNo] == true) {
			return;
		}

		m_OnButton[_buttonNo] = true;

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayButtonTapSound");

		Vector3 pos = m_CanButtonPos[_buttonNo];
		// The button sinks 0.01 below its saved rest position, not its current one, so the offset
		// cannot build up.
		pos.y -= 0.01f;
		m_CanButtonObj[_buttonNo].transform.localPosition = pos;
		m_CanButtonMaterial[_buttonNo].color = new Color32(84, 229, 85, 255);

		SaveInputButtonNo(_buttonNo);
	}

	void SaveInputButtonNo(int _buttonNo)
	{
		// Guards the array bound. Each button can register only once, so ten presses fill it
		// exactly.
		if(m_InputButtonNoIdx >= m_InputButtonNo.Length) {
			return;
		}
		// Stored as 1-based numbers. For example, OnButton3 passes index 2 and stores 3.
		m_InputButtonNo[m_InputButtonNoIdx] = _buttonNo + 1;	//１番から始まり
		m_InputButtonNoIdx++;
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

	public void OnButton5()
	{
		ButtonProc(4);
	}

	public void OnButton6()
	{
		ButtonProc(5);
	}

	public void OnButton7()
	{
		ButtonProc(6);
	}

	public void OnButton8()
	{
		ButtonProc(7);
	}

	public void OnButton9()
	{
		ButtonProc(8);
	}

	public void OnButton10()
	{
		ButtonProc(9);
	}
}

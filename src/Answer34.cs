/*
 * Sets up a multi-page hint about ten buttons and two objects. BackUpGameObjectState records their
 * original poses and colors. It then moves both objects to fixed poses and leaves every button
 * raised and white. SetObjectState presses one button per page, and RestoreGameObject writes the
 * recorded values back on close.
 */
using UnityEngine;
using DG.Tweening;

public class Answer34 : AnswerBase {

	private GameObject	m_TanaATobiraLeftObj;
	private GameObject	m_TanaATobiraRightObj;

	/// <summary>
	/// These are captured before the fixed poses below are applied. Rotations are kept as Euler
	/// angles and turned back into quaternions on restore.
	/// </summary>
	private Vector3	m_TanaATobiraLeftPos;
	private Vector3	m_TanaATobiraLeftRotate;
	private Vector3	m_TanaATobiraRightPos;
	private Vector3	m_TanaATobiraRightRotate;


	/// <summary>
	/// These are parallel arrays in pressing order, not name order: index 0 is hako_can_button4 and
	/// index 2 is hako_can_button10.
	/// </summary>
	private GameObject[] m_CanButtonObj = new GameObject[10];
	private Material[] m_CanButtonMaterial = new Material[10];
	private Vector3[] m_CanButtonPos = new Vector3[10];
	private Color32[] m_CanButtonColor = new Color32[10];


	//----------

	protected override void BackUpGameObjectState() {
		GameObject RoomControllerObj = GameObject.FindWithTag("RoomController");
		m_TanaATobiraLeftObj = RoomControllerObj.transform.Find("tanaAtobiraL").gameObject;
		m_TanaATobiraRightObj = RoomControllerObj.transform.Find("tanaAtobiraR").gameObject;

		m_TanaATobiraLeftPos = m_TanaATobiraLeftObj.transform.localPosition;
		m_TanaATobiraLeftRotate = m_TanaATobiraLeftObj.transform.localRotation.eulerAngles;
		m_TanaATobiraRightPos = m_TanaATobiraRightObj.transform.localPosition;
		m_TanaATobiraRightRotate = m_TanaATobiraRightObj.transform.localRotation.eulerAngles;

		// These fixed poses hold for every page. The capture just above must come first, or
		// RestoreGameObject would put back these poses instead of the scene's own.
		m_TanaATobiraLeftObj.transform.localPosition = new Vector3(3.36895f, 0.4247f, -1.9922f);
		m_TanaATobiraLeftObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  124.200f));
		m_TanaATobiraRightObj.transform.localPosition = new Vector3(3.3688f, 0.4247f, -2.9128f);
		m_TanaATobiraRightObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  -124.220f));


		m_CanButtonObj[0] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button4").gameObject;
		m_CanButtonObj[1] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button5").gameObject;
		m_CanButtonObj[2] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button10").gameObject;
		m_CanButtonObj[3] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button9").gameObject;
		m_CanButtonObj[4] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button8").gameObject;
		m_CanButtonObj[5] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button3").gameObject;
		m_CanButtonObj[6] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button2").gameObject;
		m_CanButtonObj[7] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button1").gameObject;
		m_CanButtonObj[8] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button6").gameObject;
		m_CanButtonObj[9] = RoomControllerObj.transform.Find("hako_can_futaGRP/hako_can_button7").gameObject;

		for(int i=0;i<m_CanButtonMaterial.Length;i++) {
			m_CanButtonMaterial[i] = m_CanButtonObj[i].GetComponent<Renderer>().material;
		}

		for(int i=0;i<m_CanButtonPos.Length;i++) {
			m_CanButtonPos[i] = m_CanButtonObj[i].transform.localPosition;
		}

		for(int i=0;i<m_CanButtonColor.Length;i++) {
			m_CanButtonColor[i] = m_CanButtonMaterial[i].color;
		}

		// Every button starts at the raised height 0.29076 and white, the same values
		// RestoreButtonProc writes, so the first page begins with nothing pressed.
		for(int i=0;i<m_CanButtonPos.Length;i++) {
			Vector3 tmpVec = m_CanButtonObj[i].transform.localPosition;
			tmpVec.y = 0.29076f;
			m_CanButtonObj[i].transform.localPosition = tmpVec;
		}
		for(int i=0;i<m_CanButtonMaterial.Length;i++) {
			m_CanButtonMaterial[i].color = new Color32(255, 255, 255, 255);
		}
	}


	protected override void SetObjectState() {
		// Page p (m_PageNo+1) presses button p-2 and raises button p-1; for example, page 3
		// presses index 1 and raises index 2. Only two buttons are touched, so earlier buttons
		// stay pressed from previous pages and later ones stay raised. This holds because paging
		// moves one step at a time. Page 1 has no earlier button and page 11 has no later one.
		switch (m_PageNo+1) {
		case 1:
			RestoreButtonProc(0);
			break;
		case 2:
			PushButtonProc(0);
			RestoreButtonProc(1);
			break;
		case 3:
			PushButtonProc(1);
			RestoreButtonProc(2);
			break;
		case 4:
			PushButtonProc(2);
			RestoreButtonProc(3);
			break;
		case 5:
			PushButtonProc(3);
			RestoreButtonProc(4);
			break;
		case 6:
			PushButtonProc(4);
			RestoreButtonProc(5);
			break;
		case 7:
			PushButtonProc(5);
			RestoreButtonProc(6);
			break;
		case 8:
			PushButtonProc(6);
			RestoreButtonProc(7);
			break;
		case 9:
			PushButtonProc(7);
			RestoreButtonProc(8);
			break;
		case 10:
			PushButtonProc(8);
			RestoreButtonProc(9);
			break;
		case 11:
			PushButtonProc(9);
			break;
		}
	}


	/// <summary>
	/// Lowers the button to height 0.28 and tints it green, keeping its x and z.
	/// </summary>
	private void PushButtonProc(int _buttonNo) {
		Vector3 tmpVec = m_CanButtonObj[_buttonNo].transform.localPosition;
		tmpVec.y = 0.28f;
		m_CanButtonObj[_buttonNo].transform.localPosition = tmpVec;
		m_CanButtonMaterial[_buttonNo].color = new Color32(84, 229, 85, 255);
	}


	/// <summary>
	/// Undoes PushButtonProc: sets the height back to 0.29076 and the color back to white.
	/// </summary>
	private void RestoreButtonProc(int _buttonNo) {
		Vector3 tmpVec = m_CanButtonObj[_buttonNo].transform.localPosition;
		tmpVec.y = 0.29076f;
		m_CanButtonObj[_buttonNo].transform.localPosition = tmpVec;
		m_CanButtonMaterial[_buttonNo].color = new Color32(255, 255, 255, 255);
	}


	/// <summary>
	/// Writes back the recorded original colors rather than white, and the original positions
	/// rather than the raised height.
	/// </summary>
	protected override void RestoreGameObject() {
		m_TanaATobiraLeftObj.transform.localPosition = m_TanaATobiraLeftPos;
		m_TanaATobiraLeftObj.transform.localRotation = Quaternion.Euler(m_TanaATobiraLeftRotate);
		m_TanaATobiraRightObj.transform.localPosition = m_TanaATobiraRightPos;
		m_TanaATobiraRightObj.transform.localRotation = Quaternion.Euler(m_TanaATobiraRightRotate);


		for(int i=0;i<m_CanButtonPos.Length;i++) {
			m_CanButtonObj[i].transform.localPosition = m_CanButtonPos[i];
		}
		for(int i=0;i<m_CanButtonColor.Length;i++) {
			m_CanButtonMaterial[i].color = m_CanButtonColor[i];
		}
	}
}

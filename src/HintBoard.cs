using UnityEngine;

/// <summary>
/// Shows the hint for the current puzzle: a hint's number is its puzzle's event number, so the
/// first hint in m_HintNo whose event is still OFF. As AnswerBoard does for answers.
/// </summary>
public class HintBoard : MonoBehaviour {

	private Vector3 m_CameraPos;
	private Vector3 m_CameraRotate;
	private float m_CameraFOV;

	public GameObject[] m_HintPrefab = new GameObject[38];
	public int[] m_HintNo = new int[38];

	private void Start () {
		GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
		m_CameraPos = Camera.main.transform.localPosition;
		m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
		m_CameraFOV = Camera.main.fieldOfView;
		// With every hint's event ON, the last hint stays shown.
		int tmpHintIndex = m_HintNo.Length - 1;
		for(int i=0;i<m_HintNo.Length;i++) {
			if (ApplicationController.eventInfo[m_HintNo[i]] == Const.EventInfo.OFF) {
				tmpHintIndex = i;
				break;
			}
		}
		ApplicationController.hintNo = m_HintNo[tmpHintIndex];
		GameObject tmpObj = Instantiate (m_HintPrefab[tmpHintIndex]);
		tmpObj.transform.SetParent (gameObject.transform, false);
		tmpObj.transform.localPosition = new Vector3(0f, 0f, 0f);
	}

	private void CloseProc() {
		GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
		Camera.main.transform.localPosition = m_CameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		Camera.main.fieldOfView = m_CameraFOV;
		Destroy(gameObject);
	}
}

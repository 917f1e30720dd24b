/*
 * Opens a hint: shows the hint UI, records the main camera, and instantiates as a child the prefab
 * whose m_AnswerNo entry equals ApplicationController.hintNo. CloseProc reverses this and destroys
 * the board.
 */
using UnityEngine;
using DG.Tweening;

public class AnswerBoard : MonoBehaviour {

	private Vector3 m_CameraPos;
	private Vector3 m_CameraRotate;
	private float m_CameraFOV;

	public GameObject[] m_AnswerPrefab = new GameObject[11];
	public int[] m_AnswerNo = new int[11];

	private void Start () {
		GameObject.FindWithTag("UIController").SendMessage("DispHintUI");
		m_CameraPos = Camera.main.transform.localPosition;
		m_CameraRotate = Camera.main.transform.localRotation.eulerAngles;
		m_CameraFOV = Camera.main.fieldOfView;
		// 99 marks "no match". When nothing matches, no prefab is instantiated, though the camera
		// has already been recorded.
		int tmpHintIndex = 99;
		for(int i=0;i<m_AnswerNo.Length;i++) {
			if (m_AnswerNo[i] == ApplicationController.hintNo) {
				tmpHintIndex = i;
				break;
			}
		}
		if (tmpHintIndex == 99) {
			return;
		}
		GameObject tmpObj = Instantiate (m_AnswerPrefab[tmpHintIndex]);
		tmpObj.transform.SetParent (gameObject.transform, false);
		tmpObj.transform.localPosition = new Vector3(0f, 0f, 0f);
	}
	
	private void CloseProc() {
		GameObject.FindWithTag("UIController").SendMessage("UnDispHintUI");
		// Undoes the camera moves made by the hint pages.
		Camera.main.transform.localPosition = m_CameraPos;
		Camera.main.transform.localRotation = Quaternion.Euler(m_CameraRotate);
		Camera.main.fieldOfView = m_CameraFOV;
		Destroy(gameObject);
	}
}

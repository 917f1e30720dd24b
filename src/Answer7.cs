/*
 * Poses two objects found under RoomController on pages 1 and 2 of a hint and puts their original
 * poses back on close. BackUpGameObjectState only records here and moves nothing. The objects
 * therefore keep their scene pose until SetObjectState runs for a matching page.
 */
using UnityEngine;
using DG.Tweening;

public class Answer7 : AnswerBase {

	private GameObject	m_TanaBTobiraLeftObj;
	private GameObject	m_TanaBTobiraRightObj;

	/// <summary>
	/// These are the saved local position and Euler rotation of each object, reused by
	/// RestoreGameObject.
	/// </summary>
	private Vector3	m_TanaBTobiraLeftPos;
	private Vector3	m_TanaBTobiraLeftRotate;
	private Vector3	m_TanaBTobiraRightPos;
	private Vector3	m_TanaBTobiraRightRotate;

	//----------

	protected override void BackUpGameObjectState() {
		GameObject RoomControllerObj = GameObject.FindWithTag("RoomController");
		m_TanaBTobiraLeftObj = RoomControllerObj.transform.Find("tanaBtobiraL").gameObject;
		m_TanaBTobiraRightObj = RoomControllerObj.transform.Find("tanaBtobiraR").gameObject;

		m_TanaBTobiraLeftPos = m_TanaBTobiraLeftObj.transform.localPosition;
		m_TanaBTobiraLeftRotate = m_TanaBTobiraLeftObj.transform.localRotation.eulerAngles;
		m_TanaBTobiraRightPos = m_TanaBTobiraRightObj.transform.localPosition;
		m_TanaBTobiraRightRotate = m_TanaBTobiraRightObj.transform.localRotation.eulerAngles;
	}
		
	
	protected override void SetObjectState() {
		// Both pages apply the same pose. Any other page number leaves the objects where an
		// earlier page put them.
		switch (m_PageNo+1) {
		case 1:
			m_TanaBTobiraLeftObj.transform.localPosition = new Vector3(3.3703f, 0.4247f, -1.1855f);
			m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  125.200f));
			m_TanaBTobiraRightObj.transform.localPosition = new Vector3(3.3698f, 0.4247f, -2.1135f);
			m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  -125.200f));
			break;
		case 2:
			m_TanaBTobiraLeftObj.transform.localPosition = new Vector3(3.3703f, 0.4247f, -1.1855f);
			m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  125.200f));
			m_TanaBTobiraRightObj.transform.localPosition = new Vector3(3.3698f, 0.4247f, -2.1135f);
			m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler(new Vector3(-90f, 0f,  -125.200f));
			break;
		}
	}


	/// <summary>
	/// Euler angles are turned back into quaternions, matching how they were read in the backup.
	/// </summary>
	protected override void RestoreGameObject() {
		m_TanaBTobiraLeftObj.transform.localPosition = m_TanaBTobiraLeftPos;
		m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler(m_TanaBTobiraLeftRotate);
		m_TanaBTobiraRightObj.transform.localPosition = m_TanaBTobiraRightPos;
		m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler(m_TanaBTobiraRightRotate);
	}

}

/*
 * Temporarily repositions the transforms named tanaBtobiraL and tanaBtobiraR, children of the
 * RoomController-tagged object, to match the hint page being shown. HintBase runs
 * BackUpGameObjectState in Start before any SetObjectState call, so the captured local pose is the
 * scene's own. Each page change applies a hard-coded pose, and RestoreGameObject, called from
 * HintBase.OnDestroy, writes the captured pose back.
 */
using UnityEngine;

//6−７　スケッチブック
public class Hint7 : HintBase
{
	private GameObject m_TanaBTobiraLeftObj;
	private GameObject m_TanaBTobiraRightObj;
	private Vector3 m_TanaBTobiraLeftPos;
	private Vector3 m_TanaBTobiraLeftRotate;
	private Vector3 m_TanaBTobiraRightPos;
	private Vector3 m_TanaBTobiraRightRotate;

	//============================================================
	//============================================================
	protected override void BackUpGameObjectState()
	{
		//オブジェクト情報保存
		GameObject roomController = GameObject.FindWithTag ("RoomController");
		// Transform.Find with a plain name searches only direct children, so both objects must sit
		// directly under the RoomController object.
		m_TanaBTobiraLeftObj = roomController.transform.Find ("tanaBtobiraL").gameObject;
		m_TanaBTobiraRightObj = roomController.transform.Find ("tanaBtobiraR").gameObject;

		m_TanaBTobiraLeftPos = m_TanaBTobiraLeftObj.transform.localPosition;
		m_TanaBTobiraLeftRotate = m_TanaBTobiraLeftObj.transform.localRotation.eulerAngles;

		m_TanaBTobiraRightPos = m_TanaBTobiraRightObj.transform.localPosition;
		m_TanaBTobiraRightRotate = m_TanaBTobiraRightObj.transform.localRotation.eulerAngles;
	}

	//============================================================
	//============================================================
	protected override void SetObjectState()
	{
		// Page 1 of the board is m_PageNo 0; with the one-based number, pages 1 and 2 use the
		// first pose and pages 3 to 5 the second.
		switch (m_PageNo + 1) {
		case 1:	//6-7,6-8
		case 2:
			//白い観音開きの戸棚B下段左
			m_TanaBTobiraLeftObj.transform.localPosition = new Vector3 (3.4927f, 0.4247f, -1.4758f);
			m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 0.0f));
			//白い観音開きの戸棚B下段右
			m_TanaBTobiraRightObj.transform.localPosition = new Vector3 (3.4927f, 0.4247f, -1.8222f);
			m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 0.0f));
			break;
		// Any other page number matches no case and leaves the previous pose in place.
		case 3:	//6-9,6-10,6-11
		case 4:
		case 5:
			//白い観音開きの戸棚B下段左
			m_TanaBTobiraLeftObj.transform.localPosition = new Vector3 (3.3703f, 0.4247f, -1.1855f);
			m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 125.2f));
			//白い観音開きの戸棚B下段右
			m_TanaBTobiraRightObj.transform.localPosition = new Vector3 (3.3698f, 0.4247f, -2.1135f);
			m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, -125.2f));
			break;
		}
	}

	//============================================================
	//============================================================
	protected override void RestoreGameObject()
	{
		//オブジェクト情報を復旧する
		m_TanaBTobiraLeftObj.transform.localPosition = m_TanaBTobiraLeftPos;
		// Restoring rebuilds the quaternion from the saved Euler angles.
		m_TanaBTobiraLeftObj.transform.localRotation = Quaternion.Euler (m_TanaBTobiraLeftRotate);

		m_TanaBTobiraRightObj.transform.localPosition = m_TanaBTobiraRightPos;
		m_TanaBTobiraRightObj.transform.localRotation = Quaternion.Euler (m_TanaBTobiraRightRotate);
	}
}

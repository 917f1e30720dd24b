/*
 * Poses the two transforms named tanaAtobiraL and tanaAtobiraR, children of the
 * RoomController-tagged object, while this hint board is open. HintBase calls
 * BackUpGameObjectState once in Start, before the first SetObjectState, so the saved local
 * position and Euler rotation are the scene's own pose. SetObjectState then applies one of two
 * hard-coded poses chosen by page, and RestoreGameObject, run from HintBase.OnDestroy, puts the
 * saved pose back.
 */
using UnityEngine;

//６−４　スケッチブック
public class Hint34 : HintBase
{
	private GameObject m_TanaATobiraLeftObj;
	private GameObject m_TanaATobiraRightObj;
	private Vector3 m_TanaATobiraLeftPos;
	/// <summary>
	/// Rotations are kept as Euler angles and turned back into a quaternion by Quaternion.Euler on
	/// restore.
	/// </summary>
	private Vector3 m_TanaATobiraLeftRotate;
	private Vector3 m_TanaATobiraRightPos;
	private Vector3 m_TanaATobiraRightRotate;

	//============================================================
	//============================================================
	protected override void BackUpGameObjectState ()
	{
		//オブジェクト情報保存
		GameObject roomController = GameObject.FindWithTag ("RoomController");
		m_TanaATobiraLeftObj = roomController.transform.Find ("tanaAtobiraL").gameObject;
		m_TanaATobiraRightObj = roomController.transform.Find ("tanaAtobiraR").gameObject;

		m_TanaATobiraLeftPos = m_TanaATobiraLeftObj.transform.localPosition;
		m_TanaATobiraLeftRotate = m_TanaATobiraLeftObj.transform.localRotation.eulerAngles;

		m_TanaATobiraRightPos = m_TanaATobiraRightObj.transform.localPosition;
		m_TanaATobiraRightRotate = m_TanaATobiraRightObj.transform.localRotation.eulerAngles;
	}
	
	//============================================================
	//============================================================
	protected override void SetObjectState ()
	{
		// m_PageNo is zero-based, so adding 1 matches the page numbers in the case labels; the
		// first page selects case 1.
		switch (m_PageNo + 1) {
		// Pages 1 to 3 share one pose; a page number outside 1 to 6 matches no case and leaves
		// both transforms as they were.
		case 1:	//6-4,6-5,6-6
		case 2:
		case 3:
			//白い観音開きの戸棚A下段左
			m_TanaATobiraLeftObj.transform.localPosition = new Vector3 (3.4927f, 0.4247f, -2.2792f);
			m_TanaATobiraLeftObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 0.0f));
			//白い観音開きの戸棚A下段右
			m_TanaATobiraRightObj.transform.localPosition = new Vector3 (3.4927f, 0.4247f, -2.6256f);
			m_TanaATobiraRightObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 0.0f));

			break;
		// Pages 4 to 6 share the second pose, in which the z angles of the two objects have
		// opposite signs.
		case 4:	//6-7,6-8,6-9
		case 5:
		case 6:
			//白い観音開きの戸棚A下段左
			m_TanaATobiraLeftObj.transform.localPosition = new Vector3 (3.36895f, 0.4247f, -1.9922f);
			m_TanaATobiraLeftObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, 124.2f));
			//白い観音開きの戸棚A下段右
			m_TanaATobiraRightObj.transform.localPosition = new Vector3 (3.3688f, 0.4247f, -2.9128f);
			m_TanaATobiraRightObj.transform.localRotation = Quaternion.Euler (new Vector3 (-90.0f, 0.0f, -124.22f));
			break;
		}
	}
	
	//============================================================
	//============================================================
	protected override void RestoreGameObject ()
	{
		//オブジェクト情報を復旧する
		m_TanaATobiraLeftObj.transform.localPosition = m_TanaATobiraLeftPos;
		m_TanaATobiraLeftObj.transform.localRotation = Quaternion.Euler (m_TanaATobiraLeftRotate);

		m_TanaATobiraRightObj.transform.localPosition = m_TanaATobiraRightPos;
		m_TanaATobiraRightObj.transform.localRotation = Quaternion.Euler (m_TanaATobiraRightRotate);
	}
}

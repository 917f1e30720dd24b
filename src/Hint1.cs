/*
 * Poses two drum objects found under the RoomController object for the pages of a hint, then puts
 * them back. BackUpGameObjectState has to run first: it finds both objects and records their local
 * positions and rotations, and SetObjectState and RestoreGameObject both use those references.
 * SetObjectState rotates the drums for the current page, and RestoreGameObject reapplies the
 * recorded values.
 */
using UnityEngine;

public class Hint1 : HintBase
{
	private GameObject	m_KeisanDrum1Obj;
	private GameObject	m_KeisanDrum2Obj;
	private Vector3		m_KeisanDrum1Pos;
	private Vector3		m_KeisanDrum1Rotate;
	private Vector3		m_KeisanDrum2Pos;
	private Vector3		m_KeisanDrum2Rotate;


	protected override void BackUpGameObjectState()
	{
		GameObject parentObject = GameObject.FindWithTag("RoomController");

		m_KeisanDrum1Obj = parentObject.transform.Find("shikake_keisan_drum2retsu").gameObject;
		m_KeisanDrum2Obj = parentObject.transform.Find("shikake_keisan_drum3retsu").gameObject;
		m_KeisanDrum1Pos = m_KeisanDrum1Obj.transform.localPosition;
		// Rotations are stored as Euler angles and rebuilt with Quaternion.Euler, which gives the
		// same orientation even though the numbers may differ from the ones originally set.
		m_KeisanDrum1Rotate = m_KeisanDrum1Obj.transform.localRotation.eulerAngles;
		m_KeisanDrum2Pos = m_KeisanDrum2Obj.transform.localPosition;
		m_KeisanDrum2Rotate = m_KeisanDrum2Obj.transform.localRotation.eulerAngles;
	}
	//-----------------------------------------------------------------------------
	protected override void SetObjectState()
	{
		// m_PageNo is zero-based, so adding 1 gives pages 1 to 7. For example, m_PageNo 4 is page
		// 5, which turns the first drum to -90 and the second to 54. Any other page leaves both
		// drums as they are.
		switch(m_PageNo + 1)
		{
		case 1:
		case 2:
		case 3:
		case 4:
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-198, 0, 0));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(54, 0, 0));
			break;
		case 5:
		case 6:
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(54, 0, 0));
			break;
		case 7:
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			break;
		}
	}
	//-----------------------------------------------------------------------------
	protected override void RestoreGameObject()
	{
		m_KeisanDrum1Obj.transform.localPosition = m_KeisanDrum1Pos;
		m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(m_KeisanDrum1Rotate);
		m_KeisanDrum2Obj.transform.localPosition = m_KeisanDrum2Pos;
		m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(m_KeisanDrum2Rotate);
	}
}

/*
 * Lets a page-by-page answer replay turn two drum objects under RoomController to fixed angles and
 * then put them back. BackUpGameObjectState must run first, because it both locates the drums and
 * records their local position and rotation. SetObjectState poses them for the current page.
 * RestoreGameObject writes the recorded values back.
 */
using UnityEngine;

public class Answer1 : AnswerBase {
	private GameObject	m_KeisanDrum1Obj;
	private GameObject	m_KeisanDrum2Obj;

	/// <summary>
	/// Rotations are kept as Euler angles and turned back into quaternions with Quaternion.Euler on
	/// restore.
	/// </summary>
	private Vector3		m_KeisanDrum1Pos;
	private Vector3		m_KeisanDrum1Rotate;
	private Vector3		m_KeisanDrum2Pos;
	private Vector3		m_KeisanDrum2Rotate;

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		GameObject roomController = GameObject.FindWithTag("RoomController");

		// Find searches by path below RoomController; if the child is missing, reading .gameObject
		// on the null result throws.
		m_KeisanDrum1Obj = roomController.transform.Find("shikake_keisan_drum2retsu").gameObject;
		m_KeisanDrum2Obj = roomController.transform.Find("shikake_keisan_drum3retsu").gameObject;

		m_KeisanDrum1Pos = m_KeisanDrum1Obj.transform.localPosition;
		m_KeisanDrum1Rotate = m_KeisanDrum1Obj.transform.localRotation.eulerAngles;
		m_KeisanDrum2Pos = m_KeisanDrum2Obj.transform.localPosition;
		m_KeisanDrum2Rotate = m_KeisanDrum2Obj.transform.localRotation.eulerAngles;
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
		//再現中のページ数を取得
		int pageNo = m_PageNo + 1;

		//=========================================================
		//===================ページ数に応じて移動・回転========
		switch(pageNo){
		// m_PageNo counts from zero, so m_PageNo 0 shows page 1, where drum1 is at x -90 and drum2
		// at x 54; page 2 brings drum2 to -90 as well.
		case 1:
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(54, 0, 0));
			break;
		case 2:
			m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(new Vector3(-90, 0, 0));
			break;
		// Any other page leaves both drums as they already are.
		default:
			break;
		}
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		m_KeisanDrum1Obj.transform.localPosition = m_KeisanDrum1Pos;
		m_KeisanDrum1Obj.transform.localRotation = Quaternion.Euler(m_KeisanDrum1Rotate);
		m_KeisanDrum2Obj.transform.localPosition = m_KeisanDrum2Pos;
		m_KeisanDrum2Obj.transform.localRotation = Quaternion.Euler(m_KeisanDrum2Rotate);
	}
}

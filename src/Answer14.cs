/*
 * Replays an answer on four piza objects by turning each one around its local z axis, page by
 * page. BackUpGameObjectState finds the four children of RoomController and records only their
 * local rotations. SetObjectState sets all four rotations for the current page, and
 * RestoreGameObject puts the recorded rotations back. Positions are never changed.
 */
using UnityEngine;

public class Answer14 : AnswerBase {
	/// <summary>
	/// Indexes 0 to 3 hold piza1 to piza4, and m_PizaRotate uses the same index for each piece's
	/// saved Euler angles.
	/// </summary>
	private GameObject[]	m_PizaObj = new GameObject[4];
	private Vector3[] m_PizaRotate = new Vector3[4];

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		GameObject roomController = GameObject.FindWithTag("RoomController");

		m_PizaObj [0] = roomController.transform.Find ("piza1").gameObject;
		m_PizaObj [1] = roomController.transform.Find ("piza2").gameObject;
		m_PizaObj [2] = roomController.transform.Find ("piza3").gameObject;
		m_PizaObj [3] = roomController.transform.Find ("piza4").gameObject;

		// Bounded by m_PizaRotate, whose length of four matches m_PizaObj.
		for (int i = 0; i < m_PizaRotate.Length; i++) {
			m_PizaRotate[i] = m_PizaObj[i].transform.localRotation.eulerAngles;
		}
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState()
	{
		//再現中のページ数を取得
		int pageNo = m_PageNo + 1;

		//=========================================================
		//===================ページ数に応じて移動・回転========
		switch(pageNo){
		// Each case writes all four rotations with x fixed at -90, so a page's pose does not
		// depend on the page shown before it. The z angles change one piece at a time: piza1 goes
		// to -90 from page 2, piza2 to 90 from page 4, piza3 to -45 from page 6, and piza4 to 180
		// on page 8.
		case 1:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			break;
		// Pages 2 and 3 give the same pose, as do pages 4 and 5 and pages 6 and 7, so from page 2
		// on the next piece turns only every second page.
		case 2:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));

			break;
		case 3:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));

			break;
		case 4:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 90));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));

			break;
		case 5:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 90));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			break;
		case 6:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 90));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -45));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			break;
		case 7:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 90));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -45));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
			break;
		case 8:
			m_PizaObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -90));
			m_PizaObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 90));
			m_PizaObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, -45));
			m_PizaObj[3].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 180));
			break;
		// Pages outside 1 to 8 leave the rotations unchanged.
		default:
			break;
		}
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		// Uses the saved Euler angles, so it must follow BackUpGameObjectState, since m_PizaObj
		// starts out filled with null.
		for (int i = 0; i < m_PizaRotate.Length; i++) {
			m_PizaObj[i].transform.localRotation = Quaternion.Euler(m_PizaRotate[i]);
		}
	}
}

/*
 * Replays an answer on three hidokei light and kage pairs, sized S, M and L at indexes 0, 1 and 2.
 * BackUpGameObjectState locates twelve objects and records the local position and rotation of the
 * lights and kage. SetObjectState then snaps each pair to a fixed locked or unlocked pose
 * depending on the page. RestoreGameObject writes the recorded transforms back. Poses are absolute
 * values, so each page's result does not depend on which page was shown before it.
 */
using UnityEngine;

public class Answer10 : AnswerBase {
	/// <summary>
	/// All eight arrays share the index order 0 = S, 1 = M, 2 = L, and the Lock and UnLock helpers
	/// index them with those constants.
	/// </summary>
	private	GameObject[]	m_HidokeiLightObj = new GameObject[3];
	private	GameObject[]	m_HidokeiKageObj = new GameObject[3];
	private	GameObject[]	m_HidokeiLightAkariObj = new GameObject[3];
	private	GameObject[]	m_HidokeiLightSpotObj = new GameObject[3];
	/// <summary>
	/// Only the light and kage transforms are recorded, so RestoreGameObject resets only those six
	/// objects.
	/// </summary>
	private Vector3[] m_HidokeiLightPos = new Vector3[3];
	private Vector3[] m_HidokeiLightRotate = new Vector3[3];
	private Vector3[] m_HidokeiKagePos = new Vector3[3];
	private Vector3[] m_HidokeiKageRotate = new Vector3[3];

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		GameObject roomController = GameObject.FindWithTag("RoomController");

		// Every path goes through the hidokei child of RoomController; if a child is missing,
		// .gameObject on the null result from Find throws.
		m_HidokeiLightObj [0] = roomController.transform.Find ("hidokei/hidokei_lightS").gameObject;
		m_HidokeiLightObj [1] = roomController.transform.Find ("hidokei/hidokei_lightM").gameObject;
		m_HidokeiLightObj [2] = roomController.transform.Find ("hidokei/hidokei_lightL").gameObject;
		m_HidokeiKageObj [0] = roomController.transform.Find ("hidokei/hidokei_kageS").gameObject;
		m_HidokeiKageObj [1] = roomController.transform.Find ("hidokei/hidokei_kageM").gameObject;
		m_HidokeiKageObj [2] = roomController.transform.Find ("hidokei/hidokei_kageL").gameObject;
		m_HidokeiLightAkariObj [0] = roomController.transform.Find ("hidokei/hidokei_lightS/hidokei_lightS_akari").gameObject;
		m_HidokeiLightAkariObj [1] = roomController.transform.Find ("hidokei/hidokei_lightM/hidokei_lightM_akari").gameObject;
		m_HidokeiLightAkariObj [2] = roomController.transform.Find ("hidokei/hidokei_lightL/hidokei_lightL_akari").gameObject;
		m_HidokeiLightSpotObj [0] = roomController.transform.Find ("hidokei/hidokei_lightS/hidokei_lightS_spot").gameObject;
		m_HidokeiLightSpotObj [1] = roomController.transform.Find ("hidokei/hidokei_lightM/hidokei_lightM_spot").gameObject;
		m_HidokeiLightSpotObj [2] = roomController.transform.Find ("hidokei/hidokei_lightL/hidokei_lightL_spot").gameObject;

		// Both loops take their bounds from the object arrays, which match the three-element
		// backup arrays.
		for (int i = 0; i < m_HidokeiLightObj.Length; i++) {
			m_HidokeiLightPos [i] = m_HidokeiLightObj [i].transform.localPosition;
			m_HidokeiLightRotate [i] = m_HidokeiLightObj [i].transform.localRotation.eulerAngles;
		}
		for (int i = 0; i < m_HidokeiKageObj.Length; i++) {
			m_HidokeiKagePos [i] = m_HidokeiKageObj [i].transform.localPosition;
			m_HidokeiKageRotate [i] = m_HidokeiKageObj [i].transform.localRotation.eulerAngles;
		}
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
		//再現中のページ数を取得
		int pageNo = m_PageNo + 1;

		//=========================================================
		//===================ページ数に応じて移動・回転========
		switch(pageNo){
		// The pairs unlock one at a time: S from page 2, M from page 4 and L at page 6. Pages 2
		// and 3 give the same pose, and so do pages 4 and 5. Each case sets all three pairs, so no
		// pair keeps a pose left over from an earlier page.
		case 1:
			LockLightS ();
			LockLightM ();
			LockLightL ();
			break;
		case 2:
			UnLockLightS ();
			LockLightM ();
			LockLightL ();
			break;
		case 3:
			UnLockLightS ();
			LockLightM ();
			LockLightL ();
			break;
		case 4:
			UnLockLightS ();
			UnLockLightM ();
			LockLightL ();
			break;
		case 5:
			UnLockLightS ();
			UnLockLightM ();
			LockLightL ();
			break;
		case 6:
			UnLockLightS ();
			UnLockLightM ();
			UnLockLightL ();
			break;
		// Page 7 or above, or a page below 1, leaves every object where it is.
		default:
			break;
		}
	}

	/// <summary>
	/// Each Lock and UnLock helper sets the position and rotation of one light and its kage
	/// together as absolute values, so calling one twice gives the same result as calling it once.
	/// </summary>
	void LockLightS(){
		m_HidokeiLightObj[0].transform.localPosition = new Vector3 (0.0f, 2.606f, 1.2901f);
		m_HidokeiLightObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));

		m_HidokeiKageObj[0].transform.localPosition = new Vector3 (3.4914f, 1.915f, -0.6577f);
		m_HidokeiKageObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (0, 0, 0));
	}

	void LockLightM(){
		m_HidokeiLightObj[1].transform.localPosition = new Vector3 (0.0f, 3.8957f, -1.3154f);
		m_HidokeiLightObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-180, 0, 0));

		m_HidokeiKageObj[1].transform.localPosition = new Vector3 (3.4909f, 1.9478f, -0.6249f);
		m_HidokeiKageObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (-90, 0, 0));
	}

	void LockLightL(){
		m_HidokeiLightObj[2].transform.localPosition = new Vector3 (0.0f, 1.2901f, -2.6055f);
		m_HidokeiLightObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (90, 0, 0));

		m_HidokeiKageObj[2].transform.localPosition = new Vector3 (3.4903f, 1.98061f, -0.6577f);
		m_HidokeiKageObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-180, 0, 0));
	}

	/// <summary>
	/// Compared with LockLightS, the light turns from x -90 to -150 and the kage from 0 to -60, a
	/// step of -60 degrees on each.
	/// </summary>
	void UnLockLightS(){
		m_HidokeiLightObj[0].transform.localPosition = new Vector3 (0.0f, 3.9635f, -0.2534f);
		m_HidokeiLightObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-150, 0, 0));

		m_HidokeiKageObj[0].transform.localPosition = new Vector3 (3.4914f, 1.9314f, -0.6293f);
		m_HidokeiKageObj[0].transform.localRotation = Quaternion.Euler (new Vector3 (-60, 0, 0));
	}

	void UnLockLightM(){
		m_HidokeiLightObj[1].transform.localPosition = new Vector3 (0.0f, 0.4043f, -2.0157f);
		m_HidokeiLightObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (60, 0, 0));

		m_HidokeiKageObj[1].transform.localPosition = new Vector3 (3.4909f, 1.9762f, -0.6741f);
		m_HidokeiKageObj[1].transform.localRotation = Quaternion.Euler (new Vector3 (150, 0, 0));
	}

	void UnLockLightL(){
		m_HidokeiLightObj[2].transform.localPosition = new Vector3 (0.0f, 0.5898f, 0.8858f);
		m_HidokeiLightObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (-30, 0, 0));

		m_HidokeiKageObj[2].transform.localPosition = new Vector3 (3.4903f, 1.9314f, -0.6861f);
		m_HidokeiKageObj[2].transform.localRotation = Quaternion.Euler (new Vector3 (60, 0, 0));
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		// Writes back the recorded position and rotation for each light, then for each kage.
		// BackUpGameObjectState must have run first, or the arrays still hold null.
		for (int i = 0; i < m_HidokeiLightObj.Length; i++) {
			m_HidokeiLightObj[i].transform.localPosition = m_HidokeiLightPos[i];
			m_HidokeiLightObj[i].transform.localRotation = Quaternion.Euler(m_HidokeiLightRotate[i]);
		}
		for (int i = 0; i < m_HidokeiKageObj.Length; i++) {
			m_HidokeiKageObj[i].transform.localPosition = m_HidokeiKagePos[i];
			m_HidokeiKageObj[i].transform.localRotation = Quaternion.Euler(m_HidokeiKageRotate[i]);
		}
	}
}

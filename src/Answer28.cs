/*
 * Replays an answer with mogura_tataki_hammer shown and, on SCREEN_931, the nine mogura objects
 * told to end their motion. Restore puts the hammer's active state back and restarts the moguras.
 * No page changes anything, so SetObjectState is empty.
 */
using UnityEngine;

public class Answer28 : AnswerBase {
	private	GameObject 		m_HammerObj;
	private	bool			m_HammerStatus;
	private	GameObject[]	m_MoguraObj = new GameObject[9];

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		GameObject roomController = GameObject.FindWithTag("RoomController");

		m_HammerObj = roomController.transform.Find ("LoftUnBake/mogura_tataki_hammer").gameObject;
		// activeSelf is read before SetActive(true), so the hammer's own flag, not its parents'
		// state, is what RestoreGameObject writes back.
		m_HammerStatus = m_HammerObj.activeSelf;
		//金づちを見えるようにする
		m_HammerObj.SetActive (true);
		m_MoguraObj [0] = roomController.transform.Find ("LoftUnBake/mogura1").gameObject;
		m_MoguraObj [1] = roomController.transform.Find ("LoftUnBake/mogura2").gameObject;
		m_MoguraObj [2] = roomController.transform.Find ("LoftUnBake/mogura3").gameObject;
		m_MoguraObj [3] = roomController.transform.Find ("LoftUnBake/mogura4").gameObject;
		m_MoguraObj [4] = roomController.transform.Find ("LoftUnBake/mogura5").gameObject;
		m_MoguraObj [5] = roomController.transform.Find ("LoftUnBake/mogura6").gameObject;
		m_MoguraObj [6] = roomController.transform.Find ("LoftUnBake/mogura7").gameObject;
		m_MoguraObj [7] = roomController.transform.Find ("LoftUnBake/mogura8").gameObject;
		m_MoguraObj [8] = roomController.transform.Find ("LoftUnBake/mogura9").gameObject;
		//表示しているモグラなら、箱に戻す
		if (ApplicationController.nowScreenNo == Const.ScreenNo.SCREEN_931) {
			for (int i = 0; i < m_MoguraObj.Length; i++) {
				m_MoguraObj [i].SendMessage ("EndMoguraTataki");
			}
		}
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		m_HammerObj.SetActive (m_HammerStatus);
		// nowScreenNo is read again at restore, so StartUpDown is sent only if the screen is still
		// SCREEN_931. SendMessage with no options logs an error for any mogura lacking that
		// method.
		if (ApplicationController.nowScreenNo == Const.ScreenNo.SCREEN_931) {
			for (int i = 0; i < m_MoguraObj.Length; i++) {
				m_MoguraObj [i].SendMessage ("StartUpDown");
			}
		}
	}
}

/*
 * Replays an answer by filling four glasses through GlassOsakeController, page by page. Fixed
 * result values replace the stored shikake31Pass values one glass at a time, and restore hands
 * shikake31Pass itself back to the controller.
 */
using UnityEngine;

public class Answer31 : AnswerBase {
	private	GlassOsakeController glassOsakeController;
	private int[] m_SetOsake = new int[4];

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		glassOsakeController = GameObject.FindWithTag ("RoomController").GetComponent<GlassOsakeController> ();
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
		//再現中のページ数を取得
		int pageNo = m_PageNo + 1;

		//=========================================================
		//===================ページ数に応じて移動・回転========
		switch(pageNo){
		// Glass 0 gets 3 from page 1, glass 1 gets 4 from page 2, glass 2 gets 1 from page 3, and
		// glass 3 gets 2 from page 4; pages 4 and 5 are the same.
		case 1:
			//１コップに４を設定（その他１，２，３）
			m_SetOsake [0] = 3;
			m_SetOsake [1] = ApplicationController.shikake31Pass [1];
			m_SetOsake [2] = ApplicationController.shikake31Pass [2];
			m_SetOsake [3] = ApplicationController.shikake31Pass [3];
			break;
		case 2:
			//１コップに４を設定（２コップに３）
			m_SetOsake [0] = 3;
			m_SetOsake [1] = 4;
			m_SetOsake [2] = ApplicationController.shikake31Pass [2];
			m_SetOsake [3] = ApplicationController.shikake31Pass [3];
			break;
		case 3:
			//１コップに４を設定（２コップに３）
			m_SetOsake [0] = 3;
			m_SetOsake [1] = 4;
			m_SetOsake [2] = 1;
			m_SetOsake [3] = ApplicationController.shikake31Pass [3];
			break;
		case 4:
		case 5:
			//すべてリザルトの値を設定
			m_SetOsake [0] = 3;
			m_SetOsake [1] = 4;
			m_SetOsake [2] = 1;
			m_SetOsake [3] = 2;
			break;
		// On any other page m_SetOsake keeps its last contents, all zeros at first, and is still
		// passed to SetGlassOsake below.
		default:
			break;
		}
		glassOsakeController.SetGlassOsake (m_SetOsake);
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		glassOsakeController.SetGlassOsake (ApplicationController.shikake31Pass);
	}
}

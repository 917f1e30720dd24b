/*
 * Replays an answer with the snow value forced to Const.Snow.YUKI and the Snowman sent to
 * SCREEN_210 on page 1. Restore then puts back the saved snow value and returns the Snowman to the
 * current screen.
 */
using UnityEngine;

public class Answer16 : AnswerBase {
	private int	m_SnowBK;

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		//今入っている雪を保存
		m_SnowBK = ApplicationController.snow;
		//雪に変更
		ApplicationController.snow = Const.Snow.YUKI;
		// DispSnow is called after the static value changes so the scene shows the new value;
		// RestoreGameObject keeps the same order.
		GameObject.FindWithTag ("RoomController").GetComponent<SnowglobeController> ().DispSnow ();
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
		//再現中のページ数を取得
		int pageNo = m_PageNo + 1;

		//=========================================================
		//===================ページ数に応じて移動・回転========
		switch (pageNo) {
		case 1:
			//プレイヤー位置情報を変更
			GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", Const.ScreenNo.SCREEN_210);
			break;
		default:
			break;
		}
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		//入っていた雪に戻す
		ApplicationController.snow = m_SnowBK;
		GameObject.FindWithTag ("RoomController").GetComponent<SnowglobeController> ().DispSnow ();
		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", ApplicationController.nowScreenNo);
	}
}

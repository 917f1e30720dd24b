/*
 * Replays an answer with the snow value forced to Const.Snow.ARASHI and the Snowman moved to
 * SCREEN_210 once at backup, so no page needs its own state. Restore puts back the saved snow
 * value and returns the Snowman to the current screen.
 */
using UnityEngine;

public class Answer18 : AnswerBase {
	private int	m_SnowBK;

	//=========================================================
	//===================各状態のオブジェクトデータ保存

	//再現開始前にgameObjectの初期値を記憶
	override protected void BackUpGameObjectState(){
		//今入っている雪を保存
		m_SnowBK = ApplicationController.snow;
		//雪に変更
		ApplicationController.snow = Const.Snow.ARASHI;
		GameObject.FindWithTag ("RoomController").GetComponent<SnowglobeController> ().DispSnow ();

		//スノーマン非表示
		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", Const.ScreenNo.SCREEN_210);
		
	}

	//再現中のgameObjectの状態を設定
	override protected void SetObjectState(){
	}

	//gameObjectを再現以前の状態に戻す
	override protected void RestoreGameObject(){
		//入っていた雪に戻す
		ApplicationController.snow = m_SnowBK;
		GameObject.FindWithTag ("RoomController").GetComponent<SnowglobeController> ().DispSnow ();
		GameObject.FindWithTag ("Snowman").SendMessage ("SetSnowmanPos", ApplicationController.nowScreenNo);
	}
}

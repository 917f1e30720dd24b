/*
 * The snow rabbit's shadow shows only when the snow state is HARE, and the first such visit
 * records event SHIKAKE9. The back button is set to screen 100 only when that was the previous
 * screen.
 */
using UnityEngine;

public class Screen210 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_KageObj;
	
	// Use this for initialization
	void Start () {
		// 雪うさぎ、影
		if (ApplicationController.snow == Const.Snow.HARE)
		{
			m_KageObj.SetActive(true);
		}
		else
		{
			m_KageObj.SetActive(false);
		}

		// イベント９フラグONにする
		if (ApplicationController.snow == Const.Snow.HARE)
		{
			if (ApplicationController.eventInfo[Const.Event.SHIKAKE9] == Const.EventInfo.OFF)
			{
				// イベント通過時の処理（中で保存処理をしている）
				ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE9);
			}
		}

		// パネル戻るボタン設定
		if (ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_100)
		{
			GameObject.FindWithTag("PanelWall").SendMessage("SetBackButton", Const.ScreenNo.SCREEN_100);			
		}
	}
}

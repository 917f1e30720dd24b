/*
 * Hides the next-screen button and asks RoomController to open the door lid. The callback records
 * event SHIKAKE36 and shows the button, so the button cannot be used mid-animation.
 */
using UnityEngine;
using DG.Tweening;

public class Screen412 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_ScreenButtonObj;

	// Use this for initialization
	void Start () {
		// 次画面へのボタンを隠す
		m_ScreenButtonObj.SetActive(false);
		
		// ドアのフタを開ける（コールバック登録）
		RoomController l_RoomController = GameObject.FindWithTag("RoomController").GetComponent<RoomController>();
		l_RoomController.OpenDoorFuta(OpenFutaCallback);
	}

	void OpenFutaCallback()
	{
		// イベント３６終了
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE36);
		// 次画面へのボタンを表示する
		m_ScreenButtonObj.SetActive(true);
	}
}

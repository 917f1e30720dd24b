/*
 * Runs the snow globe. On the first visit, tracked by event SHIKAKE38, it hides the globe button,
 * records the event and asks SnowglobeController to raise the globe, showing the button only in
 * the completion callback; later visits show the button at once. Pressing the globe plays a short
 * press-in tween on the switch, then steps the shared snow state and redraws the snow.
 */
using UnityEngine;
using DG.Tweening;

public class Screen141 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_SnowglobeButtonObj;
	
	// ---- private 変数 ---- //
	private GameObject m_SnowglobeSwitchButtonObj;
	private Vector3 m_SnowglobeSwitchButtonStartPos;

	// Use this for initialization
	void Start () {
		// ボタンオブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_SnowglobeSwitchButtonObj = l_RoomController.transform.Find("snowglobeGRP/snowglobe_switch_button").gameObject;
		// The resting position is read once so every press moves from and back to the same point.
		m_SnowglobeSwitchButtonStartPos = m_SnowglobeSwitchButtonObj.transform.localPosition;

		// スノーグローブ上へ
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE38] == Const.EventInfo.OFF)
		{
			m_SnowglobeButtonObj.SetActive(false);
			
			// イベント情報として保存
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE38);
			
			// スノーグローブを上に移動する
			SnowglobeController l_SnowglobeController =  GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>();
			l_SnowglobeController.MoveUpSnowglobe(MoveUpSnowglobeComplete);
		}
		else
		{
			m_SnowglobeButtonObj.SetActive(true);
		}
	}

	// スノーグローブを移動完了（ボタンを表示する）
	private void MoveUpSnowglobeComplete()
	{
		m_SnowglobeButtonObj.SetActive(true);
	}

	// スノーグローブ押下
	public void OnSnowglobeButton()
	{
		// 移動不可に
		ApplicationController.onMoveLock = true;

		// SE再生
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayButtonTapSound");

		// 雪切り替えボタン押下アニメーション
		Vector3 l_Pos = m_SnowglobeSwitchButtonStartPos;
		// Pushes the switch 0.015 toward negative z for 0.1 seconds and back for 0.1 seconds;
		// movement stays locked until the return finishes.
		l_Pos.z -= 0.015f;
		Sequence mySequence = DOTween.Sequence();
		mySequence.Append(m_SnowglobeSwitchButtonObj.transform.DOLocalMove(l_Pos, 0.1f));
		mySequence.Append(m_SnowglobeSwitchButtonObj.transform.DOLocalMove(m_SnowglobeSwitchButtonStartPos, 0.1f).OnComplete(()=>
		                  {
			// 雪切り替え
			DispSnow();
			// 移動可
			ApplicationController.onMoveLock = false;
		}));
	}

	// 雪切り替え
	private void DispSnow()
	{
		// 雪切り替え
		ApplicationController.snow++;
		// The snow state steps upward and wraps from ARASHI back to HARE.
		if (ApplicationController.snow > Const.Snow.ARASHI)
		{
			ApplicationController.snow = Const.Snow.HARE;
		}
		
		// 雪オブジェクト切り替え
		SnowglobeController l_SnowglobeController = GameObject.FindWithTag("RoomController").GetComponent<SnowglobeController>();
		l_SnowglobeController.DispSnow();
	}
}

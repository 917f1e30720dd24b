/*
 * Opens the shelf drawer on entry by tweening it 0.22 along local z over 0.75 seconds, hiding the
 * item and move buttons until the tween's completion callback shows them again. OnDestroy resets
 * the drawer to the origin so the next visit starts closed, and the item button hands out
 * KAIHEI_BO only while it is not already held.
 */
using UnityEngine;
using DG.Tweening;

public class Screen125 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_GetItemButtonObj;

	// ---- private 変数 ---- //
	private GameObject m_HikidashiObj;

	// Use this for initialization
	void Start () {
		// 先にボタン非表示
		m_GetItemButtonObj.SetActive(false);

		// ひきだしオブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_HikidashiObj = l_RoomController.transform.Find("danroNoTanaHikidashiGRP").gameObject;

		// 移動ボタン非表示
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		// ひきだしが開くSEを再生する
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenHikidashiSound");

		// ひきだしを開く
		Sequence mySequence = DOTween.Sequence();
		mySequence.Append(m_HikidashiObj.transform.DOLocalMove(new Vector3(0.0f, 0.0f, 0.22f), 0.75f).OnComplete(()=>
		                  {
			// ボタン表示
			m_GetItemButtonObj.SetActive(true);

			// 移動ボタン表示
			GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
		}));
	}

	// 画面から去るときに実行される
	void OnDestroy()
	{
		// ひきだし、一旦戻しておく
		m_HikidashiObj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	// アイテムを取得
	public void OnGetItemButton()
	{
		// Once KAIHEI_BO is held, further taps do nothing.
		if (ApplicationController.itemInfo[Const.Item.KAIHEI_BO] == Const.ItemInfo.NO_ITEM)
		{
			// アイテム取得処理
			GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.KAIHEI_BO);
		}
	}
}

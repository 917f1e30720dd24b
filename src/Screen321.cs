/*
 * Opens a box lid on entry by rotating it each frame until 0.3 seconds pass, with the item and
 * move buttons hidden until then. The lid's local position and rotation are saved first and
 * restored in OnDestroy, so each visit starts closed. The item button gives PARTS3 only while it
 * is not held.
 */
using UnityEngine;
using DG.Tweening;

public class Screen321 : MonoBehaviour {

	// ---- public 変数 ---- //
	public GameObject m_GetItemButtonObj;

	// ---- private 変数 ---- //
	private GameObject m_HakoNoFutaObj;
	private GameObject m_GridObj;
	private float m_Timer;
	private bool m_OnOpen;
	private Vector3 m_PosBK;
	private Quaternion m_RotationBK;

	// Use this for initialization
	void Start () {
		// 先にボタン非表示
		m_GetItemButtonObj.SetActive(false);

		// オブジェクト取得
		GameObject l_RoomController = GameObject.FindWithTag("RoomController");
		m_HakoNoFutaObj = l_RoomController.transform.Find("kitchen_hako_futa").gameObject;
		m_GridObj = l_RoomController.transform.Find("kitchen_hako_futa_GRID").gameObject;

		// 移動ボタン非表示
		GameObject.FindWithTag("PanelWall").SendMessage("UnDispMoveButton");

		// SE再生
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenBoxSound");

		// ローカル座標退避
		m_PosBK = m_HakoNoFutaObj.transform.localPosition;
		m_RotationBK = m_HakoNoFutaObj.transform.localRotation;

		// 開く
		m_OnOpen = true;
	}

	// 画面から去るときに実行される
	void OnDestroy()
	{
		// 箱のふた、一旦戻しておく
		m_HakoNoFutaObj.transform.localPosition = m_PosBK;
		m_HakoNoFutaObj.transform.localRotation = m_RotationBK;
	}

	// Update is called once per frame
	void Update () {
		if (m_OnOpen == true)
		{
			m_Timer += Time.deltaTime;
			// Turns at 210 degrees per second (70 times 3) about this object's right axis, through
			// the grid object's localPosition. The frame that reaches 0.3 seconds still rotates,
			// so the lid opens at least 63 degrees, a little more on slow frames.
			m_HakoNoFutaObj.transform.RotateAround(m_GridObj.transform.localPosition, transform.right, 70 * Time.deltaTime * 3.0f);
			if (m_Timer >= 0.3f)
			{
				m_OnOpen = false;

				// ボタン表示
				m_GetItemButtonObj.SetActive(true);

				// 移動ボタン表示
				GameObject.FindWithTag("PanelWall").SendMessage("DispMoveButton");
			}
		}
	}

	// アイテムを取得
	public void OnGetItemButton()
	{
		if (ApplicationController.itemInfo[Const.Item.PARTS3] == Const.ItemInfo.NO_ITEM)
		{
			// アイテム取得処理
			GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.PARTS3);
		}
	}
}

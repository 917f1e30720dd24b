/*
 * Keeps six on-screen slots in step with ApplicationController.itemTBL (slot to item number) and
 * itemInfo (item number to state). Item changes arrive by SendMessage. Slot changes go through
 * SaveItemField, which stores all six slots and redraws. State changes are stored by
 * GameController's SaveItemInfo. Selecting an item first returns every selected item to held, so
 * at most one stays selected afterwards.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The item bar: six slots showing ApplicationController.itemTBL (99 is an empty slot). Tapping a
/// held item selects it and moves the frame onto it; tapping the selected item again zooms it.
/// GameplayController sends the item changes here by name.
/// </summary>
public class ItemObj : MonoBehaviour {

	public Image[]		m_ItemImage = new Image[6];
	public GameObject	m_FrameImageObj;

	const int EMPTY_SLOT = 99;

	void OnEnable() {
		DispItemField();
	}

	//===================================================
	// アイテムボタン（スロット番号 0〜5）
	//===================================================
	public void OnItemButton(int _slotNo) {
		// _slotNo must be 0 to 5; itemInfo is indexed by item number, not by slot.
		int _itemNo = ApplicationController.itemTBL[_slotNo];
		if (_itemNo == EMPTY_SLOT) {
			return;
		}
		int _info = ApplicationController.itemInfo[_itemNo];
		// A second tap clears any zoomed state and opens the zoom board, but the item itself stays
		// SELECT_ITEM. Taps on items in other states do nothing.
		if (_info == Const.ItemInfo.SELECT_ITEM) {
			// 選択中のアイテムをもう一度タップでズーム
			ResetItemInfo(Const.ItemInfo.ZOOM_ITEM);
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
			GameObject.FindWithTag("UIController").SendMessage("DispZoomItemBoard", new ZoomItemInfo(_itemNo, Const.ZoomItemType.ZOOM_ITEM));
		} else if (_info == Const.ItemInfo.GET_ITEM) {
			ResetItemInfo(Const.ItemInfo.SELECT_ITEM);
			ApplicationController.itemInfo[_itemNo] = Const.ItemInfo.SELECT_ITEM;
			GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
			m_FrameImageObj.transform.localPosition = m_ItemImage[_slotNo].transform.localPosition;
			m_FrameImageObj.SetActive(true);
		}
	}

	//===================================================
	// 指定状態のアイテムを所持に戻す
	//===================================================
	void ResetItemInfo(int _info) {
		for (int i = 0; i < ApplicationController.itemInfo.Length; i++) {
			if (ApplicationController.itemInfo[i] == _info) {
				ApplicationController.itemInfo[i] = Const.ItemInfo.GET_ITEM;
			}
		}
	}

	//===================================================
	// GameplayControllerから
	//===================================================
	void GetItem(int _itemNo) {
		// Fills the first empty slot: with itemTBL {3, 99, ...}, the item lands in slot 1. When
		// all six are full, the item is not stored, but the bar is still saved.
		for (int i = 0; i < ApplicationController.itemTBL.Length; i++) {
			if (ApplicationController.itemTBL[i] == EMPTY_SLOT) {
				ApplicationController.itemTBL[i] = _itemNo;
				break;
			}
		}
		SaveItemField();
	}

	void GetAgainItem(int _itemNo) {
		// Adds the item only when no slot holds it yet, so a repeated grant takes no second slot.
		if (System.Array.IndexOf(ApplicationController.itemTBL, _itemNo) < 0) {
			GetItem(_itemNo);
		}
		DispItemField();
	}

	/// <summary>
	/// Only redraws: the state is already in itemInfo, and PUT_ITEM hides the slot.
	/// </summary>
	void UseItem(int _itemNo) {
		DispItemField();
	}

	void PutItem(int _itemNo) {
		DispItemField();
	}

	void DeleteItem(int _itemNo) {
		// If no slot holds the item, nothing is emptied, but the selection is still cleared and
		// saved.
		int _slotNo = System.Array.IndexOf(ApplicationController.itemTBL, _itemNo);
		if (_slotNo >= 0) {
			ApplicationController.itemTBL[_slotNo] = EMPTY_SLOT;
		}
		ClearFrameImage();
		SaveItemField();
	}

	void SetItemField(int _slotNo) {
		SaveItemField();
	}

	void ClearFrameImage() {
		ResetItemInfo(Const.ItemInfo.SELECT_ITEM);
		GameObject.FindWithTag("GameController").SendMessage("SaveItemInfo");
		m_FrameImageObj.SetActive(false);
	}

	//===================================================
	// 保存と表示
	//===================================================
	void SaveItemField() {
		// Slot i is stored under the (i + 1)th key, so the order of this array fixes the save
		// layout.
		string[] _keys = { Const.PlayerPrefsKey.Item1, Const.PlayerPrefsKey.Item2, Const.PlayerPrefsKey.Item3,
			Const.PlayerPrefsKey.Item4, Const.PlayerPrefsKey.Item5, Const.PlayerPrefsKey.Item6 };
		for (int i = 0; i < _keys.Length; i++) {
			PlayerPrefs.SetInt(_keys[i], ApplicationController.itemTBL[i]);
		}
		PlayerPrefs.Save();
		DispItemField();
	}

	void DispItemField() {
		GameplayController _gameplay = GameObject.FindWithTag("GameController").GetComponent<GameplayController>();
		for (int i = 0; i < m_ItemImage.Length; i++) {
			int _itemNo = ApplicationController.itemTBL[i];
			// The empty-slot test comes first so itemInfo is never indexed with 99. PUT and DELETE
			// items keep their slot but are not drawn.
			bool _onDisp = _itemNo != EMPTY_SLOT && ApplicationController.itemInfo[_itemNo] != Const.ItemInfo.PUT_ITEM
				&& ApplicationController.itemInfo[_itemNo] != Const.ItemInfo.DELETE_ITEM;
			m_ItemImage[i].enabled = _onDisp;
			m_ItemImage[i].sprite = _onDisp ? _gameplay.GetItemImage(_itemNo) : null;
		}
	}
}

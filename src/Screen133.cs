/*
 * On entry the panel back button is pointed at screen 110 or 112, whichever came before, and is
 * left untouched for any other previous screen. The item button consumes PARTS4 and has the room
 * place it, but only while PARTS4 is the selected item.
 */
using UnityEngine;

public class Screen133 : MonoBehaviour {

	void Start()
	{
		// パネル戻るボタン設定
		if (ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_110)
		{
			GameObject.FindWithTag("PanelWall").SendMessage("SetBackButton", Const.ScreenNo.SCREEN_110);			
		}
		else if (ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_112)
		{
			GameObject.FindWithTag("PanelWall").SendMessage("SetBackButton", Const.ScreenNo.SCREEN_112);
		}
	}

	// アイテム使用ボタン
	public void OnItemButton()
	{
		// アイテム連係パーツ選択時のみ、選択可能
		if (ApplicationController.itemInfo[Const.Item.PARTS4] != Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}
		
		// 連係SE
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayRengaSound");
		
		// アイテムを消費する
		GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.PARTS4);
		
		GameObject.FindWithTag("RoomController").SendMessage("SetRengaParts", Const.Item.PARTS4);
	}

}

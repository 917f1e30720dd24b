/*
 * Opens the way to screen 412 only while LAST_KEY is the selected item, consuming it with the
 * unlock sound; any other selection just plays the locked sound.
 */
using UnityEngine;

public class Screen411 : MonoBehaviour {

	// ラストキー（U字フック）使用時
	public void OnUseItemButton()
	{
		if (ApplicationController.itemInfo[Const.Item.LAST_KEY] == Const.ItemInfo.SELECT_ITEM)
		{
			// ロック解除音
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");
			
			// アイテムを消費する
			GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.LAST_KEY);
			
			// 次の画面を表示する
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_412);
		}
		else
		{
			// 鍵かかっているSE
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
		}
	}
}

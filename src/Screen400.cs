using UnityEngine;

public class Screen400 : MonoBehaviour {

	/// <summary>
	/// When event SHIKAKE20 is already on, the ladder just moves to screen 600. Otherwise, with
	/// KAIHEI_BO selected, it consumes the item, records the event, shows the ladder with its sound
	/// and reveals the up-down buttons. With any other selection nothing happens.
	/// </summary>
	public void OnHashigoButton()
	{
		if (ApplicationController.eventInfo[Const.Event.SHIKAKE20] == Const.EventInfo.ON)
		{
			// 梯子出現済みの場合は、画面を移動する
			GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_600);
		}
		else if (ApplicationController.itemInfo[Const.Item.KAIHEI_BO] == Const.ItemInfo.SELECT_ITEM)
		{
			// アイテムを消費する
			GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.KAIHEI_BO);

			// イベント通過時の処理（中で保存処理をしている）
			ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE20);

			// 梯子出現
			GameObject.FindWithTag("RoomController").SendMessage("SetHashigo");

			// 梯子かける音
			GameObject.FindWithTag("AudioMixerController").SendMessage("PlayHashigoOrosuSound");

			// 移動ボタン表示
			GameObject.FindWithTag("PanelWall").SendMessage("FirstDispUpDownButton");
		}
	}
}

/*
 * Handles a tap on the sundial slot. Once event SHIKAKE8 is on, the tap just moves to screen 511.
 */
using UnityEngine;

public class Screen510 : MonoBehaviour {

	public void OnItemButton()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE8] == Const.EventInfo.ON) {
			GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
			panelWallObj.SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_511);
			return;
		}

		// Nothing happens unless HIDOKEI_BO is the currently selected item. When it is, the item
		// is deleted, a sound plays, HidokeiController places it, and SHIKAKE8 is recorded through
		// SaveEventInfoProc.
		if(ApplicationController.itemInfo[Const.Item.HIDOKEI_BO] != Const.ItemInfo.SELECT_ITEM) {
			return;
		}

		GameObject gameConObj = GameObject.FindWithTag("GameController");
		gameConObj.SendMessage("DeleteItem", Const.Item.HIDOKEI_BO);

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayHidokeiSound");

		HidokeiController hidokeiCon = GameObject.FindWithTag("RoomController").GetComponent<HidokeiController>();
		hidokeiCon.SetHidokeiBo();

		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE8);
	}
}

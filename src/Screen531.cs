/*
 * Points the back button at screen 110 or 111 when this screen was entered from one of them.
 * Coming from any other screen leaves the back button unchanged. A tap with PARTS1 selected plays
 * a sound, deletes PARTS1 and has the room controller run SetRengaParts with PARTS1. Without that
 * item selected, the tap does nothing.
 */
using UnityEngine;

public class Screen531 : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_110) {
			GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
			panelWallObj.SendMessage("SetBackButton", Const.ScreenNo.SCREEN_110);
			
		} else if(ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_111) {
			GameObject panelWallObj = GameObject.FindWithTag("PanelWall");
			panelWallObj.SendMessage("SetBackButton", Const.ScreenNo.SCREEN_111);
		}
	}

	public void OnItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.PARTS1] != Const.ItemInfo.SELECT_ITEM) {
			return;
		}

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayRengaSound");

		GameObject gameConObj = GameObject.FindWithTag("GameController");
		gameConObj.SendMessage("DeleteItem", Const.Item.PARTS1);

		GameObject roomConObj = GameObject.FindWithTag("RoomController");
		roomConObj.SendMessage("SetRengaParts", Const.Item.PARTS1);
	}
}

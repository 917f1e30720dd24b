/*
 * Points the back button at screen 130 when arriving from there; with part 3 selected, the item
 * button plays a sound, deletes the item and has the room place it.
 */
using UnityEngine;

public class Screen112 : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if(ApplicationController.beforeScreenNo == Const.ScreenNo.SCREEN_130)
		{
			GameObject.FindWithTag("PanelWall").SendMessage("SetBackButton", Const.ScreenNo.SCREEN_130);
		}
	}

	public void OnItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.PARTS3] != Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayRengaSound");
		GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.PARTS3);
		GameObject.FindWithTag("RoomController").SendMessage("SetRengaParts", Const.Item.PARTS3);
	}
}

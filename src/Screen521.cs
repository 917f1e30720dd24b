/*
 * The use-item tap works in two phases keyed on SHIKAKE2. Before that event is on, a selected COIN
 * records it, plays a sound and has the room controller run SetShashintate. After that, a tap
 * grants SHASHIN if it is not held and runs SetShashintate again.
 */
using UnityEngine;

public class Screen521 : MonoBehaviour {
	public void OnUseItemButton()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE2] == Const.EventInfo.ON) {
			if(ApplicationController.itemInfo[Const.Item.SHASHIN] == Const.ItemInfo.NO_ITEM) {
		        GameObject gameConObj = GameObject.FindWithTag("GameController");
		        gameConObj.SendMessage("GetItem", Const.Item.SHASHIN);

		        GameObject roomConObj = GameObject.FindWithTag("RoomController");
		        roomConObj.SendMessage("SetShashintate");
			}
			
			return;
		}
		
		if(ApplicationController.itemInfo[Const.Item.COIN] != Const.ItemInfo.SELECT_ITEM) {
			return;
		}

		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE2);

		GameObject audioMixerConObj = GameObject.FindWithTag("AudioMixerController");
		audioMixerConObj.SendMessage("PlayNejiSound");

		GameObject.FindWithTag("RoomController").SendMessage("SetShashintate");
	}
}

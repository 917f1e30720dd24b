/*
 * On a tap, grants the NOKOGIRI item if it is not held. The first time this happens, it also turns
 * event SHIKAKE26 on and asks the game controller to save event state.
 */
using UnityEngine;

public class Screen425 : MonoBehaviour {

	public void OnGetItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.NOKOGIRI] == Const.ItemInfo.NO_ITEM) {
			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("GetItem", Const.Item.NOKOGIRI);

			if(ApplicationController.eventInfo[Const.Event.SHIKAKE26] == Const.EventInfo.OFF) {
				ApplicationController.eventInfo[Const.Event.SHIKAKE26] = Const.EventInfo.ON;
				gameConObj.SendMessage("SaveEventInfo");
			}
		}
	}
}

/*
 * The button opens screen 125 only once SHIKAKE19 is on and the KAIHEI_BO item is still NO_ITEM.
 */
using UnityEngine;

public class Screen110 : MonoBehaviour {

	public void OnDanroHikidashiButton()
	{
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE19] == Const.EventInfo.OFF)
		{
			return;
		}
		if(ApplicationController.itemInfo[Const.Item.KAIHEI_BO] != Const.ItemInfo.NO_ITEM)
		{
			return;
		}
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_125);
	}
}

/*
 * Using the selected HAMMER turns it from SELECT_ITEM back to GET_ITEM and saves the item info. It
 * then clears the selection frame, saves event SHIKAKE40 and jumps to SCREEN_931.
 */
using UnityEngine;

public class Screen930 : MonoBehaviour {
	

	public void OnUseItemButton() {
		if( ApplicationController.itemInfo[Const.Item.HAMMER] != Const.ItemInfo.SELECT_ITEM ) {
			return;
		}
		ApplicationController.itemInfo[Const.Item.HAMMER]			= Const.ItemInfo.GET_ITEM;
		ApplicationController.SaveItemInfoProc();

		//---- Clear Item Select Icon ----//
		GameObject.FindWithTag( "GameController" ).SendMessage( "ClearItemFrame" );

		//---- UPDATE! Flag ----//
		ApplicationController.SaveEventInfoProc( Const.Event.SHIKAKE40 );

		//---- Choki Screen Jump ----//
		GameObject.FindWithTag( "PanelWall" ).SendMessage( "OnScreenButton", Const.ScreenNo.SCREEN_931 );
	}


}

/*
 * When part 2 is the selected item, the button plays a sound, deletes the item and has the room
 * place that part.
 */
using UnityEngine;

public class Screen111 : MonoBehaviour {

	public void OnItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.PARTS2] != Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayRengaSound");
		GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.PARTS2);
		GameObject.FindWithTag("RoomController").SendMessage("SetRengaParts", Const.Item.PARTS2);
	}
}

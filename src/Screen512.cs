/*
 * Opens the sundial when this screen is first reached. While SHIKAKE42 is off, the get-item button
 * stays hidden until the open animation's callback saves SHIKAKE42 and shows the button. On later
 * visits the button shows at once. Tapping it grants PARTS2 only if that item is not held.
 */
using UnityEngine;

public class Screen512 : MonoBehaviour {
	public GameObject m_GetItemButtonObj;

	// Use this for initialization
	void Start () {
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE42] == Const.EventInfo.OFF) {
			m_GetItemButtonObj.SetActive(false);

			HidokeiController hidokeiCon = GameObject.FindWithTag("RoomController").GetComponent<HidokeiController>();
			hidokeiCon.OpenHidokei(OpenHidokeiCallback);
		} else {
			m_GetItemButtonObj.SetActive(true);
		}
	}

	void OpenHidokeiCallback()
	{
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE42);

		m_GetItemButtonObj.SetActive(true);
	}

	public void OnGetItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.PARTS2] == Const.ItemInfo.NO_ITEM) {
			GameObject gameConObj = GameObject.FindWithTag("GameController");
			gameConObj.SendMessage("GetItem", Const.Item.PARTS2);
		}
	}

}

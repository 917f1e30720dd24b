/*
 * Swaps between a use-item button and a hint button according to SHIKAKE12: Start picks one, and
 * using the selected match turns the flag on and switches to the hint, which opens screen 114.
 */
using UnityEngine;

public class Screen113 : MonoBehaviour {

	public GameObject m_UseItemButtonObj;
	public GameObject m_HintButtonObj;

	// Use this for initialization
	void Start () {
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE12] == Const.EventInfo.OFF)
		{
			m_UseItemButtonObj.SetActive(true);
			m_HintButtonObj.SetActive(false);
		}
		else
		{
			m_UseItemButtonObj.SetActive(false);
			m_HintButtonObj.SetActive(true);
		}
	}

	public void OnUseItemButton()
	{
		if(ApplicationController.itemInfo[Const.Item.MATCH] != Const.ItemInfo.SELECT_ITEM)
		{
			return;
		}
		// The item deletion and event saves run before SetDanroFire, since that method reads
		// SHIKAKE12 to decide whether to spawn the fire.
		GameObject.FindWithTag("GameController").SendMessage("DeleteItem", Const.Item.MATCH);
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE12);
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE13);
		GameObject.FindWithTag("RoomController").SendMessage("SetDanroFire");
		m_UseItemButtonObj.SetActive(false);
		m_HintButtonObj.SetActive(true);
	}

	public void OnHintButton()
	{
		GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", Const.ScreenNo.SCREEN_114);
	}
}

/*
 * While event SHIKAKE41 is OFF, Start hides the item button and asks RoomController to open the
 * gate, and the completion callback shows the button and saves that event; otherwise the button is
 * shown at once.
 */
using UnityEngine;

public class Screen932 : MonoBehaviour
{
	public GameObject		m_GetItemButtonObj;
	
	void Start()
	{
		// 仕掛け41が解かれていない
		if(ApplicationController.eventInfo[Const.Event.SHIKAKE41] == Const.EventInfo.OFF) {
			m_GetItemButtonObj.SetActive(false);

			// ドアを開く
			// コールバックで指定したメソッドを呼びだすようにする
			RoomController roomCtrler = GameObject.FindWithTag("RoomController").GetComponent<RoomController>();
			roomCtrler.OpenMoguraTatakiGate(OpenMoguraTatakiGateCallback);
		}else {
			m_GetItemButtonObj.SetActive(true);
		}
	}
	
	// ドアを開いたときにコールバックで呼ばれるメソッド
	private void OpenMoguraTatakiGateCallback()
	{
		m_GetItemButtonObj.SetActive(true);

		// 解いた仕掛け番号を保存
		ApplicationController.SaveEventInfoProc(Const.Event.SHIKAKE41);
	}

	// 木切を手に入れる
	public void OnGetItemButton()
	{
		// The item is given only while it is not held, so later presses do nothing.
		if(ApplicationController.itemInfo[Const.Item.KIKORI1] == Const.ItemInfo.NO_ITEM) {
			GameObject.FindWithTag("GameController").SendMessage("GetItem", Const.Item.KIKORI1);
		}
	}
}

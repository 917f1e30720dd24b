/*
 * Shows a pickup image while item m_ItemNo is still NO_ITEM. When tapped, it hides the image and
 * hands the item to the GameController, and it can also set an event flag and consume a required
 * selected item.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GetItemButton : MonoBehaviour {

    public int m_ItemNo;
    public bool m_OnEvent;
    public int m_EventNo;
    public bool m_OnUseItem;
    public int m_UseItemNo;

    GameObject m_ItemImageObj;

    void Start()
    {
        m_ItemImageObj = gameObject.transform.Find("ItemImage").gameObject;
        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM)
            m_ItemImageObj.SetActive(true);
        else
            m_ItemImageObj.SetActive(false);
    }

    public void OnGetItemButton()
    {
        // A hidden image means the item was not NO_ITEM at Start or was already picked up here, so
        // the tap does nothing.
        if (!m_ItemImageObj.activeSelf)
            return;

        // With m_OnUseItem set, pickup requires item m_UseItemNo to be the selected one, and that
        // item is deleted after the pickup.
        if (m_OnUseItem)
        {
            if (ApplicationController.itemInfo[m_UseItemNo] != Const.ItemInfo.SELECT_ITEM)
                return;
        }

        if (ApplicationController.itemInfo[m_ItemNo] == Const.ItemInfo.NO_ITEM)
        {
            m_ItemImageObj.SetActive(false);
            GameObject.FindWithTag("GameController").SendMessage("GetItem", m_ItemNo);
            // The event is set and saved only on its first change from OFF to ON.
            if (m_OnEvent && ApplicationController.eventInfo[m_EventNo] == Const.EventInfo.OFF)
            {
                ApplicationController.eventInfo[m_EventNo] = Const.EventInfo.ON;
                GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");
            }
            if (m_OnUseItem)
            {
                GameObject.FindWithTag("GameController").SendMessage("DeleteItem", m_UseItemNo);
            }
        }
    }
}

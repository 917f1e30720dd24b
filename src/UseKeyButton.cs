/*
 * If the key item m_ItemKeyNo is selected, it plays the unlock sound, sets and saves event
 * m_UnlockEventNo, deletes the key and moves PanelWall to screen m_UnlockScreenNo. Otherwise it
 * plays the locked sound.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UseKeyButton : MonoBehaviour {

    public int m_ItemKeyNo;
    public int m_UnlockEventNo;
    public int m_UnlockScreenNo;

    void Start()
    {

    }

    public void OnUseKeyButton()
    {
        if (ApplicationController.itemInfo[m_ItemKeyNo] == Const.ItemInfo.SELECT_ITEM)
        {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayUnlockKeySound");

            // The flag is set before SaveEventInfo, so the saved flags include the unlock.
            ApplicationController.eventInfo[m_UnlockEventNo] = Const.EventInfo.ON;
            GameObject.FindWithTag("GameController").SendMessage("SaveEventInfo");

            GameObject.FindWithTag("GameController").SendMessage("DeleteItem", m_ItemKeyNo);
       
            GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_UnlockScreenNo);
        }
        else {
            GameObject.FindWithTag("AudioMixerController").SendMessage("PlayLockKeySound");
        }
    }
}

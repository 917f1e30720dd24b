/*
 * Writes a debug snapshot of the shared game state to the Save* PlayerPrefs keys, in the format
 * DebugLoadButton reads back. Event flags, item flags and the SHIKAKE35 values are stored as
 * one-digit-per-element strings, and the six item slots as separate ints.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DebugSaveButton : MonoBehaviour {

    public void OnSaveButton()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        // Each element is appended as its decimal text, so the load side can read it back only
        // while every value is a single digit.
        string strEventInfo = ApplicationController.eventInfo[0].ToString();
        for (int i = 1; i < ApplicationController.eventInfo.Length; ++i)
            strEventInfo = strEventInfo + ApplicationController.eventInfo[i];
        PlayerPrefs.SetString(Const.PlayerPrefsKey.SaveEventInfo, strEventInfo);

        string strItemInfo = ApplicationController.itemInfo[0].ToString();
        for (int i = 1; i < ApplicationController.itemInfo.Length; ++i)
            strItemInfo = strItemInfo + ApplicationController.itemInfo[i];
        PlayerPrefs.SetString(Const.PlayerPrefsKey.SaveItemInfo, strItemInfo);

        // Only slots 0 to 5 are saved, so itemTBL needs at least six entries.
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem1, ApplicationController.itemTBL[0]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem2, ApplicationController.itemTBL[1]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem3, ApplicationController.itemTBL[2]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem4, ApplicationController.itemTBL[3]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem5, ApplicationController.itemTBL[4]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveItem6, ApplicationController.itemTBL[5]);

        string strSHIKAKE35 = ApplicationController.shikake35Pass[0].ToString();
        for (int i = 1; i < ApplicationController.shikake35Pass.Length; ++i)
            strSHIKAKE35 = strSHIKAKE35 + ApplicationController.shikake35Pass[i];
        PlayerPrefs.SetString(Const.PlayerPrefsKey.SaveSHIKAKE35, strSHIKAKE35);

        // Flushes all these keys to storage.
        PlayerPrefs.Save();
    }

}

/*
 * Restores a debug snapshot. It reads the Save* PlayerPrefs keys that DebugSaveButton writes into
 * the shared ApplicationController arrays, copies each value to the matching key without the Save
 * prefix, and flushes. It then shows the title and asks the parent to destroy its board. Flag
 * arrays are stored as strings with one digit per element, so each block parses them digit by
 * digit and rebuilds the same string. Missing snapshot keys fall back to defaults.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DebugLoadButton : MonoBehaviour {

    public void OnLoadButton()
    {
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        string key;

        // Each character fills one element, so the string needs at least one digit per element; a
        // shorter or non-digit string makes Substring or int.Parse throw. Example: "0110" gives 0,
        // 1, 1, 0.
        key = Const.PlayerPrefsKey.SaveEventInfo;
        if (PlayerPrefs.HasKey(key))
        {
            string s = PlayerPrefs.GetString(key);
            for (int i = 0; i < ApplicationController.eventInfo.Length; ++i)
                ApplicationController.eventInfo[i] = int.Parse(s.Substring(i, 1));
        }
        else {
            for (int i = 0; i < ApplicationController.eventInfo.Length; ++i)
                ApplicationController.eventInfo[i] = Const.EventInfo.OFF;
        }
        // Rebuilds the digit string from the array. Values must stay 0 to 9, since a two-digit
        // value would shift every later element on the next load.
        string strEventInfo = ApplicationController.eventInfo[0].ToString();
        for (int i = 1; i < ApplicationController.eventInfo.Length; ++i)
            strEventInfo = strEventInfo + ApplicationController.eventInfo[i];
        // Writes to EventInfo, not SaveEventInfo, so the snapshot itself stays as it was.
        PlayerPrefs.SetString(Const.PlayerPrefsKey.EventInfo, strEventInfo);


        // Item flags go through the same read, default and rewrite steps, defaulting to NO_ITEM.
        key = Const.PlayerPrefsKey.SaveItemInfo;
        if (PlayerPrefs.HasKey(key))
        {
            string s = PlayerPrefs.GetString(key);
            for (int i = 0; i < ApplicationController.itemInfo.Length; ++i)
                ApplicationController.itemInfo[i] = int.Parse(s.Substring(i, 1));
        }
        else {
            for (int i = 0; i < ApplicationController.itemInfo.Length; ++i)
                ApplicationController.itemInfo[i] = Const.ItemInfo.NO_ITEM;
        }
        string strItemInfo = ApplicationController.itemInfo[0].ToString();
        for (int i = 1; i < ApplicationController.itemInfo.Length; ++i)
            strItemInfo = strItemInfo + ApplicationController.itemInfo[i];
        PlayerPrefs.SetString(Const.PlayerPrefsKey.ItemInfo, strItemInfo);

        // アイテムに変更がないと保存されないため初期化
        for (int i = 0; i < ApplicationController.itemTBL.Length; ++i)
            ApplicationController.itemTBL[i] = 99;
        // Each of the six slots takes its SaveItem value if that key exists and otherwise keeps 99
        // from the reset above.
        key = Const.PlayerPrefsKey.SaveItem1;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[0] = PlayerPrefs.GetInt(key);
        }
        key = Const.PlayerPrefsKey.SaveItem2;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[1] = PlayerPrefs.GetInt(key);
        }
        key = Const.PlayerPrefsKey.SaveItem3;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[2] = PlayerPrefs.GetInt(key);
        }
        key = Const.PlayerPrefsKey.SaveItem4;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[3] = PlayerPrefs.GetInt(key);
        }
        key = Const.PlayerPrefsKey.SaveItem5;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[4] = PlayerPrefs.GetInt(key);
        }
        key = Const.PlayerPrefsKey.SaveItem6;
        if (PlayerPrefs.HasKey(key))
        {
            ApplicationController.itemTBL[5] = PlayerPrefs.GetInt(key);
        }
        // All six live slot keys are written, 99 included, so none of them keeps an older value.
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item1, ApplicationController.itemTBL[0]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item2, ApplicationController.itemTBL[1]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item3, ApplicationController.itemTBL[2]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item4, ApplicationController.itemTBL[3]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item5, ApplicationController.itemTBL[4]);
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.Item6, ApplicationController.itemTBL[5]);


        // With no snapshot, only indices 0 to 3 are set, to 3, 0, 0, 0.
        key = Const.PlayerPrefsKey.SaveSHIKAKE35;
        if (PlayerPrefs.HasKey(key))
        {
            string s = PlayerPrefs.GetString(key);
            for (int i = 0; i < ApplicationController.shikake35Pass.Length; ++i)
                ApplicationController.shikake35Pass[i] = int.Parse(s.Substring(i, 1));
        }
        else {
            ApplicationController.shikake35Pass[0] = 3;
            ApplicationController.shikake35Pass[1] = 0;
            ApplicationController.shikake35Pass[2] = 0;
            ApplicationController.shikake35Pass[3] = 0;
        }
        string strSHIKAKE35 = ApplicationController.shikake35Pass[0].ToString();
        for (int i = 1; i < ApplicationController.shikake35Pass.Length; ++i)
            strSHIKAKE35 = strSHIKAKE35 + ApplicationController.shikake35Pass[i];
        PlayerPrefs.SetString(Const.PlayerPrefsKey.SHIKAKE35, strSHIKAKE35);

        PlayerPrefs.Save();

        GameObject.FindWithTag("UIController").SendMessage("DispTitle");

        // The UIController and the parent must be present and handle these messages, or the lookup
        // or SendMessage fails.
        transform.parent.SendMessage("DestroyBoard");
    }

}

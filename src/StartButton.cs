/*
 * Plays a tap sound and punches its scale, then after 0.2 s either starts a new game or asks for
 * confirmation, depending on saveGameOn.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class StartButton : MonoBehaviour {

    bool m_OnButton = false;

    public void OnStartButton()
    {
        if (m_OnButton)
            return;
        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0.2f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            m_OnButton = false;
            // On a first start it marks that save data exists, stores that under SaveGameOn and
            // goes straight to gameplay. Otherwise the new-game confirmation board opens.
            if (ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI)
            {
                ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
                PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
                PlayerPrefs.Save();
                GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
            }
            else {
                GameObject.FindWithTag("UIController").SendMessage("DispNewGameKakuninBoard");
            }
        });
    }

    /// <summary>
    /// Both coroutines wait 2.5 s before sending their UIController message.
    /// </summary>
    IEnumerator CoGamePlay()
    {
        yield return new WaitForSeconds(2.5f);
        GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
    }

    IEnumerator CoNewGameKakuninBoard()
    {
        yield return new WaitForSeconds(2.5f);
        GameObject.FindWithTag("UIController").SendMessage("DispNewGameKakuninBoard");
    }
}

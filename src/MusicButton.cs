/*
 * Toggles the global sound setting and mutes or unmutes through the AudioMixerController. It saves
 * the choice under the SoundOn key and refreshes both its own icon and the menu music icon.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MusicButton : MonoBehaviour {

    public GameObject m_OnImageObj;
    public GameObject m_OffImageObj;

    bool m_OnButton;


    void OnEnable()
    {
        SetButtonImage();
    }

    void SetButtonImage()
    {
        // Any value other than SOUND_ON shows the off icon.
        if (ApplicationController.soundOn == Const.Sound.SOUND_ON)
        {
            m_OnImageObj.SetActive(true);
            m_OffImageObj.SetActive(false);
        }
        else
        {
            m_OnImageObj.SetActive(false);
            m_OffImageObj.SetActive(true);
        }
    }

    public void OnMusicButton()
    {
        if (m_OnButton) return;
        m_OnButton = true;

        // Flips soundOn. A value that matches neither constant counts as off and is switched on.
        if (ApplicationController.soundOn == Const.Sound.SOUND_ON)
        {
            ApplicationController.soundOn = Const.Sound.SOUND_OFF;
            GameObject.FindWithTag("AudioMixerController").SendMessage("MuteSoundVolume");
        }
        else
        {
            ApplicationController.soundOn = Const.Sound.SOUND_ON;
            GameObject.FindWithTag("AudioMixerController").SendMessage("UnmuteSoundVolume");
        }
        SetButtonImage();
        // The value is saved and flushed right away, so storage matches the toggle.
        PlayerPrefs.SetInt(Const.PlayerPrefsKey.SoundOn, ApplicationController.soundOn);
        PlayerPrefs.Save();

        // Keeps the menu icon in step with this toggle. FindWithTag finds only active objects; an
        // inactive menu button is skipped here and refreshes itself in OnEnable.
        GameObject menuMusicButtonObj = GameObject.FindWithTag("MenuMusicButton");
        if (menuMusicButtonObj != null) menuMusicButtonObj.SendMessage("SetButtonImage");
        m_OnButton = false;
    }

}

/*
 * Shows an on or off icon matching ApplicationController.soundOn. When tapped, it opens the sound
 * board rather than toggling the setting itself.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class MenuMusicButton : MonoBehaviour {

    public GameObject m_OnImageObj;
    public GameObject m_OffImageObj;

    bool m_OnButton = false;


    /// <summary>
    /// Refreshing on enable keeps the icon correct after the setting changed while this object was
    /// inactive.
    /// </summary>
    void OnEnable()
    {
        SetButtonImage();
    }

    /// <summary>
    /// MusicButton calls this by message name after a toggle, so the name must stay as it is.
    /// </summary>
    void SetButtonImage()
    {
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
        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;
        GameObject.FindWithTag("UIController").SendMessage("DispSoundBoard");
        m_OnButton = false;
    }

}

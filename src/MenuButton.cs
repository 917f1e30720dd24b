/*
 * Plays the system tap sound and asks the UIController to open the menu board.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class MenuButton : MonoBehaviour {

    bool m_OnButton = false;

    public void OnMenuButton()
    {
        if (m_OnButton)
            return;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;
        GameObject.FindWithTag("UIController").SendMessage("DispMenuBoard");
        m_OnButton = false;
    }

}

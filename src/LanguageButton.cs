/*
 * Plays a tap sound and punches the child Image's scale for 0.2 s, then opens the language board
 * when the tween completes. Repeat taps are ignored until then.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LanguageButton : MonoBehaviour {

    bool m_OnButton = false;

    public void OnLanguageButton()
    {
        if (m_OnButton)
            return;
        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
        GameObject imageObj = gameObject.transform.Find("Image").gameObject;
        imageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            GameObject.FindWithTag("UIController").SendMessage("DispLanguageBoard");
            m_OnButton = false;
        });
    }

}

/*
 * Plays a tap sound and punches this button's own scale by 0.2 over 0.2 s, then shows gameplay
 * through the UIController once the tween completes. Repeat taps are ignored meanwhile.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using DG.Tweening;

public class LoadGameButton : MonoBehaviour {

    bool m_OnButton = false;

    public void OnLoadGameButton()
    {
        if (m_OnButton)
            return;
        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");

        transform.DOPunchScale(new Vector3(0.2f, 0.2f, 0.2f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
            m_OnButton = false;
        });
    }

    /// <summary>
    /// Waits 2.5 s before requesting the gameplay screen.
    /// </summary>
    IEnumerator CoGamePlay()
    {
        yield return new WaitForSeconds(2.5f);
        GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
    }
}

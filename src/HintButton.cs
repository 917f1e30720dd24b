/*
 * Plays a tap sound and punches the hint image's scale, then opens the hint board in debug builds
 * or the watch-ads board otherwise.
 */
using UnityEngine;
using DG.Tweening;


public class HintButton : MonoBehaviour {

    public GameObject m_HintImageObj;

    bool m_OnButton = false;

    public void OnHintButton()
    {
        // Taps are ignored while the punch tween runs; the flag clears in its completion callback.
        if (m_OnButton)
            return;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

        m_OnButton = true;

        m_HintImageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            if (Debug.isDebugBuild)
                GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
            else
                GameObject.FindWithTag("UIController").SendMessage("DispWatchAdsBoard");
            m_OnButton = false;
        });
    }

}

/*
 * Plays a tap sound, punches the scale of the child named Image, then opens a store page once the
 * 0.2 s tween completes.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class BrarodexButton : MonoBehaviour {


    bool m_OnButton = false;

    public void OnBrarodexButton()
    {
        // Repeat taps are ignored until the completion callback clears the flag.
        if (m_OnButton)
            return;
        m_OnButton = true;

        GameObject.FindWithTag("AudioMixerController").SendMessage("PlayTapSound");
        GameObject imageObj = gameObject.transform.Find("Image").gameObject;
        imageObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0) // (scale, time, vibrato, elasticity)
        .OnComplete(() =>
        {
            m_OnButton = false;
            Application.OpenURL("https://store.example/developer");
        });
    }
}

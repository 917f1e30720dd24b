/*
 * Opens one store page for each flag set in the Inspector. The flags are checked separately, so
 * setting more than one opens several pages in turn.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class MyAdsBannerButton : MonoBehaviour {

    public bool m_onKomorebi;
    public bool m_onSparkler;
    public bool m_onRobot;

    public void OnMyAdsBannerButton()
    {
        if (m_onKomorebi)
            Application.OpenURL("https://store.example/apps/room3");
        if (m_onSparkler)
            Application.OpenURL("https://store.example/apps/room4");
        if (m_onRobot)
            Application.OpenURL("https://store.example/apps/laboratory");
    }

}

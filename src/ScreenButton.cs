/*
 * Sends its screen number to PanelWall on tap. At Awake its image is tinted white at alpha 150
 * when ApplicationController.m_OnDispButtonArea is set, and is fully transparent otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class ScreenButton : MonoBehaviour {

    public int m_ScreenNo;

    void Awake()
    {
        if (ApplicationController.m_OnDispButtonArea)
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 150);
        else
            gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 0);
    }

    public void OnScreenButton()
    {
        GameObject.FindWithTag("PanelWall").SendMessage("OnScreenButton", m_ScreenNo);
    }

}

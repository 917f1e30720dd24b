/*
 * Relays taps to the PanelWall object as OnRightButton. HideButton and UnHideButton switch only
 * its child Image component off or on.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class RightButton : MonoBehaviour {

    Image m_RightImage;

    void Start()
    {
        m_RightImage = gameObject.transform.Find("Image").GetComponent<Image>();
    }

    public void OnRightButton()
    {
        GameObject.FindWithTag("PanelWall").SendMessage("OnRightButton");
    }

    void HideButton()
    {
        m_RightImage.enabled = false;
    }

    void UnHideButton()
    {
        m_RightImage.enabled = true;
    }

}

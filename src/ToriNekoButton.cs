/*
 * Sends its button number to the parent object as OnToriNekoButton on each tap.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class ToriNekoButton : MonoBehaviour {

    public int m_ButtonNo;

    public void OnToriNekoButton()
    {
        GameObject gameObj = transform.parent.gameObject;
        gameObj.SendMessage("OnToriNekoButton", m_ButtonNo);
    }
}

/*
 * Relays the tap to its parent object by sending the OnCloseButton message.
 */
using UnityEngine;
using DG.Tweening;


public class HintCloseButton : MonoBehaviour {

    public void OnHintCloseButton()
    {
        GameObject hintBoardObj = transform.parent.gameObject;
        hintBoardObj.SendMessage("OnCloseButton");
    }
}

/*
 * Relays the tap to its parent object by sending the OnLeftButton message.
 */
using UnityEngine;
using DG.Tweening;


public class HintLeftButton : MonoBehaviour {

    public void OnHintLeftButton()
    {
        GameObject hintBoardObj = transform.parent.gameObject;
        hintBoardObj.SendMessage("OnLeftButton");
    }
}

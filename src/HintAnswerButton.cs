/*
 * Relays the tap to its parent object by sending the OnAnserButton message.
 */
using UnityEngine;
using DG.Tweening;


public class HintAnswerButton : MonoBehaviour {

    public void OnHintAnswerButton()
    {
        GameObject hintBoardObj = transform.parent.gameObject;
        hintBoardObj.SendMessage("OnAnserButton");
    }
}

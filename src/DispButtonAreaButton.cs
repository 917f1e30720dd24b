/*
 * Forwards the tap as a DispButtonArea message to the object tagged ApplicationController.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DispButtonAreaButton : MonoBehaviour {

    public void OnDispButtonAreaButton()
    {
        GameObject.FindWithTag("ApplicationController").SendMessage("DispButtonArea");
    }
}

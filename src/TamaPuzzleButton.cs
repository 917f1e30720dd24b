/*
 * Sends its button number to the assigned m_SendObj as OnPuzzleButton on each tap.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TamaPuzzleButton : MonoBehaviour {

    public int m_ButtonNo;
    public GameObject m_SendObj;

    public void OnPuzzleButton()
    {
        m_SendObj.SendMessage("OnPuzzleButton", m_ButtonNo);
    }
}

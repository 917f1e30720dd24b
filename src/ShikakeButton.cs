/*
 * Moves m_Obj to (2, -2) while pressed and to (0, 0, 0) on release, whatever its starting position
 * was.
 */
using UnityEngine;
using DG.Tweening;


public class ShikakeButton : MonoBehaviour {

    public GameObject m_Obj;

    public void OnPointerDown()
    {
        m_Obj.transform.localPosition = new Vector3(2.0f, -2.0f, 0.0f);
    }

    public void OnPointerUp()
    {
        m_Obj.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
    }
}

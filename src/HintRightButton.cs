/*
 * While enabled, it slides a child arrow image in a loop and relays taps to the parent as
 * OnRightButton.
 */
using UnityEngine;
using DG.Tweening;


public class HintRightButton : MonoBehaviour {

    Tweener tween;

    void OnEnable()
    {
        GameObject rightImageObj = gameObject.transform.Find("RightImageObj/Image").gameObject;
        // Each enable restarts the slide from x -10 to 10 over 0.5 s, repeating forever until
        // OnDisable kills it.
        rightImageObj.transform.localPosition = new Vector3(-10.0f, 0.0f, 0.0f);
        tween = rightImageObj.transform.DOLocalMoveX(10.0f, 0.5f).SetLoops(-1);
    }

    void OnDisable()
    {
        tween.Kill();
    }

    public void OnHintRightButton()
    {
        GameObject hintBoardObj = transform.parent.gameObject;
        hintBoardObj.SendMessage("OnRightButton");
    }
}

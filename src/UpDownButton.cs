/*
 * Relays taps to PanelWall as OnUpDownButton and can run a pulse animation that the first tap
 * stops.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class UpDownButton : MonoBehaviour {

    Sequence sequence;

    /// <summary>
    /// Waits 0.7 s, then scales to 1.3 and back to 1.0 over 0.3 s each. SetLoops(-1) repeats the
    /// whole sequence, the wait included.
    /// </summary>
    void FirstDispTweenProc()
    {
        sequence = DOTween.Sequence();
        sequence.AppendInterval(0.7f);  //0.7秒待ってから　ループ開始
        sequence.Append(gameObject.transform.DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.3f).SetEase(Ease.Linear));
        sequence.Append(gameObject.transform.DOScale(new Vector3(1.0f, 1.0f, 1.0f), 0.3f).SetEase(Ease.Linear));
        sequence.SetLoops(-1);
    }

    public void OnUpDownButton()
    {
        if (sequence != null && sequence.IsActive()) // アニメーション中ならば キャンセル
        {
            // Scale is reset by hand because killing the sequence without completing it can leave
            // the button mid-pulse.
            sequence.Kill(false);
            gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }

        GameObject.FindWithTag("PanelWall").SendMessage("OnUpDownButton");
    }
}

using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// The lock shown at the top of a screen whose puzzle is still locked. UIController sends LockKey
/// when it shows the image and UnlockKey when the puzzle is solved.
/// </summary>
public class LockImage : MonoBehaviour {

	public Image	m_LockImage;
	public Sprite	m_LockSprite;
	public Sprite	m_UnlockSprite;

	private Sequence	m_Sequence;

	//===================================================
	// 鍵を閉じた表示
	//===================================================
	void LockKey() {
		m_Sequence.Kill();
		m_LockImage.sprite = m_LockSprite;
		transform.localScale = Vector3.one;
	}

	//===================================================
	// 鍵を開けるアニメーション、最後に非表示
	//===================================================
	void UnlockKey() {
		m_Sequence.Kill();
		m_LockImage.sprite = m_UnlockSprite;
		transform.localScale = Vector3.one;
		m_Sequence = DOTween.Sequence();
		m_Sequence.Append(transform.DOPunchScale(new Vector3(0.3f, 0.3f, 0.3f), 0.3f, 1, 0));
		m_Sequence.AppendInterval(0.7f);
		m_Sequence.OnComplete(() => {
			gameObject.SetActive(false);
		});
	}
}

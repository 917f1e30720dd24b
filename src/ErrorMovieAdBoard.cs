/*
 * Shows a dismissible panel whose labels come from text objects or, for Arabic, from image
 * objects, chosen once in Awake. The close handler plays a tap sound, punches the close button's
 * scale, and destroys the panel when that tween completes.
 */
using UnityEngine;
using DG.Tweening;

public class ErrorMovieAdBoard : MonoBehaviour {

	public GameObject m_CloseButtonObj;
	public GameObject m_Text1Obj;
	public GameObject m_Text2Obj;

	public GameObject m_ARTextImage1Obj;
	public GameObject m_ARTextImage2Obj;

	/// <summary>
	/// パンチスケールのために処理をしないフラグを作る
	/// </summary>
	private bool m_OnButton;

	void Awake(){

		if (ApplicationController.language == Const.Language.ARABIC) {
			m_Text1Obj.SetActive (false);
			m_Text2Obj.SetActive (false);

			m_ARTextImage1Obj.SetActive(true);
			m_ARTextImage2Obj.SetActive(true);

		} else {
			m_Text1Obj.SetActive (true);
			m_Text2Obj.SetActive (true);

			m_ARTextImage1Obj.SetActive(false);
			m_ARTextImage2Obj.SetActive(false);

		}
	}

	public void OnCloseButton(){

		// The flag is set on the first tap and never cleared, so further taps during the
		// 0.2-second punch start no second tween and no second Destroy.
		if (m_OnButton == true) {
			return;
		}
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		
		m_OnButton = true;
		
		//自分を削除
		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f, 0.5f, 0.5f), 0.2f, 1, 0f).OnComplete(() =>
		                                                                                          Object.Destroy(gameObject));
	}
}

/*
 * On every enable, moves the page mark for the wide layout and shows either the Arabic or the
 * default localized object, hiding the other.
 */
using UnityEngine;

public class HowToPlayPage : MonoBehaviour
{
	public GameObject m_PageMarkObj;
	public GameObject m_LocalizeObj;
	public GameObject m_LocalizeARObj;

	//============================================================
	//============================================================
	protected virtual void OnEnable()
	{
		//ワイドの場合は、ページ数をずらす
		if( ApplicationController.onAspect34 )
		{
			m_PageMarkObj.transform.localPosition = new Vector3(-340, 390, 0);
		}

		//アラビア語の時はヒントボードの画像を切り替える
		if (ApplicationController.language == Const.Language.ARABIC) {
			// Exactly one of the two localized objects stays active.
			m_LocalizeObj.SetActive(false);
			m_LocalizeARObj.SetActive(true);
		}
		else
		{
			m_LocalizeObj.SetActive(true);
			m_LocalizeARObj.SetActive(false);
		}
	}
}

/*
 * Whenever enabled, shows the Arabic title object and hides the normal one when the language is
 * Arabic, and does the reverse otherwise.
 */
using UnityEngine;

public class TitleUIObj : MonoBehaviour {

	public GameObject m_TitleObj;
	public GameObject m_ARTitleObj;

	// Use this for initialization
	void OnEnable () {
		SetLocalize ();
	}
	
	void SetLocalize () {
		
		if (ApplicationController.language == Const.Language.ARABIC) {
			m_TitleObj.SetActive (false);
			m_ARTitleObj.SetActive (true);
		} else {
			m_TitleObj.SetActive(true);
			m_ARTitleObj.SetActive (false);
		}
	}
}

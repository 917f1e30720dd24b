/*
 * On each enable, shows m_ARTextObj and hides m_TextObj when the language is Arabic, and does the
 * reverse for every other language.
 */
using UnityEngine;

public class ClearObj : MonoBehaviour
{
	public GameObject m_TextObj;
	public GameObject m_ARTextObj;
	//-----------------------------------------------------------------------------
	// Use this for initialization
	//-----------------------------------------------------------------------------
	void OnEnable()
	{
		if(ApplicationController.language == Const.Language.ARABIC)
		{
			m_TextObj.SetActive(false);
			m_ARTextObj.SetActive(true);
		}
		else
		{
			m_TextObj.SetActive(true);
			m_ARTextObj.SetActive(false);
		}

	}
}

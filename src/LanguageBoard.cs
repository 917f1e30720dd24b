/*
 * Handles the language choice: the first tapped button plays the tap sound, stores the language in
 * ApplicationController and PlayerPrefs, has ApplicationController relocalize and each TitleUIObj
 * and TitleButtonObj refresh, then punches that button and destroys the board when the punch ends.
 */
using UnityEngine;
using DG.Tweening;

//言語選択画面
public class LanguageBoard : MonoBehaviour {

	/// <summary>
	/// One button per Const.Language value, indexed by that value.
	/// </summary>
	public GameObject[] m_LanguageButtonObj;

	bool m_OnButton = false;

	//============================================================
	//言語ボタン（_languageはConst.Languageの値）
	//============================================================
	public void OnLanguageButton(int _language){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;

		//言語を保存して反映
		ApplicationController.language = _language;
		PlayerPrefs.SetInt (Const.PlayerPrefsKey.Language, _language);
		PlayerPrefs.Save ();
		GameObject.FindWithTag("ApplicationController").SendMessage("LocalizeProc");

		//表示中のタイトルはアラビア語の画像を切り替える
		foreach (TitleUIObj obj in FindObjectsOfType<TitleUIObj>()) obj.SendMessage("SetLocalize");
		foreach (TitleButtonObj obj in FindObjectsOfType<TitleButtonObj>()) obj.SendMessage("SetLocalize");

		// _language is used as an index into m_LanguageButtonObj, so each Const.Language value
		// needs a button at that index.
		m_LanguageButtonObj[_language].transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			Destroy(gameObject);
		});
	}
}

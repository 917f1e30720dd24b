/*
 * Each time the title buttons are enabled, picks text or image labels by language. It then shows
 * only the start button when no save exists, or the load and move buttons otherwise. The move
 * button swaps which of start and load is visible.
 */
using UnityEngine;


public class TitleButtonObj : MonoBehaviour {

	public GameObject m_StartButtonObj;
	public GameObject m_LoadButtonObj;
	public GameObject m_MoveButtonObj;

	public GameObject m_StartButtonTextObj;
	public GameObject m_StartButtonARTextImageObj;
	public GameObject m_LoadButtonTextObj;
	public GameObject m_LoadButtonARTextImageObj;


	void OnEnable(){
		SetLocalize ();

		// Any saveGameOn value other than DATA_NASHI counts as having a save.
		if (ApplicationController.saveGameOn == Const.SaveGame.DATA_NASHI) {
			m_StartButtonObj.SetActive (true);
			m_LoadButtonObj.SetActive (false);
			m_MoveButtonObj.SetActive (false);
		} else {
			m_StartButtonObj.SetActive (false);
			m_LoadButtonObj.SetActive (true);
			m_MoveButtonObj.SetActive (true);
		}

	}

	void SetLocalize(){

		if (ApplicationController.language == Const.Language.ARABIC) {
			m_StartButtonTextObj.SetActive (false);
			m_LoadButtonTextObj.SetActive (false);
			m_StartButtonARTextImageObj.SetActive (true);
			m_LoadButtonARTextImageObj.SetActive (true);
		} else {
			m_StartButtonTextObj.SetActive (true);
			m_LoadButtonTextObj.SetActive (true);
			m_StartButtonARTextImageObj.SetActive (false);
			m_LoadButtonARTextImageObj.SetActive (false);
		}
	}


	/// <summary>
	/// 移動ボダン
	/// </summary>
	public void OnMoveButton(){

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");

		// Branches only on the start button's activeSelf, so after a tap exactly one of start and
		// load is shown, whatever both were before.
		if (m_StartButtonObj.activeSelf == true){
			m_StartButtonObj.SetActive(false);
			m_LoadButtonObj.SetActive(true);

		}
		else{
			m_StartButtonObj.SetActive(true);
			m_LoadButtonObj.SetActive(false);
		}



	}

}

/*
 * Asks whether to start over when a saved game exists. The first tap on either button plays the
 * tap sound and blocks further taps. After that button's 0.2 s punch, Yes deletes the save through
 * ApplicationController, saves the save flag and has UIController show the game play, while No
 * only closes the board.
 */
using UnityEngine;
using DG.Tweening;

//はじめから確認画面（セーブデータがある時）
public class NewGameKakuninBoard : MonoBehaviour {

	public GameObject m_YesButtonObj;
	public GameObject m_NoButtonObj;

	bool m_OnButton = false;

	public void OnYesButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_YesButtonObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			// Deletes the saved game, then keeps the save flag on, as a first start does.
			GameObject.FindWithTag("ApplicationController").SendMessage("DeleteDataProc");
			ApplicationController.saveGameOn = Const.SaveGame.DATA_ARI;
			PlayerPrefs.SetInt(Const.PlayerPrefsKey.SaveGameOn, ApplicationController.saveGameOn);
			PlayerPrefs.Save();
			GameObject.FindWithTag("UIController").SendMessage("DispGamePlay");
			Destroy(gameObject);
		});
	}

	public void OnNoButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_NoButtonObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			Destroy(gameObject);
		});
	}
}

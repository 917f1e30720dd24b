/*
 * Modal that offers an ad. On Awake it chooses plain text objects or image variants depending on
 * whether the language is ARABIC. Either button plays a tap sound and punches its scale for 0.2 s;
 * when the tween completes, the board acts and destroys itself. In debug builds the check button
 * opens the hint board instead of showing a movie ad.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public class WatchAdsBoard : MonoBehaviour {

	public GameObject m_CheckButtonObj;
	public GameObject m_CloseButtonObj;
	
	public GameObject m_TextObj;
	public GameObject m_ARTextImageObj;
	public GameObject m_NetTextObj;
	public GameObject m_ARNetTextImageObj;
	
	/// <summary>
	/// Set by the first tap on either button, so taps during the tween are ignored. It is never
	/// reset because the board is destroyed.
	/// </summary>
	bool m_OnButton=false;


	void Awake(){
		//arabic ad and net
		if(ApplicationController.language == Const.Language.ARABIC){
			m_TextObj.SetActive(false);
			m_NetTextObj.SetActive(false);
			m_ARTextImageObj.SetActive(true);
			m_ARNetTextImageObj.SetActive(true);
		}else{
			m_TextObj.SetActive(true);
			m_NetTextObj.SetActive(true);
			m_ARTextImageObj.SetActive(false);
			m_ARNetTextImageObj.SetActive(false);
		}
	}


	public void OnCheckButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			if(Debug.isDebugBuild){
				GameObject.FindWithTag("UIController").SendMessage("DispHintBoard");
			}else{
				//move ad scene
				GameObject.FindWithTag("AdController").GetComponent<AdController>().ShowMovieAds();
			}

			// Runs inside OnComplete, so the board disappears only after the punch ends.
			Destroy(gameObject);
		});
	}


	public void OnCloseButton(){
		if(m_OnButton)return;
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseButtonObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			Destroy(gameObject);
		});
	}
	
}

using UnityEngine;
using DG.Tweening;


/// <summary>
/// Offer board for the answer's video ad, as WatchAdsBoard; the reward opens the answer board.
/// </summary>
public class WatchAdsAnswerBoard : MonoBehaviour {

	public GameObject m_CheckButtonObj;
	public GameObject m_CloseButtonObj;
	
	public GameObject m_TextObj;
	public GameObject m_ARTextImageObj;
	public GameObject m_NetTextObj;
	public GameObject m_ARNetTextImageObj;
	
	bool m_OnButton=false;


	void Awake(){
		//arabic ad and net
		bool arabic = ApplicationController.language == Const.Language.ARABIC;
		m_TextObj.SetActive(!arabic);
		m_NetTextObj.SetActive(!arabic);
		m_ARTextImageObj.SetActive(arabic);
		m_ARNetTextImageObj.SetActive(arabic);
	}


	public void OnCheckButton(){
		if(m_OnButton)return;

		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CheckButtonObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			// Debug builds skip the ad and open the answer board directly.
			if(Debug.isDebugBuild){
				GameObject.FindWithTag("UIController").SendMessage("DispAnswerBoard");
			}else{
				//move ad scene
				GameObject.FindWithTag("AdController").GetComponent<AdmobRewardedVideo>().ShowRewardedVideo(Const.RewardedVideoType.ANSWER);
			}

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

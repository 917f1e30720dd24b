/*
 * Book close-up board. On Start it hides the game buttons and plays a page-turn sound. Closing
 * punches the close image, restores the buttons and destroys the board.
 */
using UnityEngine;
using DG.Tweening;

public class ZoomBookBoard : MonoBehaviour {
	
	public GameObject m_CloseImageObj;
	
	bool m_OnButton=false;
	
	
	void Start(){
		GameObject.FindWithTag ("UIController").SendMessage ("UnDispMenuButton");
		GameObject.FindWithTag ("AudioMixerController").SendMessage ("PlayBookTurnPageSound");
	}
	
	public void OnCloseButton(){
		if(m_OnButton)return;
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {
			GameObject.FindWithTag ("UIController").SendMessage ("DispMenuButton");
			Destroy(this.gameObject);
		});
	}
}

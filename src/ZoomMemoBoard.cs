/*
 * Memo close-up board. On Start it hides the game buttons and plays a memo sound, and it can
 * switch on a configured event. Closing waits for the punch tween, then restores the buttons and
 * destroys the board.
 */
using UnityEngine;
using DG.Tweening;


public class ZoomMemoBoard : MonoBehaviour {

	public bool m_OnEvent = false;
	public int m_EventNo;
	
	public GameObject m_CloseImageObj;
	
	bool m_OnButton=false;
	
	
	void Start(){
		GameObject.FindWithTag("UIController").SendMessage("UnDispMenuButton");
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlayOpenMemoSound");

		// The event is set and saved only when m_OnEvent is true and the event is still OFF, so
		// reopening the memo saves nothing. m_EventNo must be a valid index into eventInfo.
		if (m_OnEvent == true && ApplicationController.eventInfo [m_EventNo] == Const.EventInfo.OFF) {
			ApplicationController.eventInfo [m_EventNo] = Const.EventInfo.ON;
			GameObject.FindWithTag ("GameController").SendMessage ("SaveEventInfo");	
		} 

	}
	
	public void OnCloseButton(){
		if(m_OnButton)return;
		
		GameObject.FindWithTag("AudioMixerController").SendMessage("PlaySystemButtonTapSound");
		m_OnButton = true;
		m_CloseImageObj.transform.DOPunchScale(new Vector3(0.5f,0.5f,0.5f),0.2f, 1, 0.0f).OnComplete( () => {			
			GameObject.FindWithTag("UIController").SendMessage("DispMenuButton");
			Destroy(this.gameObject);
		});
	}
}

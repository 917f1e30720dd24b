/*
 * Runs a four-glass colour lock that works only while the opened champagne item is selected. Each
 * glass button steps its entry in ApplicationController.shikake31Pass through 0–4, then hands the
 * whole array to GlassOsakeController. OK accepts the sequence 3, 4, 1, 2. The champagne item is
 * then removed, the event flag is saved and the Nezumi object is told to start KikoriDouzo. Once
 * the flag is ON, Start hides both buttons and every handler returns early.
 */
using UnityEngine;

public class Screen621 : MonoBehaviour {

	public GameObject m_OKButton;
	public GameObject m_GlassButtonObj;

	const int CONST_EVENT_NO				= 31;


	void Start () {
		//---- Check lock? ----//
		if( ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.OFF ) {
			//---- UI Dsisp ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "DispLockImage", true );
			m_OKButton.SetActive( true );

			//---- Glass Button ON ----//
			m_GlassButtonObj.SetActive( true );
		}
		else {
			//---- Main Button OFF ----//
			m_OKButton.SetActive( false );

			//---- Glass Button OFF ----//
			m_GlassButtonObj.SetActive( false );
		}
	}

	//----------------------------------
	//	Button
	//----------------------------------
	public void OnButton1() {
		ButtonProc( 0 );
	}
	
	void ButtonProc( int _buttonNo ) {
		//---- Check lock Flag ----//
		if( ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON ) {
			return;
		}

		//---- Check Select Champagne ----//
		if( ApplicationController.itemInfo[Const.Item.CHAMPAGNE_OPEN] != Const.ItemInfo.SELECT_ITEM ) {
			return;
		}
		
		//---- Count Up ----//
		ApplicationController.shikake31Pass[_buttonNo]			= CountUpProc( ApplicationController.shikake31Pass[_buttonNo] );

		//---- Set Colorg ----//
		GlassOsakeController	glassOsakeController		= GameObject.FindWithTag( "RoomController" ).GetComponent<GlassOsakeController>();
		glassOsakeController.SetGlassOsake( ApplicationController.shikake31Pass );

	}

	int CountUpProc( int _count ) {
		_count++;
		// Five states: 4 steps to 5 and wraps to 0.
		if( _count > 4 ) {
			_count				= 0;
		}
		return _count;
	}

	public void OnOKButton() {
		//---- Check lock Flag ----//
		if( ApplicationController.eventInfo[CONST_EVENT_NO] == Const.EventInfo.ON ) {
			return;
		}

		CheckAngo();
	}

	void CheckAngo() {
		//---- Confirm Angou ----//
		if( 	(ApplicationController.shikake31Pass[0] == 3)
			&&	(ApplicationController.shikake31Pass[1] == 4)
			&&	(ApplicationController.shikake31Pass[2] == 1)
			&&	(ApplicationController.shikake31Pass[3] == 2)
			) {
			
			//---- UI ----//
			GameObject.FindWithTag( "UIController" ).SendMessage( "UnlockLockImage" );

			//---- Main Button OFF ----//
			m_OKButton.SetActive( false );
			m_GlassButtonObj.SetActive( false );

			//---- Remove Item Champagne ----//
			GameObject.FindWithTag( "GameController" ).SendMessage( "DeleteItem", Const.Item.CHAMPAGNE_OPEN );

			//---- Save Unlock Flag ----//
			ApplicationController.SaveEventInfoProc( CONST_EVENT_NO );

			//---- Ending Direction ----//
			GameObject.FindWithTag( "Nezumi" ).SendMessage( "KikoriDouzo" );

		}
		else {
			//---- Play SE ----//
			GameObject.FindWithTag( "AudioMixerController" ).SendMessage( "PlayLockKeySound" );
		}
	}

	public void OnButton2() {
		ButtonProc( 1 );
	}
	
	public void OnButton3() {
		ButtonProc( 2 );
	}

	public void OnButton4() {
		ButtonProc( 3 );
	}


}
